namespace Integrador_CYTATOR_a_Nominas
{
    partial class FrmPrincipal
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrincipal));
            this.plContenedor = new System.Windows.Forms.Panel();
            this.plBody = new System.Windows.Forms.Panel();
            this.pbBody = new System.Windows.Forms.PictureBox();
            this.pbEmpresa = new System.Windows.Forms.PictureBox();
            this.lblNombreEmpresa = new MetroFramework.Controls.MetroLabel();
            this.btnCerrar = new MetroFramework.Controls.MetroButton();
            this.btnMinimizar = new MetroFramework.Controls.MetroButton();
            this.plFooter = new System.Windows.Forms.Panel();
            this.btnAcercaDe = new System.Windows.Forms.Button();
            this.plConfig = new System.Windows.Forms.Panel();
            this.btnLicencia = new System.Windows.Forms.Button();
            this.btnConfigIncidencias = new System.Windows.Forms.Button();
            this.btnConfigConexion = new System.Windows.Forms.Button();
            this.btnConfiguracion = new System.Windows.Forms.Button();
            this.lblSistema = new MetroFramework.Controls.MetroLabel();
            this.plProcesos = new System.Windows.Forms.Panel();
            this.btnProcesIE = new System.Windows.Forms.Button();
            this.btnProcesSS = new System.Windows.Forms.Button();
            this.btnProcesSE = new System.Windows.Forms.Button();
            this.btnProcesos = new System.Windows.Forms.Button();
            this.plImagen = new System.Windows.Forms.Panel();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.plContenedor.SuspendLayout();
            this.plBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbBody)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmpresa)).BeginInit();
            this.plFooter.SuspendLayout();
            this.plConfig.SuspendLayout();
            this.plProcesos.SuspendLayout();
            this.plImagen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // plContenedor
            // 
            this.plContenedor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plContenedor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plContenedor.Controls.Add(this.plBody);
            this.plContenedor.Controls.Add(this.plFooter);
            this.plContenedor.Location = new System.Drawing.Point(0, 0);
            this.plContenedor.Name = "";
            this.plContenedor.Size = new System.Drawing.Size(900, 657);
            this.plContenedor.TabIndex = 4;
            // 
            // plBody
            // 
            this.plBody.Controls.Add(this.pbBody);
            this.plBody.Controls.Add(this.pbEmpresa);
            this.plBody.Controls.Add(this.lblNombreEmpresa);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Controls.Add(this.btnMinimizar);
            this.plBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plBody.Location = new System.Drawing.Point(229, 0);
            this.plBody.Name = "";
            this.plBody.Padding = new System.Windows.Forms.Padding(10);
            this.plBody.Size = new System.Drawing.Size(669, 655);
            this.plBody.TabIndex = 226;
            this.plBody.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // pbBody
            // 
            this.pbBody.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.TALTETEC;
            this.pbBody.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbBody.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbBody.Location = new System.Drawing.Point(10, 44);
            this.pbBody.Name = "";
            this.pbBody.Size = new System.Drawing.Size(649, 601);
            this.pbBody.TabIndex = 270;
            this.pbBody.TabStop = false;
            this.pbBody.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // pbEmpresa
            // 
            this.pbEmpresa.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.empresasazul;
            this.pbEmpresa.Location = new System.Drawing.Point(13, 13);
            this.pbEmpresa.Name = "";
            this.pbEmpresa.Size = new System.Drawing.Size(25, 25);
            this.pbEmpresa.TabIndex = 269;
            this.pbEmpresa.TabStop = false;
            this.pbEmpresa.Visible = false;
            // 
            // lblNombreEmpresa
            // 
            this.lblNombreEmpresa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNombreEmpresa.Location = new System.Drawing.Point(44, 13);
            this.lblNombreEmpresa.Name = "";
            this.lblNombreEmpresa.Size = new System.Drawing.Size(519, 25);
            this.lblNombreEmpresa.TabIndex = 256;
            this.lblNombreEmpresa.Text = "";
            this.lblNombreEmpresa.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNombreEmpresa.Visible = false;
            this.lblNombreEmpresa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCerrar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.btnCerrar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.btnCerrar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnCerrar.ForeColor = System.Drawing.Color.White;
            this.btnCerrar.Location = new System.Drawing.Point(631, 13);
            this.btnCerrar.Name = "";
            this.btnCerrar.Size = new System.Drawing.Size(25, 25);
            this.btnCerrar.TabIndex = 192;
            this.btnCerrar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseCustomForeColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new System.EventHandler(this.btnCerrar_Click);
            // 
            // btnMinimizar
            // 
            this.btnMinimizar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMinimizar.BackColor = System.Drawing.Color.Gray;
            this.btnMinimizar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.minimizar;
            this.btnMinimizar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMinimizar.ForeColor = System.Drawing.Color.White;
            this.btnMinimizar.Location = new System.Drawing.Point(600, 13);
            this.btnMinimizar.Name = "";
            this.btnMinimizar.Size = new System.Drawing.Size(25, 25);
            this.btnMinimizar.TabIndex = 194;
            this.btnMinimizar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnMinimizar.UseCustomBackColor = true;
            this.btnMinimizar.UseCustomForeColor = true;
            this.btnMinimizar.UseSelectable = true;
            this.btnMinimizar.Click += new System.EventHandler(this.btnMinimizar_Click);
            // 
            // plFooter
            // 
            this.plFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.plFooter.Controls.Add(this.btnAcercaDe);
            this.plFooter.Controls.Add(this.plConfig);
            this.plFooter.Controls.Add(this.btnConfiguracion);
            this.plFooter.Controls.Add(this.lblSistema);
            this.plFooter.Controls.Add(this.plProcesos);
            this.plFooter.Controls.Add(this.btnProcesos);
            this.plFooter.Controls.Add(this.plImagen);
            this.plFooter.Dock = System.Windows.Forms.DockStyle.Left;
            this.plFooter.Location = new System.Drawing.Point(0, 0);
            this.plFooter.Name = "";
            this.plFooter.Size = new System.Drawing.Size(229, 655);
            this.plFooter.TabIndex = 195;
            this.plFooter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // btnAcercaDe
            // 
            this.btnAcercaDe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnAcercaDe.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.acrcadeLogo;
            this.btnAcercaDe.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAcercaDe.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnAcercaDe.FlatAppearance.BorderSize = 0;
            this.btnAcercaDe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAcercaDe.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAcercaDe.ForeColor = System.Drawing.Color.White;
            this.btnAcercaDe.Location = new System.Drawing.Point(0, 330);
            this.btnAcercaDe.Name = "";
            this.btnAcercaDe.Size = new System.Drawing.Size(229, 35);
            this.btnAcercaDe.TabIndex = 260;
            this.btnAcercaDe.Text = "";
            this.btnAcercaDe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAcercaDe.UseVisualStyleBackColor = false;
            this.btnAcercaDe.Click += new System.EventHandler(this.btnAcercaDe_Click);
            // 
            // plConfig
            // 
            this.plConfig.Controls.Add(this.btnLicencia);
            this.plConfig.Controls.Add(this.btnConfigIncidencias);
            this.plConfig.Controls.Add(this.btnConfigConexion);
            this.plConfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.plConfig.Location = new System.Drawing.Point(0, 270);
            this.plConfig.Name = "";
            this.plConfig.Size = new System.Drawing.Size(229, 60);
            this.plConfig.TabIndex = 259;
            this.plConfig.Visible = false;
            // 
            // btnLicencia
            // 
            this.btnLicencia.BackColor = System.Drawing.Color.Gainsboro;
            this.btnLicencia.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLicencia.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnLicencia.FlatAppearance.BorderSize = 0;
            this.btnLicencia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLicencia.Font = new System.Drawing.Font("", 9.75F);
            this.btnLicencia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnLicencia.Location = new System.Drawing.Point(0, 60);
            this.btnLicencia.Name = "";
            this.btnLicencia.Size = new System.Drawing.Size(229, 30);
            this.btnLicencia.TabIndex = 197;
            this.btnLicencia.Text = "";
            this.btnLicencia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLicencia.UseVisualStyleBackColor = false;
            this.btnLicencia.Visible = false;
            this.btnLicencia.Click += new System.EventHandler(this.btnLicencia_Click);
            // 
            // btnConfigIncidencias
            // 
            this.btnConfigIncidencias.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConfigIncidencias.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConfigIncidencias.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnConfigIncidencias.FlatAppearance.BorderSize = 0;
            this.btnConfigIncidencias.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigIncidencias.Font = new System.Drawing.Font("", 9.75F);
            this.btnConfigIncidencias.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnConfigIncidencias.Location = new System.Drawing.Point(0, 30);
            this.btnConfigIncidencias.Name = "";
            this.btnConfigIncidencias.Size = new System.Drawing.Size(229, 30);
            this.btnConfigIncidencias.TabIndex = 196;
            this.btnConfigIncidencias.Text = "";
            this.btnConfigIncidencias.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigIncidencias.UseVisualStyleBackColor = false;
            this.btnConfigIncidencias.Click += new System.EventHandler(this.btnConfigIncidencias_Click);
            // 
            // btnConfigConexion
            // 
            this.btnConfigConexion.BackColor = System.Drawing.Color.Gainsboro;
            this.btnConfigConexion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConfigConexion.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnConfigConexion.FlatAppearance.BorderSize = 0;
            this.btnConfigConexion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigConexion.Font = new System.Drawing.Font("", 9.75F);
            this.btnConfigConexion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnConfigConexion.Location = new System.Drawing.Point(0, 0);
            this.btnConfigConexion.Name = "";
            this.btnConfigConexion.Size = new System.Drawing.Size(229, 30);
            this.btnConfigConexion.TabIndex = 195;
            this.btnConfigConexion.Text = "";
            this.btnConfigConexion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfigConexion.UseVisualStyleBackColor = false;
            this.btnConfigConexion.Click += new System.EventHandler(this.btnConfigConexion_Click);
            // 
            // btnConfiguracion
            // 
            this.btnConfiguracion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnConfiguracion.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.configlogo;
            this.btnConfiguracion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnConfiguracion.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnConfiguracion.FlatAppearance.BorderSize = 0;
            this.btnConfiguracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfiguracion.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfiguracion.ForeColor = System.Drawing.Color.White;
            this.btnConfiguracion.Location = new System.Drawing.Point(0, 235);
            this.btnConfiguracion.Name = "";
            this.btnConfiguracion.Size = new System.Drawing.Size(229, 35);
            this.btnConfiguracion.TabIndex = 258;
            this.btnConfiguracion.Text = "";
            this.btnConfiguracion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfiguracion.UseVisualStyleBackColor = false;
            this.btnConfiguracion.Click += new System.EventHandler(this.btnConfiguracion_Click);
            // 
            // lblSistema
            // 
            this.lblSistema.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSistema.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblSistema.ForeColor = System.Drawing.Color.White;
            this.lblSistema.Location = new System.Drawing.Point(0, 605);
            this.lblSistema.Name = "";
            this.lblSistema.Size = new System.Drawing.Size(229, 50);
            this.lblSistema.TabIndex = 257;
            this.lblSistema.Text = "";
            this.lblSistema.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblSistema.UseCustomBackColor = true;
            this.lblSistema.UseCustomForeColor = true;
            // 
            // plProcesos
            // 
            this.plProcesos.Controls.Add(this.btnProcesIE);
            this.plProcesos.Controls.Add(this.btnProcesSS);
            this.plProcesos.Controls.Add(this.btnProcesSE);
            this.plProcesos.Dock = System.Windows.Forms.DockStyle.Top;
            this.plProcesos.Location = new System.Drawing.Point(0, 145);
            this.plProcesos.Name = "";
            this.plProcesos.Size = new System.Drawing.Size(229, 90);
            this.plProcesos.TabIndex = 198;
            this.plProcesos.Visible = false;
            // 
            // btnProcesIE
            // 
            this.btnProcesIE.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProcesIE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProcesIE.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProcesIE.FlatAppearance.BorderSize = 0;
            this.btnProcesIE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcesIE.Font = new System.Drawing.Font("", 9.75F);
            this.btnProcesIE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnProcesIE.Location = new System.Drawing.Point(0, 60);
            this.btnProcesIE.Name = "";
            this.btnProcesIE.Size = new System.Drawing.Size(229, 30);
            this.btnProcesIE.TabIndex = 196;
            this.btnProcesIE.Text = "";
            this.btnProcesIE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesIE.UseVisualStyleBackColor = false;
            this.btnProcesIE.Click += new System.EventHandler(this.btnProcesIE_Click);
            // 
            // btnProcesSS
            // 
            this.btnProcesSS.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProcesSS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProcesSS.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProcesSS.FlatAppearance.BorderSize = 0;
            this.btnProcesSS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcesSS.Font = new System.Drawing.Font("", 9.75F);
            this.btnProcesSS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnProcesSS.Location = new System.Drawing.Point(0, 30);
            this.btnProcesSS.Name = "";
            this.btnProcesSS.Size = new System.Drawing.Size(229, 30);
            this.btnProcesSS.TabIndex = 197;
            this.btnProcesSS.Text = "";
            this.btnProcesSS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesSS.UseVisualStyleBackColor = false;
            this.btnProcesSS.Click += new System.EventHandler(this.btnProcesSS_Click);
            // 
            // btnProcesSE
            // 
            this.btnProcesSE.BackColor = System.Drawing.Color.Gainsboro;
            this.btnProcesSE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProcesSE.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProcesSE.FlatAppearance.BorderSize = 0;
            this.btnProcesSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcesSE.Font = new System.Drawing.Font("", 9.75F);
            this.btnProcesSE.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnProcesSE.Location = new System.Drawing.Point(0, 0);
            this.btnProcesSE.Name = "";
            this.btnProcesSE.Size = new System.Drawing.Size(229, 30);
            this.btnProcesSE.TabIndex = 195;
            this.btnProcesSE.Text = "";
            this.btnProcesSE.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesSE.UseVisualStyleBackColor = false;
            this.btnProcesSE.Click += new System.EventHandler(this.btnProcesSE_Click);
            // 
            // btnProcesos
            // 
            this.btnProcesos.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(96)))), ((int)(((byte)(168)))));
            this.btnProcesos.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.procesologo;
            this.btnProcesos.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnProcesos.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnProcesos.FlatAppearance.BorderSize = 0;
            this.btnProcesos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcesos.Font = new System.Drawing.Font("", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnProcesos.ForeColor = System.Drawing.Color.White;
            this.btnProcesos.Location = new System.Drawing.Point(0, 110);
            this.btnProcesos.Name = "";
            this.btnProcesos.Size = new System.Drawing.Size(229, 35);
            this.btnProcesos.TabIndex = 196;
            this.btnProcesos.Text = "";
            this.btnProcesos.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnProcesos.UseVisualStyleBackColor = false;
            this.btnProcesos.Click += new System.EventHandler(this.btnProcesos_Click);
            // 
            // plImagen
            // 
            this.plImagen.Controls.Add(this.pbLogo);
            this.plImagen.Dock = System.Windows.Forms.DockStyle.Top;
            this.plImagen.Location = new System.Drawing.Point(0, 0);
            this.plImagen.Name = "";
            this.plImagen.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.plImagen.Size = new System.Drawing.Size(229, 110);
            this.plImagen.TabIndex = 190;
            this.plImagen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.logoazulblanco;
            this.pbLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLogo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pbLogo.Location = new System.Drawing.Point(0, 10);
            this.pbLogo.Name = "";
            this.pbLogo.Size = new System.Drawing.Size(229, 90);
            this.pbLogo.TabIndex = 190;
            this.pbLogo.TabStop = false;
            this.pbLogo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // FrmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 657);
            this.Controls.Add(this.plContenedor);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("")));
            this.Name = "";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "";
            this.Load += new System.EventHandler(this.FrmPrincipal_Load);
            this.plContenedor.ResumeLayout(false);
            this.plBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbBody)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbEmpresa)).EndInit();
            this.plFooter.ResumeLayout(false);
            this.plConfig.ResumeLayout(false);
            this.plProcesos.ResumeLayout(false);
            this.plImagen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel plContenedor;
        private System.Windows.Forms.Panel plBody;
        private MetroFramework.Controls.MetroButton btnCerrar;
        private MetroFramework.Controls.MetroButton btnMinimizar;
        private System.Windows.Forms.Panel plFooter;
        private System.Windows.Forms.Button btnAcercaDe;
        private System.Windows.Forms.Panel plConfig;
        private System.Windows.Forms.Button btnConfigIncidencias;
        private System.Windows.Forms.Button btnConfigConexion;
        private System.Windows.Forms.Button btnConfiguracion;
        private MetroFramework.Controls.MetroLabel lblSistema;
        private System.Windows.Forms.Panel plProcesos;
        private System.Windows.Forms.Button btnProcesIE;
        private System.Windows.Forms.Button btnProcesSS;
        private System.Windows.Forms.Button btnProcesSE;
        private System.Windows.Forms.Button btnProcesos;
        private System.Windows.Forms.Panel plImagen;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.PictureBox pbBody;
        private System.Windows.Forms.PictureBox pbEmpresa;
        private MetroFramework.Controls.MetroLabel lblNombreEmpresa;
        private System.Windows.Forms.Button btnLicencia;
    }
}
