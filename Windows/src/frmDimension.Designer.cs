namespace Windows
{
    partial class frmDimension
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.bsRespuestasPosibles = new System.Windows.Forms.BindingSource(this.components);
            this.dsRespuestasPosibles = new Controlador.dsRespuestasPosibles();
            this.bsItems = new System.Windows.Forms.BindingSource(this.components);
            this.dsResultadosItem = new Controlador.dsResultadosItem();
            this.vista_resultados_itemsTableAdapter = new Controlador.dsResultadosItemTableAdapters.vista_resultados_itemsTableAdapter();
            this.respuestas_posibles_itemTableAdapter = new Controlador.dsRespuestasPosiblesTableAdapters.respuestas_posibles_itemTableAdapter();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cmdAnterior = new System.Windows.Forms.Button();
            this.cmdSiguiente = new System.Windows.Forms.Button();
            this.cmdGuardar = new System.Windows.Forms.Button();
            this.linkPuntuacionDirectaTotal = new System.Windows.Forms.LinkLabel();
            this.txtDirectaTotal = new System.Windows.Forms.TextBox();
            this.grdEscalas = new System.Windows.Forms.DataGridView();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numitemDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idescalaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textopreguntaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idrespuestaDataGridViewComboBoxColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.iddimensionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numeropreguntaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textorespuestaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ordenrespuestaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valorrespuestaDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblDimension = new System.Windows.Forms.Label();
            this.ttActualizarPuntuación = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bsRespuestasPosibles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRespuestasPosibles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsResultadosItem)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEscalas)).BeginInit();
            this.SuspendLayout();
            // 
            // bsRespuestasPosibles
            // 
            this.bsRespuestasPosibles.DataMember = "respuestas_posibles_item";
            this.bsRespuestasPosibles.DataSource = this.dsRespuestasPosibles;
            // 
            // dsRespuestasPosibles
            // 
            this.dsRespuestasPosibles.DataSetName = "dsRespuestasPosibles";
            this.dsRespuestasPosibles.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bsItems
            // 
            this.bsItems.DataMember = "vista_resultados_items";
            this.bsItems.DataSource = this.dsResultadosItem;
            // 
            // dsResultadosItem
            // 
            this.dsResultadosItem.DataSetName = "dsResultadosItem";
            this.dsResultadosItem.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // vista_resultados_itemsTableAdapter
            // 
            this.vista_resultados_itemsTableAdapter.ClearBeforeFill = true;
            // 
            // respuestas_posibles_itemTableAdapter
            // 
            this.respuestas_posibles_itemTableAdapter.ClearBeforeFill = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cmdAnterior, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmdSiguiente, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.cmdGuardar, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.linkPuntuacionDirectaTotal, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtDirectaTotal, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.grdEscalas, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDimension, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62.01923F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.66026F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.66026F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.66026F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(929, 474);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // cmdAnterior
            // 
            this.cmdAnterior.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdAnterior.Location = new System.Drawing.Point(3, 424);
            this.cmdAnterior.Name = "cmdAnterior";
            this.cmdAnterior.Size = new System.Drawing.Size(458, 47);
            this.cmdAnterior.TabIndex = 4;
            this.cmdAnterior.Text = "DIMENSIÓN ANTERIOR";
            this.cmdAnterior.UseVisualStyleBackColor = true;
            this.cmdAnterior.Click += new System.EventHandler(this.cmdAnterior_Click);
            // 
            // cmdSiguiente
            // 
            this.cmdSiguiente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdSiguiente.Location = new System.Drawing.Point(467, 424);
            this.cmdSiguiente.Name = "cmdSiguiente";
            this.cmdSiguiente.Size = new System.Drawing.Size(459, 47);
            this.cmdSiguiente.TabIndex = 1;
            this.cmdSiguiente.Text = "SIGUIENTE DIMENSIÓN";
            this.cmdSiguiente.UseVisualStyleBackColor = true;
            this.cmdSiguiente.Click += new System.EventHandler(this.cmdSiguiente_Click);
            // 
            // cmdGuardar
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cmdGuardar, 2);
            this.cmdGuardar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmdGuardar.Location = new System.Drawing.Point(3, 374);
            this.cmdGuardar.Name = "cmdGuardar";
            this.cmdGuardar.Size = new System.Drawing.Size(923, 44);
            this.cmdGuardar.TabIndex = 5;
            this.cmdGuardar.Text = "GUARDAR";
            this.cmdGuardar.UseVisualStyleBackColor = true;
            this.cmdGuardar.Click += new System.EventHandler(this.cmdGuardar_Click);
            // 
            // linkPuntuacionDirectaTotal
            // 
            this.linkPuntuacionDirectaTotal.AutoSize = true;
            this.linkPuntuacionDirectaTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linkPuntuacionDirectaTotal.Location = new System.Drawing.Point(3, 321);
            this.linkPuntuacionDirectaTotal.Name = "linkPuntuacionDirectaTotal";
            this.linkPuntuacionDirectaTotal.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.linkPuntuacionDirectaTotal.Size = new System.Drawing.Size(458, 50);
            this.linkPuntuacionDirectaTotal.TabIndex = 3;
            this.linkPuntuacionDirectaTotal.TabStop = true;
            this.linkPuntuacionDirectaTotal.Text = "Puntuación directa total";
            this.linkPuntuacionDirectaTotal.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ttActualizarPuntuación.SetToolTip(this.linkPuntuacionDirectaTotal, "Actualizar puntuación directa total");
            this.linkPuntuacionDirectaTotal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPuntuacionDirectaTotal_LinkClicked);
            // 
            // txtDirectaTotal
            // 
            this.txtDirectaTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDirectaTotal.Location = new System.Drawing.Point(467, 324);
            this.txtDirectaTotal.Name = "txtDirectaTotal";
            this.txtDirectaTotal.ReadOnly = true;
            this.txtDirectaTotal.Size = new System.Drawing.Size(459, 27);
            this.txtDirectaTotal.TabIndex = 1;
            this.txtDirectaTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // grdEscalas
            // 
            this.grdEscalas.AllowUserToAddRows = false;
            this.grdEscalas.AllowUserToDeleteRows = false;
            this.grdEscalas.AutoGenerateColumns = false;
            this.grdEscalas.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.grdEscalas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdEscalas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.numitemDataGridViewTextBoxColumn,
            this.idescalaDataGridViewTextBoxColumn,
            this.textopreguntaDataGridViewTextBoxColumn,
            this.idrespuestaDataGridViewComboBoxColumn,
            this.iddimensionDataGridViewTextBoxColumn,
            this.numeropreguntaDataGridViewTextBoxColumn,
            this.textorespuestaDataGridViewTextBoxColumn,
            this.ordenrespuestaDataGridViewTextBoxColumn,
            this.valorrespuestaDataGridViewTextBoxColumn});
            this.tableLayoutPanel1.SetColumnSpan(this.grdEscalas, 2);
            this.grdEscalas.DataSource = this.bsItems;
            this.grdEscalas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdEscalas.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.grdEscalas.Location = new System.Drawing.Point(4, 68);
            this.grdEscalas.Margin = new System.Windows.Forms.Padding(4);
            this.grdEscalas.Name = "grdEscalas";
            this.grdEscalas.Size = new System.Drawing.Size(921, 241);
            this.grdEscalas.TabIndex = 0;
            this.grdEscalas.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdEscalas_CellValidated);
            this.grdEscalas.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grdEscalas_CellValidating);
            this.grdEscalas.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.grdEscalas_DataError);
            this.grdEscalas.Click += new System.EventHandler(this.grdEscalas_Click);
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // numitemDataGridViewTextBoxColumn
            // 
            this.numitemDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.numitemDataGridViewTextBoxColumn.DataPropertyName = "num_item";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.numitemDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.numitemDataGridViewTextBoxColumn.HeaderText = "Item";
            this.numitemDataGridViewTextBoxColumn.Name = "numitemDataGridViewTextBoxColumn";
            this.numitemDataGridViewTextBoxColumn.Width = 64;
            // 
            // idescalaDataGridViewTextBoxColumn
            // 
            this.idescalaDataGridViewTextBoxColumn.DataPropertyName = "idescala";
            this.idescalaDataGridViewTextBoxColumn.HeaderText = "idescala";
            this.idescalaDataGridViewTextBoxColumn.Name = "idescalaDataGridViewTextBoxColumn";
            this.idescalaDataGridViewTextBoxColumn.Visible = false;
            this.idescalaDataGridViewTextBoxColumn.Width = 88;
            // 
            // textopreguntaDataGridViewTextBoxColumn
            // 
            this.textopreguntaDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textopreguntaDataGridViewTextBoxColumn.DataPropertyName = "texto_pregunta";
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.textopreguntaDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.textopreguntaDataGridViewTextBoxColumn.HeaderText = "Pregunta";
            this.textopreguntaDataGridViewTextBoxColumn.Name = "textopreguntaDataGridViewTextBoxColumn";
            this.textopreguntaDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idrespuestaDataGridViewComboBoxColumn
            // 
            this.idrespuestaDataGridViewComboBoxColumn.AutoComplete = false;
            this.idrespuestaDataGridViewComboBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.idrespuestaDataGridViewComboBoxColumn.DataPropertyName = "idrespuesta";
            this.idrespuestaDataGridViewComboBoxColumn.DataSource = this.bsRespuestasPosibles;
            this.idrespuestaDataGridViewComboBoxColumn.DisplayMember = "texto";
            this.idrespuestaDataGridViewComboBoxColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.idrespuestaDataGridViewComboBoxColumn.DropDownWidth = 3;
            this.idrespuestaDataGridViewComboBoxColumn.HeaderText = "Respuesta";
            this.idrespuestaDataGridViewComboBoxColumn.Name = "idrespuestaDataGridViewComboBoxColumn";
            this.idrespuestaDataGridViewComboBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.idrespuestaDataGridViewComboBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.idrespuestaDataGridViewComboBoxColumn.ValueMember = "Id";
            this.idrespuestaDataGridViewComboBoxColumn.Width = 101;
            // 
            // iddimensionDataGridViewTextBoxColumn
            // 
            this.iddimensionDataGridViewTextBoxColumn.DataPropertyName = "iddimension";
            this.iddimensionDataGridViewTextBoxColumn.HeaderText = "iddimension";
            this.iddimensionDataGridViewTextBoxColumn.Name = "iddimensionDataGridViewTextBoxColumn";
            this.iddimensionDataGridViewTextBoxColumn.Visible = false;
            this.iddimensionDataGridViewTextBoxColumn.Width = 116;
            // 
            // numeropreguntaDataGridViewTextBoxColumn
            // 
            this.numeropreguntaDataGridViewTextBoxColumn.DataPropertyName = "numero_pregunta";
            this.numeropreguntaDataGridViewTextBoxColumn.HeaderText = "numero_pregunta";
            this.numeropreguntaDataGridViewTextBoxColumn.Name = "numeropreguntaDataGridViewTextBoxColumn";
            this.numeropreguntaDataGridViewTextBoxColumn.Visible = false;
            this.numeropreguntaDataGridViewTextBoxColumn.Width = 151;
            // 
            // textorespuestaDataGridViewTextBoxColumn
            // 
            this.textorespuestaDataGridViewTextBoxColumn.DataPropertyName = "texto_respuesta";
            this.textorespuestaDataGridViewTextBoxColumn.HeaderText = "texto_respuesta";
            this.textorespuestaDataGridViewTextBoxColumn.Name = "textorespuestaDataGridViewTextBoxColumn";
            this.textorespuestaDataGridViewTextBoxColumn.Visible = false;
            this.textorespuestaDataGridViewTextBoxColumn.Width = 137;
            // 
            // ordenrespuestaDataGridViewTextBoxColumn
            // 
            this.ordenrespuestaDataGridViewTextBoxColumn.DataPropertyName = "orden_respuesta";
            this.ordenrespuestaDataGridViewTextBoxColumn.HeaderText = "orden_respuesta";
            this.ordenrespuestaDataGridViewTextBoxColumn.Name = "ordenrespuestaDataGridViewTextBoxColumn";
            this.ordenrespuestaDataGridViewTextBoxColumn.Visible = false;
            this.ordenrespuestaDataGridViewTextBoxColumn.Width = 142;
            // 
            // valorrespuestaDataGridViewTextBoxColumn
            // 
            this.valorrespuestaDataGridViewTextBoxColumn.DataPropertyName = "valor_respuesta";
            this.valorrespuestaDataGridViewTextBoxColumn.HeaderText = "valor_respuesta";
            this.valorrespuestaDataGridViewTextBoxColumn.Name = "valorrespuestaDataGridViewTextBoxColumn";
            this.valorrespuestaDataGridViewTextBoxColumn.Visible = false;
            this.valorrespuestaDataGridViewTextBoxColumn.Width = 136;
            // 
            // lblDimension
            // 
            this.lblDimension.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblDimension, 2);
            this.lblDimension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDimension.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDimension.Location = new System.Drawing.Point(3, 0);
            this.lblDimension.Name = "lblDimension";
            this.lblDimension.Size = new System.Drawing.Size(923, 64);
            this.lblDimension.TabIndex = 6;
            this.lblDimension.Text = "label1";
            this.lblDimension.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmDimension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(929, 474);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(500, 500);
            this.Name = "frmDimension";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDimension_FormClosing);
            this.Load += new System.EventHandler(this.frmDimension_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsRespuestasPosibles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRespuestasPosibles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsResultadosItem)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdEscalas)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView grdEscalas;
        private System.Windows.Forms.BindingSource bsItems;
        private Controlador.dsResultadosItem dsResultadosItem;
        private Controlador.dsResultadosItemTableAdapters.vista_resultados_itemsTableAdapter vista_resultados_itemsTableAdapter;
        private System.Windows.Forms.BindingSource bsRespuestasPosibles;
        private Controlador.dsRespuestasPosibles dsRespuestasPosibles;
        private Controlador.dsRespuestasPosiblesTableAdapters.respuestas_posibles_itemTableAdapter respuestas_posibles_itemTableAdapter;
        private System.Windows.Forms.Button cmdSiguiente;
        private System.Windows.Forms.TextBox txtDirectaTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numitemDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn idescalaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textopreguntaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewComboBoxColumn idrespuestaDataGridViewComboBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn iddimensionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn numeropreguntaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textorespuestaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ordenrespuestaDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn valorrespuestaDataGridViewTextBoxColumn;
        private System.Windows.Forms.LinkLabel linkPuntuacionDirectaTotal;
        private System.Windows.Forms.ToolTip ttActualizarPuntuación;
        private System.Windows.Forms.Button cmdAnterior;
        private System.Windows.Forms.Button cmdGuardar;
        private System.Windows.Forms.Label lblDimension;
    }
}
