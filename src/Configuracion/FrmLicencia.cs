/*
 * Takes a licence key typed by the user, checks it with ClsLicencia against the company's RFC, and
 * only then saves it through ClsMetodos as a new or edited licence. The caller sets opcion,
 * IDLicencia, RFCEmpresa and datosAcceso before showing the form. After it closes, the caller
 * reads estatusLicencia, tiempoMandar, cantidadMandar and fechaVenceLicMandar, which are filled
 * only on a successful save.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Configuracion
{
    /// <summary>
    /// Registers (opcion NUEVA) or changes (opcion EDITAR, by IDLicencia) the company's licence. It
    /// is saved only when ClsLicencia accepts it as active for RFCEmpresa; then estatusLicencia is
    /// true and tiempoMandar, cantidadMandar and fechaVenceLicMandar hold its data.
    /// </summary>
    public class FrmLicencia : MetroFramework.Forms.MetroForm
    {
        #region Variables
        public string IDLicencia = "";
        public string opcion = "";
        public string RFCEmpresa = "";
        /// <summary>
        /// Passed as it is to SELECT_Licencia; the form itself never reads its four entries.
        /// </summary>
        public string[] datosAcceso = new string[4];

        public bool estatusLicencia = false;
        public string tiempoMandar = "";
        public string cantidadMandar = "";
        public string fechaVenceLicMandar = "";

        private Panel plBody;
        private MetroLabel lblTitulo;
        private MetroButton btnCerrar;
        private MetroButton btnGuardar;
        private MetroTextBox txtLicencia;
        #endregion

        public FrmLicencia()
        {
            InitializeComponent();
        }

        #region Eventos
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            // Blank or whitespace-only input is refused here; the key is trimmed before it is
            // checked.
            if (txtLicencia.Text.Trim().Length == 0)
            {
                MessageBox.Show("Ingrese la licencia", "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            GuardarLicencia(txtLicencia.Text.Trim());
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Validates the licence and saves it (SELECT_Licencia "A" or "U") only when ClsLicencia finds it active
        /// </summary>
        public void GuardarLicencia(string licencia)
        {
            try
            {
                ClsLicencia clsLicencia = new ClsLicencia();
                // A true return from VALIDATE_Licencia counts as a failure, and so does any status
                // other than exactly Activo; either way nothing is saved and the form stays open.
                if (clsLicencia.VALIDATE_Licencia(licencia, "", RFCEmpresa) || !clsLicencia.estatusLicencia.Equals("Activo"))
                {
                    MessageBox.Show("La licencia no es válida para la empresa", "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                ClsMetodos metodos = new ClsMetodos();
                // SELECT_Licencia is likewise read as returning true on failure; opcion EDITAR
                // selects U with IDLicencia, and any other value selects A.
                if (!metodos.SELECT_Licencia(licencia, opcion.Equals("EDITAR") ? "U" : "A", IDLicencia, datosAcceso))
                {
                    // These fields are set only here, just before closing, so a form closed any
                    // other way leaves estatusLicencia false.
                    estatusLicencia = true;
                    tiempoMandar = clsLicencia.tiempoMandar;
                    cantidadMandar = clsLicencia.cantidadMandar;
                    fechaVenceLicMandar = clsLicencia.fechaVenceLicMandar;
                    MessageBox.Show("Licencia guardada correctamente", "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar la licencia:\n" + metodos.mensajeError, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        private void InitializeComponent()
        {
            this.plBody = new Panel();
            this.lblTitulo = new MetroLabel();
            this.btnCerrar = new MetroButton();
            this.btnGuardar = new MetroButton();
            this.txtLicencia = new MetroTextBox();
            this.plBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = Color.White;
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Controls.Add(this.txtLicencia);
            this.plBody.Controls.Add(this.btnGuardar);
            this.plBody.Dock = DockStyle.Fill;
            this.plBody.Name = "plBody";
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblTitulo.ForeColor = Color.FromArgb(0, 170, 167);
            this.lblTitulo.Location = new Point(15, 13);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Text = "Licencia";
            this.lblTitulo.UseCustomForeColor = true;
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = Color.FromArgb(0, 97, 168);
            this.btnCerrar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.btnCerrar.Location = new Point(410, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(25, 25);
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // txtLicencia
            // 
            this.txtLicencia.Location = new Point(15, 55);
            this.txtLicencia.Multiline = true;
            this.txtLicencia.Name = "txtLicencia";
            this.txtLicencia.Size = new Size(420, 90);
            this.txtLicencia.UseSelectable = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = Color.FromArgb(0, 170, 167);
            this.btnGuardar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.save;
            this.btnGuardar.BackgroundImageLayout = ImageLayout.None;
            this.btnGuardar.ForeColor = Color.White;
            this.btnGuardar.Location = new Point(340, 155);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(95, 25);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseCustomBackColor = true;
            this.btnGuardar.UseCustomForeColor = true;
            this.btnGuardar.UseSelectable = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // FrmLicencia
            // 
            this.ClientSize = new Size(450, 195);
            this.Controls.Add(this.plBody);
            this.Name = "FrmLicencia";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
