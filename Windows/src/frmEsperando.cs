/*
 * Small fixed dialog that shows a centred waiting message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Windows
{
    /// <summary>
    /// Ventana de espera mientras se crea una escala.
    /// </summary>
    public class frmEsperando : Form
    {
        public frmEsperando()
        {
            Label lblEspera = new Label();
            lblEspera.Dock = DockStyle.Fill;
            lblEspera.Text = "Creando la escala, espere por favor...";
            lblEspera.TextAlign = ContentAlignment.MiddleCenter;
            this.Controls.Add(lblEspera);
            this.ClientSize = new Size(320, 90);
            // No control box, a fixed border and no taskbar button mean the user cannot close it
            // from the title bar; whoever shows it must close it.
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "CAVIDACE";
        }
    }
}
