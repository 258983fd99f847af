namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    partial class FrmProcesSincEmpleados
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmProcesSincEmpleados));
            this.plBody = new System.Windows.Forms.Panel();
            this.LblProgreso = new MetroFramework.Controls.MetroLabel();
            this.PBProgreso = new MetroFramework.Controls.MetroProgressBar();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.ChkTEmpleados = new MetroFramework.Controls.MetroCheckBox();
            this.plInformacion = new MetroFramework.Controls.MetroPanel();
            this.lblInformacion = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CbEmpresas = new MetroFramework.Controls.MetroComboBox();
            this.BtnEditar = new MetroFramework.Controls.MetroButton();
            this.BtnEliminar = new MetroFramework.Controls.MetroButton();
            this.BtnBuscar = new MetroFramework.Controls.MetroButton();
            this.BtnSincronizar = new MetroFramework.Controls.MetroButton();
            this.DgvEmpleado = new System.Windows.Forms.DataGridView();
            this.chec = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClave = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMovimiento = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cFecha = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cEmpleado = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cIDMov = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BtnMinimizar = new MetroFramework.Controls.MetroButton();
            this.PbLogo = new System.Windows.Forms.PictureBox();
            this.LblTitulo = new MetroFramework.Controls.MetroLabel();
            this.BtnCerrar = new MetroFramework.Controls.MetroButton();
            this.lblCantidadMovimientos = new System.Windows.Forms.Label();
            this.plBody.SuspendLayout();
            this.metroPanel1.SuspendLayout();
            this.plInformacion.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvEmpleado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLogo)).BeginInit();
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
            this.plBody.Controls.Add(this.PBProgreso);
            this.plBody.Controls.Add(this.metroPanel1);
            this.plBody.Controls.Add(this.ChkTEmpleados);
            this.plBody.Controls.Add(this.plInformacion);
            this.plBody.Controls.Add(this.groupBox1);
            this.plBody.Controls.Add(this.BtnEditar);
            this.plBody.Controls.Add(this.BtnEliminar);
            this.plBody.Controls.Add(this.BtnBuscar);
            this.plBody.Controls.Add(this.BtnSincronizar);
            this.plBody.Controls.Add(this.DgvEmpleado);
            this.plBody.Controls.Add(this.BtnMinimizar);
            this.plBody.Controls.Add(this.PbLogo);
            this.plBody.Controls.Add(this.LblTitulo);
            this.plBody.Controls.Add(this.BtnCerrar);
            this.plBody.Location = new System.Drawing.Point(0, 0);
            this.plBody.Name = "plBody";
            this.plBody.Padding = new System.Windows.Forms.Padding(10);
            this.plBody.Size = new System.Drawing.Size(849, 597);
            this.plBody.TabIndex = 6;
            this.plBody.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // LblProgreso
            // 
            this.LblProgreso.AutoSize = true;
            this.LblProgreso.Location = new System.Drawing.Point(624, 537);
            this.LblProgreso.Name = "LblProgreso";
            this.LblProgreso.Size = new System.Drawing.Size(73, 19);
            this.LblProgreso.TabIndex = 356;
            this.LblProgreso.Text = "Progreso";
            // 
            // PBProgreso
            // 
            this.PBProgreso.Location = new System.Drawing.Point(628, 559);
            this.PBProgreso.Name = "PBProgreso";
            this.PBProgreso.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.PBProgreso.Size = new System.Drawing.Size(210, 23);
            this.PBProgreso.Style = MetroFramework.MetroColorStyle.Silver;
            this.PBProgreso.TabIndex = 355;
            this.PBProgreso.Visible = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel1.Controls.Add(this.lblCantidadMovimientos);
            this.metroPanel1.Controls.Add(this.label1);
            this.metroPanel1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(13, 62);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.metroPanel1.Size = new System.Drawing.Size(605, 26);
            this.metroPanel1.TabIndex = 352;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 26);
            this.label1.TabIndex = 108;
            this.label1.Text = "Movimientos:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ChkTEmpleados
            // 
            this.ChkTEmpleados.Location = new System.Drawing.Point(20, 101);
            this.ChkTEmpleados.Name = "ChkTEmpleados";
            this.ChkTEmpleados.Size = new System.Drawing.Size(13, 13);
            this.ChkTEmpleados.Style = MetroFramework.MetroColorStyle.Silver;
            this.ChkTEmpleados.TabIndex = 353;
            this.ChkTEmpleados.UseSelectable = true;
            this.ChkTEmpleados.CheckedChanged += new System.EventHandler(this.ChkTEmpleados_CheckedChanged);
            // 
            // plInformacion
            // 
            this.plInformacion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.plInformacion.Controls.Add(this.lblInformacion);
            this.plInformacion.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.plInformacion.HorizontalScrollbarBarColor = true;
            this.plInformacion.HorizontalScrollbarHighlightOnWheel = false;
            this.plInformacion.HorizontalScrollbarSize = 10;
            this.plInformacion.Location = new System.Drawing.Point(624, 62);
            this.plInformacion.Name = "plInformacion";
            this.plInformacion.Size = new System.Drawing.Size(210, 26);
            this.plInformacion.TabIndex = 351;
            this.plInformacion.UseCustomBackColor = true;
            this.plInformacion.VerticalScrollbarBarColor = true;
            this.plInformacion.VerticalScrollbarHighlightOnWheel = false;
            this.plInformacion.VerticalScrollbarSize = 10;
            // 
            // lblInformacion
            // 
            this.lblInformacion.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInformacion.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInformacion.ForeColor = System.Drawing.Color.White;
            this.lblInformacion.Location = new System.Drawing.Point(0, 0);
            this.lblInformacion.Name = "lblInformacion";
            this.lblInformacion.Size = new System.Drawing.Size(69, 26);
            this.lblInformacion.TabIndex = 108;
            this.lblInformacion.Text = "Empresa";
            this.lblInformacion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CbEmpresas);
            this.groupBox1.Location = new System.Drawing.Point(624, 80);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 59);
            this.groupBox1.TabIndex = 352;
            this.groupBox1.TabStop = false;
            // 
            // CbEmpresas
            // 
            this.CbEmpresas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CbEmpresas.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.CbEmpresas.FormattingEnabled = true;
            this.CbEmpresas.ItemHeight = 19;
            this.CbEmpresas.Location = new System.Drawing.Point(9, 19);
            this.CbEmpresas.Name = "CbEmpresas";
            this.CbEmpresas.Size = new System.Drawing.Size(185, 25);
            this.CbEmpresas.Style = MetroFramework.MetroColorStyle.Silver;
            this.CbEmpresas.TabIndex = 303;
            this.CbEmpresas.UseSelectable = true;
            this.CbEmpresas.SelectionChangeCommitted += new System.EventHandler(this.CbEmpresas_SelectionChangeCommitted);
            // 
            // BtnEditar
            // 
            this.BtnEditar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnEditar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(144)))), ((int)(((byte)(204)))));
            this.BtnEditar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.editarE;
            this.BtnEditar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnEditar.ForeColor = System.Drawing.Color.White;
            this.BtnEditar.Location = new System.Drawing.Point(751, 191);
            this.BtnEditar.Name = "BtnEditar";
            this.BtnEditar.Size = new System.Drawing.Size(83, 40);
            this.BtnEditar.TabIndex = 349;
            this.BtnEditar.Text = "Editar";
            this.BtnEditar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEditar.UseCustomBackColor = true;
            this.BtnEditar.UseCustomForeColor = true;
            this.BtnEditar.UseSelectable = true;
            this.BtnEditar.Click += new System.EventHandler(this.BtnEditar_Click);
            // 
            // BtnEliminar
            // 
            this.BtnEliminar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnEliminar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(152)))), ((int)(((byte)(31)))));
            this.BtnEliminar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.deleteE;
            this.BtnEliminar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnEliminar.ForeColor = System.Drawing.Color.White;
            this.BtnEliminar.Location = new System.Drawing.Point(751, 237);
            this.BtnEliminar.Name = "BtnEliminar";
            this.BtnEliminar.Size = new System.Drawing.Size(83, 40);
            this.BtnEliminar.TabIndex = 348;
            this.BtnEliminar.Text = "Eliminar";
            this.BtnEliminar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnEliminar.UseCustomBackColor = true;
            this.BtnEliminar.UseCustomForeColor = true;
            this.BtnEliminar.UseSelectable = true;
            this.BtnEliminar.Click += new System.EventHandler(this.BtnEliminar_Click);
            // 
            // BtnBuscar
            // 
            this.BtnBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBuscar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(144)))), ((int)(((byte)(204)))));
            this.BtnBuscar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.buscarIT;
            this.BtnBuscar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnBuscar.ForeColor = System.Drawing.Color.White;
            this.BtnBuscar.Location = new System.Drawing.Point(751, 145);
            this.BtnBuscar.Name = "BtnBuscar";
            this.BtnBuscar.Size = new System.Drawing.Size(83, 40);
            this.BtnBuscar.TabIndex = 346;
            this.BtnBuscar.Text = "Buscar";
            this.BtnBuscar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnBuscar.UseCustomBackColor = true;
            this.BtnBuscar.UseCustomForeColor = true;
            this.BtnBuscar.UseSelectable = true;
            this.BtnBuscar.Click += new System.EventHandler(this.BtnBuscar_Click);
            // 
            // BtnSincronizar
            // 
            this.BtnSincronizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnSincronizar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(111)))), ((int)(((byte)(190)))), ((int)(((byte)(70)))));
            this.BtnSincronizar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.syncS;
            this.BtnSincronizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnSincronizar.ForeColor = System.Drawing.Color.White;
            this.BtnSincronizar.Location = new System.Drawing.Point(728, 377);
            this.BtnSincronizar.Name = "BtnSincronizar";
            this.BtnSincronizar.Size = new System.Drawing.Size(106, 40);
            this.BtnSincronizar.TabIndex = 316;
            this.BtnSincronizar.Text = "Sincronizar";
            this.BtnSincronizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnSincronizar.UseCustomBackColor = true;
            this.BtnSincronizar.UseCustomForeColor = true;
            this.BtnSincronizar.UseSelectable = true;
            this.BtnSincronizar.Click += new System.EventHandler(this.BtnSincronizar_Click);
            // 
            // DgvEmpleado
            // 
            this.DgvEmpleado.AllowUserToAddRows = false;
            this.DgvEmpleado.AllowUserToDeleteRows = false;
            this.DgvEmpleado.AllowUserToResizeColumns = false;
            this.DgvEmpleado.AllowUserToResizeRows = false;
            this.DgvEmpleado.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvEmpleado.BackgroundColor = System.Drawing.Color.White;
            this.DgvEmpleado.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DgvEmpleado.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleVertical;
            this.DgvEmpleado.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.DgvEmpleado.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.DgvEmpleado.ColumnHeadersHeight = 25;
            this.DgvEmpleado.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DgvEmpleado.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.chec,
            this.cID,
            this.cClave,
            this.cMovimiento,
            this.cFecha,
            this.cEmpleado,
            this.cIDMov});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvEmpleado.DefaultCellStyle = dataGridViewCellStyle2;
            this.DgvEmpleado.EnableHeadersVisualStyles = false;
            this.DgvEmpleado.Location = new System.Drawing.Point(13, 94);
            this.DgvEmpleado.MultiSelect = false;
            this.DgvEmpleado.Name = "DgvEmpleado";
            this.DgvEmpleado.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.DgvEmpleado.RowHeadersVisible = false;
            this.DgvEmpleado.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DgvEmpleado.Size = new System.Drawing.Size(605, 488);
            this.DgvEmpleado.TabIndex = 302;
            // 
            // chec
            // 
            this.chec.DataPropertyName = "chec";
            this.chec.FalseValue = "0";
            this.chec.HeaderText = "";
            this.chec.Name = "chec";
            this.chec.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.chec.TrueValue = "1";
            this.chec.Width = 25;
            // 
            // cID
            // 
            this.cID.DataPropertyName = "cID";
            this.cID.HeaderText = "ID";
            this.cID.Name = "cID";
            this.cID.ReadOnly = true;
            this.cID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cID.Visible = false;
            // 
            // cClave
            // 
            this.cClave.DataPropertyName = "cClave";
            this.cClave.HeaderText = "Clave";
            this.cClave.Name = "cClave";
            this.cClave.ReadOnly = true;
            this.cClave.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cClave.Width = 50;
            // 
            // cMovimiento
            // 
            this.cMovimiento.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cMovimiento.DataPropertyName = "cMovimiento";
            this.cMovimiento.HeaderText = "Movimiento";
            this.cMovimiento.Name = "cMovimiento";
            this.cMovimiento.ReadOnly = true;
            this.cMovimiento.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cMovimiento.Width = 85;
            // 
            // cFecha
            // 
            this.cFecha.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cFecha.DataPropertyName = "cFecha";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.cFecha.DefaultCellStyle = dataGridViewCellStyle3;
            this.cFecha.HeaderText = "Fecha";
            this.cFecha.Name = "cFecha";
            this.cFecha.ReadOnly = true;
            this.cFecha.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cFecha.Width = 61;
            // 
            // cEmpleado
            // 
            this.cEmpleado.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cEmpleado.DataPropertyName = "cEmpleado";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cEmpleado.DefaultCellStyle = dataGridViewCellStyle4;
            this.cEmpleado.HeaderText = "Empleado";
            this.cEmpleado.Name = "cEmpleado";
            this.cEmpleado.ReadOnly = true;
            this.cEmpleado.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // cIDMov
            // 
            this.cIDMov.DataPropertyName = "IDMov";
            this.cIDMov.HeaderText = "IDMov";
            this.cIDMov.Name = "cIDMov";
            this.cIDMov.Visible = false;
            // 
            // BtnMinimizar
            // 
            this.BtnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnMinimizar.BackColor = System.Drawing.Color.Gray;
            this.BtnMinimizar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.minimizar;
            this.BtnMinimizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnMinimizar.ForeColor = System.Drawing.Color.White;
            this.BtnMinimizar.Location = new System.Drawing.Point(778, 13);
            this.BtnMinimizar.Name = "BtnMinimizar";
            this.BtnMinimizar.Size = new System.Drawing.Size(25, 25);
            this.BtnMinimizar.TabIndex = 293;
            this.BtnMinimizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnMinimizar.UseCustomBackColor = true;
            this.BtnMinimizar.UseCustomForeColor = true;
            this.BtnMinimizar.UseSelectable = true;
            this.BtnMinimizar.Click += new System.EventHandler(this.BtnMinimizar_Click);
            // 
            // PbLogo
            // 
            this.PbLogo.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.syncSL;
            this.PbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.PbLogo.Location = new System.Drawing.Point(13, 13);
            this.PbLogo.Name = "PbLogo";
            this.PbLogo.Size = new System.Drawing.Size(25, 25);
            this.PbLogo.TabIndex = 192;
            this.PbLogo.TabStop = false;
            // 
            // LblTitulo
            // 
            this.LblTitulo.AutoSize = true;
            this.LblTitulo.BackColor = System.Drawing.Color.Transparent;
            this.LblTitulo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.LblTitulo.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.LblTitulo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.LblTitulo.Location = new System.Drawing.Point(44, 13);
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(243, 25);
            this.LblTitulo.TabIndex = 191;
            this.LblTitulo.Text = "Sincronización de empleados";
            this.LblTitulo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblTitulo.UseCustomBackColor = true;
            this.LblTitulo.UseCustomForeColor = true;
            this.LblTitulo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // BtnCerrar
            // 
            this.BtnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnCerrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.BtnCerrar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.BtnCerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnCerrar.ForeColor = System.Drawing.Color.White;
            this.BtnCerrar.Location = new System.Drawing.Point(809, 13);
            this.BtnCerrar.Name = "BtnCerrar";
            this.BtnCerrar.Size = new System.Drawing.Size(25, 25);
            this.BtnCerrar.TabIndex = 190;
            this.BtnCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnCerrar.UseCustomBackColor = true;
            this.BtnCerrar.UseCustomForeColor = true;
            this.BtnCerrar.UseSelectable = true;
            this.BtnCerrar.Click += new System.EventHandler(this.BtnCerrar_Click);
            // 
            // lblCantidadMovimientos
            // 
            this.lblCantidadMovimientos.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCantidadMovimientos.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCantidadMovimientos.ForeColor = System.Drawing.Color.White;
            this.lblCantidadMovimientos.Location = new System.Drawing.Point(90, 0);
            this.lblCantidadMovimientos.Name = "lblCantidadMovimientos";
            this.lblCantidadMovimientos.Size = new System.Drawing.Size(87, 26);
            this.lblCantidadMovimientos.TabIndex = 109;
            this.lblCantidadMovimientos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmProcesSincEmpleados
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(849, 597);
            this.Controls.Add(this.plBody);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmProcesSincEmpleados";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "FrmProcesSincEmpleados";
            this.Load += new System.EventHandler(this.FrmProcesSincEmpleados_Load);
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.metroPanel1.ResumeLayout(false);
            this.plInformacion.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DgvEmpleado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel plBody;
        private MetroFramework.Controls.MetroButton BtnSincronizar;
        private System.Windows.Forms.DataGridView DgvEmpleado;
        private MetroFramework.Controls.MetroButton BtnMinimizar;
        private System.Windows.Forms.PictureBox PbLogo;
        private MetroFramework.Controls.MetroLabel LblTitulo;
        private MetroFramework.Controls.MetroButton BtnCerrar;
        private MetroFramework.Controls.MetroButton BtnEditar;
        private MetroFramework.Controls.MetroButton BtnEliminar;
        private MetroFramework.Controls.MetroButton BtnBuscar;
        private MetroFramework.Controls.MetroPanel plInformacion;
        private System.Windows.Forms.Label lblInformacion;
        private System.Windows.Forms.GroupBox groupBox1;
        public MetroFramework.Controls.MetroComboBox CbEmpresas;
        private MetroFramework.Controls.MetroCheckBox ChkTEmpleados;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Label label1;
        private MetroFramework.Controls.MetroProgressBar PBProgreso;
        private MetroFramework.Controls.MetroLabel LblProgreso;
        private System.Windows.Forms.DataGridViewCheckBoxColumn chec;
        private System.Windows.Forms.DataGridViewTextBoxColumn cID;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClave;
        private System.Windows.Forms.DataGridViewTextBoxColumn cMovimiento;
        private System.Windows.Forms.DataGridViewTextBoxColumn cFecha;
        private System.Windows.Forms.DataGridViewTextBoxColumn cEmpleado;
        private System.Windows.Forms.DataGridViewTextBoxColumn cIDMov;
        private System.Windows.Forms.Label lblCantidadMovimientos;
    }
}
