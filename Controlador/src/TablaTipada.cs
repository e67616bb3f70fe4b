using System;
using System.Data;

namespace Controlador
{
    /// <summary>
    /// Base de las tablas de los DataSets tipados: crea la tabla con su nombre y sus filas tipadas,
    /// y da Count y el acceso a una fila por su posición, como las tablas de Visual Studio.
    /// </summary>
    public abstract class TablaTipada<TFila> : DataTable where TFila : DataRow
    {
        private readonly Func<DataRowBuilder, TFila> crearFila;

        protected TablaTipada(string nombre, Func<DataRowBuilder, TFila> crearFila)
        {
            this.TableName = nombre;
            this.crearFila = crearFila;
        }

        public int Count
        {
            get { return this.Rows.Count; }
        }

        public TFila this[int index]
        {
            get { return (TFila)this.Rows[index]; }
        }

        protected override Type GetRowType()
        {
            return typeof(TFila);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return this.crearFila(builder);
        }
    }
}
