namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    partial class FrmProcesIncEmpleados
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.plBody = new System.Windows.Forms.Panel();
            this.metroPanel3 = new MetroFramework.Controls.MetroPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lblEmpleados = new System.Windows.Forms.Label();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.metroPanel2 = new MetroFramework.Controls.MetroPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbTodos = new MetroFramework.Controls.MetroRadioButton();
            this.cbFiltro = new MetroFramework.Controls.MetroComboBox();
            this.rbHorario = new MetroFramework.Controls.MetroRadioButton();
            this.rbDepartamento = new MetroFramework.Controls.MetroRadioButton();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.lblPeriodo = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtFechaFinal = new MetroFramework.Controls.MetroTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtFechaInicio = new MetroFramework.Controls.MetroTextBox();
            this.cbNoPeriodo = new MetroFramework.Controls.MetroComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbNombrePeriodo = new MetroFramework.Controls.MetroComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnIncidenciasTemporales = new MetroFramework.Controls.MetroButton();
            this.plInformacion = new MetroFramework.Controls.MetroPanel();
            this.lblInformacion = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbUnidadNegocio = new MetroFramework.Controls.MetroComboBox();
            this.btnCalcularIncidencias = new MetroFramework.Controls.MetroButton();
            this.btnExportarExcel = new MetroFramework.Controls.MetroButton();
            this.btnGuardarIncidenciasTemporales = new MetroFramework.Controls.MetroButton();
            this.dgvIncidenciasEmpleados = new System.Windows.Forms.DataGridView();
            this.cImagen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDepartamento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTurno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFechaAlta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna25 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna26 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna27 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna28 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna29 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna30 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColumna31 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMinimizar = new MetroFramework.Controls.MetroButton();
            this.btnMaxMin = new MetroFramework.Controls.MetroButton();
            this.btnGuardarCONTPAQiNominas = new MetroFramework.Controls.MetroButton();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.lblTitulo = new MetroFramework.Controls.MetroLabel();
            this.btnCerrar = new MetroFramework.Controls.MetroButton();
            this.m_oWorkerA = new System.ComponentModel.BackgroundWorker();
            this.m_oWorkerB = new System.ComponentModel.BackgroundWorker();
            this.m_oWorkerC = new System.ComponentModel.BackgroundWorker();
            this.m_oWorkerD = new System.ComponentModel.BackgroundWorker();
            this.m_oWorkerE = new System.ComponentModel.BackgroundWorker();
            this.plBody.SuspendLayout();
            this.metroPanel3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.plInformacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncidenciasEmpleados)).BeginInit();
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
            this.plBody.Controls.Add(this.metroPanel3);
            this.plBody.Controls.Add(this.panel11);
            this.plBody.Controls.Add(this.metroPanel2);
            this.plBody.Controls.Add(this.groupBox3);
            this.plBody.Controls.Add(this.metroPanel1);
            this.plBody.Controls.Add(this.groupBox2);
            this.plBody.Controls.Add(this.btnIncidenciasTemporales);
            this.plBody.Controls.Add(this.plInformacion);
            this.plBody.Controls.Add(this.groupBox1);
            this.plBody.Controls.Add(this.btnCalcularIncidencias);
            this.plBody.Controls.Add(this.btnExportarExcel);
            this.plBody.Controls.Add(this.btnGuardarIncidenciasTemporales);
            this.plBody.Controls.Add(this.dgvIncidenciasEmpleados);
            this.plBody.Controls.Add(this.btnMinimizar);
            this.plBody.Controls.Add(this.btnMaxMin);
            this.plBody.Controls.Add(this.btnGuardarCONTPAQiNominas);
            this.plBody.Controls.Add(this.pbLogo);
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Location = new System.Drawing.Point(0, 0);
            this.plBody.Name = "plBody";
            this.plBody.Padding = new System.Windows.Forms.Padding(10);
            this.plBody.Size = new System.Drawing.Size(1109, 791);
            this.plBody.TabIndex = 4;
            this.plBody.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // metroPanel3
            // 
            this.metroPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel3.Controls.Add(this.label3);
            this.metroPanel3.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel3.HorizontalScrollbarBarColor = true;
            this.metroPanel3.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel3.HorizontalScrollbarSize = 10;
            this.metroPanel3.Location = new System.Drawing.Point(13, 229);
            this.metroPanel3.Name = "metroPanel3";
            this.metroPanel3.Size = new System.Drawing.Size(955, 24);
            this.metroPanel3.TabIndex = 326;
            this.metroPanel3.UseCustomBackColor = true;
            this.metroPanel3.VerticalScrollbarBarColor = true;
            this.metroPanel3.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel3.VerticalScrollbarSize = 10;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(214, 24);
            this.label3.TabIndex = 108;
            this.label3.Text = "";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel11
            // 
            this.panel11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel11.Controls.Add(this.panel12);
            this.panel11.Controls.Add(this.lblEmpleados);
            this.panel11.Controls.Add(this.metroLabel6);
            this.panel11.Location = new System.Drawing.Point(974, 229);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(120, 24);
            this.panel11.TabIndex = 325;
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.Black;
            this.panel12.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel12.Location = new System.Drawing.Point(77, 23);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(43, 1);
            this.panel12.TabIndex = 33;
            // 
            // lblEmpleados
            // 
            this.lblEmpleados.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblEmpleados.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpleados.Location = new System.Drawing.Point(77, 0);
            this.lblEmpleados.Name = "lblEmpleados";
            this.lblEmpleados.Size = new System.Drawing.Size(43, 24);
            this.lblEmpleados.TabIndex = 34;
            this.lblEmpleados.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // metroLabel6
            // 
            this.metroLabel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.metroLabel6.Location = new System.Drawing.Point(0, 0);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(77, 24);
            this.metroLabel6.TabIndex = 150;
            this.metroLabel6.Text = "";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // metroPanel2
            // 
            this.metroPanel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel2.Controls.Add(this.label2);
            this.metroPanel2.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new System.Drawing.Point(758, 62);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new System.Drawing.Size(336, 24);
            this.metroPanel2.TabIndex = 321;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Left;
            this.label2.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 24);
            this.label2.TabIndex = 108;
            this.label2.Text = "";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbTodos);
            this.groupBox3.Controls.Add(this.cbFiltro);
            this.groupBox3.Controls.Add(this.rbHorario);
            this.groupBox3.Controls.Add(this.rbDepartamento);
            this.groupBox3.Location = new System.Drawing.Point(758, 80);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(336, 91);
            this.groupBox3.TabIndex = 322;
            this.groupBox3.TabStop = false;
            // 
            // rbTodos
            // 
            this.rbTodos.AutoSize = true;
            this.rbTodos.Location = new System.Drawing.Point(267, 15);
            this.rbTodos.Name = "rbTodos";
            this.rbTodos.Size = new System.Drawing.Size(54, 15);
            this.rbTodos.Style = MetroFramework.MetroColorStyle.Silver;
            this.rbTodos.TabIndex = 314;
            this.rbTodos.Text = "";
            this.rbTodos.UseSelectable = true;
            this.rbTodos.Click += new System.EventHandler(this.rbTodos_Click);
            // 
            // cbFiltro
            // 
            this.cbFiltro.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbFiltro.FormattingEnabled = true;
            this.cbFiltro.ItemHeight = 19;
            this.cbFiltro.Location = new System.Drawing.Point(11, 36);
            this.cbFiltro.Name = "cbFiltro";
            this.cbFiltro.Size = new System.Drawing.Size(310, 25);
            this.cbFiltro.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbFiltro.TabIndex = 323;
            this.cbFiltro.UseSelectable = true;
            // 
            // rbHorario
            // 
            this.rbHorario.AutoSize = true;
            this.rbHorario.Location = new System.Drawing.Point(157, 15);
            this.rbHorario.Name = "rbHorario";
            this.rbHorario.Size = new System.Drawing.Size(63, 15);
            this.rbHorario.Style = MetroFramework.MetroColorStyle.Silver;
            this.rbHorario.TabIndex = 313;
            this.rbHorario.Text = "";
            this.rbHorario.UseSelectable = true;
            this.rbHorario.Click += new System.EventHandler(this.rbHorario_Click);
            // 
            // rbDepartamento
            // 
            this.rbDepartamento.AutoSize = true;
            this.rbDepartamento.Checked = true;
            this.rbDepartamento.Location = new System.Drawing.Point(11, 15);
            this.rbDepartamento.Name = "rbDepartamento";
            this.rbDepartamento.Size = new System.Drawing.Size(99, 15);
            this.rbDepartamento.Style = MetroFramework.MetroColorStyle.Silver;
            this.rbDepartamento.TabIndex = 312;
            this.rbDepartamento.TabStop = true;
            this.rbDepartamento.Text = "";
            this.rbDepartamento.UseSelectable = true;
            this.rbDepartamento.Click += new System.EventHandler(this.rbDepartamento_Click);
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel1.Controls.Add(this.lblPeriodo);
            this.metroPanel1.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(200, 62);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new System.Drawing.Size(552, 24);
            this.metroPanel1.TabIndex = 321;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // lblPeriodo
            // 
            this.lblPeriodo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPeriodo.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPeriodo.ForeColor = System.Drawing.Color.White;
            this.lblPeriodo.Location = new System.Drawing.Point(0, 0);
            this.lblPeriodo.Name = "lblPeriodo";
            this.lblPeriodo.Size = new System.Drawing.Size(403, 24);
            this.lblPeriodo.TabIndex = 108;
            this.lblPeriodo.Text = "";
            this.lblPeriodo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.txtFechaFinal);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.txtFechaInicio);
            this.groupBox2.Controls.Add(this.cbNoPeriodo);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.cbNombrePeriodo);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(200, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(552, 91);
            this.groupBox2.TabIndex = 322;
            this.groupBox2.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.White;
            this.label7.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(9, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 17);
            this.label7.TabIndex = 305;
            this.label7.Text = "";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.White;
            this.label9.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Location = new System.Drawing.Point(280, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(123, 17);
            this.label9.TabIndex = 310;
            this.label9.Text = "";
            this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtFechaFinal
            // 
            // 
            // 
            // 
            this.txtFechaFinal.CustomButton.Image = null;
            this.txtFechaFinal.CustomButton.Location = new System.Drawing.Point(99, 1);
            this.txtFechaFinal.CustomButton.Name = "";
            this.txtFechaFinal.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.txtFechaFinal.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFechaFinal.CustomButton.TabIndex = 1;
            this.txtFechaFinal.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFechaFinal.CustomButton.UseSelectable = true;
            this.txtFechaFinal.CustomButton.Visible = false;
            this.txtFechaFinal.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtFechaFinal.Lines = new string[0];
            this.txtFechaFinal.Location = new System.Drawing.Point(419, 36);
            this.txtFechaFinal.MaxLength = 250;
            this.txtFechaFinal.Name = "txtFechaFinal";
            this.txtFechaFinal.PasswordChar = '\0';
            this.txtFechaFinal.ReadOnly = true;
            this.txtFechaFinal.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFechaFinal.SelectedText = "";
            this.txtFechaFinal.SelectionLength = 0;
            this.txtFechaFinal.SelectionStart = 0;
            this.txtFechaFinal.ShortcutsEnabled = true;
            this.txtFechaFinal.Size = new System.Drawing.Size(123, 25);
            this.txtFechaFinal.TabIndex = 324;
            this.txtFechaFinal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFechaFinal.UseSelectable = true;
            this.txtFechaFinal.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFechaFinal.WaterMarkFont = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // label10
            // 
            this.label10.BackColor = System.Drawing.Color.White;
            this.label10.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.DimGray;
            this.label10.Location = new System.Drawing.Point(419, 64);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 17);
            this.label10.TabIndex = 311;
            this.label10.Text = "";
            this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.White;
            this.label8.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(201, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 17);
            this.label8.TabIndex = 307;
            this.label8.Text = "";
            // 
            // txtFechaInicio
            // 
            // 
            // 
            // 
            this.txtFechaInicio.CustomButton.Image = null;
            this.txtFechaInicio.CustomButton.Location = new System.Drawing.Point(99, 1);
            this.txtFechaInicio.CustomButton.Name = "";
            this.txtFechaInicio.CustomButton.Size = new System.Drawing.Size(23, 23);
            this.txtFechaInicio.CustomButton.Style = MetroFramework.MetroColorStyle.Blue;
            this.txtFechaInicio.CustomButton.TabIndex = 1;
            this.txtFechaInicio.CustomButton.Theme = MetroFramework.MetroThemeStyle.Light;
            this.txtFechaInicio.CustomButton.UseSelectable = true;
            this.txtFechaInicio.CustomButton.Visible = false;
            this.txtFechaInicio.FontSize = MetroFramework.MetroTextBoxSize.Medium;
            this.txtFechaInicio.Lines = new string[0];
            this.txtFechaInicio.Location = new System.Drawing.Point(280, 36);
            this.txtFechaInicio.MaxLength = 250;
            this.txtFechaInicio.Name = "txtFechaInicio";
            this.txtFechaInicio.PasswordChar = '\0';
            this.txtFechaInicio.ReadOnly = true;
            this.txtFechaInicio.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtFechaInicio.SelectedText = "";
            this.txtFechaInicio.SelectionLength = 0;
            this.txtFechaInicio.SelectionStart = 0;
            this.txtFechaInicio.ShortcutsEnabled = true;
            this.txtFechaInicio.Size = new System.Drawing.Size(123, 25);
            this.txtFechaInicio.TabIndex = 323;
            this.txtFechaInicio.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtFechaInicio.UseSelectable = true;
            this.txtFechaInicio.WaterMarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(109)))), ((int)(((byte)(109)))), ((int)(((byte)(109)))));
            this.txtFechaInicio.WaterMarkFont = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // 
            // cbNoPeriodo
            // 
            this.cbNoPeriodo.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbNoPeriodo.FormattingEnabled = true;
            this.cbNoPeriodo.ItemHeight = 19;
            this.cbNoPeriodo.Location = new System.Drawing.Point(204, 36);
            this.cbNoPeriodo.Name = "cbNoPeriodo";
            this.cbNoPeriodo.Size = new System.Drawing.Size(70, 25);
            this.cbNoPeriodo.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbNoPeriodo.TabIndex = 306;
            this.cbNoPeriodo.UseSelectable = true;
            this.cbNoPeriodo.SelectionChangeCommitted += new System.EventHandler(this.cbNoPeriodo_SelectionChangeCommitted);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(406, 36);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(10, 25);
            this.label11.TabIndex = 322;
            this.label11.Text = "";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbNombrePeriodo
            // 
            this.cbNombrePeriodo.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbNombrePeriodo.FormattingEnabled = true;
            this.cbNombrePeriodo.ItemHeight = 19;
            this.cbNombrePeriodo.Location = new System.Drawing.Point(12, 36);
            this.cbNombrePeriodo.Name = "cbNombrePeriodo";
            this.cbNombrePeriodo.Size = new System.Drawing.Size(186, 25);
            this.cbNombrePeriodo.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbNombrePeriodo.TabIndex = 304;
            this.cbNombrePeriodo.UseSelectable = true;
            this.cbNombrePeriodo.SelectionChangeCommitted += new System.EventHandler(this.cbNombrePeriodo_SelectionChangeCommitted);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.White;
            this.label6.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(277, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(108, 17);
            this.label6.TabIndex = 321;
            this.label6.Text = "";
            // 
            // btnIncidenciasTemporales
            // 
            this.btnIncidenciasTemporales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(144)))), ((int)(((byte)(204)))));
            this.btnIncidenciasTemporales.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.buscarIT;
            this.btnIncidenciasTemporales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnIncidenciasTemporales.ForeColor = System.Drawing.Color.White;
            this.btnIncidenciasTemporales.Location = new System.Drawing.Point(130, 177);
            this.btnIncidenciasTemporales.Name = "btnIncidenciasTemporales";
            this.btnIncidenciasTemporales.Size = new System.Drawing.Size(111, 40);
            this.btnIncidenciasTemporales.TabIndex = 324;
            this.btnIncidenciasTemporales.Text = "";
            this.btnIncidenciasTemporales.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIncidenciasTemporales.UseCustomBackColor = true;
            this.btnIncidenciasTemporales.UseCustomForeColor = true;
            this.btnIncidenciasTemporales.UseSelectable = true;
            this.btnIncidenciasTemporales.Click += new System.EventHandler(this.btnIncidenciasTemporales_Click);
            // 
            // plInformacion
            // 
            this.plInformacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.plInformacion.Controls.Add(this.lblInformacion);
            this.plInformacion.Font = new System.Drawing.Font("", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plInformacion.HorizontalScrollbarBarColor = true;
            this.plInformacion.HorizontalScrollbarHighlightOnWheel = false;
            this.plInformacion.HorizontalScrollbarSize = 10;
            this.plInformacion.Location = new System.Drawing.Point(13, 62);
            this.plInformacion.Name = "plInformacion";
            this.plInformacion.Size = new System.Drawing.Size(181, 24);
            this.plInformacion.TabIndex = 236;
            this.plInformacion.UseCustomBackColor = true;
            this.plInformacion.VerticalScrollbarBarColor = true;
            this.plInformacion.VerticalScrollbarHighlightOnWheel = false;
            this.plInformacion.VerticalScrollbarSize = 10;
            // 
            // lblInformacion
            // 
            this.lblInformacion.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInformacion.Font = new System.Drawing.Font("", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformacion.ForeColor = System.Drawing.Color.White;
            this.lblInformacion.Location = new System.Drawing.Point(0, 0);
            this.lblInformacion.Name = "lblInformacion";
            this.lblInformacion.Size = new System.Drawing.Size(214, 24);
            this.lblInformacion.TabIndex = 108;
            this.lblInformacion.Text = "";
            this.lblInformacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbUnidadNegocio);
            this.groupBox1.Location = new System.Drawing.Point(13, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(181, 91);
            this.groupBox1.TabIndex = 320;
            this.groupBox1.TabStop = false;
            // 
            // cbUnidadNegocio
            // 
            this.cbUnidadNegocio.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUnidadNegocio.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbUnidadNegocio.FormattingEnabled = true;
            this.cbUnidadNegocio.ItemHeight = 19;
            this.cbUnidadNegocio.Location = new System.Drawing.Point(12, 36);
            this.cbUnidadNegocio.Name = "cbUnidadNegocio";
            this.cbUnidadNegocio.Size = new System.Drawing.Size(156, 25);
            this.cbUnidadNegocio.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbUnidadNegocio.TabIndex = 303;
            this.cbUnidadNegocio.UseSelectable = true;
            this.cbUnidadNegocio.SelectionChangeCommitted += new System.EventHandler(this.cbUnidadNegocio_SelectionChangeCommitted);
            // 
            // btnCalcularIncidencias
            // 
            this.btnCalcularIncidencias.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCalcularIncidencias.BackColor = System.Drawing.Color.DarkGray;
            this.btnCalcularIncidencias.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.calcularI;
            this.btnCalcularIncidencias.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCalcularIncidencias.ForeColor = System.Drawing.Color.White;
            this.btnCalcularIncidencias.Location = new System.Drawing.Point(983, 177);
            this.btnCalcularIncidencias.Name = "btnCalcularIncidencias";
            this.btnCalcularIncidencias.Size = new System.Drawing.Size(111, 40);
            this.btnCalcularIncidencias.TabIndex = 318;
            this.btnCalcularIncidencias.Text = "";
            this.btnCalcularIncidencias.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCalcularIncidencias.UseCustomBackColor = true;
            this.btnCalcularIncidencias.UseCustomForeColor = true;
            this.btnCalcularIncidencias.UseSelectable = true;
            this.btnCalcularIncidencias.Click += new System.EventHandler(this.btnCalcularIncidencias_Click);
            // 
            // btnExportarExcel
            // 
            this.btnExportarExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportarExcel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(115)))), ((int)(((byte)(70)))));
            this.btnExportarExcel.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.excel;
            this.btnExportarExcel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnExportarExcel.ForeColor = System.Drawing.Color.White;
            this.btnExportarExcel.Location = new System.Drawing.Point(13, 736);
            this.btnExportarExcel.Name = "btnExportarExcel";
            this.btnExportarExcel.Size = new System.Drawing.Size(111, 40);
            this.btnExportarExcel.TabIndex = 317;
            this.btnExportarExcel.Text = "";
            this.btnExportarExcel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExportarExcel.UseCustomBackColor = true;
            this.btnExportarExcel.UseCustomForeColor = true;
            this.btnExportarExcel.UseSelectable = true;
            this.btnExportarExcel.Click += new System.EventHandler(this.btnExportarExcel_Click);
            // 
            // btnGuardarIncidenciasTemporales
            // 
            this.btnGuardarIncidenciasTemporales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(190)))), ((int)(((byte)(70)))));
            this.btnGuardarIncidenciasTemporales.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.guardarIT;
            this.btnGuardarIncidenciasTemporales.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGuardarIncidenciasTemporales.ForeColor = System.Drawing.Color.White;
            this.btnGuardarIncidenciasTemporales.Location = new System.Drawing.Point(13, 177);
            this.btnGuardarIncidenciasTemporales.Name = "btnGuardarIncidenciasTemporales";
            this.btnGuardarIncidenciasTemporales.Size = new System.Drawing.Size(111, 40);
            this.btnGuardarIncidenciasTemporales.TabIndex = 316;
            this.btnGuardarIncidenciasTemporales.Text = "";
            this.btnGuardarIncidenciasTemporales.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarIncidenciasTemporales.UseCustomBackColor = true;
            this.btnGuardarIncidenciasTemporales.UseCustomForeColor = true;
            this.btnGuardarIncidenciasTemporales.UseSelectable = true;
            this.btnGuardarIncidenciasTemporales.Click += new System.EventHandler(this.btnGuardarIncidenciasTemporales_Click);
            // 
            // dgvIncidenciasEmpleados
            // 
            this.dgvIncidenciasEmpleados.AllowUserToAddRows = false;
            this.dgvIncidenciasEmpleados.AllowUserToDeleteRows = false;
            this.dgvIncidenciasEmpleados.AllowUserToResizeRows = false;
            this.dgvIncidenciasEmpleados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvIncidenciasEmpleados.BackgroundColor = System.Drawing.Color.White;
            this.dgvIncidenciasEmpleados.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvIncidenciasEmpleados.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIncidenciasEmpleados.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIncidenciasEmpleados.ColumnHeadersHeight = 25;
            this.dgvIncidenciasEmpleados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvIncidenciasEmpleados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cImagen,
            this.cClave,
            this.cEmpleado,
            this.cDepartamento,
            this.cTurno,
            this.cFechaAlta,
            this.cColumna1,
            this.cColumna2,
            this.cColumna3,
            this.cColumna4,
            this.cColumna5,
            this.cColumna6,
            this.cColumna7,
            this.cColumna8,
            this.cColumna9,
            this.cColumna10,
            this.cColumna11,
            this.cColumna12,
            this.cColumna13,
            this.cColumna14,
            this.cColumna15,
            this.cColumna16,
            this.cColumna17,
            this.cColumna18,
            this.cColumna19,
            this.cColumna20,
            this.cColumna21,
            this.cColumna22,
            this.cColumna23,
            this.cColumna24,
            this.cColumna25,
            this.cColumna26,
            this.cColumna27,
            this.cColumna28,
            this.cColumna29,
            this.cColumna30,
            this.cColumna31});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIncidenciasEmpleados.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIncidenciasEmpleados.EnableHeadersVisualStyles = false;
            this.dgvIncidenciasEmpleados.Location = new System.Drawing.Point(13, 259);
            this.dgvIncidenciasEmpleados.MultiSelect = false;
            this.dgvIncidenciasEmpleados.Name = "dgvIncidenciasEmpleados";
            this.dgvIncidenciasEmpleados.ReadOnly = true;
            this.dgvIncidenciasEmpleados.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dgvIncidenciasEmpleados.RowHeadersVisible = false;
            this.dgvIncidenciasEmpleados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIncidenciasEmpleados.Size = new System.Drawing.Size(1081, 471);
            this.dgvIncidenciasEmpleados.TabIndex = 302;
            this.dgvIncidenciasEmpleados.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvIncidenciasEmpleados_CellDoubleClick);
            // 
            // cImagen
            // 
            this.cImagen.DataPropertyName = "";
            this.cImagen.HeaderText = "";
            this.cImagen.Name = "cImagen";
            this.cImagen.ReadOnly = true;
            this.cImagen.Width = 60;
            // 
            // cClave
            // 
            this.cClave.DataPropertyName = "Codigo";
            this.cClave.HeaderText = "";
            this.cClave.Name = "cClave";
            this.cClave.ReadOnly = true;
            this.cClave.Width = 55;
            // 
            // cEmpleado
            // 
            this.cEmpleado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cEmpleado.DataPropertyName = "";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cEmpleado.DefaultCellStyle = dataGridViewCellStyle3;
            this.cEmpleado.HeaderText = "";
            this.cEmpleado.Name = "cEmpleado";
            this.cEmpleado.ReadOnly = true;
            this.cEmpleado.Width = 78;
            // 
            // cDepartamento
            // 
            this.cDepartamento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cDepartamento.DataPropertyName = "";
            this.cDepartamento.HeaderText = "";
            this.cDepartamento.Name = "cDepartamento";
            this.cDepartamento.ReadOnly = true;
            this.cDepartamento.Width = 98;
            // 
            // cTurno
            // 
            this.cTurno.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cTurno.DataPropertyName = "";
            this.cTurno.HeaderText = "";
            this.cTurno.Name = "cTurno";
            this.cTurno.ReadOnly = true;
            this.cTurno.Width = 59;
            // 
            // cFechaAlta
            // 
            this.cFechaAlta.DataPropertyName = "";
            this.cFechaAlta.HeaderText = "";
            this.cFechaAlta.Name = "cFechaAlta";
            this.cFechaAlta.ReadOnly = true;
            this.cFechaAlta.Width = 75;
            // 
            // cColumna1
            // 
            this.cColumna1.DataPropertyName = "";
            this.cColumna1.HeaderText = "";
            this.cColumna1.Name = "cColumna1";
            this.cColumna1.ReadOnly = true;
            this.cColumna1.Visible = false;
            // 
            // cColumna2
            // 
            this.cColumna2.DataPropertyName = "";
            this.cColumna2.HeaderText = "";
            this.cColumna2.Name = "cColumna2";
            this.cColumna2.ReadOnly = true;
            this.cColumna2.Visible = false;
            // 
            // cColumna3
            // 
            this.cColumna3.DataPropertyName = "";
            this.cColumna3.HeaderText = "";
            this.cColumna3.Name = "cColumna3";
            this.cColumna3.ReadOnly = true;
            this.cColumna3.Visible = false;
            // 
            // cColumna4
            // 
            this.cColumna4.DataPropertyName = "";
            this.cColumna4.HeaderText = "";
            this.cColumna4.Name = "cColumna4";
            this.cColumna4.ReadOnly = true;
            this.cColumna4.Visible = false;
            // 
            // cColumna5
            // 
            this.cColumna5.DataPropertyName = "";
            this.cColumna5.HeaderText = "";
            this.cColumna5.Name = "cColumna5";
            this.cColumna5.ReadOnly = true;
            this.cColumna5.Visible = false;
            // 
            // cColumna6
            // 
            this.cColumna6.DataPropertyName = "";
            this.cColumna6.HeaderText = "";
            this.cColumna6.Name = "cColumna6";
            this.cColumna6.ReadOnly = true;
            this.cColumna6.Visible = false;
            // 
            // cColumna7
            // 
            this.cColumna7.DataPropertyName = "";
            this.cColumna7.HeaderText = "";
            this.cColumna7.Name = "cColumna7";
            this.cColumna7.ReadOnly = true;
            this.cColumna7.Visible = false;
            // 
            // cColumna8
            // 
            this.cColumna8.DataPropertyName = "";
            this.cColumna8.HeaderText = "";
            this.cColumna8.Name = "cColumna8";
            this.cColumna8.ReadOnly = true;
            this.cColumna8.Visible = false;
            // 
            // cColumna9
            // 
            this.cColumna9.DataPropertyName = "";
            this.cColumna9.HeaderText = "";
            this.cColumna9.Name = "cColumna9";
            this.cColumna9.ReadOnly = true;
            this.cColumna9.Visible = false;
            // 
            // cColumna10
            // 
            this.cColumna10.DataPropertyName = "";
            this.cColumna10.HeaderText = "";
            this.cColumna10.Name = "cColumna10";
            this.cColumna10.ReadOnly = true;
            this.cColumna10.Visible = false;
            // 
            // cColumna11
            // 
            this.cColumna11.DataPropertyName = "";
            this.cColumna11.HeaderText = "";
            this.cColumna11.Name = "cColumna11";
            this.cColumna11.ReadOnly = true;
            this.cColumna11.Visible = false;
            // 
            // cColumna12
            // 
            this.cColumna12.DataPropertyName = "";
            this.cColumna12.HeaderText = "";
            this.cColumna12.Name = "cColumna12";
            this.cColumna12.ReadOnly = true;
            this.cColumna12.Visible = false;
            // 
            // cColumna13
            // 
            this.cColumna13.DataPropertyName = "";
            this.cColumna13.HeaderText = "";
            this.cColumna13.Name = "cColumna13";
            this.cColumna13.ReadOnly = true;
            this.cColumna13.Visible = false;
            // 
            // cColumna14
            // 
            this.cColumna14.DataPropertyName = "";
            this.cColumna14.HeaderText = "";
            this.cColumna14.Name = "cColumna14";
            this.cColumna14.ReadOnly = true;
            this.cColumna14.Visible = false;
            // 
            // cColumna15
            // 
            this.cColumna15.DataPropertyName = "";
            this.cColumna15.HeaderText = "";
            this.cColumna15.Name = "cColumna15";
            this.cColumna15.ReadOnly = true;
            this.cColumna15.Visible = false;
            // 
            // cColumna16
            // 
            this.cColumna16.DataPropertyName = "";
            this.cColumna16.HeaderText = "";
            this.cColumna16.Name = "cColumna16";
            this.cColumna16.ReadOnly = true;
            this.cColumna16.Visible = false;
            // 
            // cColumna17
            // 
            this.cColumna17.DataPropertyName = "";
            this.cColumna17.HeaderText = "";
            this.cColumna17.Name = "cColumna17";
            this.cColumna17.ReadOnly = true;
            this.cColumna17.Visible = false;
            // 
            // cColumna18
            // 
            this.cColumna18.DataPropertyName = "";
            this.cColumna18.HeaderText = "";
            this.cColumna18.Name = "cColumna18";
            this.cColumna18.ReadOnly = true;
            this.cColumna18.Visible = false;
            // 
            // cColumna19
            // 
            this.cColumna19.DataPropertyName = "";
            this.cColumna19.HeaderText = "";
            this.cColumna19.Name = "cColumna19";
            this.cColumna19.ReadOnly = true;
            this.cColumna19.Visible = false;
            // 
            // cColumna20
            // 
            this.cColumna20.DataPropertyName = "";
            this.cColumna20.HeaderText = "";
            this.cColumna20.Name = "cColumna20";
            this.cColumna20.ReadOnly = true;
            this.cColumna20.Visible = false;
            // 
            // cColumna21
            // 
            this.cColumna21.DataPropertyName = "";
            this.cColumna21.HeaderText = "";
            this.cColumna21.Name = "cColumna21";
            this.cColumna21.ReadOnly = true;
            this.cColumna21.Visible = false;
            // 
            // cColumna22
            // 
            this.cColumna22.DataPropertyName = "";
            this.cColumna22.HeaderText = "";
            this.cColumna22.Name = "cColumna22";
            this.cColumna22.ReadOnly = true;
            this.cColumna22.Visible = false;
            // 
            // cColumna23
            // 
            this.cColumna23.DataPropertyName = "";
            this.cColumna23.HeaderText = "";
            this.cColumna23.Name = "cColumna23";
            this.cColumna23.ReadOnly = true;
            this.cColumna23.Visible = false;
            // 
            // cColumna24
            // 
            this.cColumna24.DataPropertyName = "";
            this.cColumna24.HeaderText = "";
            this.cColumna24.Name = "cColumna24";
            this.cColumna24.ReadOnly = true;
            this.cColumna24.Visible = false;
            // 
            // cColumna25
            // 
            this.cColumna25.DataPropertyName = "";
            this.cColumna25.HeaderText = "";
            this.cColumna25.Name = "cColumna25";
            this.cColumna25.ReadOnly = true;
            this.cColumna25.Visible = false;
            // 
            // cColumna26
            // 
            this.cColumna26.DataPropertyName = "";
            this.cColumna26.HeaderText = "";
            this.cColumna26.Name = "cColumna26";
            this.cColumna26.ReadOnly = true;
            this.cColumna26.Visible = false;
            // 
            // cColumna27
            // 
            this.cColumna27.DataPropertyName = "";
            this.cColumna27.HeaderText = "";
            this.cColumna27.Name = "cColumna27";
            this.cColumna27.ReadOnly = true;
            this.cColumna27.Visible = false;
            // 
            // cColumna28
            // 
            this.cColumna28.DataPropertyName = "";
            this.cColumna28.HeaderText = "";
            this.cColumna28.Name = "cColumna28";
            this.cColumna28.ReadOnly = true;
            this.cColumna28.Visible = false;
            // 
            // cColumna29
            // 
            this.cColumna29.DataPropertyName = "";
            this.cColumna29.HeaderText = "";
            this.cColumna29.Name = "cColumna29";
            this.cColumna29.ReadOnly = true;
            this.cColumna29.Visible = false;
            // 
            // cColumna30
            // 
            this.cColumna30.DataPropertyName = "";
            this.cColumna30.HeaderText = "";
            this.cColumna30.Name = "cColumna30";
            this.cColumna30.ReadOnly = true;
            this.cColumna30.Visible = false;
            // 
            // cColumna31
            // 
            this.cColumna31.DataPropertyName = "";
            this.cColumna31.HeaderText = "";
            this.cColumna31.Name = "cColumna31";
            this.cColumna31.ReadOnly = true;
            this.cColumna31.Visible = false;
            // 
            // btnMinimizar
            // 
            this.btnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizar.BackColor = System.Drawing.Color.Gray;
            this.btnMinimizar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.minimizar;
            this.btnMinimizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMinimizar.ForeColor = System.Drawing.Color.White;
            this.btnMinimizar.Location = new System.Drawing.Point(1007, 13);
            this.btnMinimizar.Name = "btnMinimizar";
            this.btnMinimizar.Size = new System.Drawing.Size(25, 25);
            this.btnMinimizar.TabIndex = 293;
            this.btnMinimizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMinimizar.UseCustomBackColor = true;
            this.btnMinimizar.UseCustomForeColor = true;
            this.btnMinimizar.UseSelectable = true;
            this.btnMinimizar.Click += new System.EventHandler(this.btnMinimizar_Click);
            // 
            // btnMaxMin
            // 
            this.btnMaxMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMaxMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.btnMaxMin.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.maximizar;
            this.btnMaxMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMaxMin.ForeColor = System.Drawing.Color.White;
            this.btnMaxMin.Location = new System.Drawing.Point(1038, 13);
            this.btnMaxMin.Name = "btnMaxMin";
            this.btnMaxMin.Size = new System.Drawing.Size(25, 25);
            this.btnMaxMin.TabIndex = 292;
            this.btnMaxMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMaxMin.UseCustomBackColor = true;
            this.btnMaxMin.UseCustomForeColor = true;
            this.btnMaxMin.UseSelectable = true;
            this.btnMaxMin.Click += new System.EventHandler(this.btnMaxMin_Click);
            // 
            // btnGuardarCONTPAQiNominas
            // 
            this.btnGuardarCONTPAQiNominas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuardarCONTPAQiNominas.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.btnGuardarCONTPAQiNominas.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.exportarI;
            this.btnGuardarCONTPAQiNominas.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnGuardarCONTPAQiNominas.ForeColor = System.Drawing.Color.White;
            this.btnGuardarCONTPAQiNominas.Location = new System.Drawing.Point(983, 736);
            this.btnGuardarCONTPAQiNominas.Name = "btnGuardarCONTPAQiNominas";
            this.btnGuardarCONTPAQiNominas.Size = new System.Drawing.Size(111, 40);
            this.btnGuardarCONTPAQiNominas.TabIndex = 291;
            this.btnGuardarCONTPAQiNominas.Text = "";
            this.btnGuardarCONTPAQiNominas.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGuardarCONTPAQiNominas.UseCustomBackColor = true;
            this.btnGuardarCONTPAQiNominas.UseCustomForeColor = true;
            this.btnGuardarCONTPAQiNominas.UseSelectable = true;
            this.btnGuardarCONTPAQiNominas.Click += new System.EventHandler(this.btnGuardarCONTPAQiNominas_Click);
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.incidenciasE;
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
            this.lblTitulo.Size = new System.Drawing.Size(244, 25);
            this.lblTitulo.TabIndex = 191;
            this.lblTitulo.Text = "";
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
            this.btnCerrar.Location = new System.Drawing.Point(1069, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(25, 25);
            this.btnCerrar.TabIndex = 190;
            this.btnCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseCustomForeColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // m_oWorkerA
            // 
            this.m_oWorkerA.WorkerReportsProgress = true;
            this.m_oWorkerA.WorkerSupportsCancellation = true;
            this.m_oWorkerA.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oWorkerA_DoWork);
            this.m_oWorkerA.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oWorkerA_ProgressChanged);
            this.m_oWorkerA.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oWorkerA_RunWorkerCompleted);
            // 
            // m_oWorkerB
            // 
            this.m_oWorkerB.WorkerReportsProgress = true;
            this.m_oWorkerB.WorkerSupportsCancellation = true;
            this.m_oWorkerB.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oWorkerB_DoWork);
            this.m_oWorkerB.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oWorkerB_ProgressChanged);
            this.m_oWorkerB.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oWorkerB_RunWorkerCompleted);
            // 
            // m_oWorkerC
            // 
            this.m_oWorkerC.WorkerReportsProgress = true;
            this.m_oWorkerC.WorkerSupportsCancellation = true;
            this.m_oWorkerC.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oWorkerC_DoWork);
            this.m_oWorkerC.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oWorkerC_ProgressChanged);
            this.m_oWorkerC.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oWorkerC_RunWorkerCompleted);
            // 
            // m_oWorkerD
            // 
            this.m_oWorkerD.WorkerReportsProgress = true;
            this.m_oWorkerD.WorkerSupportsCancellation = true;
            this.m_oWorkerD.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oWorkerD_DoWork);
            this.m_oWorkerD.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oWorkerD_ProgressChanged);
            this.m_oWorkerD.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oWorkerD_RunWorkerCompleted);
            // 
            // m_oWorkerE
            // 
            this.m_oWorkerE.WorkerReportsProgress = true;
            this.m_oWorkerE.WorkerSupportsCancellation = true;
            this.m_oWorkerE.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oWorkerE_DoWork);
            this.m_oWorkerE.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oWorkerE_ProgressChanged);
            this.m_oWorkerE.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oWorkerE_RunWorkerCompleted);
            // 
            // FrmProcesIncEmpleados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1109, 791);
            this.Controls.Add(this.plBody);
            this.Name = "FrmProcesIncEmpleados";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "FrmProcesIncEmpleados";
            this.Load += new System.EventHandler(this.FrmProcesIncEmpleados_Load);
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.metroPanel3.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.metroPanel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.plInformacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncidenciasEmpleados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plBody;
        private MetroFramework.Controls.MetroButton btnGuardarCONTPAQiNominas;
        private MetroFramework.Controls.MetroPanel plInformacion;
        private System.Windows.Forms.Label lblInformacion;
        private System.Windows.Forms.PictureBox pbLogo;
        private MetroFramework.Controls.MetroLabel lblTitulo;
        private MetroFramework.Controls.MetroButton btnCerrar;
        private MetroFramework.Controls.MetroButton btnMinimizar;
        private MetroFramework.Controls.MetroButton btnMaxMin;
        private System.Windows.Forms.DataGridView dgvIncidenciasEmpleados;
        public MetroFramework.Controls.MetroComboBox cbUnidadNegocio;
        private MetroFramework.Controls.MetroRadioButton rbTodos;
        private MetroFramework.Controls.MetroRadioButton rbHorario;
        private MetroFramework.Controls.MetroRadioButton rbDepartamento;
        private MetroFramework.Controls.MetroButton btnIncidenciasTemporales;
        public MetroFramework.Controls.MetroComboBox cbFiltro;
        public MetroFramework.Controls.MetroTextBox txtFechaFinal;
        public MetroFramework.Controls.MetroTextBox txtFechaInicio;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label6;
        public MetroFramework.Controls.MetroComboBox cbNombrePeriodo;
        private System.Windows.Forms.Label label7;
        public MetroFramework.Controls.MetroComboBox cbNoPeriodo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox1;
        private MetroFramework.Controls.MetroButton btnCalcularIncidencias;
        private MetroFramework.Controls.MetroButton btnExportarExcel;
        private MetroFramework.Controls.MetroButton btnGuardarIncidenciasTemporales;
        private MetroFramework.Controls.MetroPanel metroPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Label lblPeriodo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.ComponentModel.BackgroundWorker m_oWorkerA;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label lblEmpleados;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroPanel metroPanel3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cImagen;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClave;
        private System.Windows.Forms.DataGridViewTextBoxColumn cEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDepartamento;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTurno;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFechaAlta;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna6;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna7;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna8;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna9;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna10;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna11;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna12;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna13;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna14;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna15;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna16;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna17;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna18;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna19;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna20;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna21;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna22;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna23;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna24;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna25;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna26;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna27;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna28;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna29;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna30;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColumna31;
        private System.ComponentModel.BackgroundWorker m_oWorkerB;
        private System.ComponentModel.BackgroundWorker m_oWorkerC;
        private System.ComponentModel.BackgroundWorker m_oWorkerD;
        private System.ComponentModel.BackgroundWorker m_oWorkerE;
    }
}
