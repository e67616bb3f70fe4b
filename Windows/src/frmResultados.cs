/*
 * Builds a read-only results window for one scale, all inside the constructor, so the window is a
 * snapshot taken when it opens. For each row of the profile from GetPerfilCV it reads the scale's
 * raw total for that dimension and looks up the standard score and percentile with that total. It
 * then computes the composite standard sum once and derives the quality-of-life index and its
 * percentile from it. InitializeComponent has to run first, because it creates the grid and text
 * boxes that the later steps fill.
 */
using System;
using System.Windows.Forms;
using Controlador;

namespace Windows
{
    /// <summary>
    /// Resultados de una escala: por dimensión, la puntuación directa, la estándar y el percentil;
    /// después la suma de las estándar, el índice de calidad de vida y su percentil.
    /// </summary>
    public class frmResultados : Form
    {
        private DataGridView grdResultados;
        private TextBox txtSuma;
        private TextBox txtIndice;
        private TextBox txtPercentil;

        public frmResultados(int idescala)
        {
            this.InitializeComponent();
            this.Text = "Resultados de la escala " + new Escala(idescala).GetNombre();
            Interfaz.ConfiguraGRD(this.grdResultados);

            // The rows come out in the profile's order. The tests expect that order to follow the
            // dimensions' num column, and they expect only the eight seeded dimensions.
            dsResultadosItem.perfil_cvDataTable perfil = IndiceCalidadVida.GetPerfilCV(idescala);
            for (int i = 0; i < perfil.Count; i++)
            {
                int iddimension = perfil[i].iddimension;
                // The raw total feeds both norm lookups. A lookup with no matching row gives 0, so
                // a total outside the tables shows 0 instead of failing.
                int directa = Puntuaciones.GetPuntuacionDirectaTotal(idescala, iddimension);
                this.grdResultados.Rows.Add(perfil[i].nombre, directa,
                    Baremo.GetPuntuacionEstandar(iddimension, directa), Baremo.GetPercentil(iddimension, directa));
            }

            // One sum drives both index lookups. For example, the tests' cycling answers give a
            // sum of 79, an index of 99 and a percentile of 49.
            int suma = Puntuaciones.GetPuntuacionEstandarCompuesta(idescala);
            this.txtSuma.Text = suma.ToString();
            this.txtIndice.Text = IndiceCalidadVida.GetICV(suma).ToString();
            this.txtPercentil.Text = IndiceCalidadVida.GetPercentil(suma).ToString();
        }

        private void InitializeComponent()
        {
            this.grdResultados = new DataGridView();
            this.grdResultados.AllowUserToAddRows = false;
            this.grdResultados.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.grdResultados.ColumnCount = 4;
            this.grdResultados.Columns[0].HeaderText = "Dimensión";
            this.grdResultados.Columns[1].HeaderText = "Puntuación directa";
            this.grdResultados.Columns[2].HeaderText = "Puntuación estándar";
            this.grdResultados.Columns[3].HeaderText = "Percentil";
            this.grdResultados.Dock = DockStyle.Fill;
            this.grdResultados.Name = "grdResultados";
            this.grdResultados.ReadOnly = true;
            this.grdResultados.RowHeadersVisible = false;

            TableLayoutPanel totales = new TableLayoutPanel();
            totales.ColumnCount = 2;
            totales.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            totales.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            totales.Dock = DockStyle.Bottom;
            totales.Height = 120;
            this.txtSuma = Total(totales, "txtSuma", "Suma de puntuaciones estándar");
            this.txtIndice = Total(totales, "txtIndice", "Índice de calidad de vida");
            this.txtPercentil = Total(totales, "txtPercentil", "Percentil del índice");

            this.Controls.Add(this.grdResultados);
            this.Controls.Add(totales);
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F);
        }

        /// <summary>
        /// Adds a right-aligned label and then a read-only, centred box. The two-column panel fills
        /// across before it starts a new row, so each call makes one row with the caption on the
        /// left. The box is returned so the caller can keep it in a field.
        /// </summary>
        private static TextBox Total(TableLayoutPanel totales, string nombre, string texto)
        {
            Label etiqueta = new Label();
            etiqueta.Dock = DockStyle.Fill;
            etiqueta.Text = texto;
            etiqueta.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            TextBox total = new TextBox();
            total.Dock = DockStyle.Fill;
            total.Name = nombre;
            total.ReadOnly = true;
            total.TextAlign = HorizontalAlignment.Center;
            totales.Controls.Add(etiqueta);
            totales.Controls.Add(total);
            return total;
        }
    }
}
