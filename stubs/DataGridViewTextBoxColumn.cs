// SUSTITUTO de DataGridViewTextBoxColumn de Windows Forms, para Mono: allí la celda de texto da
// como tamaño preferido el de su texto sin el relleno (Padding) de su estilo, que sí deja al
// pintarlo, así que una columna AllCells la corta (la fecha del listado de escalas se ve
// "12/14/20..."). Esta columna, con el mismo nombre, usa celdas que suman el relleno a su tamaño
// preferido, como en .NET Framework.
extern alias WinFormsMono;
using System.Drawing;

namespace System.Windows.Forms
{
    internal class DataGridViewTextBoxColumn : WinFormsMono::System.Windows.Forms.DataGridViewTextBoxColumn
    {
        public DataGridViewTextBoxColumn()
        {
            this.CellTemplate = new CeldaTexto();
        }

        private class CeldaTexto : DataGridViewTextBoxCell
        {
            protected override Size GetPreferredSize(Graphics graphics, DataGridViewCellStyle cellStyle, int rowIndex, Size constraintSize)
            {
                return base.GetPreferredSize(graphics, cellStyle, rowIndex, constraintSize) + cellStyle.Padding.Size;
            }
        }
    }
}
