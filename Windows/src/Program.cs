using System;
using System.Windows.Forms;

namespace Windows
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada: la ventana principal, que abre el listado de escalas.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrincipal());
        }
    }
}
