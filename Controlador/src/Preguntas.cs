/*
 * Reads whether an item is scored inverted.
 */
namespace Controlador
{
    public static class Preguntas
    {
        public static bool GetValorInvertido(int num_item)
        {
            try
            {
                dsPreguntasTableAdapters.preguntasTableAdapter q
                    = new dsPreguntasTableAdapters.preguntasTableAdapter();
                //cadena de conexión
                q.Connection.ConnectionString =
                    Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
                // Uses the invertido flag of the first row for this item number; a missing row or
                // any database error returns false, the same as a non-inverted item.
                return q.GetDataByNumeroItem(num_item)[0].invertido;
            }
            catch
            {
                return false;
            }
        }
    }
}
