/*
 * Lists the scales stored in the escalas table in a bound grid and creates new ones. The table
 * adapter fills dsEscalas, bsEscalas feeds that table to the grid, and CargarDatos repeats the
 * fill after each create or delete. Creating a scale inserts an Escala row dated now, then one
 * unanswered resultados_item row for every question of every dimension; if any insert fails, the
 * scale is removed again. Each grid row has buttons for details, results and delete, and going to
 * another form replaces this one with a new child of the same MdiParent.
 */
using System;
using System.Windows.Forms;
using Controlador;

namespace Windows {
    public class frmEscalas : Form1 {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView grdEscalas;
        private System.Windows.Forms.GroupBox gbNuevaEscala;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nombre;
        private System.Windows.Forms.DataGridViewTextBoxColumn fechaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewButtonColumn detalles;
        private System.Windows.Forms.DataGridViewButtonColumn Resultados;
        private System.Windows.Forms.DataGridViewButtonColumn cmdEliminar;
        /// <summary>
        /// Sits between the grid and the escalas table of dsEscalas, so refilling the table through
        /// the adapter refreshes the grid with no further code.
        /// </summary>
        private System.Windows.Forms.BindingSource bsEscalas;
        private Controlador.dsEscalas dsEscalas;
        private Controlador.dsEscalasTableAdapters.escalasTableAdapter escalasTableAdapter;
        private ErrorProvider eNombreEscala;
        private ErrorProvider eNombrePersona;
        private System.Windows.Forms.Button cmdGuardar;
        /// <summary>
        /// Holds the binding source and both error providers created in InitializeComponent, and
        /// Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because ConfiguraGRD and CargarDatos use the grid and
        /// table adapter it creates.
        /// </summary>
        public frmEscalas() {
            InitializeComponent();

            this.Text = "Listado de Escalas";
            Interfaz.ConfiguraGRD(grdEscalas);
            CargarDatos();
        } // frmEscalas

        /// <summary>
        /// The connection string is passed through GetCadenaConexion before every Fill, so each
        /// refresh uses the adjusted string; ClearBeforeFill replaces the rows rather than
        /// appending.
        /// </summary>
        public void CargarDatos() {
            // The new connection string is computed from the adapter's current string, so every
            // call passes the value left by the previous call.
            escalasTableAdapter.Connection.ConnectionString = Interfaz.GetCadenaConexion(
                escalasTableAdapter.Connection.ConnectionString);
            escalasTableAdapter.Fill(dsEscalas.escalas);
        } // CargarDatos

        

        /// <summary>
        /// Wired to the Crear Escala button in InitializeComponent.
        /// </summary>
        private void cmdGuardar_Click(object sender, EventArgs e) {
            GuardarNuevaEscala();
        } // cmdGuardar_Click

        /// <summary>
        /// Introduce los ids de las preguntas de cada dimensión con el id de la escala en la tabla resultados_item
        /// para que la escala esté definida. El resto de los datos serán nulos
        /// </summary>
        private bool IntroducirPreguntas(int idescala)
        {
            // This first instance, built without an id, is used only to get the list of dimension
            // ids.
            Dimensiones dimen = new Dimensiones();
            bool error = false;
            int[] idsdimension = dimen.GetIDsDimension();

            // The !error test in both loops stops at the first failed insert, so a failure leaves
            // the rows already inserted for this scale in place and returns false.
            for (int iteraciondim = 0; iteraciondim < idsdimension.Length && !error; iteraciondim++)
            {
                // A fresh Dimensiones per id is needed because GetIDsPreguntas and GetID read the
                // dimension given to the constructor.
                dimen = new Dimensiones(idsdimension[iteraciondim]);
                int[] idspregunta = dimen.GetIDsPreguntas();

                for (int iteracionpreg = 0; iteracionpreg < idspregunta.Length && !error; iteracionpreg++)
                {
                    // A new ResultadosItem is created for each question, so no state carries over
                    // between inserts.
                    ResultadosItem item = new ResultadosItem();
                    // -1 is the answer value for an unanswered item; ItemsSinResponder on the
                    // results button relies on these rows being present for every question of
                    // every dimension.
                    int ins = item.Insertar(idescala, idspregunta[iteracionpreg], -1, dimen.GetID());
                    // Insertar returning -1 is treated as a failed insert.
                    if (ins == -1)
                    {
                        error = true;
                    }
                }
            }
            // With no dimensions, or dimensions without questions, neither loop runs and the
            // result is true, so a scale with no items counts as created.
            return !error;
        }

