// SUSTITUTO de DataGridView de Windows Forms, para Mono: allí una columna con AutoSizeMode AllCells
// no se ajusta a su contenido al enlazar las filas ni al rellenar de nuevo la lista enlazada (las
// filas nuevas llegan sin RowsAdded ni DataBindingComplete), sólo al cambiar el tamaño de la
// rejilla, y se queda con el ancho del diseñador (5 píxeles en los botones del listado de
// escalas). Esta rejilla, con el mismo nombre, ajusta esas columnas cuando termina el enlace de
// datos y cada vez que cambia la lista enlazada, como .NET Framework.
extern alias WinFormsMono;

namespace System.Windows.Forms
{
    internal class DataGridView : WinFormsMono::System.Windows.Forms.DataGridView
    {
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            // El manejador va tras el de la rejilla, que ya tiene las filas nuevas; se quita antes
            // para añadirlo una sola vez.
            CurrencyManager lista = (CurrencyManager)this.BindingContext[this.DataSource, this.DataMember];
            lista.ListChanged -= this.AjustarColumnas;
            lista.ListChanged += this.AjustarColumnas;
            this.AjustarColumnas(this, e);
            base.OnDataBindingComplete(e);
        }

        private void AjustarColumnas(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn columna in this.Columns)
            {
                if (columna.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.AllCells)
                {
                    this.AutoResizeColumn(columna.Index, DataGridViewAutoSizeColumnMode.AllCells);
                }
            }
        }
    }
}
