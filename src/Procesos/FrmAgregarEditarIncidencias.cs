/*
 * A dialog for picking incidences. On Load it fills the grid with what ClsMetodos returns for
 * unidadNegocio and starts the text box from incidencias. Each double-clicked row appends its
 * INCIDENCIA value to that box as a comma-separated list. Aceptar closes the form with estatus set
 * only when the box holds text. Load reads both public fields, so the caller must set them before
 * the form is shown. The form never writes the edited list back to incidencias, so it stays in
 * txtIncidenciaSeleccionada.Text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    /// <summary>
    /// Lists the business unit's incidences (SELECT_IncidenciasNom10022) to add to the day cell's
    /// comma-separated list. estatus is true only when the list is accepted.
    /// </summary>
    public class FrmAgregarEditarIncidencias : MetroFramework.Forms.MetroForm
    {
        #region Variables
        /// <summary>
        /// Read only in Load, so changing it after the form has loaded has no effect.
        /// </summary>
        public string unidadNegocio = "";
        public string incidencias = "";
        /// <summary>
        /// Stays false when the form is closed through btnCerrar or the window's own close.
        /// </summary>
        public bool estatus = false;
        ClsMetodos metodos;

        private Panel plBody;
        private MetroLabel lblTitulo;
        private MetroButton btnCerrar;
        private MetroButton btnAceptar;
        private DataGridView dgvIncidencias;
        public MetroTextBox txtIncidenciaSeleccionada;
        #endregion

        public FrmAgregarEditarIncidencias()
        {
            InitializeComponent();
        }

        #region Eventos
        private void FrmAgregarEditarIncidencias_Load(object sender, EventArgs e)
        {
            // Set before the query so the existing list still shows when loading the grid fails.
            txtIncidenciaSeleccionada.Text = incidencias;
            try
            {
                metodos = new ClsMetodos();
                DataTable dtIncidencias = metodos.SELECT_IncidenciasNom10022(unidadNegocio);
                // ClsMetodos reports query failures through error and mensajeError, and any
                // exception is caught below; in both cases the grid stays empty, but the text box
                // can still be edited.
                if (!metodos.error)
                {
                    dgvIncidencias.DataSource = dtIncidencias;
                }
                else
                {
                    MessageBox.Show("Ocurrió un error:\n" + metodos.mensajeError, "Incidencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Incidencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void dgvIncidencias_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row; the column check skips a grid with no data or a
            // result without INCIDENCIA.
            if (e.RowIndex > -1 && dgvIncidencias.Columns.Contains("INCIDENCIA"))
            {
                // The incidence joins the day's list instead of replacing its other entries.
                string incidencia = Convert.ToString(dgvIncidencias.Rows[e.RowIndex].Cells["INCIDENCIA"].Value);
                // Trailing commas are trimmed first, so "A," plus B gives "A,B" and not "A,,B",
                // and an empty box gives just "B"; picking the same incidence twice adds it twice.
                string lista = txtIncidenciaSeleccionada.Text.Trim().TrimEnd(',');
                txtIncidenciaSeleccionada.Text = lista.Length > 0 ? lista + "," + incidencia : incidencia;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            // Only emptiness is checked, so text typed by hand is accepted without being matched
            // against the grid.
            if (txtIncidenciaSeleccionada.Text.Trim().Length > 0)
            {
                estatus = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Seleccione una incidencia", "Incidencias", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            this.btnAceptar = new MetroButton();
            this.dgvIncidencias = new DataGridView();
            this.txtIncidenciaSeleccionada = new MetroTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncidencias)).BeginInit();
            this.plBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = Color.White;
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Controls.Add(this.txtIncidenciaSeleccionada);
            this.plBody.Controls.Add(this.dgvIncidencias);
            this.plBody.Controls.Add(this.btnAceptar);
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
            this.lblTitulo.Text = "Agregar / editar incidencias";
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
            // txtIncidenciaSeleccionada
            // 
            this.txtIncidenciaSeleccionada.Location = new Point(15, 50);
            this.txtIncidenciaSeleccionada.Name = "txtIncidenciaSeleccionada";
            this.txtIncidenciaSeleccionada.Size = new Size(520, 23);
            this.txtIncidenciaSeleccionada.UseSelectable = true;
            // 
            // dgvIncidencias
            // 
            this.dgvIncidencias.AllowUserToAddRows = false;
            this.dgvIncidencias.BackgroundColor = Color.White;
            this.dgvIncidencias.Location = new Point(15, 80);
            this.dgvIncidencias.Name = "dgvIncidencias";
            this.dgvIncidencias.ReadOnly = true;
            this.dgvIncidencias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvIncidencias.Size = new Size(520, 250);
            this.dgvIncidencias.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvIncidencias_CellDoubleClick);
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = Color.FromArgb(0, 170, 167);
            this.btnAceptar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.accept;
            this.btnAceptar.BackgroundImageLayout = ImageLayout.None;
            this.btnAceptar.ForeColor = Color.White;
            this.btnAceptar.Location = new Point(440, 340);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(95, 25);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseCustomBackColor = true;
            this.btnAceptar.UseCustomForeColor = true;
            this.btnAceptar.UseSelectable = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // FrmAgregarEditarIncidencias
            // 
            this.ClientSize = new Size(550, 380);
            this.Controls.Add(this.plBody);
            this.Name = "FrmAgregarEditarIncidencias";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmAgregarEditarIncidencias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvIncidencias)).EndInit();
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
