/*
 * Typed dataset of the indice_cv_percentil table, plus an adapter that looks up the
 * quality-of-life index and its percentile for one composite standard score.
 */
using System.Data;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado del índice de calidad de vida y su percentil para cada suma de las
    /// puntuaciones estándar de las ocho dimensiones.
    /// </summary>
    public class dsIndiceCVPercentil : DataSet
    {
        public dsIndiceCVPercentil()
        {
            this.DataSetName = "dsIndiceCVPercentil";
            this.Tables.Add(new indice_cv_percentilDataTable());
        }

        public class indice_cv_percentilDataTable : TablaTipada<indice_cv_percentilRow>
        {
            public indice_cv_percentilDataTable() : base("indice_cv_percentil", b => new indice_cv_percentilRow(b))
            {
                // puntuacion_estandar_compuesta is loaded as the lookup key but has no property on
                // the row; only the index and the percentile are exposed, each cast straight to
                // int.
                this.Columns.Add("puntuacion_estandar_compuesta", typeof(int));
                this.Columns.Add("indice_calidad_vida", typeof(int));
                this.Columns.Add("percentil", typeof(int));
            }
        }

        public class indice_cv_percentilRow : DataRow
        {
            internal indice_cv_percentilRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int indice_calidad_vida
            {
                get { return (int)this["indice_calidad_vida"]; }
            }

            public int percentil
            {
                get { return (int)this["percentil"]; }
            }
        }
    }
}

namespace Controlador.dsIndiceCVPercentilTableAdapters
{
    public class indice_cv_percentilTableAdapter : AdaptadorTabla
    {
        public dsIndiceCVPercentil.indice_cv_percentilDataTable GetDataByPuntEstComp(short puntuacion_estandar_compuesta)
        {
            // The short argument becomes a 16-bit integer parameter. A score that has no row
            // yields an empty table rather than an error, so check Count before reading index 0.
            return this.Obtener(new dsIndiceCVPercentil.indice_cv_percentilDataTable(),
                "SELECT puntuacion_estandar_compuesta, indice_calidad_vida, percentil FROM indice_cv_percentil"
                + " WHERE (puntuacion_estandar_compuesta = ?)", puntuacion_estandar_compuesta);
        }
    }
}
