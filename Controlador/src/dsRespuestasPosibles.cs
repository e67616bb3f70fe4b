/*
 * Typed dataset of the possible answers to an item, plus an adapter that fills it with each
 * answer's Id and text, sorted by the orden column.
 */
using System.Data;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado de las respuestas que admite un ítem (Nunca, Algunas veces, Frecuentemente,
    /// Siempre), para la lista de respuestas de frmDimension.
    /// </summary>
    public class dsRespuestasPosibles : DataSet
    {
        public dsRespuestasPosibles()
        {
            this.DataSetName = "dsRespuestasPosibles";
            this.Tables.Add(new respuestas_posibles_itemDataTable());
        }

        public respuestas_posibles_itemDataTable respuestas_posibles_item
        {
            get { return (respuestas_posibles_itemDataTable)this.Tables["respuestas_posibles_item"]; }
        }

        /// <summary>
        /// Derives from DataTable directly rather than from TablaTipada, so its rows are plain
        /// DataRow objects and it has no Count or indexer of its own.
        /// </summary>
        public class respuestas_posibles_itemDataTable : DataTable
        {
            public respuestas_posibles_itemDataTable() : base("respuestas_posibles_item")
            {
                this.Columns.Add("Id", typeof(int));
                this.Columns.Add("texto", typeof(string));
            }
        }
    }
}

namespace Controlador.dsRespuestasPosiblesTableAdapters
{
    public class respuestas_posibles_itemTableAdapter : AdaptadorTabla
    {
        public int Fill(dsRespuestasPosibles.respuestas_posibles_itemDataTable dataTable)
        {
            // ClearBeforeFill starts true, so a second Fill replaces the rows instead of adding
            // the answers again.
            return this.Llenar(dataTable, "SELECT Id, texto FROM respuestas_posibles_item ORDER BY orden");
        }
    }
}
