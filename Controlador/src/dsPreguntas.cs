/*
 * Typed dataset of the preguntas table, plus an adapter that returns items either by item number
 * or by dimension, each time in a new table.
 */
using System.Data;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado de los ítems de la escala, numerados del 1 al 64.
    /// </summary>
    public class dsPreguntas : DataSet
    {
        public dsPreguntas()
        {
            this.DataSetName = "dsPreguntas";
            this.Tables.Add(new preguntasDataTable());
        }

        public class preguntasDataTable : TablaTipada<preguntasRow>
        {
            public preguntasDataTable() : base("preguntas", b => new preguntasRow(b))
            {
                this.Columns.Add("id", typeof(int));
                this.Columns.Add("num_item", typeof(int));
                // The sums in puntuaciones_directas_totalesTableAdapter read this flag to choose
                // between valor and 3 - valor for an item.
                this.Columns.Add("invertido", typeof(bool));
            }
        }

        public class preguntasRow : DataRow
        {
            internal preguntasRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int id
            {
                get { return (int)this["id"]; }
            }

            public bool invertido
            {
                get { return (bool)this["invertido"]; }
            }
        }
    }
}

namespace Controlador.dsPreguntasTableAdapters
{
    public class preguntasTableAdapter : AdaptadorTabla
    {
        private const string Columnas = "SELECT id, num_item, invertido FROM preguntas";

        public dsPreguntas.preguntasDataTable GetDataByNumeroItem(int num_item)
        {
            return this.Obtener(new dsPreguntas.preguntasDataTable(), Columnas + " WHERE (num_item = ?)", num_item);
        }

        public dsPreguntas.preguntasDataTable GetDataByIDDimension(int iddimension)
        {
            // Filters on iddimension, a column of preguntas that is not selected, and orders by
            // num_item so rows follow item order. num_item is loaded but has no property on the
            // row.
            return this.Obtener(new dsPreguntas.preguntasDataTable(),
                Columnas + " WHERE (iddimension = ?) ORDER BY num_item", iddimension);
        }
    }
}
