/*
 * Typed dataset of the baremo table, plus an adapter that looks up the row for one dimension and
 * one raw score and exposes its standard score and percentile.
 */
using System.Data;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado del baremo: la puntuación estándar y el percentil de cada puntuación directa
    /// de cada dimensión.
    /// </summary>
    public class dsBaremo : DataSet
    {
        public dsBaremo()
        {
            this.DataSetName = "dsBaremo";
            this.Tables.Add(new baremoDataTable());
        }

        public class baremoDataTable : TablaTipada<baremoRow>
        {
            /// <summary>
            /// The factory passed to the base makes NewRow and Fill produce baremoRow objects.
            /// iddimension and directa are loaded but have no property on the row.
            /// </summary>
            public baremoDataTable() : base("baremo", b => new baremoRow(b))
            {
                this.Columns.Add("iddimension", typeof(int));
                this.Columns.Add("directa", typeof(int));
                this.Columns.Add("puntuacion_estandar", typeof(int));
                this.Columns.Add("percentil", typeof(int));
            }
        }

        public class baremoRow : DataRow
        {
            internal baremoRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int puntuacion_estandar
            {
                get { return (int)this["puntuacion_estandar"]; }
            }

            public int percentil
            {
                get { return (int)this["percentil"]; }
            }
        }
    }
}

namespace Controlador.dsBaremoTableAdapters
{
    public class baremoTableAdapter : AdaptadorTabla
    {
        public dsBaremo.baremoDataTable GetDataByIDDimensionDirecta(int iddimension, int directa)
        {
            // Parameters go in the order iddimension, directa, matching the two ? markers. An
            // empty table means the pair has no baremo row, and reading index 0 of it then throws.
            return this.Obtener(new dsBaremo.baremoDataTable(),
                "SELECT iddimension, directa, puntuacion_estandar, percentil FROM baremo"
                + " WHERE (iddimension = ?) AND (directa = ?)", iddimension, directa);
        }
    }
}
