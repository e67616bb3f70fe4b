/*
 * Typed dataset of the dimensiones table, plus an adapter that returns either one dimension by id
 * or all of them sorted by num, each time in a new table.
 */
using System.Data;

namespace Controlador
{
    /// <summary>
    /// DataSet tipado de las ocho dimensiones de la escala.
    /// </summary>
    public class dsDimensiones : DataSet
    {
        public dsDimensiones()
        {
            this.DataSetName = "dsDimensiones";
            this.Tables.Add(new dimensionesDataTable());
        }

        public class dimensionesDataTable : TablaTipada<dimensionesRow>
        {
            public dimensionesDataTable() : base("dimensiones", b => new dimensionesRow(b))
            {
                this.Columns.Add("id", typeof(int));
                this.Columns.Add("nombre", typeof(string));
                this.Columns.Add("color", typeof(string));
                // num is a double column and the num property casts to double; frmEscala compares
                // it with 1 to find the dimension to open first.
                this.Columns.Add("num", typeof(double));
            }
        }

        public class dimensionesRow : DataRow
        {
            internal dimensionesRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int id
            {
                get { return (int)this["id"]; }
            }

            public string nombre
            {
                // Each getter casts the stored value directly, so a NULL in the database makes it
                // throw InvalidCastException.
                get { return (string)this["nombre"]; }
            }

            public string color
            {
                get { return (string)this["color"]; }
            }

            public double num
            {
                get { return (double)this["num"]; }
            }
        }
    }
}

namespace Controlador.dsDimensionesTableAdapters
{
    public class dimensionesTableAdapter : AdaptadorTabla
    {
        private const string Columnas = "SELECT id, nombre, color, num FROM dimensiones";

        public dsDimensiones.dimensionesDataTable GetDataByID(int id)
        {
            return this.Obtener(new dsDimensiones.dimensionesDataTable(), Columnas + " WHERE (id = ?)", id);
        }

        public dsDimensiones.dimensionesDataTable GetData()
        {
            // Sorted by num ascending, so a row's position in the returned table follows num
            // rather than id.
            return this.Obtener(new dsDimensiones.dimensionesDataTable(), Columnas + " ORDER BY num");
        }
    }
}
