/*
 * A dialog that shows the employee held in informacionMovimiento and lets the user choose one of
 * four movement types. On Guardar it calls ReactivaIDSEmployee with slot 0 and the chosen type,
 * then BajaIDSEmployee with slots 8 and 1, passing the connection values in slots 4 to 7 to both.
 * Load reads slots 1 to 3 and Guardar reads the rest, so the caller must fill all nine before
 * showing the form. Success closes the form; failure leaves it open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    /// <summary>
    /// Changes the type of a pending movement. informacionMovimiento holds: 0 ID, 1 Clave,
    /// 2 Movimiento, 3 Empleado, 4 server, 5 user, 6 password, 7 database, 8 movement id.
    /// </summary>
    public class FrmEditarMovto : MetroFramework.Forms.MetroForm
    {
        #region Variables
        public string[] informacionMovimiento = new string[9];
        ClsMetodos metodos = new ClsMetodos();

        private Panel plBody;
        private MetroLabel lblTitulo;
        private MetroLabel lblEmpleado;
        private MetroButton btnCerrar;
        private MetroButton btnGuardar;
        private MetroComboBox cbMovimiento;
        #endregion

        public FrmEditarMovto()
        {
            InitializeComponent();
        }

        #region Eventos
        private void FrmEditarMovto_Load(object sender, EventArgs e)
        {
            lblEmpleado.Text = informacionMovimiento[1] + " - " + informacionMovimiento[3];
            // Setting Text on a DropDownList combo selects an item only when the text matches one
            // of the four items; otherwise SelectedIndex stays -1 and Guardar asks for a choice.
            cbMovimiento.Text = informacionMovimiento[2];
        }

        private async void btnGuardar_Click(object sender, EventArgs e)
        {
            if (cbMovimiento.SelectedIndex == -1)
            {
                MessageBox.Show("Seleccione el tipo de movimiento", "Editar movimiento", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Kept disabled while both awaited calls run, so a second click cannot start an
            // overlapping save.
            btnGuardar.Enabled = false;
            // The old movement is removed only once the new one is recorded, so a failure loses nothing.
            bool guardado = await metodos.ReactivaIDSEmployee(informacionMovimiento[0], cbMovimiento.Text, informacionMovimiento[4], informacionMovimiento[5], informacionMovimiento[6], informacionMovimiento[7])
                && await metodos.BajaIDSEmployee(informacionMovimiento[8], informacionMovimiento[1], informacionMovimiento[4], informacionMovimiento[5], informacionMovimiento[6], informacionMovimiento[7]);
            btnGuardar.Enabled = true;
            if (guardado)
            {
                MessageBox.Show("¡Movimiento actualizado correctamente!", "Editar movimiento", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Close();
            }
            else if (metodos.error)
            {
                MessageBox.Show(metodos.mensajeError, "Editar movimiento", MessageBoxButtons.OK, MessageBoxIcon.Information);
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
            this.lblEmpleado = new MetroLabel();
            this.btnCerrar = new MetroButton();
            this.btnGuardar = new MetroButton();
            this.cbMovimiento = new MetroComboBox();
            this.plBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.BackColor = Color.White;
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Controls.Add(this.lblEmpleado);
            this.plBody.Controls.Add(this.cbMovimiento);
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
            this.lblTitulo.Text = "Editar movimiento";
            this.lblTitulo.UseCustomForeColor = true;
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
            // lblEmpleado
            // 
            this.lblEmpleado.Location = new Point(15, 55);
            this.lblEmpleado.Name = "lblEmpleado";
            this.lblEmpleado.Size = new Size(370, 20);
            // 
            // cbMovimiento
            // 
            this.cbMovimiento.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMovimiento.FontSize = MetroFramework.MetroComboBoxSize.Small;
            this.cbMovimiento.Items.AddRange(new object[] { "ALTA", "MODIFICACION", "REINGRESO", "BAJA" });
            this.cbMovimiento.Location = new Point(15, 85);
            this.cbMovimiento.Name = "cbMovimiento";
            this.cbMovimiento.Size = new Size(250, 23);
            this.cbMovimiento.Style = MetroFramework.MetroColorStyle.Silver;
            this.cbMovimiento.UseSelectable = true;
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = Color.FromArgb(0, 170, 167);
            this.btnGuardar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.save;
            this.btnGuardar.BackgroundImageLayout = ImageLayout.None;
            this.btnGuardar.ForeColor = Color.White;
            this.btnGuardar.Location = new Point(290, 85);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(95, 25);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.UseCustomBackColor = true;
            this.btnGuardar.UseCustomForeColor = true;
            this.btnGuardar.UseSelectable = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // FrmEditarMovto
            // 
            this.ClientSize = new Size(400, 130);
            this.Controls.Add(this.plBody);
            this.Name = "FrmEditarMovto";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.FrmEditarMovto_Load);
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
