/*
 * Edits one scale. The Escala object built from the id fills the text boxes and the date picker.
 * GUARDAR sends the trimmed values back through Escala.Actualizar and reports whether they were
 * saved. The other button replaces this form with frmDimension for the dimension whose num is 1.
 */
using System;
using System.Windows.Forms;
using Controlador;

namespace Windows
{
    /// <summary>
    /// Detalles de una escala: muestra y guarda su nombre, el de la persona y la fecha, y lleva a
    /// responder sus ítems desde la primera dimensión.
    /// </summary>
    public class frmEscala : Form
    {
        private readonly int idescala;
        private readonly Escala escala;
        private TextBox txtNombre;
        private TextBox txtNombrePersona;
        private DateTimePicker dtpFecha;

        public frmEscala(int idescala)
        {
            this.idescala = idescala;
            this.escala = new Escala(idescala);
            // The controls are created here, so this call has to come before the fields are filled
            // in.
            this.InitializeComponent();
            this.txtNombre.Text = this.escala.GetNombre();
            this.txtNombrePersona.Text = this.escala.GetNombrePersona();
            this.dtpFecha.Value = this.escala.GetFecha();
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            if (this.escala.Actualizar(this.dtpFecha.Value, this.txtNombre.Text.Trim(), this.txtNombrePersona.Text.Trim()))
            {
                MessageBox.Show("Se han guardado los datos de la escala", "CAVIDACE", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("No se han podido guardar los datos de la escala", "CAVIDACE", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Abre la dimensión cuyo num es 1 como formulario hermano y cierra este, como hace
        /// frmEscalas al abrir los detalles.
        /// </summary>
        private void cmdResponder_Click(object sender, EventArgs e)
        {
            dsDimensiones.dimensionesDataTable dimensiones = new Dimensiones().GetDimensiones();
            int iddimension = -1;
            // The loop stops at the first match. When no dimension has num 1, iddimension stays -1
            // and that value is passed to frmDimension.
            for (int i = 0; i < dimensiones.Count && iddimension == -1; i++)
            {
                if (dimensiones[i].num == 1)
                {
                    iddimension = dimensiones[i].id;
                }
            }
            frmDimension form = new frmDimension(iddimension, this.idescala);
            // The new form gets this form's MDI parent before it is shown, so it opens inside the
            // same main window; this form is then hidden and closed.
            form.MdiParent = this.MdiParent;
            this.Visible = false;
            form.Show();
            this.Close();
        }

        private void InitializeComponent()
        {
            TableLayoutPanel tabla = new TableLayoutPanel();
            tabla.ColumnCount = 2;
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            tabla.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tabla.Dock = DockStyle.Fill;
            tabla.Padding = new Padding(10);

            this.txtNombre = new TextBox();
            this.txtNombre.Name = "txtNombre";
            this.txtNombrePersona = new TextBox();
            this.txtNombrePersona.Name = "txtNombrePersona";
            this.dtpFecha = new DateTimePicker();
            this.dtpFecha.Format = DateTimePickerFormat.Short;
            this.dtpFecha.Name = "dtpFecha";
            this.Fila(tabla, "Nombre de la escala", this.txtNombre);
            this.Fila(tabla, "Nombre de la persona", this.txtNombrePersona);
            this.Fila(tabla, "Fecha", this.dtpFecha);

            Button cmdGuardar = new Button();
            cmdGuardar.Name = "cmdGuardar";
            cmdGuardar.Text = "GUARDAR";
            cmdGuardar.Click += new EventHandler(this.cmdGuardar_Click);
            Button cmdResponder = new Button();
            cmdResponder.Name = "cmdResponder";
            cmdResponder.Text = "RESPONDER LOS ÍTEMS";
            cmdResponder.Click += new EventHandler(this.cmdResponder_Click);
            this.Fila(tabla, cmdGuardar, cmdResponder);

            this.Controls.Add(tabla);
            this.ClientSize = new System.Drawing.Size(560, 220);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F);
            this.Text = "Detalles de la escala";
        }

        private void Fila(TableLayoutPanel tabla, string texto, Control control)
        {
            Label etiqueta = new Label();
            etiqueta.Text = texto;
            etiqueta.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Fila(tabla, etiqueta, control);
        }

        private void Fila(TableLayoutPanel tabla, Control izquierda, Control derecha)
        {
            // Each call adds one 45-pixel row and places both controls at the last row index. For
            // example, the third call makes RowStyles.Count 3, so its controls go to row 2.
            tabla.RowStyles.Add(new RowStyle(SizeType.Absolute, 45F));
            izquierda.Dock = DockStyle.Fill;
            derecha.Dock = DockStyle.Fill;
            tabla.Controls.Add(izquierda, 0, tabla.RowStyles.Count - 1);
            tabla.Controls.Add(derecha, 1, tabla.RowStyles.Count - 1);
        }
    }
}
