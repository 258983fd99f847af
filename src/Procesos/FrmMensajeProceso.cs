/*
 * Builds a borderless, topmost window with no taskbar entry that shows a loading image beside a
 * message label, which is public so other code can change its text.
 */
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    /// <summary>
    /// Modeless window shown while a background process works; the process shows and hides it
    /// through Visible.
    /// </summary>
    public class FrmMensajeProceso : MetroFramework.Forms.MetroForm
    {
        private PictureBox pbCargando;
        public MetroLabel lblMensaje;

        public FrmMensajeProceso()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pbCargando = new PictureBox();
            this.lblMensaje = new MetroLabel();
            this.SuspendLayout();
            // 
            // pbCargando
            // 
            this.pbCargando.Image = Integrador_CYTATOR_a_Nominas.Properties.Resources.loading;
            this.pbCargando.Location = new Point(20, 20);
            this.pbCargando.Name = "pbCargando";
            this.pbCargando.Size = new Size(40, 40);
            this.pbCargando.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbCargando.TabStop = false;
            // 
            // lblMensaje
            // 
            this.lblMensaje.BackColor = Color.White;
            this.lblMensaje.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.lblMensaje.ForeColor = Color.FromArgb(0, 97, 168);
            this.lblMensaje.Location = new Point(70, 30);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new Size(260, 20);
            this.lblMensaje.Text = "Procesando, espere por favor...";
            this.lblMensaje.UseCustomBackColor = true;
            this.lblMensaje.UseCustomForeColor = true;
            // 
            // FrmMensajeProceso
            // 
            this.BackColor = Color.White;
            this.ClientSize = new Size(350, 80);
            this.ControlBox = false;
            this.Controls.Add(this.pbCargando);
            this.Controls.Add(this.lblMensaje);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "FrmMensajeProceso";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }
}
