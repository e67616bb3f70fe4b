/*
 * Wraps one row of the escalas table through a typed adapter whose connection string is rewritten
 * by Interfaz.GetCadenaConexion in each constructor. The id constructor loads the row into datos,
 * which the getters, Actualizar and Eliminar all read, so those need that constructor. The
 * parameterless constructor leaves datos null and idescala at 0, and suits Insertar. Failures in
 * insert, update and delete are caught and returned as -1 or false.
 */
using System;

namespace Controlador
{
    public class Escala
    {
        dsEscalas.escalasRow datos;
        Controlador.dsEscalasTableAdapters.escalasTableAdapter q = new Controlador.dsEscalasTableAdapters.escalasTableAdapter();

        private int idescala;

        public Escala()
        {
            //cadena de conexión
            q.Connection.ConnectionString =
                Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
        }

        public Escala(int idescala)
        {
            //cadena de conexión
            q.Connection.ConnectionString =
                Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
            // Indexing [0] throws when no row has this id, and nothing here catches it, so the
            // exception reaches the caller.
            datos = q.GetDataByID(idescala)[0];
            this.idescala = idescala;
        }

        public bool ItemsSinResponder()
        {
            try
            {
                dsResultadosItemTableAdapters.resultados_sin_responderTableAdapter q =
                    new dsResultadosItemTableAdapters.resultados_sin_responderTableAdapter();
                //cadena de conexión
                q.Connection.ConnectionString =
                    Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
                // Any row returned for this escala gives true, and no rows gives false. Any
                // exception also gives false, so an error cannot be told apart from an escala with
                // every item answered.
                if (q.GetData(idescala).Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        public int GetID()
        {
            return datos.Id;
        }

        public DateTime GetFecha()
        {
            return datos.fecha;
        }

        public String GetNombre()
        {
            return datos.nombre;
        }

        public String GetNombrePersona()
        {
            return datos.nombre_persona;
        }

        public string GetCodigo()
        {
            return datos.nombre;
        }
        
        public int Insertar(DateTime? fecha, string nombre, string nombre_persona)
        {
            try
            {
                q.Insertar(fecha, nombre, nombre_persona);
                // The insert does not return the new Id, so it is read back from the row that
                // GetDataByLastID returns.
                return q.GetDataByLastID()[0].Id;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public bool Actualizar(DateTime? fecha, string nombre, string nombre_persona)
        {
            try
            {
                q.Actualizar(fecha, nombre, nombre_persona, datos.Id);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool Eliminar()
        {
            try
            {
                q.Eliminar(datos.Id);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
