/*
 * Builds a fixed about box in code and, once its controls exist, fills the product and version
 * labels from the running assembly's metadata; the close button only closes the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Acercade
{
    /// <summary>
    /// Shows the program's name and version, taken from its assembly
    /// </summary>
    public class FrmAcercaDe : MetroFramework.Forms.MetroForm
    {
        #region Variables
        private Panel plBody;
        private PictureBox pbLogo;
        private MetroLabel lblTitulo;
        private MetroLabel lblProducto;
        private MetroLabel lblVersion;
        private MetroButton btnCerrar;
        #endregion

        public FrmAcercaDe()
        {
            // InitializeComponent must run first, since it creates the labels the next lines write
            // to.
            InitializeComponent();
            Assembly ensamblado = Assembly.GetExecutingAssembly();
            // The product name comes from AssemblyProductAttribute; when the assembly has none,
            // the label falls back to the assembly's simple name.
            AssemblyProductAttribute producto = (AssemblyProductAttribute)Attribute.GetCustomAttribute(ensamblado, typeof(AssemblyProductAttribute));
            lblProducto.Text = producto != null ? producto.Product : ensamblado.GetName().Name;
            lblVersion.Text = "Versión " + ensamblado.GetName().Version;
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.plBody = new Panel();
            this.pbLogo = new PictureBox();
            this.lblTitulo = new MetroLabel();
            this.lblProducto = new MetroLabel();
            this.lblVersion = new MetroLabel();
            this.btnCerrar = new MetroButton();
            this.plBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = Color.White;
            this.plBody.Controls.Add(this.pbLogo);
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.lblProducto);
            this.plBody.Controls.Add(this.lblVersion);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Dock = DockStyle.Fill;
            this.plBody.Name = "plBody";
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.acrcadeLogo;
            this.pbLogo.Location = new Point(15, 60);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(60, 60);
            this.pbLogo.TabStop = false;
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblTitulo.ForeColor = Color.FromArgb(0, 170, 167);
            this.lblTitulo.Location = new Point(15, 13);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Text = "Acerca de";
            this.lblTitulo.UseCustomForeColor = true;
            // 
            // lblProducto
            // 
            this.lblProducto.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblProducto.Location = new Point(90, 65);
            this.lblProducto.Name = "lblProducto";
            this.lblProducto.Size = new Size(300, 20);
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new Point(90, 95);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(300, 20);
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = Color.FromArgb(0, 97, 168);
            this.btnCerrar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.btnCerrar.Location = new Point(360, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(25, 25);
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // FrmAcercaDe
            // 
            this.ClientSize = new Size(400, 150);
            this.Controls.Add(this.plBody);
            this.Name = "FrmAcercaDe";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
