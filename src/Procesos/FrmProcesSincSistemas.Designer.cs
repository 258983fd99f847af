namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    partial class FrmProcesSincSistemas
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcesSincSistemas));
            this.plBody = new System.Windows.Forms.Panel();
            this.LblProgreso = new MetroFramework.Controls.MetroLabel();
            this.metroProgressBar1 = new MetroFramework.Controls.MetroProgressBar();
            this.ChkTEmpleados = new MetroFramework.Controls.MetroCheckBox();
            this.BtnCons = new MetroFramework.Controls.MetroButton();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RBDepa = new MetroFramework.Controls.MetroRadioButton();
            this.RBPues = new MetroFramework.Controls.MetroRadioButton();
            this.RBPer = new MetroFramework.Controls.MetroRadioButton();
            this.RBTurn = new MetroFramework.Controls.MetroRadioButton();
            this.RBInc = new MetroFramework.Controls.MetroRadioButton();
            this.RBTiposE = new MetroFramework.Controls.MetroRadioButton();
            this.RBEmp = new MetroFramework.Controls.MetroRadioButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CbEmpresas = new MetroFramework.Controls.MetroComboBox();
            this.BtnSync = new MetroFramework.Controls.MetroButton();
            this.DgvSistemas = new System.Windows.Forms.DataGridView();
            this.cColumna1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cColumna2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMinimizar = new MetroFramework.Controls.MetroButton();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblTitulo = new MetroFramework.Controls.MetroLabel();
            this.btnCerrar = new MetroFramework.Controls.MetroButton();
            this.plBody.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvSistemas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plBody.BackColor = System.Drawing.Color.White;
            this.plBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plBody.Controls.Add(this.LblProgreso);
            this.plBody.Controls.Add(this.metroProgressBar1);
            this.plBody.Controls.Add(this.ChkTEmpleados);
            this.plBody.Controls.Add(this.BtnCons);
            this.plBody.Controls.Add(this.metroPanel2);
            this.plBody.Controls.Add(this.groupBox1);
            this.plBody.Controls.Add(this.metroPanel1);
            this.plBody.Controls.Add(this.groupBox2);
            this.plBody.Controls.Add(this.BtnSync);
            this.plBody.Controls.Add(this.DgvSistemas);
            this.plBody.Controls.Add(this.btnMinimizar);
            this.plBody.Controls.Add(this.pbLogo);
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Location = new System.Drawing.Point(0, 0);
            this.plBody.Name = "plBody";
            this.plBody.Padding = new System.Windows.Forms.Padding(10);
            this.plBody.Size = new System.Drawing.Size(850, 597);
            this.plBody.TabIndex = 5;
            this.plBody.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // LblProgreso
            // 
            this.LblProgreso.AutoSize = true;
            this.LblProgreso.Location = new System.Drawing.Point(551, 537);
            this.LblProgreso.Name = "LblProgreso";
            this.LblProgreso.Size = new System.Drawing.Size(73, 19);
            this.LblProgreso.TabIndex = 358;
            this.LblProgreso.Text = "Progreso";
            // 
            // metroProgressBar1
            // 
            this.metroProgressBar1.Location = new System.Drawing.Point(551, 559);
            this.metroProgressBar1.Name = "metroProgressBar1";
            this.metroProgressBar1.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.metroProgressBar1.Size = new System.Drawing.Size(287, 23);
            this.metroProgressBar1.Style = MetroFramework.MetroColorStyle.Silver;
            this.metroProgressBar1.TabIndex = 357;
            this.metroProgressBar1.Visible = false;
            // 
            // ChkTEmpleados
            // 
            this.ChkTEmpleados.Location = new System.Drawing.Point(20, 69);
            this.ChkTEmpleados.Name = "ChkTEmpleados";
            this.ChkTEmpleados.Size = new System.Drawing.Size(13, 13);
            this.ChkTEmpleados.Style = MetroFramework.MetroColorStyle.Silver;
            this.ChkTEmpleados.TabIndex = 354;
            this.ChkTEmpleados.UseSelectable = true;
            this.ChkTEmpleados.CheckedChanged += new System.EventHandler(this.ChkTEmpleados_CheckedChanged);
            // 
            // BtnCons
            // 
            this.BtnCons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(144)))), ((int)(((byte)(204)))));
            this.BtnCons.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.buscarIT;
            this.BtnCons.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnCons.ForeColor = System.Drawing.Color.White;
            this.BtnCons.Location = new System.Drawing.Point(724, 343);
            this.BtnCons.Name = "BtnCons";
            this.BtnCons.Size = new System.Drawing.Size(111, 40);
            this.BtnCons.TabIndex = 346;
            this.BtnCons.Text = "Consultar";
            this.BtnCons.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCons.UseCustomBackColor = true;
            this.BtnCons.UseCustomForeColor = true;
            this.BtnCons.UseSelectable = true;
            this.BtnCons.Click += new System.EventHandler(this.BtnCons_Click);
            // 
            // metroPanel2
            // 
            this.metroPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel2.Controls.Add(this.label2);
            this.metroPanel2.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(548, 146);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(287, 24);
            this.metroPanel2.TabIndex = 344;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(214, 24);
            this.label2.TabIndex = 108;
            this.label2.Text = "Catálogos";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.RBDepa);
            this.groupBox1.Controls.Add(this.RBPues);
            this.groupBox1.Controls.Add(this.RBPer);
            this.groupBox1.Controls.Add(this.RBTurn);
            this.groupBox1.Controls.Add(this.RBInc);
            this.groupBox1.Controls.Add(this.RBTiposE);
            this.groupBox1.Controls.Add(this.RBEmp);
            this.groupBox1.Location = new System.Drawing.Point(548, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(287, 173);
            this.groupBox1.TabIndex = 345;
            this.groupBox1.TabStop = false;
            // 
            // RBDepa
            // 
            this.RBDepa.AutoSize = true;
            this.RBDepa.Checked = true;
            this.RBDepa.Location = new System.Drawing.Point(11, 19);
            this.RBDepa.Name = "RBDepa";
            this.RBDepa.Size = new System.Drawing.Size(104, 15);
            this.RBDepa.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBDepa.TabIndex = 333;
            this.RBDepa.TabStop = true;
            this.RBDepa.Text = "Departamentos";
            this.RBDepa.UseSelectable = true;
            // 
            // RBPues
            // 
            this.RBPues.AutoSize = true;
            this.RBPues.Location = new System.Drawing.Point(11, 40);
            this.RBPues.Name = "RBPues";
            this.RBPues.Size = new System.Drawing.Size(64, 15);
            this.RBPues.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBPues.TabIndex = 334;
            this.RBPues.Text = "Puestos";
            this.RBPues.UseSelectable = true;
            // 
            // RBPer
            // 
            this.RBPer.AutoSize = true;
            this.RBPer.Location = new System.Drawing.Point(11, 61);
            this.RBPer.Name = "RBPer";
            this.RBPer.Size = new System.Drawing.Size(69, 15);
            this.RBPer.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBPer.TabIndex = 336;
            this.RBPer.Text = "Periodos";
            this.RBPer.UseSelectable = true;
            // 
            // RBTurn
            // 
            this.RBTurn.AutoSize = true;
            this.RBTurn.Location = new System.Drawing.Point(11, 82);
            this.RBTurn.Name = "RBTurn";
            this.RBTurn.Size = new System.Drawing.Size(59, 15);
            this.RBTurn.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBTurn.TabIndex = 335;
            this.RBTurn.Text = "Turnos";
            this.RBTurn.UseSelectable = true;
            // 
            // RBInc
            // 
            this.RBInc.AutoSize = true;
            this.RBInc.Location = new System.Drawing.Point(11, 145);
            this.RBInc.Name = "RBInc";
            this.RBInc.Size = new System.Drawing.Size(82, 15);
            this.RBInc.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBInc.TabIndex = 339;
            this.RBInc.Text = "Incidencias";
            this.RBInc.UseSelectable = true;
            // 
            // RBTiposE
            // 
            this.RBTiposE.AutoSize = true;
            this.RBTiposE.Location = new System.Drawing.Point(11, 103);
            this.RBTiposE.Name = "RBTiposE";
            this.RBTiposE.Size = new System.Drawing.Size(123, 15);
            this.RBTiposE.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBTiposE.TabIndex = 337;
            this.RBTiposE.Text = "Tipo de Empleado";
            this.RBTiposE.UseSelectable = true;
            // 
            // RBEmp
            // 
            this.RBEmp.AutoSize = true;
            this.RBEmp.Location = new System.Drawing.Point(11, 124);
            this.RBEmp.Name = "RBEmp";
            this.RBEmp.Size = new System.Drawing.Size(81, 15);
            this.RBEmp.Style = MetroFramework.MetroColorStyle.Silver;
            this.RBEmp.TabIndex = 338;
            this.RBEmp.Text = "Empleados";
            this.RBEmp.UseSelectable = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel1.Controls.Add(this.label1);
            this.metroPanel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(548, 62);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(287, 24);
            this.metroPanel1.TabIndex = 342;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 24);
            this.label1.TabIndex = 108;
            this.label1.Text = "Empresa";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.CbEmpresas);
            this.groupBox2.Location = new System.Drawing.Point(548, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(287, 60);
            this.groupBox2.TabIndex = 343;
            this.groupBox2.TabStop = false;
            // 
            // CbEmpresas
            // 
            this.CbEmpresas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbEmpresas.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.CbEmpresas.FormattingEnabled = true;
            this.CbEmpresas.ItemHeight = 19;
            this.CbEmpresas.Items.AddRange(new object[] {
            "Empresa 1",
            "Empresa 2"});
            this.CbEmpresas.Location = new System.Drawing.Point(11, 19);
            this.CbEmpresas.Name = "CbEmpresas";
            this.CbEmpresas.Size = new System.Drawing.Size(262, 25);
            this.CbEmpresas.Style = MetroFramework.MetroColorStyle.Silver;
            this.CbEmpresas.TabIndex = 303;
            this.CbEmpresas.UseSelectable = true;
            this.CbEmpresas.SelectionChangeCommitted += new System.EventHandler(this.CbEmpresas_SelectionChangeCommitted);
            // 
            // BtnSync
            // 
            this.BtnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSync.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(190)))), ((int)(((byte)(70)))));
            this.BtnSync.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.syncS;
            this.BtnSync.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnSync.ForeColor = System.Drawing.Color.White;
            this.BtnSync.Location = new System.Drawing.Point(724, 389);
            this.BtnSync.Name = "BtnSync";
            this.BtnSync.Size = new System.Drawing.Size(111, 40);
            this.BtnSync.TabIndex = 316;
            this.BtnSync.Text = "Sincronizar";
            this.BtnSync.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnSync.UseCustomBackColor = true;
            this.BtnSync.UseCustomForeColor = true;
            this.BtnSync.UseSelectable = true;
            this.BtnSync.Click += new System.EventHandler(this.BtnSync_Click);
            // 
            // DgvSistemas
            // 
            this.DgvSistemas.AllowUserToAddRows = false;
            this.DgvSistemas.AllowUserToDeleteRows = false;
            this.DgvSistemas.AllowUserToResizeColumns = false;
            this.DgvSistemas.AllowUserToResizeRows = false;
            this.DgvSistemas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvSistemas.BackgroundColor = System.Drawing.Color.White;
            this.DgvSistemas.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DgvSistemas.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.DgvSistemas.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvSistemas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvSistemas.ColumnHeadersHeight = 25;
            this.DgvSistemas.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvSistemas.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cColumna1,
            this.cColumna2,
            this.cColumna3,
            this.cColumna4,
            this.cColumna5});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvSistemas.DefaultCellStyle = dataGridViewCellStyle2;
            this.DgvSistemas.EnableHeadersVisualStyles = false;
            this.DgvSistemas.Location = new System.Drawing.Point(13, 62);
            this.DgvSistemas.MultiSelect = false;
            this.DgvSistemas.Name = "DgvSistemas";
            this.DgvSistemas.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DgvSistemas.RowHeadersVisible = false;
            this.DgvSistemas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.DgvSistemas.Size = new System.Drawing.Size(529, 520);
            this.DgvSistemas.TabIndex = 302;
            // 
            // cColumna1
            // 
            this.cColumna1.DataPropertyName = "CveEmpresa";
            this.cColumna1.FalseValue = "false";
            this.cColumna1.HeaderText = "Sel";
            this.cColumna1.Name = "cColumna1";
            this.cColumna1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cColumna1.TrueValue = "true";
            this.cColumna1.Width = 25;
            // 
            // cColumna2
            // 
            this.cColumna2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cColumna2.DataPropertyName = "NumeroEmpleado";
            this.cColumna2.HeaderText = "Columna2";
            this.cColumna2.Name = "cColumna2";
            this.cColumna2.ReadOnly = true;
            this.cColumna2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cColumna2.Visible = false;
            this.cColumna2.Width = 79;
            // 
            // cColumna3
            // 
            this.cColumna3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cColumna3.DataPropertyName = "Columna3";
            this.cColumna3.HeaderText = "Columna3";
            this.cColumna3.Name = "cColumna3";
            this.cColumna3.ReadOnly = true;
            this.cColumna3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cColumna3.Visible = false;
            // 
            // cColumna4
            // 
            this.cColumna4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cColumna4.DataPropertyName = "Empresa";
            this.cColumna4.HeaderText = "Columna4";
            this.cColumna4.Name = "cColumna4";
            this.cColumna4.ReadOnly = true;
            this.cColumna4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cColumna4.Visible = false;
            // 
            // cColumna5
            // 
            this.cColumna5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cColumna5.DataPropertyName = "Columna5";
            this.cColumna5.HeaderText = "Columna5";
            this.cColumna5.Name = "cColumna5";
            this.cColumna5.ReadOnly = true;
            this.cColumna5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cColumna5.Visible = false;
            // 
            // btnMinimizar
            // 
            this.btnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizar.BackColor = System.Drawing.Color.Gray;
            this.btnMinimizar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.minimizar;
            this.btnMinimizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMinimizar.ForeColor = System.Drawing.Color.White;
            this.btnMinimizar.Location = new System.Drawing.Point(779, 13);
            this.btnMinimizar.Name = "btnMinimizar";
            this.btnMinimizar.Size = new System.Drawing.Size(25, 25);
            this.btnMinimizar.TabIndex = 293;
            this.btnMinimizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMinimizar.UseCustomBackColor = true;
            this.btnMinimizar.UseCustomForeColor = true;
            this.btnMinimizar.UseSelectable = true;
            this.btnMinimizar.Click += new System.EventHandler(this.btnMinimizar_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.syncSL;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Location = new System.Drawing.Point(13, 13);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(25, 25);
            this.pbLogo.TabIndex = 192;
            this.pbLogo.TabStop = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.lblTitulo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblTitulo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.lblTitulo.Location = new System.Drawing.Point(44, 13);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new System.Drawing.Size(253, 25);
            this.lblTitulo.TabIndex = 191;
            this.lblTitulo.Text = "Sincronización de Sistemas";
            this.lblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitulo.UseCustomBackColor = true;
            this.lblTitulo.UseCustomForeColor = true;
            this.lblTitulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.btnCerrar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.btnCerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCerrar.ForeColor = System.Drawing.Color.White;
            this.btnCerrar.Location = new System.Drawing.Point(810, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(25, 25);
            this.btnCerrar.TabIndex = 190;
            this.btnCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseCustomForeColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // FrmProcesSincSistemas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 597);
            this.Controls.Add(this.plBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmProcesSincSistemas";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "FrmProcesSincSistemas";
            this.Load += new System.EventHandler(this.FrmProcesSincSistemas_Load);
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvSistemas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plBody;
        private MetroFramework.Controls.MetroButton BtnSync;
        private System.Windows.Forms.DataGridView DgvSistemas;
        private MetroFramework.Controls.MetroButton btnMinimizar;
        private System.Windows.Forms.PictureBox pbLogo;
        private MetroFramework.Controls.MetroLabel lblTitulo;
        private MetroFramework.Controls.MetroButton btnCerrar;
        private MetroFramework.Controls.MetroRadioButton RBInc;
        private MetroFramework.Controls.MetroRadioButton RBEmp;
        private MetroFramework.Controls.MetroRadioButton RBTiposE;
        private MetroFramework.Controls.MetroRadioButton RBPer;
        private MetroFramework.Controls.MetroRadioButton RBTurn;
        private MetroFramework.Controls.MetroRadioButton RBPues;
        private MetroFramework.Controls.MetroRadioButton RBDepa;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        public MetroFramework.Controls.MetroComboBox CbEmpresas;
        private MetroFramework.Controls.MetroButton BtnCons;
        private MetroFramework.Controls.MetroCheckBox ChkTEmpleados;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cColumna1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna5;
        private MetroFramework.Controls.MetroLabel LblProgreso;
        private MetroFramework.Controls.MetroProgressBar metroProgressBar1;
    }
}
