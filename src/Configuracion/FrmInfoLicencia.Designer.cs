namespace Integrador_CYTATOR_a_Nominas.Configuracion
{
    partial class FrmInfoLicencia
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInfoLicencia));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAceptar = new MetroFramework.Controls.MetroButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.mlCambiarLicencia = new MetroFramework.Controls.MetroLink();
            this.lblTiempoLicencia = new MetroFramework.Controls.MetroLabel();
            this.lblLicencia = new MetroFramework.Controls.MetroLabel();
            this.lblFechaLicencia = new MetroFramework.Controls.MetroLabel();
            this.lblValidezLicencia = new MetroFramework.Controls.MetroLabel();
            this.lblNombreEmpresa = new MetroFramework.Controls.MetroLabel();
            this.lblEmpresa = new MetroFramework.Controls.MetroLabel();
            this.metroPanel1 = new MetroFramework.Controls.MetroPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.metroPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnAceptar);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.mlCambiarLicencia);
            this.panel1.Controls.Add(this.lblTiempoLicencia);
            this.panel1.Controls.Add(this.lblLicencia);
            this.panel1.Controls.Add(this.lblFechaLicencia);
            this.panel1.Controls.Add(this.lblValidezLicencia);
            this.panel1.Controls.Add(this.lblNombreEmpresa);
            this.panel1.Controls.Add(this.lblEmpresa);
            this.panel1.Controls.Add(this.metroPanel1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(0);
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(600, 192);
            this.panel1.TabIndex = 5;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // btnAceptar
            // 
            this.btnAceptar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAceptar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.btnAceptar.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.accept;
            this.btnAceptar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAceptar.ForeColor = System.Drawing.Color.White;
            this.btnAceptar.Location = new System.Drawing.Point(513, 152);
            this.btnAceptar.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15368);
            this.btnAceptar.Size = new System.Drawing.Size(72, 25);
            this.btnAceptar.TabIndex = 291;
            this.btnAceptar.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2998);
            this.btnAceptar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAceptar.UseCustomBackColor = true;
            this.btnAceptar.UseCustomForeColor = true;
            this.btnAceptar.UseSelectable = true;
            this.btnAceptar.Click += new System.EventHandler(this.btnAceptar_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.certificado;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pictureBox1.Location = new System.Drawing.Point(10, 46);
            this.pictureBox1.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15580);
            this.pictureBox1.Size = new System.Drawing.Size(132, 132);
            this.pictureBox1.TabIndex = 262;
            this.pictureBox1.TabStop = false;
            // 
            // mlCambiarLicencia
            // 
            this.mlCambiarLicencia.AutoSize = true;
            this.mlCambiarLicencia.Location = new System.Drawing.Point(148, 155);
            this.mlCambiarLicencia.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15606);
            this.mlCambiarLicencia.Size = new System.Drawing.Size(124, 23);
            this.mlCambiarLicencia.TabIndex = 261;
            this.mlCambiarLicencia.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15644);
            this.mlCambiarLicencia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mlCambiarLicencia.UseSelectable = true;
            this.mlCambiarLicencia.Click += new System.EventHandler(this.mlCambiarLicencia_Click);
            // 
            // lblTiempoLicencia
            // 
            this.lblTiempoLicencia.Location = new System.Drawing.Point(249, 90);
            this.lblTiempoLicencia.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15680);
            this.lblTiempoLicencia.Size = new System.Drawing.Size(206, 19);
            this.lblTiempoLicencia.TabIndex = 260;
            this.lblTiempoLicencia.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15718);
            // 
            // lblLicencia
            // 
            this.lblLicencia.AutoSize = true;
            this.lblLicencia.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblLicencia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.lblLicencia.Location = new System.Drawing.Point(148, 90);
            this.lblLicencia.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15772);
            this.lblLicencia.Size = new System.Drawing.Size(95, 19);
            this.lblLicencia.TabIndex = 259;
            this.lblLicencia.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15798);
            this.lblLicencia.UseCustomForeColor = true;
            // 
            // lblFechaLicencia
            // 
            this.lblFechaLicencia.Location = new System.Drawing.Point(306, 113);
            this.lblFechaLicencia.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15828);
            this.lblFechaLicencia.Size = new System.Drawing.Size(206, 19);
            this.lblFechaLicencia.TabIndex = 258;
            this.lblFechaLicencia.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15864);
            // 
            // lblValidezLicencia
            // 
            this.lblValidezLicencia.AutoSize = true;
            this.lblValidezLicencia.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblValidezLicencia.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.lblValidezLicencia.Location = new System.Drawing.Point(148, 113);
            this.lblValidezLicencia.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15896);
            this.lblValidezLicencia.Size = new System.Drawing.Size(152, 19);
            this.lblValidezLicencia.TabIndex = 257;
            this.lblValidezLicencia.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15936);
            this.lblValidezLicencia.UseCustomForeColor = true;
            // 
            // lblNombreEmpresa
            // 
            this.lblNombreEmpresa.Location = new System.Drawing.Point(224, 46);
            this.lblNombreEmpresa.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(242);
            this.lblNombreEmpresa.Size = new System.Drawing.Size(364, 44);
            this.lblNombreEmpresa.TabIndex = 256;
            this.lblNombreEmpresa.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15986);
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.AutoSize = true;
            this.lblEmpresa.BackColor = System.Drawing.Color.White;
            this.lblEmpresa.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblEmpresa.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(170)))), ((int)(((byte)(167)))));
            this.lblEmpresa.Location = new System.Drawing.Point(148, 46);
            this.lblEmpresa.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(16038);
            this.lblEmpresa.Size = new System.Drawing.Size(70, 19);
            this.lblEmpresa.TabIndex = 255;
            this.lblEmpresa.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(278);
            this.lblEmpresa.UseCustomForeColor = true;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(97)))), ((int)(((byte)(168)))));
            this.metroPanel1.Controls.Add(this.label1);
            this.metroPanel1.Font = new System.Drawing.Font(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(368), 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new System.Drawing.Point(0, 0);
            this.metroPanel1.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2326);
            this.metroPanel1.Size = new System.Drawing.Size(599, 24);
            this.metroPanel1.TabIndex = 237;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            this.metroPanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(368), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(2352);
            this.label1.Size = new System.Drawing.Size(251, 24);
            this.label1.TabIndex = 108;
            this.label1.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(16062);
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FrmInfoLicencia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 192);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(98))));
            this.Name = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(16084);
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15490);
            this.Load += new System.EventHandler(this.FrmInfoLicencia_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private MetroFramework.Controls.MetroButton btnAceptar;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MetroFramework.Controls.MetroLink mlCambiarLicencia;
        private MetroFramework.Controls.MetroLabel lblTiempoLicencia;
        private MetroFramework.Controls.MetroLabel lblLicencia;
        private MetroFramework.Controls.MetroLabel lblFechaLicencia;
        private MetroFramework.Controls.MetroLabel lblValidezLicencia;
        private MetroFramework.Controls.MetroLabel lblNombreEmpresa;
        private MetroFramework.Controls.MetroLabel lblEmpresa;
        private MetroFramework.Controls.MetroPanel metroPanel1;
        private System.Windows.Forms.Label label1;
    }
}
