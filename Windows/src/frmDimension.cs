/*
 * Shows the items of one dimension of a scale in a grid, where each answer is picked from a combo
 * of possible answers, and keeps a raw total score beside it. CargarDatos fills both datasets for
 * the current iddimension and idescala, then sets the navigation captions and recomputes the
 * score. The navigation buttons save the grid's rows through AlmacenarDatos before changing
 * iddimension and reloading, or before opening another form. The button captions hold state: the
 * click handlers branch on the exact text CompruebaDimension writes. Closing the form asks whether
 * to save pending changes and can cancel the close.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Windows
{
    public partial class frmDimension : Form1
    {
        //Declaraciones
        int iddimension;
        /// <summary>
        /// Fixed for the life of the form, while iddimension moves up and down as the user
        /// navigates.
        /// </summary>
        int idescala;
        /// <summary>
        /// Built from idescala in the constructor; it supplies the window title and the
        /// unanswered-items check before results are shown.
        /// </summary>
        Controlador.Escala escala;

        //Constructor
        public frmDimension(int iddimension, int idescala)
        {
            InitializeComponent();
            this.iddimension = iddimension;
            this.idescala = idescala;
            Controlador.Interfaz.ConfiguraGRD(grdEscalas);
            // CargarDatos runs before escala is created, so it must not use escala; its window
            // title is then replaced by the scale name at the end of the constructor.
            this.CargarDatos();
            // Converts the logical size to device pixels for the current DPI; at 144 DPI (150%) a
            // width of 919 becomes about 1378.
            this.Width = this.LogicalToDeviceUnits(919);
            this.Height = this.LogicalToDeviceUnits(513);
            this.escala = new Controlador.Escala(this.idescala);
            this.Text = this.escala.GetNombre();
        }

        //Carga los datos en BBDD
        public void CargarDatos()
        {
            Controlador.Dimensiones dimension = new Controlador.Dimensiones(this.iddimension);

            // On the first load this title is overwritten by the constructor; on later reloads
            // from navigation it stays.
            this.Text = "Dimensión " + dimension.GetNombre();
            this.lblDimension.Text = dimension.GetNombre();

            // Cargando datos de items
            this.vista_resultados_itemsTableAdapter.Connection.ConnectionString = Controlador.Interfaz.GetCadenaConexion(vista_resultados_itemsTableAdapter.Connection.ConnectionString);
            // The designer sets ClearBeforeFill, so each reload replaces the previous dimension's
            // rows instead of adding to them.
            vista_resultados_itemsTableAdapter.FillByIDDimensionIDEscala(this.dsResultadosItem.vista_resultados_items, this.iddimension, this.idescala);

            // Cargando datos de respuestas posibles
            this.respuestas_posibles_itemTableAdapter.Connection.ConnectionString = Controlador.Interfaz.GetCadenaConexion(respuestas_posibles_itemTableAdapter.Connection.ConnectionString);
            // Every possible answer is loaded unfiltered; the combo column stores its Id in
            // idrespuesta and shows its texto, which is the text ActualizarContador reads.
            this.respuestas_posibles_itemTableAdapter.Fill(this.dsRespuestasPosibles.respuestas_posibles_item);
            
            // Comprobando Dimensiones
            this.CompruebaDimension();

            // Actualizando el contador
            this.ActualizarContador();
        }

        //Controla que hay error en las celdas del grid
        private void grdEscalas_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling this event keeps the grid from showing its own error dialog when a cell
            // value cannot be displayed or committed.
            e.Cancel = false;
        }

        //Comprueba si hay más dimensiones
        private void CompruebaDimension()
        {
            Controlador.Dimensiones dimension = new Controlador.Dimensiones(this.iddimension);
            Controlador.dsDimensiones.dimensionesDataTable dt = dimension.GetDimensiones();

            bool HayMas = false;

            // Number 1 marks the first dimension, so the back button leads to the scale details
            // instead of a previous dimension.
            if (dimension.GetNum() == 1)
            {
                this.cmdAnterior.Text = "DETALLES DE LA ESCALA";
            }
            else
            {
                this.cmdAnterior.Text = "DIMENSIÓN ANTERIOR";
            }

            // HayMas is set when any dimension has a greater number; with numbers 1, 2, 3 and
            // current 3, none does, so the forward button leads to results.
            for (int i = 0; i < dt.Count; i++)
            {
                if(dt[i].num > dimension.GetNum())
                {
                    HayMas = true;
                    break;
                }
            }
            if(!HayMas)
            {
                this.cmdSiguiente.Text = "RESULTADOS DE LA ESCALA";
                this.cmdSiguiente.Enabled = true;
            }
            else
            {
                this.cmdSiguiente.Text = "SIGUIENTE DIMENSIÓN";
                this.cmdSiguiente.Enabled = true;
            }
        }

        /// <summary>
        /// Carga los datos en BBDD
        /// </summary>
        private void cmdSiguiente_Click(object sender, EventArgs e)
        {
            // The comparison must match the caption set in CompruebaDimension exactly, or the
            // results branch is never taken.
            if (this.cmdSiguiente.Text == "RESULTADOS DE LA ESCALA")
            {
                if (ValidarFilas())
                {
                    // The answers are saved first, so the check and frmResultados read the ones just
                    // entered. The results form opens only when the save works and the whole scale
                    // is answered. Otherwise the message is shown and this form closes; FormClosing
                    // still offers to save any pending changes.
                    if (AlmacenarDatos() && !escala.ItemsSinResponder())
                    {
                        // After a successful Update the rows carry no pending changes, so the
                        // Close below does not prompt to save again.
                        frmResultados form = new frmResultados(this.idescala);
                        form.MdiParent = this.MdiParent;
                        this.Visible = false;
                        form.Show();
                        Close();
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Para visualizar los resultados, debe responder a las 64 preguntas", "CAVIDACE " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        Close();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Tiene que completar todas las opciones para pasar a la siguiente dimensión","CAVIDACE " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            else
            {
                if (this.ValidarFilas())
                {
                    // The rows in the DataSet are saved first. Only if that works are the id moved
                    // and the grid refilled for the new one; otherwise the form stays on this
                    // dimension with the answers entered. This assumes consecutive dimension ids.
                    if (this.AlmacenarDatos())
                    {
                        this.iddimension = this.iddimension + 1;
                        this.CargarDatos();
                    }
                }
                else
                { 
                    System.Windows.Forms.MessageBox.Show("Tiene que completar todas las opciones para pasar a la siguiente dimensión", "CAVIDACE " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                } 
            }
        }

        private bool ValidarFilas()
        {
            return true;
        }
        
        /// <summary>
        /// Carga los datos en BBDD
        /// </summary>
        private void cmdAnterior_Click(object sender, EventArgs e)
        {
            // Leaving to the scale details does not save first; the Close triggers FormClosing,
            // which asks about unsaved answers.
            if (this.cmdAnterior.Text == "DETALLES DE LA ESCALA")
            {
                frmEscala form = new frmEscala(this.idescala);
                form.MdiParent = this.MdiParent;
                this.Visible = false;
                form.Show();
                Close();
            }
            else
            {
                // Like the forward step: save the rows currently loaded and, only if that works,
                // change the id and refill for the previous dimension.
                if (this.AlmacenarDatos())
                {
                    // The previous dimension is taken as the current id minus one, as the forward
                    // step adds one.
                    this.iddimension = this.iddimension - 1;
                    this.CargarDatos();
                }
            }
        }

        private void grdEscalas_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void grdEscalas_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }

        //Actualiza el contador con la suma de los ítems seleccionados
        private void ActualizarContador()
        {
            try
            {
                int suma = 0;
                // User row adding is off, so every grid row is a data row with an item number.
                for(int i=0; i<grdEscalas.Rows.Count; i++)
                {
                    // Cells[1] is the num_item column by its position in the grid; a null value
                    // throws here and the catch blanks the total.
                    int numItem = int.Parse(grdEscalas.Rows[i].Cells[1].Value.ToString());
                    // Inverted items score Nunca 3, Algunas veces 2, Frecuentemente 1; the others
                    // score Siempre 3, Frecuentemente 2, Algunas veces 1. Any other text adds
                    // nothing. Example: an inverted item answered Nunca plus normal items answered
                    // Frecuentemente and Algunas veces gives 3 + 2 + 1 = 6.
                    if(Controlador.Preguntas.GetValorInvertido(numItem))
                    {
                        switch(grdEscalas.Rows[i].Cells[4].FormattedValue.ToString())
                        {
                            case "Algunas veces":
                            {
                                suma = suma + 2;
                                break;
                            }
                            case "Frecuentemente":
                            {
                                suma = suma + 1;
                                break;
                            }
                            case "Nunca":
                            {
                                suma = suma + 3;
                                break;
                            }
                        }
                    }
                    else
                    {
                        switch (grdEscalas.Rows[i].Cells[4].FormattedValue.ToString())
                        {
                            case "Algunas veces":
                                {
                                    suma = suma + 1;
                                    break;
                                }
                            case "Frecuentemente":
                                {
                                    suma = suma + 2;
                                    break;
                                }
                            case "Siempre":
                                {
                                    suma = suma + 3;
                                    break;
                                }
                        }
                    }
                    
                }
                this.txtDirectaTotal.Text = suma.ToString();
            }
            catch
            {
                // Any failure while reading the rows leaves the total empty instead of showing a
                // partial sum.
                this.txtDirectaTotal.Text = String.Empty;
            }
        }

        /// <summary>
        /// Validate commits the cell being edited and EndEdit pushes it into the DataRow, so
        /// HasChanges sees it. Yes saves and keeps the form open if saving fails, No closes without
        /// saving, Cancel keeps it open; failed validation also keeps it open.
        /// </summary>
        private void ActualizarFilas(FormClosingEventArgs e)
        {
            if (this.Validate())
            {
                this.bsItems.EndEdit();
                if (this.dsResultadosItem.HasChanges())
                {
                    switch (MessageBox.Show("¿Desea guardar los cambios efectuados?","CAVIDACE " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
                    {
                        case DialogResult.Yes:
                            e.Cancel = !this.AlmacenarDatos();
                            break;
                        case DialogResult.Cancel:
                            e.Cancel = true;
                            break;
                    }
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        private bool AlmacenarDatos()
        {
            try
            {
                // If validation of the focused control fails, nothing is written and false is
                // returned.
                if (this.Validate())
                {
                    this.bsItems.EndEdit();
                    // Writes the added, changed and deleted rows of the current dimension; an
                    // exception is shown by its message and reported as false.
                    this.vista_resultados_itemsTableAdapter.Update(this.dsResultadosItem.vista_resultados_items);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        private void frmDimension_FormClosing(object sender, FormClosingEventArgs e)
        {
            ActualizarFilas(e);
        }

        private void grdEscalas_Click(object sender, EventArgs e)
        {
            // The total is not recomputed when a cell value changes, only on a grid click, the
            // link, load or a save.
            ActualizarContador();
        }

        //Actualiza la puntuación
        private void linkPuntuacionDirectaTotal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ActualizarContador();
        }

        private void frmDimension_Load(object sender, EventArgs e)
        {
            // The constructor already computed the total through CargarDatos; it is computed again
            // here once the grid is set up for display.
            ActualizarContador();
        }

        private void cmdGuardar_Click(object sender, EventArgs e)
        {
            // The total is recomputed only after a successful save, from the rows just written.
            if(this.AlmacenarDatos())
            {
                ActualizarContador();
                System.Windows.Forms.MessageBox.Show("Se han actualizado los datos con éxito", "CAVIDACE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Se ha producido un error al guardar los datos", "CAVIDACE", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }
}
