/*
 * Typed dataset for the answers a scale gives to its items and for the values derived from them.
 * resultados_itemTableAdapter inserts resultados_item rows and changes their idrespuesta.
 * resultados_sin_responderTableAdapter lists the rows still at -1.
 * puntuaciones_directas_totalesTableAdapter adds up a dimension's raw score in two queries, one
 * for inverted items and one for the rest. perfil_cvTableAdapter lists the dimensions a scale has
 * rows for. vista_resultados_itemsTableAdapter fills one dimension's item view and writes changed
 * answers back to resultados_item.
 */
using System.Data;
using System.Data.OleDb;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado de las respuestas de cada escala a sus ítems y de lo que se calcula con ellas.
    /// </summary>
    public class dsResultadosItem : DataSet
    {
        /// <summary>
        /// Five tables are added, but only vista_resultados_items has a typed property. The others
        /// are reached through Tables by name, or come back from the adapters as new tables.
        /// </summary>
        public dsResultadosItem()
        {
            this.DataSetName = "dsResultadosItem";
            this.Tables.Add(new resultados_itemDataTable());
            this.Tables.Add(new resultados_sin_responderDataTable());
            this.Tables.Add(new puntuaciones_directas_totalesDataTable());
            this.Tables.Add(new perfil_cvDataTable());
            this.Tables.Add(new vista_resultados_itemsDataTable());
        }

        public vista_resultados_itemsDataTable vista_resultados_items
        {
            get { return (vista_resultados_itemsDataTable)this.Tables["vista_resultados_items"]; }
        }

        public class resultados_itemDataTable : TablaTipada<resultados_itemRow>
        {
            public resultados_itemDataTable() : base("resultados_item", b => new resultados_itemRow(b))
            {
                this.Columns.Add("Id", typeof(int));
                this.Columns.Add("idescala", typeof(int));
                this.Columns.Add("idpregunta", typeof(int));
                this.Columns.Add("idrespuesta", typeof(int));
                this.Columns.Add("iddimension", typeof(int));
            }
        }

        public class resultados_itemRow : DataRow
        {
            internal resultados_itemRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int Id
            {
                // Id is the only column with a property; the other columns must be read through
                // the row indexer.
                get { return (int)this["Id"]; }
            }
        }

        /// <summary>
        /// Los ítems de una escala que siguen con la respuesta -1 con la que se crearon.
        /// </summary>
        public class resultados_sin_responderDataTable : TablaTipada<resultados_sin_responderRow>
        {
            public resultados_sin_responderDataTable()
                : base("resultados_sin_responder", b => new resultados_sin_responderRow(b))
            {
                this.Columns.Add("Id", typeof(int));
                this.Columns.Add("idescala", typeof(int));
                this.Columns.Add("idpregunta", typeof(int));
            }
        }

        public class resultados_sin_responderRow : DataRow
        {
            internal resultados_sin_responderRow(DataRowBuilder rb) : base(rb)
            {
            }
        }

        public class puntuaciones_directas_totalesDataTable : TablaTipada<puntuaciones_directas_totalesRow>
        {
            public puntuaciones_directas_totalesDataTable()
                : base("puntuaciones_directas_totales", b => new puntuaciones_directas_totalesRow(b))
            {
                // When the sum is NULL this column holds DBNull, and the puntuacion_directa_total
                // getter then throws InvalidCastException, so check IsNull first.
                this.Columns.Add("puntuacion_directa_total", typeof(int));
            }
        }

        public class puntuaciones_directas_totalesRow : DataRow
        {
            internal puntuaciones_directas_totalesRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int puntuacion_directa_total
            {
                get { return (int)this["puntuacion_directa_total"]; }
            }
        }

        /// <summary>
        /// Una fila por dimensión de la escala, en el orden de num.
        /// </summary>
        public class perfil_cvDataTable : TablaTipada<perfil_cvRow>
        {
            public perfil_cvDataTable() : base("perfil_cv", b => new perfil_cvRow(b))
            {
                this.Columns.Add("iddimension", typeof(int));
                // Holds only the dimension id and name. num is used for grouping and sorting in
                // the query but is not loaded.
                this.Columns.Add("nombre", typeof(string));
            }
        }

        public class perfil_cvRow : DataRow
        {
            internal perfil_cvRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int iddimension
            {
                get { return (int)this["iddimension"]; }
            }

            public string nombre
            {
                get { return (string)this["nombre"]; }
            }
        }

        /// <summary>
        /// Los ítems de una dimensión de la escala con su respuesta, para la rejilla de frmDimension.
        /// </summary>
        public class vista_resultados_itemsDataTable : DataTable
        {
            public vista_resultados_itemsDataTable() : base("vista_resultados_items")
            {
                this.Columns.Add("Id", typeof(int));
                this.Columns.Add("num_item", typeof(int));
                this.Columns.Add("idescala", typeof(int));
                this.Columns.Add("texto_pregunta", typeof(string));
                this.Columns.Add("idrespuesta", typeof(int));
                this.Columns.Add("iddimension", typeof(int));
                this.Columns.Add("numero_pregunta", typeof(int));
                this.Columns.Add("texto_respuesta", typeof(string));
                this.Columns.Add("orden_respuesta", typeof(int));
                this.Columns.Add("valor_respuesta", typeof(int));
            }
        }
    }
}

