/*
 * Looks up values for a composite standard score and the profile of one escala, each call creating
 * its own adapter with a connection string from Interfaz.GetCadenaConexion. GetPercentil and
 * GetICV query the same row and differ only in which column they return.
 */
using System;

namespace Controlador
{
    public class IndiceCalidadVida
    {
        public static int GetPercentil(int puntuacion_estandar_compuesta)
        {
            try
            {
                dsIndiceCVPercentilTableAdapters.indice_cv_percentilTableAdapter q =
                    new dsIndiceCVPercentilTableAdapters.indice_cv_percentilTableAdapter();
                //cadena de conexión
                q.Connection.ConnectionString =
                    Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
                // The score is narrowed with Convert.ToInt16, which throws for values outside
                // -32768..32767. That, a missing row or a database error all fall to the catch and
                // yield 0, so 0 can mean either a real value or a failure.
                dsIndiceCVPercentil.indice_cv_percentilRow registro =
                    q.GetDataByPuntEstComp(Convert.ToInt16(puntuacion_estandar_compuesta))[0];
                return registro.percentil;
            }
            catch
            {
                return 0;
            }
        }

        public static int GetICV(int puntuacion_estandar_compuesta)
        {
            try
            {
                dsIndiceCVPercentilTableAdapters.indice_cv_percentilTableAdapter q =
                    new dsIndiceCVPercentilTableAdapters.indice_cv_percentilTableAdapter();
                //cadena de conexión
                q.Connection.ConnectionString =
                    Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
                dsIndiceCVPercentil.indice_cv_percentilRow registro =
                    q.GetDataByPuntEstComp(Convert.ToInt16(puntuacion_estandar_compuesta))[0];
                return registro.indice_calidad_vida;
            }
            catch
            {
                return 0;
            }
        }

        public static dsResultadosItem.perfil_cvDataTable GetPerfilCV(int idescala)
        {
            dsResultadosItemTableAdapters.perfil_cvTableAdapter q =
                new dsResultadosItemTableAdapters.perfil_cvTableAdapter();
            //cadena de conexión
            q.Connection.ConnectionString =
                Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
            // Unlike the two lookups, nothing is caught here, so connection or query errors reach
            // the caller.
            return q.GetData(idescala);
        }
    }
}
