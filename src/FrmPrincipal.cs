/*
 * The main window built on a MetroForm: a sidebar with two collapsible submenus (processes and
 * configuration) whose buttons open other forms, plus custom close and minimize buttons and
 * drag-to-move handling. The only state the handlers share is the Visible flag of the two submenu
 * panels; opening either one hides the other, so at most one is expanded. Process forms open
 * modeless, while the configuration and about forms open as modal dialogs.
 */
using System;
using System.Windows.Forms;
using MetroFramework.Forms;
using Integrador_CYTATOR_a_Nominas.Configuracion;
using Integrador_CYTATOR_a_Nominas.Procesos;
using Integrador_CYTATOR_a_Nominas.Acercade;

namespace Integrador_CYTATOR_a_Nominas
{

    public partial class FrmPrincipal : MetroForm
    {
        #region FROM BORDER MOVE
        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private static extern void ReleaseCapture();

        [System.Runtime.InteropServices.DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private static extern void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Wired to MouseDown on the body, sidebar, logo and label controls, so dragging any of
        /// them moves the whole window.
        /// </summary>
        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            // The control under the cursor holds mouse capture after MouseDown; releasing it first
            // lets Windows take over the drag.
            ReleaseCapture();
            // Sends WM_SYSCOMMAND with SC_MOVE combined with HTCAPTION, which makes Windows run
            // its normal title-bar drag loop.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
        #endregion

        public FrmPrincipal()
        {
            InitializeComponent();
        }

        private void FrmPrincipal_Load(object sender, EventArgs e)
        {
            
        }

        // PROCESOS

        private void btnProcesos_Click(object sender, EventArgs e)
        {
            if (plProcesos.Visible)
            {
                plProcesos.Visible = false;
            }
            else
            {
                plProcesos.Visible = true;
            }

            // Collapsing the configuration submenu keeps only one submenu open at a time.
            plConfig.Visible = false;
        }

        private void btnProcesSE_Click(object sender, EventArgs e)
        {
            // Show is modeless, so each click creates another independent window and several can
            // be open at once.
            FrmProcesSincEmpleados proceSE = new FrmProcesSincEmpleados();
            proceSE.Show();
        }

        private void btnProcesSS_Click(object sender, EventArgs e)
        {
            FrmProcesSincSistemas proceSE = new FrmProcesSincSistemas();
            proceSE.Show();
        }

        private void btnProcesIE_Click(object sender, EventArgs e)
        {
            FrmProcesIncEmpleados incEmple = new FrmProcesIncEmpleados();
            incEmple.Show();
        }

        //CONFIGURACION

        private void btnConfiguracion_Click(object sender, EventArgs e)
        {
            if (plConfig.Visible)
            {
                plConfig.Visible = false;
            }
            else
            {
                plConfig.Visible = true;
            }

            plProcesos.Visible = false;
        }

        private void btnConfigConexion_Click(object sender, EventArgs e)
        {
            FrmConfigConexion frmConfiConexion = new FrmConfigConexion();
            // ShowDialog blocks this form until the dialog closes.
            frmConfiConexion.ShowDialog();
        }

        private void btnConfigIncidencias_Click(object sender, EventArgs e)
        {
            FrmConfigIncidencias frmConfiIncidencias = new FrmConfigIncidencias();
            frmConfiIncidencias.ShowDialog();
        }

        private void btnLicencia_Click(object sender, EventArgs e)
        {

        }

        // ACERCA DE

        private void btnAcercaDe_Click(object sender, EventArgs e)
        {
            // Both submenus are collapsed before the modal dialog appears.
            plProcesos.Visible = false;
            plConfig.Visible = false;
            FrmAcercaDe acercaDe = new FrmAcercaDe();
            acercaDe.ShowDialog();
        }

        // BOTONES

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        
    }
}