namespace Controlador.dsResultadosItemTableAdapters
{
    public class resultados_itemTableAdapter : AdaptadorTabla
    {
        private const string Columnas = "SELECT Id, idescala, idpregunta, idrespuesta, iddimension FROM resultados_item";

        public dsResultadosItem.resultados_itemDataTable GetDataByID(int Id)
        {
            return this.Obtener(new dsResultadosItem.resultados_itemDataTable(), Columnas + " WHERE (Id = ?)", Id);
        }

        public dsResultadosItem.resultados_itemDataTable GetDataByLastID()
        {
            return this.Obtener(new dsResultadosItem.resultados_itemDataTable(),
                Columnas + " WHERE (Id = (SELECT MAX(Id) FROM resultados_item))");
        }

        public int Insertar(int idescala, int idpregunta, int idrespuesta, int iddimension)
        {
            // Values go in the column order of the statement: scale, item, answer, dimension. An
            // idrespuesta of -1 puts the row among those that resultados_sin_responderTableAdapter
            // returns.
            return this.Ejecutar(
                "INSERT INTO resultados_item (idescala, idpregunta, idrespuesta, iddimension) VALUES (?, ?, ?, ?)",
                idescala, idpregunta, idrespuesta, iddimension);
        }

        public int Actualizar(int respuesta, int Id)
        {
            // The new answer comes first and the row Id second, in the order the two ? markers
            // appear.
            return this.Ejecutar("UPDATE resultados_item SET idrespuesta = ? WHERE (Id = ?)", respuesta, Id);
        }
    }

    public class resultados_sin_responderTableAdapter : AdaptadorTabla
    {
        public dsResultadosItem.resultados_sin_responderDataTable GetData(int idescala)
        {
            // Returns the rows of the given scale whose idrespuesta is still -1. An empty table
            // means no row of that scale is left at -1.
            return this.Obtener(new dsResultadosItem.resultados_sin_responderDataTable(),
                "SELECT Id, idescala, idpregunta FROM resultados_item WHERE (idescala = ?) AND (idrespuesta = -1)",
                idescala);
        }
    }

    /// <summary>
    /// Puntuación directa de una dimensión, con los pesos de frmDimension.ActualizarContador: el
    /// valor de la respuesta (Nunca 0 ... Siempre 3) y, en un ítem invertido, 3 menos ese valor.
    /// Sin ítems respondidos de esa clase, la suma es nula.
    /// </summary>
    public class puntuaciones_directas_totalesTableAdapter : AdaptadorTabla
    {
        /// <summary>
        /// {0} is the expression being summed and {1} the comparison on invertido. string.Format
        /// fills only these and leaves the ? markers for the parameters. Access stores true as a
        /// non-zero value, so &lt;&gt; 0 selects inverted items and = 0 the others. The inner join
        /// with respuestas_posibles_item drops any result whose idrespuesta has no matching answer
        /// row.
        /// </summary>
        private const string Suma = "SELECT SUM({0}) AS puntuacion_directa_total"
            + " FROM (resultados_item AS ri INNER JOIN preguntas AS p ON ri.idpregunta = p.id)"
            + " INNER JOIN respuestas_posibles_item AS r ON ri.idrespuesta = r.Id"
            + " WHERE (ri.idescala = ?) AND (ri.iddimension = ?) AND (p.invertido {1} 0)";