        /// <summary>
        /// Shows a wait form, validates, inserts the scale and its empty items, then either offers
        /// to open the new scale or reports the failure. Example: if the scale gets id 12 but the
        /// third item insert returns -1, Escala(12) is deleted and the error message is shown.
        /// </summary>
        private void GuardarNuevaEscala() {
            // Lanza el formulario de espera
            frmEsperando esp = new frmEsperando();
            // Update paints the wait form at once, because the inserts that follow run on the UI
            // thread and would otherwise delay its first paint.
            esp.Show();
            esp.Update();


            if (ValidarCampos()) {
                // Crear escala
                Escala escala = new Escala();
                // The scale is created with only the current date; both text fields are empty.
                int id = escala.Insertar(DateTime.Now, String.Empty, String.Empty);

                // Inserto todas las preguntas vacías de modo que si hay fallo, el valor será -1;
                // si falla alguna inserción, la escala no queda dada de alta
                if (id != -1 && IntroducirPreguntas(id)) {
                    // Preguntar si se quiere ir a el formulario de la escala
                    DialogResult result = MessageBox.Show("Escala introducida con éxito" + Environment.NewLine +
                        "¿Quiere ir a los detalles de la escala?",
                        "Escala Introducida con éxito", MessageBoxButtons.YesNo, MessageBoxIcon.Information);

                    // Runs before FormNuevaEscala because that call closes this form.
                    LimpiarFormulario();

                    // On No the user stays on this list, which is refilled just below.
                    if (result == DialogResult.Yes) {
                        FormNuevaEscala(id);
                    }

                    // Runs after FormNuevaEscala even when Yes closed this form, so the grid is
                    // refilled on a closed form.
                    CargarDatos();
                } else {
                    // La escala que se quedó sin todas sus preguntas se elimina
                    if (id != -1) {
                        // Only a scale that was actually inserted is deleted; when Insertar itself
                        // returned -1 there is nothing to remove.
                        new Escala(id).Eliminar();
                    }
                    MessageBox.Show("No se ha podido dar de alta la escala",
                        "Error al introducir la escala"
                        , MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                MessageBox.Show("Por favor, revise los datos introducidos.",
                    "Error al introducir la escala"
                    , MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The wait form is closed only here, so it stays open while the confirmation dialog or
            // the detail form is shown.
            esp.Close();
        } // GuardarNuevaEscala()


        private void LimpiarFormulario() {
        }

        /// <summary>
        /// No field is checked yet, so this always returns true.
        /// </summary>
        private bool ValidarCampos() {
            bool error = false;

            return !error;
        } // ValidarCampos()

        /// <summary>
        /// Pressing Enter runs the same creation path as the Crear Escala button.
        /// </summary>
        private void txtNombreEscala_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                GuardarNuevaEscala();
            }
        } // txtNombreEscala_KeyUp

        /// <summary>
        /// Opens the detail form as a sibling MDI child, then hides and closes this list, so only
        /// one of the two is visible.
        /// </summary>
        private void FormNuevaEscala(int last_id) {
            frmEscala actual = new frmEscala(last_id);
            // Sharing this form's MdiParent keeps the detail form inside the same MDI container.
            actual.MdiParent = MdiParent;
            this.Visible = false;
            actual.Show();
            this.Close();
        } // FormNuevaEscala

        /// <summary>
        /// Handles the three button columns of a row; clicks on the text columns match no branch
        /// and do nothing.
        /// </summary>
        private void grdEscalas_CellClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 for a header click; the column headers are hidden, but the check
            // keeps a header cell from being read as a row.
            if (e.RowIndex != -1) {
                // Column indexes follow the AddRange order in InitializeComponent: 0 is the hidden
                // Id, 3 Detalles, 4 Resultados, 5 Eliminar. Reordering the grid columns changes
                // which button each branch handles.
                if (e.ColumnIndex == 3) {
                    // Ampliar escala
                    int id = Convert.ToInt32(grdEscalas.Rows[e.RowIndex].Cells[0].Value);
                    // Uses the same navigation as the one offered after a new scale is created, so
                    // this list closes.
                    FormNuevaEscala(id);
                } else if (e.ColumnIndex == 4) {
                    // Consultar resultados de la escala
                    int id = Convert.ToInt32(grdEscalas.Rows[e.RowIndex].Cells[0].Value);
                    Escala escala = new Escala(id);
                    // Results are shown only when no item is still unanswered.
                    if (escala.ItemsSinResponder()) {
                        MessageBox.Show("La escala seleccionada tiene ítems sin responder", "Responda todos los ítems", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    } else {
                        // Like FormNuevaEscala, the results form replaces this list inside the
                        // same MDI parent.
                        frmResultados form = new frmResultados(id);
                        form.MdiParent = MdiParent;
                        this.Visible = false;
                        form.Show();
                        this.Close();
                    }
                } else if (e.ColumnIndex == 5) {
                    // eliminar escala
                    DialogResult result = MessageBox.Show("¿Desea eliminar la escala", "",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes) {
                        // The id is read only after the user confirms, so answering No touches no
                        // data.
                        int id = Convert.ToInt32(grdEscalas.Rows[e.RowIndex].Cells[0].Value);
                        Escala escala = new Escala(id);
                        // The list is refilled only when the delete reports success; otherwise the
                        // row stays shown and an error message says so.
                        if (escala.Eliminar()) {
                            CargarDatos();
                        } else {
                            MessageBox.Show("No se ha podido eliminar la escala", "Error al eliminar la escala",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    
                }
            }
        } // grdEscalas_CellClick


        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e) {
        }

        /// <summary>
        /// The designer's components container is disposed before the base form disposes its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a one-column table with three rows: a 40-pixel title, the grid filling the
        /// remaining height, and a 133-pixel group holding the create button. With
        /// AutoGenerateColumns off, the grid shows only the six declared columns, and their
        /// AddRange order sets the indexes that grdEscalas_CellClick tests. The adapter's
        /// ClearBeforeFill set here is what makes each CargarDatos replace the rows.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEscalas));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdEscalas = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nombre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fechaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detalles = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Resultados = new System.Windows.Forms.DataGridViewButtonColumn();
            this.cmdEliminar = new System.Windows.Forms.DataGridViewButtonColumn();
            this.bsEscalas = new System.Windows.Forms.BindingSource(this.components);
            this.dsEscalas = new Controlador.dsEscalas();
            this.gbNuevaEscala = new System.Windows.Forms.GroupBox();
            this.cmdGuardar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.escalasTableAdapter = new Controlador.dsEscalasTableAdapters.escalasTableAdapter();
            this.eNombreEscala = new System.Windows.Forms.ErrorProvider(this.components);
            this.eNombrePersona = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEscalas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEscalas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEscalas)).BeginInit();
            this.gbNuevaEscala.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eNombreEscala)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNombrePersona)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.grdEscalas, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.gbNuevaEscala, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 133F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(759, 518);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // grdEscalas
            // 
            this.grdEscalas.AllowUserToAddRows = false;
            this.grdEscalas.AutoGenerateColumns = false;
            this.grdEscalas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdEscalas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdEscalas.ColumnHeadersVisible = false;
            this.grdEscalas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nombre,
            this.fechaDataGridViewTextBoxColumn,
            this.detalles,
            this.Resultados,
            this.cmdEliminar});
            this.grdEscalas.DataSource = this.bsEscalas;
            this.grdEscalas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEscalas.Location = new System.Drawing.Point(3, 43);
            this.grdEscalas.Name = "grdEscalas";
            this.grdEscalas.ReadOnly = true;
            this.grdEscalas.RowTemplate.DefaultCellStyle.Padding = new System.Windows.Forms.Padding(5);
            this.grdEscalas.RowTemplate.Height = 30;
            this.grdEscalas.Size = new System.Drawing.Size(753, 339);
            this.grdEscalas.TabIndex = 0;
            this.grdEscalas.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEscalas_CellClick);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            this.idDataGridViewTextBoxColumn.Width = 175;
            // 
            // nombre
            // 
            this.nombre.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nombre.DataPropertyName = "nombre";
            this.nombre.HeaderText = "Nombre de la escala";
            this.nombre.Name = "nombre";
            this.nombre.ReadOnly = true;
            // 
            // fechaDataGridViewTextBoxColumn
            // 
            this.fechaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.fechaDataGridViewTextBoxColumn.DataPropertyName = "fecha";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.fechaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.fechaDataGridViewTextBoxColumn.HeaderText = "Fecha";
            this.fechaDataGridViewTextBoxColumn.Name = "fechaDataGridViewTextBoxColumn";
            this.fechaDataGridViewTextBoxColumn.ReadOnly = true;
            this.fechaDataGridViewTextBoxColumn.Width = 5;
            // 
            // detalles
            // 
            this.detalles.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.detalles.HeaderText = "";
            this.detalles.Name = "detalles";
            this.detalles.ReadOnly = true;
            this.detalles.Text = "Detalles de la escala";
            this.detalles.UseColumnTextForButtonValue = true;
            this.detalles.Width = 5;
            // 
            // Resultados
            // 
            this.Resultados.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Resultados.HeaderText = "";
            this.Resultados.Name = "Resultados";
            this.Resultados.ReadOnly = true;
            this.Resultados.Text = "Resultados";
            this.Resultados.UseColumnTextForButtonValue = true;
            this.Resultados.Width = 5;
            // 
            // cmdEliminar
            // 
            this.cmdEliminar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cmdEliminar.HeaderText = "";
            this.cmdEliminar.Name = "cmdEliminar";
            this.cmdEliminar.ReadOnly = true;
            this.cmdEliminar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cmdEliminar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cmdEliminar.Text = "Eliminar";
            this.cmdEliminar.UseColumnTextForButtonValue = true;
            this.cmdEliminar.Width = 5;
            // 
            // bsEscalas
            // 
            this.bsEscalas.DataMember = "escalas";
            this.bsEscalas.DataSource = this.dsEscalas;
            // 
            // dsEscalas
            // 
            this.dsEscalas.DataSetName = "dsEscalas";
            this.dsEscalas.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gbNuevaEscala
            // 
            this.gbNuevaEscala.Controls.Add(this.cmdGuardar);
            this.gbNuevaEscala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbNuevaEscala.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.gbNuevaEscala.Location = new System.Drawing.Point(3, 388);
            this.gbNuevaEscala.Name = "gbNuevaEscala";
            this.gbNuevaEscala.Size = new System.Drawing.Size(753, 127);
            this.gbNuevaEscala.TabIndex = 1;
            this.gbNuevaEscala.TabStop = false;
            this.gbNuevaEscala.Text = "Crear nueva escala";
            // 
            // cmdGuardar
            // 
            this.cmdGuardar.Image = ((System.Drawing.Image)(resources.GetObject("cmdGuardar.Image")));
            this.cmdGuardar.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdGuardar.Location = new System.Drawing.Point(9, 28);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(277, 91);
            this.cmdGuardar.TabIndex = 1;
            this.cmdGuardar.Text = "Crear Escala";
            this.cmdGuardar.UseVisualStyleBackColor = true;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(753, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "Listado de escalas";
            // 
            // escalasTableAdapter
            // 
            this.escalasTableAdapter.ClearBeforeFill = true;
            // 
            // eNombreEscala
            // 
            this.eNombreEscala.ContainerControl = this;
            // 
            // eNombrePersona
            // 
            this.eNombrePersona.ContainerControl = this;
            // 
            // frmEscalas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(759, 518);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MinimumSize = new System.Drawing.Size(560, 300);
            this.Name = "frmEscalas";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEscalas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsEscalas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEscalas)).EndInit();
            this.gbNuevaEscala.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eNombreEscala)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eNombrePersona)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
