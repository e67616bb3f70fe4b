/*
 * Turns an escala's answers into scores. GetPuntuacionDirectaTotal sums a dimension's raw total
 * from two queries. GetPuntuacionEstandarCompuesta passes each of the eight dimension totals
 * through Baremo.GetPuntuacionEstandar and adds the results. Each raw total opens its own adapter,
 * so one composite score makes sixteen such queries.
 */
using System;

namespace Controlador
{
    public static class Puntuaciones
    {
        public static int GetPuntuacionDirectaTotal(int idescala, int iddimension)
        {
            try
            {
                dsResultadosItemTableAdapters.puntuaciones_directas_totalesTableAdapter q
                    = new dsResultadosItemTableAdapters.puntuaciones_directas_totalesTableAdapter();
                //cadena de conexión
                q.Connection.ConnectionString =
                    Interfaz.GetCadenaConexion(q.Connection.ConnectionString);
                int puntuacion = 0;
                // Each half has its own catch, so a dimension with no rows in one query, such as
                // one with no inverted items, still counts the other half. For example, inverted
                // 12 plus non-inverted 30 gives 42, and with no inverted row the result is 30.
                try
                {
                    puntuacion +=
                        q.GetDataInvertido(idescala, iddimension)[0].puntuacion_directa_total;
                }
                catch
                {

                }
                try
                {
                    puntuacion +=
                        q.GetDataNoInvertido(idescala, iddimension)[0].puntuacion_directa_total;
                }
                catch
                {

                }
                return puntuacion;
            }
            catch (Exception)
            {
                // Reached only when creating the adapter or setting its connection string fails,
                // because query errors are swallowed above.
                return 0;
            }
        }

        public static int GetPuntuacionEstandarCompuesta(int idescala)
        {
            int puntuacion_estandar_compuesta = 0;
            //suma las 8 dimensiones y retorna el valor obtenido
            //Dimensión 1 (idescala, iddimension)
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(1, GetPuntuacionDirectaTotal(idescala, 1));
            //Dimensión 2
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(2, GetPuntuacionDirectaTotal(idescala, 2));
            //Dimensión 3
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(3, GetPuntuacionDirectaTotal(idescala, 3));
            //Dimensión 4
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(4, GetPuntuacionDirectaTotal(idescala, 4));
            //Dimensión 5
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(5, GetPuntuacionDirectaTotal(idescala, 5));
            //Dimensión 6
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(6, GetPuntuacionDirectaTotal(idescala, 6));
            //Dimensión 7
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(7, GetPuntuacionDirectaTotal(idescala, 7));
            //Dimensión 8
            puntuacion_estandar_compuesta +=
                Baremo.GetPuntuacionEstandar(8, GetPuntuacionDirectaTotal(idescala, 8));

            // If each of the eight standard scores were 10, the sum returned would be 80. A
            // dimension whose raw total fell back to 0 still adds whatever Baremo maps 0 to.
            return puntuacion_estandar_compuesta;
        }
    }
}
