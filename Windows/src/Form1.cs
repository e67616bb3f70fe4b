using System.Windows.Forms;

namespace Windows
{
    /// <summary>
    /// Formulario base de frmEscalas y frmDimension.
    /// </summary>
    public class Form1 : Form
    {
    }
}