        public dsResultadosItem.puntuaciones_directas_totalesDataTable GetDataInvertido(int idescala, int iddimension)
        {
            // Example: two inverted items answered with valor 1 and 3 add (3 - 1) + (3 - 3) = 2.
            return this.Obtener(new dsResultadosItem.puntuaciones_directas_totalesDataTable(),
                string.Format(Suma, "3 - r.valor", "<>"), idescala, iddimension);
        }

        public dsResultadosItem.puntuaciones_directas_totalesDataTable GetDataNoInvertido(int idescala, int iddimension)
        {
            // Sums valor unchanged; for example, answers 2 and 3 give 5. Both methods take
            // idescala first and iddimension second.
            return this.Obtener(new dsResultadosItem.puntuaciones_directas_totalesDataTable(),
                string.Format(Suma, "r.valor", "="), idescala, iddimension);
        }
    }

    public class perfil_cvTableAdapter : AdaptadorTabla
    {
        public dsResultadosItem.perfil_cvDataTable GetData(int idescala)
        {
            // A scale has many resultados_item rows per dimension, and GROUP BY collapses them to
            // one row each. d.num is grouped too so that ORDER BY d.num is allowed. Dimensions
            // with no rows for the scale do not appear.
            return this.Obtener(new dsResultadosItem.perfil_cvDataTable(),
                "SELECT d.id AS iddimension, d.nombre FROM dimensiones AS d"
                + " INNER JOIN resultados_item AS ri ON d.id = ri.iddimension WHERE (ri.idescala = ?)"
                + " GROUP BY d.id, d.nombre, d.num ORDER BY d.num", idescala);
        }
    }

    public class vista_resultados_itemsTableAdapter : AdaptadorTabla
    {
        public int FillByIDDimensionIDEscala(dsResultadosItem.vista_resultados_itemsDataTable dataTable, int iddimension, int idescala)
        {
            // iddimension comes before idescala, as in the WHERE clause. While ClearBeforeFill is
            // true the table is emptied first, so it holds only this dimension's items.
            return this.Llenar(dataTable,
                "SELECT Id, num_item, idescala, texto_pregunta, idrespuesta, iddimension, numero_pregunta,"
                + " texto_respuesta, orden_respuesta, valor_respuesta FROM vista_resultados_items"
                + " WHERE (iddimension = ?) AND (idescala = ?) ORDER BY num_item", iddimension, idescala);
        }

        // La vista no se actualiza: la respuesta elegida se escribe en resultados_item por su Id.
        public int Update(dsResultadosItem.vista_resultados_itemsDataTable dataTable)
        {
            OleDbDataAdapter adaptador = new OleDbDataAdapter();
            // With only UpdateCommand set, Update runs this statement once for each modified row.
            adaptador.UpdateCommand = new OleDbCommand("UPDATE resultados_item SET idrespuesta = ? WHERE (Id = ?)", this.Connection);
            // Each parameter takes its value from the named column of the row being saved, in the
            // order of the ? markers: idrespuesta first, Id second.
            adaptador.UpdateCommand.Parameters.Add(new OleDbParameter("idrespuesta", OleDbType.Integer, 0, "idrespuesta"));
            adaptador.UpdateCommand.Parameters.Add(new OleDbParameter("Id", OleDbType.Integer, 0, "Id"));
            // Returns the number of rows updated. Each saved row is accepted, so a second call
            // with no new changes writes nothing.
            return adaptador.Update(dataTable);
        }
    }
}
