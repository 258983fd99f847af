/*
 * Loads the incidence settings when the form opens and shows them read-only in a grid whose
 * columns come from the returned table; a failure is reported in a message box and leaves the grid
 * empty.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Configuracion
{
    /// <summary>
    /// Shows the incidence settings per business unit (SELECT_ConfiguracionIncidencias)
    /// </summary>
    public class FrmConfigIncidencias : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Incidence settings table and its columns
        /// </summary>
        public static class MAS
        {
            public const string TABLA = "ConfiguracionIncidencias";
            public const string IdConfigIncidencia = "idConfigIncidencia";
            public const string ClaveSTPS = "ClaveSTPS";
            public const string IdUnidadNegocio = "IdUnidadNegocio";
        }

        #region Variables
        /// <summary>
        /// Created in the Load handler; its error and mensajeError fields carry the outcome of the
        /// query run there.
        /// </summary>
        ClsMetodos metodos;
        private Panel plBody;
        private MetroLabel lblTitulo;
        private MetroButton btnCerrar;
        private DataGridView dgvConfigIncidencias;
        #endregion

        public FrmConfigIncidencias()
        {
            InitializeComponent();
        }

        #region Eventos
        private void FrmConfigIncidencias_Load(object sender, EventArgs e)
        {
            try
            {
                metodos = new ClsMetodos();
                DataTable dtConfigIncidencias = metodos.SELECT_ConfiguracionIncidencias();
                // The table is bound only when metodos.error is false after the call; otherwise
                // mensajeError is shown, and any exception thrown lands in the catch below.
                if (!metodos.error)
                {
                    // Setting DataSource makes the grid generate one column per table column,
                    // since the designer code defines none.
                    dgvConfigIncidencias.DataSource = dtConfigIncidencias;
                }
                else
                {
                    MessageBox.Show("Ocurrió un error:\n" + metodos.mensajeError, "Configuración de incidencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Configuración de incidencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        private void InitializeComponent()
        {
            this.plBody = new Panel();
            this.lblTitulo = new MetroLabel();
            this.btnCerrar = new MetroButton();
            this.dgvConfigIncidencias = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigIncidencias)).BeginInit();
            this.plBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = Color.White;
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Controls.Add(this.dgvConfigIncidencias);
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
            this.lblTitulo.Text = "Configuración de incidencias";
            this.lblTitulo.UseCustomForeColor = true;
            // 
            // btnCerrar
            // 
            this.btnCerrar.BackColor = Color.FromArgb(0, 97, 168);
            this.btnCerrar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.btnCerrar.Location = new Point(510, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(25, 25);
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // dgvConfigIncidencias
            // 
            this.dgvConfigIncidencias.AllowUserToAddRows = false;
            this.dgvConfigIncidencias.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvConfigIncidencias.BackgroundColor = Color.White;
            this.dgvConfigIncidencias.Location = new Point(15, 50);
            this.dgvConfigIncidencias.Name = "dgvConfigIncidencias";
            this.dgvConfigIncidencias.ReadOnly = true;
            this.dgvConfigIncidencias.Size = new Size(520, 280);
            // 
            // FrmConfigIncidencias
            // 
            this.ClientSize = new Size(550, 345);
            this.Controls.Add(this.plBody);
            this.Name = "FrmConfigIncidencias";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmConfigIncidencias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvConfigIncidencias)).EndInit();
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
