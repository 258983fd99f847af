/*
 * Fills a two-column grid, when the form loads, with the SQL Server instances the framework's
 * network enumerator finds, and lets the user pick one. After the form closes, the caller reads
 * estatus and the chosen row from the public dgvInstancias.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Configuracion.Extras
{
    /// <summary>
    /// Lists the SQL Server instances the framework finds on the network, with server\instance in
    /// column 0. estatus is true only when an instance is accepted.
    /// </summary>
    public class FrmInstancias : MetroFramework.Forms.MetroForm
    {
        #region Variables
        public bool estatus = false;

        private Panel plBody;
        private MetroLabel lblTitulo;
        private MetroButton btnCerrar;
        private MetroButton btnAceptar;
        public DataGridView dgvInstancias;
        #endregion

        public FrmInstancias()
        {
            InitializeComponent();
        }

        #region Eventos
        private void FrmInstancias_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtServidores = SqlDataSourceEnumerator.Instance.GetDataSources();
                foreach (DataRow row in dtServidores.Rows)
                {
                    string instancia = row["InstanceName"].ToString();
                    // A named instance is shown as server\instance and a default one, whose
                    // InstanceName is empty, as the server alone; server SRV1 with instance
                    // SQLEXPRESS gives SRV1\SQLEXPRESS.
                    dgvInstancias.Rows.Add(row["ServerName"] + (instancia.Length > 0 ? "\\" + instancia : ""), row["Version"]);
                }
            }
            catch (Exception ex)
            {
                // An enumeration failure is shown and leaves the grid empty or partly filled; the
                // wait cursor is still reset after it.
                MessageBox.Show("Ocurrió un error al buscar las instancias:\n" + ex.Message, "Instancias", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Also wired to the grid's CellDoubleClick. The grid selects whole rows, one at a time, so
        /// any selected cell means one row is chosen.
        /// </summary>
        private void btnAceptar_Click(object sender, EventArgs e)
        {
            if (dgvInstancias.SelectedCells.Count > 0)
            {
                estatus = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Seleccione una instancia", "Instancias", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            this.dgvInstancias = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstancias)).BeginInit();
            this.plBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = Color.White;
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Controls.Add(this.dgvInstancias);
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
            this.lblTitulo.Text = "Instancias de SQL Server";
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
            // dgvInstancias
            // 
            this.dgvInstancias.AllowUserToAddRows = false;
            this.dgvInstancias.BackgroundColor = Color.White;
            this.dgvInstancias.Columns.Add("cInstancia", "Instancia");
            this.dgvInstancias.Columns.Add("cVersion", "Versión");
            this.dgvInstancias.Columns[0].Width = 280;
            this.dgvInstancias.Location = new Point(15, 50);
            this.dgvInstancias.MultiSelect = false;
            this.dgvInstancias.Name = "dgvInstancias";
            this.dgvInstancias.ReadOnly = true;
            this.dgvInstancias.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvInstancias.Size = new Size(420, 220);
            this.dgvInstancias.CellDoubleClick += new DataGridViewCellEventHandler(this.btnAceptar_Click);
            // 
            // btnAceptar
            // 
            this.btnAceptar.BackColor = Color.FromArgb(0, 170, 167);
            this.btnAceptar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.accept;
            this.btnAceptar.BackgroundImageLayout = ImageLayout.None;
            this.btnAceptar.ForeColor = Color.White;
            this.btnAceptar.Location = new Point(340, 280);
            this.btnAceptar.Name = "btnAceptar";
            this.btnAceptar.Size = new Size(95, 25);
            this.btnAceptar.Text = "Aceptar";
            this.btnAceptar.UseCustomBackColor = true;
            this.btnAceptar.UseCustomForeColor = true;
            this.btnAceptar.UseSelectable = true;
            this.btnAceptar.Click += new EventHandler(this.btnAceptar_Click);
            // 
            // FrmInstancias
            // 
            this.ClientSize = new Size(450, 320);
            this.Controls.Add(this.plBody);
            this.Name = "FrmInstancias";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmInstancias_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstancias)).EndInit();
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
