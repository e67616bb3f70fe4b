/*
 * Looks up norm-table values for a dimension and a raw score. Each static method builds its own
 * baremo adapter, passes its connection string through Interfaz.GetCadenaConexion, reads the first
 * matching row and returns one column, or 0 on any failure.
 */
namespace Controlador
{
    public class Baremo
    {
        public Baremo()
        {
        }

        public static int GetPercentil(int iddimension, int directa)
        {

            try
            {
                ///recoger datos
                dsBaremo.baremoRow datosB;
                dsBaremoTableAdapters.baremoTableAdapter a = new dsBaremoTableAdapters.baremoTableAdapter();
                a.Connection.ConnectionString = Interfaz.GetCadenaConexion(a.Connection.ConnectionString);
                // Indexing [0] throws when no row matches iddimension and directa; the catch below
                // turns that, like any connection or data error, into 0.
                datosB = a.GetDataByIDDimensionDirecta(iddimension, directa)[0];

                return datosB.percentil;
            }
            catch
            {
                return 0;
            }
        }

        public static int GetPuntuacionEstandar(int iddimension, int directa)
        {
            try
            {
                ///recoger datos
                dsBaremo.baremoRow datosB;
                dsBaremoTableAdapters.baremoTableAdapter q = new dsBaremoTableAdapters.baremoTableAdapter();
                q.Connection.ConnectionString = Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
                datosB = q.GetDataByIDDimensionDirecta(iddimension, directa)[0];
                return datosB.puntuacion_estandar;
            }
            catch
            {
                // As in GetPercentil, a missing row or any error yields 0.
                return 0;
            }

        }

    }
}
