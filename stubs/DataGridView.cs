// SUSTITUTO de DataGridView de Windows Forms, para Mono: allí una columna con AutoSizeMode AllCells
// no se ajusta a su contenido al enlazar las filas, sólo al cambiar el tamaño de la rejilla, y se
// queda con el ancho del diseñador (5 píxeles en los botones del listado de escalas). Esta
// rejilla, con el mismo nombre, ajusta esas columnas cuando termina el enlace de datos, como .NET
// Framework.
extern alias WinFormsMono;

namespace System.Windows.Forms
{
    internal class DataGridView : WinFormsMono::System.Windows.Forms.DataGridView
    {
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewColumn columna in this.Columns)
            {
                if (columna.InheritedAutoSizeMode == DataGridViewAutoSizeColumnMode.AllCells)
                {
                    this.AutoResizeColumn(columna.Index, DataGridViewAutoSizeColumnMode.AllCells);
                }
            }
            base.OnDataBindingComplete(e);
        }
    }
}
