using System;
using System.Windows.Forms;

namespace Windows
{
    /// <summary>
    /// Ventana principal, contenedor MDI de los demás formularios. Al abrirse muestra el listado de
    /// escalas, y su menú lo vuelve a abrir: cada formulario se cierra al pasar al siguiente.
    /// </summary>
    public class frmPrincipal : Form
    {
        public frmPrincipal()
        {
            MenuStrip menu = new MenuStrip();
            menu.Items.Add("Listado de escalas", null, this.AbrirEscalas);
            this.MainMenuStrip = menu;
            this.Controls.Add(menu);
            this.IsMdiContainer = true;
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Text = "CAVIDACE";
            this.Load += this.AbrirEscalas;
        }

        private void AbrirEscalas(object sender, EventArgs e)
        {
            frmEscalas escalas = new frmEscalas();
            escalas.MdiParent = this;
            escalas.Show();
        }
    }
}
