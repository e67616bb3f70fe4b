/*
 * Creates and updates rows of resultados_item, each linking an escala, a pregunta, a respuesta and
 * a dimension, through an adapter whose connection string comes from Interfaz.GetCadenaConexion.
 */
using System;

namespace Controlador
{
    public class ResultadosItem
    {
        int id;
        Controlador.dsResultadosItemTableAdapters.resultados_itemTableAdapter q;
        dsResultadosItem.resultados_itemRow datos;

        public ResultadosItem()
        {
            q = new
                Controlador.dsResultadosItemTableAdapters.resultados_itemTableAdapter();
            //cadena de conexión
            q.Connection.ConnectionString =
                Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
        }

        public ResultadosItem(int id)
        {
            this.id = id;
            q = new
                Controlador.dsResultadosItemTableAdapters.resultados_itemTableAdapter();
            //cadena de conexión
            q.Connection.ConnectionString =
                Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
            // Indexing [0] throws if the id has no row. This constructor must be used before
            // Actualizar, which reads datos.Id.
            datos = q.GetDataByID(this.id)[0];
        }

        public bool Actualizar(int respuesta)
        {
            try
            {
                // After the parameterless constructor datos is null, so this access fails and is
                // caught, returning false.
                q.Actualizar(respuesta, datos.Id);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public int Insertar(int idescala, int idpregunta, int idrespuesta, int iddimension)
        {
            try
            {
                q.Insertar(idescala, idpregunta, idrespuesta, iddimension);
                // The new Id is read back through GetDataByLastID, and any failure returns -1.
                return q.GetDataByLastID()[0].Id;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
