/*
 * Configures database connections for three systems (the MI access, the CYTATOR source and the
 * Nominas companies) and saves them through ClsMetodos. On load it reads the saved access array
 * into the text boxes. If the MI fields are complete, it starts a background listing of CYTATOR
 * databases; when that finishes it selects the saved database, loads business units and refreshes
 * the companies grid. The Nominas and CYTATOR database listings share one BackgroundWorker through
 * fields that the UI thread sets before RunWorkerAsync and reads on completion. Adding a company
 * calls ClsBaseDatos, inserts the company, refreshes the grid and then checks its license, opening
 * a license dialog when needed.
 */
using Integrador_CYTATOR_a_Nominas.Clases;
using Integrador_CYTATOR_a_Nominas.Configuracion.Extras;
using MetroFramework;
using MetroFramework.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Configuracion
{
    /// <summary>
    /// Helper calls report failure through a true return value or through their error flag and
    /// mensajeError. The form reads those right after the call and shows the message in a
    /// MessageBox instead of throwing.
    /// </summary>
    public class FrmConfigConexion : MetroFramework.Forms.MetroForm
    {
        ClsBaseDatos baseDatos;
        FrmInstancias instancias;
        /// <summary>
        /// Most methods assign a new ClsMetodos here before calling it, so error and mensajeError
        /// belong to the latest call. SELECT_BaseDatos assigns it on the worker thread.
        /// </summary>
        ClsMetodos metodos;

        /// <summary>
        /// Both are reset on the UI thread before a worker run, set by SELECT_BaseDatos on the
        /// worker thread, and read in m_oWorkerA_RunWorkerCompleted.
        /// </summary>
        string mensajeError = "";
        bool error = false;
        /// <summary>
        /// Trimmed copies of the credentials that the worker reads. Copying them keeps DoWork from
        /// touching the text boxes off the UI thread.
        /// </summary>
        string servidor = "";
        string usuario = "";
        string pass = "";
        /// <summary>
        /// Holds "NominasSelectBaseDatos" or "CYTATORSelectBaseDatos". SELECT_BaseDatos uses it to
        /// choose the query, and the completion handler uses it to choose which combo to bind.
        /// </summary>
        string consulta = "";
        /// <summary>
        /// Filled on the worker thread and bound to cbEmpresasNominas or cbBD_CYTATOR only in the
        /// completion handler.
        /// </summary>
        DataTable dtBDNominas;
        DataTable dtBD_CYTATOR;
        /// <summary>
        /// Set to "ConfigAcceso" only by SELECT_ConfigAcceso. It tells the completion handler to
        /// restore the saved CYTATOR database and load dependent data after the automatic listing.
        /// </summary>
        string estatusConsultaConfigAcceso = "";

        /// <summary>
        /// Saved access values, read with the layout INSERT_ConfigAcceso writes: 0–3 are the MI
        /// server, user, password and database, and 4–7 are the CYTATOR server, user, password and
        /// database.
        /// </summary>
        string[] configAcceso;
        /// <summary>
        /// Four items: server, user, password and database of one Nominas company, passed to the
        /// license checks and license dialogs.
        /// </summary>
        string[] datosAcceso;
        public string licenciaEncriptada = "";
        public string IDLicencia = "";

        /// <summary>
        /// Copied from the Nominas controls by btnAgregarBDNominas_Click and later read by
        /// INSERT_Empresas and SELECT_RFCEmpresa, so they must be set before those run.
        /// </summary>
        string nombreEmpresa = "";
        string bdEmpresa = "";
        string servidorEmpresa = "";
        string usuarioEmpresa = "";
        string passEmpresa = "";
        string unidadNegocioEmpresa = "";

        private System.ComponentModel.IContainer components = null;
        private Panel plBody;
        public MetroTextBox txtServidorNominas;
        private Label lblServidor1;
        public MetroTextBox txtPassNominas;
        private Label lblPass1;
        public MetroComboBox cbEmpresasNominas;
        public MetroTextBox txtUsuarioNominas;
        private Label lblEmpresa1;
        private Label lblUsuario1;
        private MetroButton btnBDNominas;
        private MetroButton btnGuardar;
        private MetroPanel plInformacion;
        private Label lblInformacion;
        private PictureBox pbLogo;
        private MetroLabel lblTitulo;
        private MetroButton btnCerrar;
        private MetroButton btnInstanciasNominas;
        private DataGridView dgvEmpresasNominas;
        private MetroButton btnAgregarBDNominas;
        private MetroButton btnEliminarNominas;
        private Label label13;
        private MetroButton btnInstancias_CYTATOR;
        private MetroButton btnBD_CYTATOR;
        public MetroTextBox txtServidorCYTATOR;
        private Label label1;
        public MetroTextBox txtPassCYTATOR;
        private Label label2;
        public MetroComboBox cbBD_CYTATOR;
        public MetroTextBox txtUsuarioCYTATOR;
        private Label label9;
        public MetroComboBox cbUnidadNegocio;
        private Label label4;
        /// <summary>
        /// Runs the database listings. It reports progress 1 and 100 to show and hide pbCargando
        /// around the query.
        /// </summary>
        private System.ComponentModel.BackgroundWorker m_oWorkerA;
        private PictureBox pbCargando;
        private MetroPanel metroPanel1;
        private Label label3;
        private MetroTabControl metroTabControl1;
        private MetroTabPage metroTabPage1;
        public MetroTextBox txtBDMI;
        private MetroPanel metroPanel2;
        private Label label6;
        private Label label5;
        public MetroTextBox txtServidorMI;
        private MetroButton btnInstancias_MI;
        private Label label10;
        private Label label7;
        public MetroTextBox txtUsuarioMI;
        private Label label8;
        public MetroTextBox txtPassMI;
        private MetroTabPage metroTabPage2;
        private DataGridViewTextBoxColumn cEmpresa;
        private DataGridViewTextBoxColumn cBaseDatos;
        private DataGridViewTextBoxColumn cInstancia;
        private DataGridViewTextBoxColumn cUsuario;
        private DataGridViewTextBoxColumn cPassword;
        private DataGridViewTextBoxColumn cUnidadNegocio;
        private MetroButton btnTestBDMI;
        private MetroButton btnLicencia;

        /// <summary>
        /// Only builds the controls. Saved settings are loaded by the Load handler, after the
        /// handle exists.
        /// </summary>
        public FrmConfigConexion()
        {
            InitializeComponent();
        }

        #region Disenio
        /// <summary>
        /// Windows API imports that MoverVentana_MouseDown uses to move the window.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Wired to MouseDown of plBody and lblTitulo. It releases the mouse capture and sends a
        /// system command to this form's own handle, so a press on those controls drags the window.
        /// </summary>
        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(Handle, 0x112, 0xf012, 0);
        }
        #region
        /// <summary>
        /// Starts the whole load sequence. See SELECT_ConfigAcceso and the CYTATOR branch of the
        /// completion handler.
        /// </summary>
        private void FrmConfigConexion_Load(object sender, EventArgs e)
        {
            SELECT_ConfigAcceso();
        }
        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
        #endregion

        #region Sistemas nominas
        /// <summary>
        /// Opens FrmInstancias modally. Only when its estatus is true does it copy the first cell
        /// of the selected row into the Nominas server box; otherwise the box keeps its text.
        /// </summary>
        private void btnInstanciasNominas_Click(object sender, EventArgs e)
        {
            instancias = new FrmInstancias();
            instancias.ShowDialog();

            if (instancias.estatus)
            {
                txtServidorNominas.Text = instancias.dgvInstancias.Rows[instancias.dgvInstancias.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
            }
        }
        /// <summary>
        /// This sets the shared fields consulta, servidor, usuario and pass that the worker reads.
        /// They must be set before RunWorkerAsync, so a click while the worker is busy is ignored.
        /// </summary>
        private void btnBDNominas_Click(object sender, EventArgs e)
        {
            if (m_oWorkerA.IsBusy) return;
            // Server, user and password must each be non-empty after trimming. A password of only
            // spaces counts as empty.
            if (txtServidorNominas.Text.Trim().Length > 0 && txtUsuarioNominas.Text.Trim().Length > 0 && txtPassNominas.Text.Trim().Length > 0)
            {
                consulta = "NominasSelectBaseDatos";
                mensajeError = "";
                error = false;
                servidor = txtServidorNominas.Text.Trim();
                usuario = txtUsuarioNominas.Text.Trim();
                pass = txtPassNominas.Text.Trim();
                m_oWorkerA.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Datos incompletos para consultar las empresas", "Consultar empresas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Requires CamposVacios2 to pass. It then copies the controls into the company fields,
        /// calls CREATE_ALL_DATABASE_CONTPAQiNominas and inserts the company only if that returns
        /// false, because true is treated as failure.
        /// </summary>
        private void btnAgregarBDNominas_Click(object sender, EventArgs e)
        {
            if (!CamposVacios2())
            {
                nombreEmpresa = cbEmpresasNominas.Text;
                // The combo's ValueMember and DisplayMember are both "BASE", so the value is the
                // same database name that is shown. The SelectedValue of cbUnidadNegocio is also
                // needed, and it is null if that combo was typed into rather than bound.
                bdEmpresa = cbEmpresasNominas.SelectedValue.ToString();
                // Unlike the values the worker uses, these are taken untrimmed.
                servidorEmpresa = txtServidorNominas.Text;
                usuarioEmpresa = txtUsuarioNominas.Text;
                passEmpresa = txtPassNominas.Text;
                unidadNegocioEmpresa = cbUnidadNegocio.SelectedValue.ToString();

                baseDatos = new ClsBaseDatos();
                if (baseDatos.CREATE_ALL_DATABASE_CONTPAQiNominas(servidorEmpresa, usuarioEmpresa, passEmpresa, bdEmpresa))
                {
                    MessageBox.Show("Ocurrió un error al crear las bases de datos:\n" + baseDatos.mensajeError, "Agregar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // INSERT_Empresas goes on to refresh the grid and run the license check.
                    INSERT_Empresas();
                }
            }
            else
            {
                MessageBox.Show("Debe llenar todos los campos para poder agregar una empresa", "Agregar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void btnEliminarNominas_Click(object sender, EventArgs e)
        {
            if (dgvEmpresasNominas.Rows.Count > 0)
            {
                // The name in the prompt comes from column 0 (cEmpresa) of the row holding the
                // selected cell. The delete below uses the same column of CurrentRow.
                DialogResult result = MessageBox.Show("¿Desea eliminar la empresa: " + dgvEmpresasNominas.Rows[dgvEmpresasNominas.SelectedCells[0].RowIndex].Cells[0].Value + "?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    metodos = new ClsMetodos();
                    // DELETE_Empresas returns true on failure. The grid is refreshed only after a
                    // successful delete.
                    if (metodos.DELETE_Empresas(dgvEmpresasNominas.CurrentRow.Cells[0].Value.ToString()))
                    {
                        MessageBox.Show("Ocurrió un error al eliminar la empresa:\n" + metodos.mensajeError, "Eliminar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        SELECT_Empresas();
                        MessageBox.Show("Empresa eliminada correctamente", "Eliminar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Debe seleccionar el registro que desea eliminar", "Eliminar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Runs on a pool thread. ReportProgress(1) before the query and 100 after it show and hide
        /// the loading picture. SELECT_BaseDatos catches its own exceptions, so the 100 report
        /// always follows the 1.
        /// </summary>
        private void m_oWorkerA_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_oWorkerA.ReportProgress(1);
            SELECT_BaseDatos(servidor, usuario, pass);
            m_oWorkerA.ReportProgress(100);
        }
        /// <summary>
        /// Runs on the UI thread, where pbCargando can be changed safely.
        /// </summary>
        private void m_oWorkerA_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                pbCargando.Visible = true;
            }
            else if(e.ProgressPercentage == 100)
            {
                pbCargando.Visible = false;
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork finishes. If error is false, it binds the table
        /// chosen by consulta; otherwise it shows mensajeError.
        /// </summary>
        private void m_oWorkerA_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                switch (consulta)
                {
                    case "NominasSelectBaseDatos":
                        //Carga el combobox de las empresas de contpaq disponibles
                        cbEmpresasNominas.DataSource = dtBDNominas;
                        cbEmpresasNominas.DisplayMember = "BASE";
                        cbEmpresasNominas.ValueMember = "BASE";
                        break;
                    case "CYTATORSelectBaseDatos":
                        //Carga el combobox de las base de CYTATOR disponibles
                        cbBD_CYTATOR.DataSource = dtBD_CYTATOR;
                        cbBD_CYTATOR.DisplayMember = "NOMBRE";
                        cbBD_CYTATOR.ValueMember = "NOMBRE";

                        // Only the load sequence gets this step. A manual CYTATOR listing fills
                        // the combo and stops there.
                        if (estatusConsultaConfigAcceso.Equals("ConfigAcceso"))
                        {
                            // The saved database name is applied only now, after the DataSource is
                            // bound, so the text can match a listed item. It needs configAcceso to
                            // hold at least 8 items.
                            cbBD_CYTATOR.Text = configAcceso[7];
                            // Business units are loaded only when the CYTATOR server, user and
                            // password are all filled.
                            if (!CamposVacios3())
                            {
                                SELECT_UnidadNegocio();
                            }
                            // The companies grid is refreshed here during load, after the CYTATOR
                            // steps.
                            SELECT_Empresas();
                        }
                        break;
                }
            }
            else
            {
                MessageBox.Show("Ocurrió un error al consultar:\n" + mensajeError, "Consultar BD", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The flag is cleared only here, after any completion, so a flag set by
            // SELECT_ConfigAcceso stays set until the next worker run finishes.
            estatusConsultaConfigAcceso = "";
        }
        #endregion

        #region Sistemas CYTATOR
        /// <summary>
        /// Same dialog flow as the Nominas instance button, but writes the result to the CYTATOR
        /// server box.
        /// </summary>
        private void btnInstancias_CYTATOR_Click(object sender, EventArgs e)
        {
            instancias = new FrmInstancias();
            instancias.ShowDialog();

            if (instancias.estatus)
            {
                txtServidorCYTATOR.Text = instancias.dgvInstancias.Rows[instancias.dgvInstancias.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
            }
        }
        /// <summary>
        /// Goes through the shared worker; a click while it is busy does nothing.
        /// </summary>
        private void btnBD_CYTATOR_Click(object sender, EventArgs e)
        {
            SELECT_BaseDatosCYTATOR();
        }
        /// <summary>
        /// All eight MI and CYTATOR fields must be filled (CamposVacios1). The save is followed by
        /// a grid refresh whether or not it succeeded.
        /// </summary>
        private void btnGuardar_Click(object sender, EventArgs e)
        {
            if (!CamposVacios1())
            {
                INSERT_ConfigAcceso();
                SELECT_Empresas();
            }
            else
            {
                MessageBox.Show("Datos incompletos para guardar la configuración", "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Fires only when the user commits a choice, not when code sets Text. The unit list is
        /// reloaded for the newly chosen CYTATOR database.
        /// </summary>
        private void cbBD_CYTATOR_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!CamposVacios3())
            {
                SELECT_UnidadNegocio();
            }
        }
        #endregion

        #region Sistema MI
        /// <summary>
        /// Same dialog flow, writing to the MI server box.
        /// </summary>
        private void btnInstancias_MI_Click(object sender, EventArgs e)
        {
            instancias = new FrmInstancias();
            instancias.ShowDialog();

            if (instancias.estatus)
            {
                txtServidorMI.Text = instancias.dgvInstancias.Rows[instancias.dgvInstancias.SelectedCells[0].RowIndex].Cells[0].Value.ToString();
            }
        }

        /// <summary>
        /// It first calls CREATE_ALL_DATABASE_Sistema, where false means success. Only then does it
        /// test a connection to the "master" database with the MI credentials, so a failed create
        /// skips the test.
        /// </summary>
        private void btnTestBDMI_Click(object sender, EventArgs e)
        {
            try
            {
                metodos = new ClsMetodos();
                ClsBaseDatos baseDatos = new ClsBaseDatos();

                if (!CamposVacios4())
                {
                    if (!baseDatos.CREATE_ALL_DATABASE_Sistema(txtServidorMI.Text, txtUsuarioMI.Text, txtPassMI.Text))
                    {
                        // TEST_Connection returns true on success, the opposite convention from
                        // the create and insert calls.
                        if (metodos.TEST_Connection(txtServidorMI.Text, "master", txtUsuarioMI.Text, txtPassMI.Text))
                        {
                            MessageBox.Show("Conexión exitosa", "Prueba de conectividad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Ocurrión un error:\n" + metodos.mensajeError, "Prueba de conectividad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Ocurrió un error: " + baseDatos.mensajeError, "Prueba de conectividad", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Debe ingresar todos los datos", "Prueba de conectividad", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrión un error:\n" + ex.Message, "Prueba de conectividad", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        #region Metodos
        /// <summary>
        /// All four CamposVacios methods return true when any required field is empty after
        /// trimming; for example, a user of "  " makes this return true. This one checks all four
        /// MI fields and the CYTATOR server, user, password and database.
        /// </summary>
        private bool CamposVacios1()
        {
            bool estatus = false;
            if (txtServidorMI.Text.Trim().Length > 0 && txtUsuarioMI.Text.Trim().Length > 0 && txtPassMI.Text.Trim().Length > 0 && txtBDMI.Text.Trim().Length > 0 &&
                txtServidorCYTATOR.Text.Trim().Length > 0 && txtUsuarioCYTATOR.Text.Trim().Length > 0 && txtPassCYTATOR.Text.Trim().Length > 0 && cbBD_CYTATOR.Text.Trim().Length > 0)
            {
                estatus = false;
            }
            else
            {
                estatus = true;
            }

            return estatus;
        }
        /// <summary>
        /// Checks the Nominas server, user, password, the company combo text and the business-unit
        /// combo text.
        /// </summary>
        private bool CamposVacios2()
        {
            bool estatus = false;
            if (txtServidorNominas.Text.Trim().Length > 0 && txtUsuarioNominas.Text.Trim().Length > 0 && txtPassNominas.Text.Trim().Length > 0 &&
                cbEmpresasNominas.Text.Trim().Length > 0 && cbUnidadNegocio.Text.Trim().Length > 0)
            {
                estatus = false;
            }
            else
            {
                estatus = true;
            }

            return estatus;
        }
        /// <summary>
        /// Checks only the CYTATOR server, user and password, which are the inputs of
        /// SELECT_UnidadNegocio.
        /// </summary>
        private bool CamposVacios3()
        {
            bool estatus = false;
            if (txtServidorCYTATOR.Text.Trim().Length > 0 && txtUsuarioCYTATOR.Text.Trim().Length > 0 && txtPassCYTATOR.Text.Trim().Length > 0)
            {
                estatus = false;
            }
            else
            {
                estatus = true;
            }

            return estatus;
        }
        /// <summary>
        /// Checks only the MI server, user and password. txtBDMI is left out because the designer
        /// disables it with "master".
        /// </summary>
        private bool CamposVacios4()
        {
            bool estatus = false;
            if (txtServidorMI.Text.Trim().Length > 0 && txtUsuarioMI.Text.Trim().Length > 0 && txtPassMI.Text.Trim().Length > 0)
            {
                estatus = false;
            }
            else
            {
                estatus = true;
            }

            return estatus;
        }
        /// <summary>
        /// async void, so callers go on without waiting. The grid is filled later, on the UI
        /// thread, when the query completes.
        /// </summary>
        private async void SELECT_Empresas()
        {
            try
            {
                // A local instance, so what another handler puts in the metodos field meanwhile
                // is not read after the await.
                ClsMetodos metodos = new ClsMetodos();
                // Exceptions thrown after the await are still caught by this try, because the
                // method resumes inside it.
                DataTable dtEmpresas = await metodos.SELECT_Empresas();
                if (!metodos.error)
                {
                    // Columns bind through their DataPropertyName, for example cEmpresa to
                    // cNombreEmpresa. The hidden columns are later read by name in
                    // btnLicencia_Click.
                    dgvEmpresasNominas.DataSource = dtEmpresas;
                }
                else
                {
                    MessageBox.Show("Ocurrió un error:\n" + metodos.mensajeError, "Empresas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Empresas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Runs on the worker thread and communicates only through fields. It fills dtBDNominas or
        /// dtBD_CYTATOR according to consulta and sets error and mensajeError for the completion
        /// handler instead of showing UI.
        /// </summary>
        private void SELECT_BaseDatos(string servidor, string usuario, string pass)
        {
            try
            {
                metodos = new ClsMetodos();
                switch (consulta)
                {
                    case "NominasSelectBaseDatos":
                        //Obtiene base de datos
                        dtBDNominas = new DataTable();
                        dtBDNominas = metodos.SELECT_BaseDatosNominas(servidor, usuario, pass);
                        break;

                    case "CYTATORSelectBaseDatos":
                        //Obtiene base de datos
                        dtBD_CYTATOR = new DataTable();
                        dtBD_CYTATOR = metodos.SELECT_BaseDatos_CYTATOR(servidor, usuario, pass);
                        break;
                }
                // An empty result with no error still counts as success, so the combo is bound to
                // whatever table came back.
                if (metodos.error)
                {
                    mensajeError = metodos.mensajeError;
                    error = true;
                }
            }
            catch (Exception)
            {
                // The message comes from the metodos instance rather than from the exception, so
                // it can be empty when the exception did not set it.
                mensajeError = metodos.mensajeError;
                error = true;
            }
        }
        /// <summary>
        /// If the query returns no rows, the combo is left with no units.
        /// </summary>
        private void SELECT_UnidadNegocio()
        {
            try
            {
                DataTable dtUnidadNegocio = new DataTable();
                metodos = new ClsMetodos();
                // Runs synchronously on the UI thread with the CYTATOR credentials and the
                // database text in cbBD_CYTATOR.
                dtUnidadNegocio = metodos.SELECT_UnidadNegocio(txtServidorCYTATOR.Text, txtUsuarioCYTATOR.Text, txtPassCYTATOR.Text, cbBD_CYTATOR.Text);

                if (!metodos.error)
                {
                    // A null table leaves the previous DataSource in place. Both members use the
                    // RHUNIDADN column.
                    if (dtUnidadNegocio != null)
                    {
                        cbUnidadNegocio.DataSource = dtUnidadNegocio;
                        cbUnidadNegocio.DisplayMember = "RHUNIDADN";
                        cbUnidadNegocio.ValueMember = "RHUNIDADN";
                    }
                }
                else
                {
                    MessageBox.Show("Ocurrió un error:\n" + metodos.mensajeError, "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// INSERT_Empresas returns true on failure. On success the grid is refreshed, datosAcceso
        /// is built from the company fields in the order server, user, password, database, and the
        /// license is checked.
        /// </summary>
        private void INSERT_Empresas()
        {
            try
            {
                metodos = new ClsMetodos();
                if (!metodos.INSERT_Empresas(nombreEmpresa, bdEmpresa, servidorEmpresa, usuarioEmpresa, passEmpresa, unidadNegocioEmpresa))
                {
                    SELECT_Empresas();
                    MessageBox.Show("Empresa agregada correctamente", "Agregar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    datosAcceso = new string[4];
                    datosAcceso[0] = servidorEmpresa;
                    datosAcceso[1] = usuarioEmpresa;
                    datosAcceso[2] = passEmpresa;
                    datosAcceso[3] = bdEmpresa;

                    // VALIDATE_LicenciaSistema reads datosAcceso and nombreEmpresa, so both must
                    // be set first.
                    VALIDATE_LicenciaSistema();
                }
                else
                {
                    MessageBox.Show("Ocurrió un error:\n" + metodos.mensajeError, "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// It looks up the company key with SELECT_RFCEmpresa, then loads the stored licenses and
        /// validates them until one passes or one is reported as MAX or VENCIDA. If there are no
        /// licenses or the last status is INCORRECTA, it opens FrmLicencia to add one. If a license
        /// has VENCIDA, it opens FrmLicencia in EDIT mode for that license's ID.
        /// </summary>
        private void VALIDATE_LicenciaSistema()
        {
            DataTable dtLicencias = new DataTable();
            ClsLicencia clsLicencia;

            FrmLicencia licencia = null;
            string RFC = "";
            string IDLicenciaDTABLE = "";
            string licenciaDTABLE = "";


            try
            {
                metodos = new ClsMetodos();
                clsLicencia = new ClsLicencia();
                //Obtiene la LLAVE RFC
                RFC = SELECT_RFCEmpresa();

                // A blank key skips the license check. The else branch shows the mensajeError of
                // the instance SELECT_RFCEmpresa created, because that call replaces the metodos
                // field.
                if (RFC.Trim().Length > 0)
                {
                    //Valida las licencias
                    if (!metodos.SELECT_Licencia("", "A_CYTATORIntegranomina",  "", datosAcceso))
                    {
                        // SELECT_Licencia returns true on failure and puts its rows in
                        // dtLicencias. Column 0 is read as the license ID and column 1 as the
                        // license value.
                        dtLicencias = metodos.dtLicencias;
                        if (dtLicencias != null && dtLicencias.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtLicencias.Rows)
                            {
                                // When VALIDATE_Licencia returns true, the loop stops at once.
                                // When it returns false, the loop stops only for MAX or VENCIDA
                                // and remembers that row; any other status moves on to the next
                                // row.
                                if (!clsLicencia.VALIDATE_Licencia(row[1].ToString(), "A_CYTATORIntegranomina", RFC))
                                {
                                    if (clsLicencia.estatusLicencia.Equals("MAX") || clsLicencia.estatusLicencia.Equals("VENCIDA"))
                                    {
                                        IDLicenciaDTABLE = row[0].ToString();
                                        licenciaDTABLE = row[1].ToString();
                                        break;
                                    }
                                }
                                else
                                {
                                    break;
                                }
                            }
                        }

                        // Only the state left by the last VALIDATE_Licencia call is checked here.
                        if (clsLicencia.error)
                        {
                            MessageBox.Show("Ocurrió un error al verificar la licencia:\n" + clsLicencia.mensajeError, "Verificar licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // When the table is empty the first test short-circuits, so
                            // estatusLicencia is not consulted. A new license is then requested
                            // with an empty ID.
                            if ((dtLicencias == null || dtLicencias.Rows.Count == 0) || clsLicencia.estatusLicencia.Equals("INCORRECTA"))
                            {
                                licencia = new FrmLicencia();
                                licencia.IDLicencia = "";
                                licencia.opcion = "NUEVA";
                                licencia.RFCEmpresa = RFC;
                                licencia.datosAcceso = datosAcceso;
                                licencia.ShowDialog();
                            }
                            else
                            {
                                // MAX leads to no dialog. Only VENCIDA opens the edit dialog, and
                                // it uses the ID recorded in the loop.
                                if (clsLicencia.estatusLicencia.Equals("VENCIDA"))
                                {
                                    licencia = new FrmLicencia();
                                    licencia.IDLicencia = IDLicenciaDTABLE;
                                    licencia.opcion = "EDITAR";
                                    licencia.datosAcceso = datosAcceso;
                                    licencia.ShowDialog();
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Ocurrió un error al verificar la licencia:\n" + metodos.mensajeError, "Verificar licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    MessageBox.Show("Ocurrió un error al verificar la licencia:\n" + metodos.mensajeError, "Verificar licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Runs after either branch, so an error flag left by SELECT_RFCEmpresa or
                // SELECT_Licencia is reported here as well.
                if (metodos.error)
                {
                    MessageBox.Show("Ocurrió un error al verificar la licencia:\n" + metodos.mensajeError, "Verificar licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error al verificar la licencia:\n" + ex.Message, "Verificar licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Returns an empty string when the call throws. The caller treats that as no key.
        /// </summary>
        private String SELECT_RFCEmpresa()
        {
            String RFCLLAVE = "";
            try
            {
                metodos = new ClsMetodos();
                // Looks up the key using the company's access values and its display name, so
                // datosAcceso and nombreEmpresa must already be set.
                RFCLLAVE = metodos.SELECT_RFCEmpresaCONTPAQiNominas(datosAcceso, nombreEmpresa);
         
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error al consultar la empresa con implementación CONTPAQiNóminas:\n" + ex.Message, "Consultar empresa", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            return RFCLLAVE;
        }
        private void INSERT_ConfigAcceso()
        {
            metodos = new ClsMetodos();
            // Eight items in the index layout that SELECT_ConfigAcceso reads back. Index 3 is the
            // disabled txtBDMI, which defaults to "master".
            string[] configuracion = new string[8];

            try
            {
                configuracion[0] = txtServidorMI.Text;
                configuracion[1] = txtUsuarioMI.Text;
                configuracion[2] = txtPassMI.Text;
                configuracion[3] = txtBDMI.Text;
                configuracion[4] = txtServidorCYTATOR.Text;
                configuracion[5] = txtUsuarioCYTATOR.Text;
                configuracion[6] = txtPassCYTATOR.Text;
                configuracion[7] = cbBD_CYTATOR.Text;

                // INSERT_Acceso returns true on failure.
                if (!metodos.INSERT_Acceso(configuracion))
                {
                    MessageBox.Show("Configuración guardada correctamente", "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Ocurrió un error:\n" + metodos.mensajeError, "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Fills the text boxes from the saved array. Index 3 is not copied and index 7 is applied
        /// later in the completion handler. It then starts the CYTATOR listing with the load flag
        /// set.
        /// </summary>
        private void SELECT_ConfigAcceso()
        {
            // Clears any flag left over, so only the branch below can set it.
            estatusConsultaConfigAcceso = "";
            try
            {
                metodos = new ClsMetodos();
                configAcceso = metodos.SELECT_Acceso();
                // An empty array means nothing has been saved yet, so the boxes keep their
                // designer values.
                if (configAcceso.Length != 0)
                {
                    txtServidorMI.Text = configAcceso[0];
                    txtUsuarioMI.Text = configAcceso[1];
                    txtPassMI.Text = configAcceso[2];
                    txtServidorCYTATOR.Text = configAcceso[4];
                    txtUsuarioCYTATOR.Text = configAcceso[5];
                    txtPassCYTATOR.Text = configAcceso[6];

                    // The automatic listing is gated on the tool's own access (CamposVacios4).
                    // SELECT_BaseDatosCYTATOR then checks the source system's fields.
                    if (!CamposVacios4())
                    {
                        // The flag must be set before the worker starts, because the completion
                        // handler reads it.
                        estatusConsultaConfigAcceso = "ConfigAcceso";
                        SELECT_BaseDatosCYTATOR();
                    }
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Acceso a sistemas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// This shares the worker and its fields with btnBDNominas_Click. consulta decides which
        /// combo is filled on completion; a call while the worker is busy is ignored.
        /// </summary>
        private void SELECT_BaseDatosCYTATOR()
        {
            // A call while the worker is busy returns without queueing, so the load-time listing
            // is skipped if another listing is still running.
            if (m_oWorkerA.IsBusy) return;
            if (txtServidorCYTATOR.Text.Trim().Length > 0 && txtUsuarioCYTATOR.Text.Trim().Length > 0 && txtPassCYTATOR.Text.Trim().Length > 0)
            {
                // Choosing this consulta makes the completion handler bind cbBD_CYTATOR and,
                // during load, restore the saved database.
                consulta = "CYTATORSelectBaseDatos";
                mensajeError = "";
                error = false;
                servidor = txtServidorCYTATOR.Text.Trim();
                usuario = txtUsuarioCYTATOR.Text.Trim();
                pass = txtPassCYTATOR.Text.Trim();
                m_oWorkerA.RunWorkerAsync();
            }
            else
            {
                MessageBox.Show("Datos incompletos para consultar las empresas", "Consultar empresas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Builds datosAcceso from hidden grid columns of the row holding the selected cell and
        /// opens FrmInfoLicencia for that company. With an empty grid, SelectedCells[0] throws and
        /// the catch shows the message.
        /// </summary>
        private void btnLicencia_Click(object sender, EventArgs e)
        {
            try
            {
                datosAcceso = new string[4];
                // The columns are read by name (cInstancia is the server, cBaseDatos is the
                // database), so renaming them in the designer breaks this lookup.
                datosAcceso[0] = dgvEmpresasNominas.Rows[dgvEmpresasNominas.SelectedCells[0].RowIndex].Cells["cInstancia"].Value.ToString();
                datosAcceso[1] = dgvEmpresasNominas.Rows[dgvEmpresasNominas.SelectedCells[0].RowIndex].Cells["cUsuario"].Value.ToString();
                datosAcceso[2] = dgvEmpresasNominas.Rows[dgvEmpresasNominas.SelectedCells[0].RowIndex].Cells["cPassword"].Value.ToString();
                datosAcceso[3] = dgvEmpresasNominas.Rows[dgvEmpresasNominas.SelectedCells[0].RowIndex].Cells["cBaseDatos"].Value.ToString();

                FrmInfoLicencia licencia = new FrmInfoLicencia();
                licencia.nombreEmpresa = dgvEmpresasNominas.Rows[dgvEmpresasNominas.SelectedCells[0].RowIndex].Cells["cEmpresa"].Value.ToString();
                licencia.datosAcceso = datosAcceso;
                licencia.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ocurrió un error:\n" + ex.Message, "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Releases the designer component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. It wires MouseDown on plBody and lblTitulo for
        /// dragging, the button and Load events, and the worker with progress reporting. The grid
        /// gets six columns bound by DataPropertyName; the database, server, user and password
        /// columns are hidden but still read in code.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigConexion));
            this.plBody = new Panel();
            this.btnLicencia = new MetroButton();
            this.metroTabControl1 = new MetroTabControl();
            this.metroTabPage1 = new MetroTabPage();
            this.btnTestBDMI = new MetroButton();
            this.txtBDMI = new MetroTextBox();
            this.metroPanel2 = new MetroPanel();
            this.label6 = new Label();
            this.label5 = new Label();
            this.txtServidorCYTATOR = new MetroTextBox();
            this.label13 = new Label();
            this.plInformacion = new MetroPanel();
            this.lblInformacion = new Label();
            this.txtServidorMI = new MetroTextBox();
            this.label1 = new Label();
            this.txtPassCYTATOR = new MetroTextBox();
            this.btnInstancias_MI = new MetroButton();
            this.btnInstancias_CYTATOR = new MetroButton();
            this.label2 = new Label();
            this.label10 = new Label();
            this.label7 = new Label();
            this.cbBD_CYTATOR = new MetroComboBox();
            this.txtUsuarioMI = new MetroTextBox();
            this.label9 = new Label();
            this.txtUsuarioCYTATOR = new MetroTextBox();
            this.label8 = new Label();
            this.txtPassMI = new MetroTextBox();
            this.btnBD_CYTATOR = new MetroButton();
            this.metroTabPage2 = new MetroTabPage();
            this.pbCargando = new PictureBox();
            this.metroPanel1 = new MetroPanel();
            this.label3 = new Label();
            this.cbUnidadNegocio = new MetroComboBox();
            this.btnEliminarNominas = new MetroButton();
            this.label4 = new Label();
            this.lblUsuario1 = new Label();
            this.lblEmpresa1 = new Label();
            this.btnAgregarBDNominas = new MetroButton();
            this.txtUsuarioNominas = new MetroTextBox();
            this.btnInstanciasNominas = new MetroButton();
            this.cbEmpresasNominas = new MetroComboBox();
            this.dgvEmpresasNominas = new DataGridView();
            this.cEmpresa = new DataGridViewTextBoxColumn();
            this.cBaseDatos = new DataGridViewTextBoxColumn();
            this.cInstancia = new DataGridViewTextBoxColumn();
            this.cUsuario = new DataGridViewTextBoxColumn();
            this.cPassword = new DataGridViewTextBoxColumn();
            this.cUnidadNegocio = new DataGridViewTextBoxColumn();
            this.lblPass1 = new Label();
            this.btnBDNominas = new MetroButton();
            this.txtPassNominas = new MetroTextBox();
            this.lblServidor1 = new Label();
            this.txtServidorNominas = new MetroTextBox();
            this.pbLogo = new PictureBox();
            this.btnGuardar = new MetroButton();
            this.lblTitulo = new MetroLabel();
            this.btnCerrar = new MetroButton();
            this.m_oWorkerA = new System.ComponentModel.BackgroundWorker();
            this.plBody.SuspendLayout();
            this.metroTabControl1.SuspendLayout();
            this.metroTabPage1.SuspendLayout();
            this.metroPanel2.SuspendLayout();
            this.plInformacion.SuspendLayout();
            this.metroTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCargando)).BeginInit();
            this.metroPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpresasNominas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // plBody
            // 
            this.plBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.plBody.BackColor = Color.White;
            this.plBody.BorderStyle = BorderStyle.FixedSingle;
            this.plBody.Controls.Add(this.btnLicencia);
            this.plBody.Controls.Add(this.metroTabControl1);
            this.plBody.Controls.Add(this.pbLogo);
            this.plBody.Controls.Add(this.btnGuardar);
            this.plBody.Controls.Add(this.lblTitulo);
            this.plBody.Controls.Add(this.btnCerrar);
            this.plBody.Location = new Point(0, 0);
            this.plBody.Name = "plBody";
            this.plBody.Padding = new Padding(10);
            this.plBody.Size = new Size(476, 506);
            this.plBody.TabIndex = 3;
            this.plBody.MouseDown += new MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // btnLicencia
            // 
            this.btnLicencia.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnLicencia.BackColor = Color.FromArgb(0, 170, 167);
            this.btnLicencia.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.licencialog;
            this.btnLicencia.BackgroundImageLayout = ImageLayout.None;
            this.btnLicencia.ForeColor = Color.White;
            this.btnLicencia.Location = new Point(20, 466);
            this.btnLicencia.Name = "btnLicencia";
            this.btnLicencia.Size = new Size(72, 25);
            this.btnLicencia.TabIndex = 310;
            this.btnLicencia.Text = "";
            this.btnLicencia.TextAlign = ContentAlignment.MiddleRight;
            this.btnLicencia.UseCustomBackColor = true;
            this.btnLicencia.UseCustomForeColor = true;
            this.btnLicencia.UseSelectable = true;
            this.btnLicencia.Click += new EventHandler(this.btnLicencia_Click);
            // 
            // metroTabControl1
            // 
            this.metroTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.metroTabControl1.Controls.Add(this.metroTabPage1);
            this.metroTabControl1.Controls.Add(this.metroTabPage2);
            this.metroTabControl1.Location = new Point(13, 62);
            this.metroTabControl1.Name = "metroTabControl1";
            this.metroTabControl1.SelectedIndex = 0;
            this.metroTabControl1.Size = new Size(448, 398);
            this.metroTabControl1.Style = MetroColorStyle.Silver;
            this.metroTabControl1.TabIndex = 4;
            this.metroTabControl1.UseSelectable = true;
            // 
            // metroTabPage1
            // 
            this.metroTabPage1.Controls.Add(this.btnTestBDMI);
            this.metroTabPage1.Controls.Add(this.txtBDMI);
            this.metroTabPage1.Controls.Add(this.metroPanel2);
            this.metroTabPage1.Controls.Add(this.label5);
            this.metroTabPage1.Controls.Add(this.txtServidorCYTATOR);
            this.metroTabPage1.Controls.Add(this.label13);
            this.metroTabPage1.Controls.Add(this.plInformacion);
            this.metroTabPage1.Controls.Add(this.txtServidorMI);
            this.metroTabPage1.Controls.Add(this.label1);
            this.metroTabPage1.Controls.Add(this.txtPassCYTATOR);
            this.metroTabPage1.Controls.Add(this.btnInstancias_MI);
            this.metroTabPage1.Controls.Add(this.btnInstancias_CYTATOR);
            this.metroTabPage1.Controls.Add(this.label2);
            this.metroTabPage1.Controls.Add(this.label10);
            this.metroTabPage1.Controls.Add(this.label7);
            this.metroTabPage1.Controls.Add(this.cbBD_CYTATOR);
            this.metroTabPage1.Controls.Add(this.txtUsuarioMI);
            this.metroTabPage1.Controls.Add(this.label9);
            this.metroTabPage1.Controls.Add(this.txtUsuarioCYTATOR);
            this.metroTabPage1.Controls.Add(this.label8);
            this.metroTabPage1.Controls.Add(this.txtPassMI);
            this.metroTabPage1.Controls.Add(this.btnBD_CYTATOR);
            this.metroTabPage1.HorizontalScrollbarBarColor = true;
            this.metroTabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.HorizontalScrollbarSize = 10;
            this.metroTabPage1.Location = new Point(4, 38);
            this.metroTabPage1.Name = "metroTabPage1";
            this.metroTabPage1.Size = new Size(440, 356);
            this.metroTabPage1.TabIndex = 0;
            this.metroTabPage1.Text = "";
            this.metroTabPage1.VerticalScrollbarBarColor = true;
            this.metroTabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage1.VerticalScrollbarSize = 10;
            // 
            // btnTestBDMI
            // 
            this.btnTestBDMI.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTestBDMI.BackColor = Color.FromArgb(0, 170, 167);
            this.btnTestBDMI.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.testconnection;
            this.btnTestBDMI.BackgroundImageLayout = ImageLayout.None;
            this.btnTestBDMI.ForeColor = Color.White;
            this.btnTestBDMI.Location = new Point(412, 98);
            this.btnTestBDMI.Name = "btnTestBDMI";
            this.btnTestBDMI.Size = new Size(25, 25);
            this.btnTestBDMI.TabIndex = 310;
            this.btnTestBDMI.TextAlign = ContentAlignment.MiddleRight;
            this.btnTestBDMI.UseCustomBackColor = true;
            this.btnTestBDMI.UseCustomForeColor = true;
            this.btnTestBDMI.UseSelectable = true;
            this.btnTestBDMI.Click += new EventHandler(this.btnTestBDMI_Click);
            // 
            // txtBDMI
            // 
            this.txtBDMI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtBDMI.CustomButton.Image = null;
            this.txtBDMI.CustomButton.Location = new Point(410, 1);
            this.txtBDMI.CustomButton.Name = "";
            this.txtBDMI.CustomButton.Size = new Size(23, 23);
            this.txtBDMI.CustomButton.Style = MetroColorStyle.Blue;
            this.txtBDMI.CustomButton.TabIndex = 1;
            this.txtBDMI.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtBDMI.CustomButton.UseSelectable = true;
            this.txtBDMI.CustomButton.Visible = false;
            this.txtBDMI.Enabled = false;
            this.txtBDMI.FontSize = MetroTextBoxSize.Medium;
            this.txtBDMI.Lines = new string[] { "master" };
            this.txtBDMI.Location = new Point(3, 146);
            this.txtBDMI.MaxLength = 250;
            this.txtBDMI.Name = "txtBDMI";
            this.txtBDMI.PasswordChar = '\0';
            this.txtBDMI.ScrollBars = ScrollBars.None;
            this.txtBDMI.SelectedText = "";
            this.txtBDMI.SelectionLength = 0;
            this.txtBDMI.SelectionStart = 0;
            this.txtBDMI.ShortcutsEnabled = true;
            this.txtBDMI.Size = new Size(434, 25);
            this.txtBDMI.TabIndex = 334;
            this.txtBDMI.Text = "master";
            this.txtBDMI.UseSelectable = true;
            this.txtBDMI.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtBDMI.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // metroPanel2
            // 
            this.metroPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.metroPanel2.BackColor = Color.FromArgb(0, 97, 168);
            this.metroPanel2.Controls.Add(this.label6);
            this.metroPanel2.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel2.HorizontalScrollbarBarColor = true;
            this.metroPanel2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel2.HorizontalScrollbarSize = 10;
            this.metroPanel2.Location = new Point(3, 3);
            this.metroPanel2.Name = "metroPanel2";
            this.metroPanel2.Size = new Size(434, 24);
            this.metroPanel2.TabIndex = 323;
            this.metroPanel2.UseCustomBackColor = true;
            this.metroPanel2.VerticalScrollbarBarColor = true;
            this.metroPanel2.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel2.VerticalScrollbarSize = 10;
            // 
            // label6
            // 
            this.label6.Dock = DockStyle.Left;
            this.label6.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = Color.White;
            this.label6.Location = new Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new Size(214, 24);
            this.label6.TabIndex = 108;
            this.label6.Text = "";
            this.label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.White;
            this.label5.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(0, 126);
            this.label5.Name = "label5";
            this.label5.Size = new Size(123, 17);
            this.label5.TabIndex = 333;
            this.label5.Text = "";
            // 
            // txtServidorCYTATOR
            // 
            this.txtServidorCYTATOR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtServidorCYTATOR.CustomButton.Image = null;
            this.txtServidorCYTATOR.CustomButton.Location = new Point(379, 1);
            this.txtServidorCYTATOR.CustomButton.Name = "";
            this.txtServidorCYTATOR.CustomButton.Size = new Size(23, 23);
            this.txtServidorCYTATOR.CustomButton.Style = MetroColorStyle.Blue;
            this.txtServidorCYTATOR.CustomButton.TabIndex = 1;
            this.txtServidorCYTATOR.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtServidorCYTATOR.CustomButton.UseSelectable = true;
            this.txtServidorCYTATOR.CustomButton.Visible = false;
            this.txtServidorCYTATOR.FontSize = MetroTextBoxSize.Medium;
            this.txtServidorCYTATOR.Lines = new string[0];
            this.txtServidorCYTATOR.Location = new Point(3, 233);
            this.txtServidorCYTATOR.MaxLength = 250;
            this.txtServidorCYTATOR.Name = "txtServidorCYTATOR";
            this.txtServidorCYTATOR.PasswordChar = '\0';
            this.txtServidorCYTATOR.ScrollBars = ScrollBars.None;
            this.txtServidorCYTATOR.SelectedText = "";
            this.txtServidorCYTATOR.SelectionLength = 0;
            this.txtServidorCYTATOR.SelectionStart = 0;
            this.txtServidorCYTATOR.ShortcutsEnabled = true;
            this.txtServidorCYTATOR.Size = new Size(403, 25);
            this.txtServidorCYTATOR.TabIndex = 305;
            this.txtServidorCYTATOR.UseSelectable = true;
            this.txtServidorCYTATOR.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtServidorCYTATOR.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.White;
            this.label13.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(0, 309);
            this.label13.Name = "label13";
            this.label13.Size = new Size(123, 17);
            this.label13.TabIndex = 319;
            this.label13.Text = "";
            // 
            // plInformacion
            // 
            this.plInformacion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.plInformacion.BackColor = Color.FromArgb(0, 97, 168);
            this.plInformacion.Controls.Add(this.lblInformacion);
            this.plInformacion.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.plInformacion.HorizontalScrollbarBarColor = true;
            this.plInformacion.HorizontalScrollbarHighlightOnWheel = false;
            this.plInformacion.HorizontalScrollbarSize = 10;
            this.plInformacion.Location = new Point(3, 186);
            this.plInformacion.Name = "plInformacion";
            this.plInformacion.Size = new Size(434, 24);
            this.plInformacion.TabIndex = 236;
            this.plInformacion.UseCustomBackColor = true;
            this.plInformacion.VerticalScrollbarBarColor = true;
            this.plInformacion.VerticalScrollbarHighlightOnWheel = false;
            this.plInformacion.VerticalScrollbarSize = 10;
            // 
            // lblInformacion
            // 
            this.lblInformacion.Dock = DockStyle.Left;
            this.lblInformacion.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInformacion.ForeColor = Color.White;
            this.lblInformacion.Location = new Point(0, 0);
            this.lblInformacion.Name = "lblInformacion";
            this.lblInformacion.Size = new Size(214, 24);
            this.lblInformacion.TabIndex = 108;
            this.lblInformacion.Text = "";
            this.lblInformacion.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtServidorMI
            // 
            this.txtServidorMI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtServidorMI.CustomButton.Image = null;
            this.txtServidorMI.CustomButton.Location = new Point(379, 1);
            this.txtServidorMI.CustomButton.Name = "";
            this.txtServidorMI.CustomButton.Size = new Size(23, 23);
            this.txtServidorMI.CustomButton.Style = MetroColorStyle.Blue;
            this.txtServidorMI.CustomButton.TabIndex = 1;
            this.txtServidorMI.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtServidorMI.CustomButton.UseSelectable = true;
            this.txtServidorMI.CustomButton.Visible = false;
            this.txtServidorMI.FontSize = MetroTextBoxSize.Medium;
            this.txtServidorMI.Lines = new string[0];
            this.txtServidorMI.Location = new Point(3, 50);
            this.txtServidorMI.MaxLength = 250;
            this.txtServidorMI.Name = "txtServidorMI";
            this.txtServidorMI.PasswordChar = '\0';
            this.txtServidorMI.ScrollBars = ScrollBars.None;
            this.txtServidorMI.SelectedText = "";
            this.txtServidorMI.SelectionLength = 0;
            this.txtServidorMI.SelectionStart = 0;
            this.txtServidorMI.ShortcutsEnabled = true;
            this.txtServidorMI.Size = new Size(403, 25);
            this.txtServidorMI.TabIndex = 325;
            this.txtServidorMI.UseSelectable = true;
            this.txtServidorMI.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtServidorMI.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(0, 213);
            this.label1.Name = "label1";
            this.label1.Size = new Size(57, 17);
            this.label1.TabIndex = 304;
            this.label1.Text = "";
            // 
            // txtPassCYTATOR
            // 
            this.txtPassCYTATOR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassCYTATOR.CustomButton.Image = null;
            this.txtPassCYTATOR.CustomButton.Location = new Point(175, 1);
            this.txtPassCYTATOR.CustomButton.Name = "";
            this.txtPassCYTATOR.CustomButton.Size = new Size(23, 23);
            this.txtPassCYTATOR.CustomButton.Style = MetroColorStyle.Blue;
            this.txtPassCYTATOR.CustomButton.TabIndex = 1;
            this.txtPassCYTATOR.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtPassCYTATOR.CustomButton.UseSelectable = true;
            this.txtPassCYTATOR.CustomButton.Visible = false;
            this.txtPassCYTATOR.FontSize = MetroTextBoxSize.Medium;
            this.txtPassCYTATOR.Lines = new string[0];
            this.txtPassCYTATOR.Location = new Point(207, 281);
            this.txtPassCYTATOR.MaxLength = 250;
            this.txtPassCYTATOR.Name = "txtPassCYTATOR";
            this.txtPassCYTATOR.PasswordChar = '●';
            this.txtPassCYTATOR.ScrollBars = ScrollBars.None;
            this.txtPassCYTATOR.SelectedText = "";
            this.txtPassCYTATOR.SelectionLength = 0;
            this.txtPassCYTATOR.SelectionStart = 0;
            this.txtPassCYTATOR.ShortcutsEnabled = true;
            this.txtPassCYTATOR.Size = new Size(199, 25);
            this.txtPassCYTATOR.TabIndex = 312;
            this.txtPassCYTATOR.UseSelectable = true;
            this.txtPassCYTATOR.UseSystemPasswordChar = true;
            this.txtPassCYTATOR.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtPassCYTATOR.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // btnInstancias_MI
            // 
            this.btnInstancias_MI.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnInstancias_MI.BackColor = Color.FromArgb(0, 170, 167);
            this.btnInstancias_MI.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.instancias;
            this.btnInstancias_MI.BackgroundImageLayout = ImageLayout.None;
            this.btnInstancias_MI.ForeColor = Color.White;
            this.btnInstancias_MI.Location = new Point(412, 50);
            this.btnInstancias_MI.Name = "btnInstancias_MI";
            this.btnInstancias_MI.Size = new Size(25, 25);
            this.btnInstancias_MI.TabIndex = 332;
            this.btnInstancias_MI.TextAlign = ContentAlignment.MiddleRight;
            this.btnInstancias_MI.UseCustomBackColor = true;
            this.btnInstancias_MI.UseCustomForeColor = true;
            this.btnInstancias_MI.UseSelectable = true;
            this.btnInstancias_MI.Click += new EventHandler(this.btnInstancias_MI_Click);
            // 
            // btnInstancias_CYTATOR
            // 
            this.btnInstancias_CYTATOR.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnInstancias_CYTATOR.BackColor = Color.FromArgb(0, 170, 167);
            this.btnInstancias_CYTATOR.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.instancias;
            this.btnInstancias_CYTATOR.BackgroundImageLayout = ImageLayout.None;
            this.btnInstancias_CYTATOR.ForeColor = Color.White;
            this.btnInstancias_CYTATOR.Location = new Point(412, 233);
            this.btnInstancias_CYTATOR.Name = "btnInstancias_CYTATOR";
            this.btnInstancias_CYTATOR.Size = new Size(25, 25);
            this.btnInstancias_CYTATOR.TabIndex = 313;
            this.btnInstancias_CYTATOR.TextAlign = ContentAlignment.MiddleRight;
            this.btnInstancias_CYTATOR.UseCustomBackColor = true;
            this.btnInstancias_CYTATOR.UseCustomForeColor = true;
            this.btnInstancias_CYTATOR.UseSelectable = true;
            this.btnInstancias_CYTATOR.Click += new EventHandler(this.btnInstancias_CYTATOR_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.White;
            this.label2.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(204, 261);
            this.label2.Name = "label2";
            this.label2.Size = new Size(74, 17);
            this.label2.TabIndex = 311;
            this.label2.Text = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = Color.White;
            this.label10.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(0, 78);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 17);
            this.label10.TabIndex = 328;
            this.label10.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.White;
            this.label7.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(0, 30);
            this.label7.Name = "label7";
            this.label7.Size = new Size(57, 17);
            this.label7.TabIndex = 324;
            this.label7.Text = "";
            // 
            // cbBD_CYTATOR
            // 
            this.cbBD_CYTATOR.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbBD_CYTATOR.FontSize = MetroComboBoxSize.Small;
            this.cbBD_CYTATOR.FormattingEnabled = true;
            this.cbBD_CYTATOR.ItemHeight = 19;
            this.cbBD_CYTATOR.Location = new Point(3, 329);
            this.cbBD_CYTATOR.Name = "cbBD_CYTATOR";
            this.cbBD_CYTATOR.Size = new Size(434, 25);
            this.cbBD_CYTATOR.Style = MetroColorStyle.Silver;
            this.cbBD_CYTATOR.TabIndex = 307;
            this.cbBD_CYTATOR.UseSelectable = true;
            this.cbBD_CYTATOR.SelectionChangeCommitted += new EventHandler(this.cbBD_CYTATOR_SelectionChangeCommitted);
            // 
            // txtUsuarioMI
            // 
            this.txtUsuarioMI.CustomButton.Image = null;
            this.txtUsuarioMI.CustomButton.Location = new Point(190, 1);
            this.txtUsuarioMI.CustomButton.Name = "";
            this.txtUsuarioMI.CustomButton.Size = new Size(23, 23);
            this.txtUsuarioMI.CustomButton.Style = MetroColorStyle.Blue;
            this.txtUsuarioMI.CustomButton.TabIndex = 1;
            this.txtUsuarioMI.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtUsuarioMI.CustomButton.UseSelectable = true;
            this.txtUsuarioMI.CustomButton.Visible = false;
            this.txtUsuarioMI.FontSize = MetroTextBoxSize.Medium;
            this.txtUsuarioMI.Lines = new string[0];
            this.txtUsuarioMI.Location = new Point(3, 98);
            this.txtUsuarioMI.MaxLength = 250;
            this.txtUsuarioMI.Name = "txtUsuarioMI";
            this.txtUsuarioMI.PasswordChar = '\0';
            this.txtUsuarioMI.ScrollBars = ScrollBars.None;
            this.txtUsuarioMI.SelectedText = "";
            this.txtUsuarioMI.SelectionLength = 0;
            this.txtUsuarioMI.SelectionStart = 0;
            this.txtUsuarioMI.ShortcutsEnabled = true;
            this.txtUsuarioMI.Size = new Size(214, 25);
            this.txtUsuarioMI.TabIndex = 329;
            this.txtUsuarioMI.UseSelectable = true;
            this.txtUsuarioMI.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtUsuarioMI.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.White;
            this.label9.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(0, 261);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 17);
            this.label9.TabIndex = 309;
            this.label9.Text = "";
            // 
            // txtUsuarioCYTATOR
            // 
            this.txtUsuarioCYTATOR.CustomButton.Image = null;
            this.txtUsuarioCYTATOR.CustomButton.Location = new Point(174, 1);
            this.txtUsuarioCYTATOR.CustomButton.Name = "";
            this.txtUsuarioCYTATOR.CustomButton.Size = new Size(23, 23);
            this.txtUsuarioCYTATOR.CustomButton.Style = MetroColorStyle.Blue;
            this.txtUsuarioCYTATOR.CustomButton.TabIndex = 1;
            this.txtUsuarioCYTATOR.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtUsuarioCYTATOR.CustomButton.UseSelectable = true;
            this.txtUsuarioCYTATOR.CustomButton.Visible = false;
            this.txtUsuarioCYTATOR.FontSize = MetroTextBoxSize.Medium;
            this.txtUsuarioCYTATOR.Lines = new string[0];
            this.txtUsuarioCYTATOR.Location = new Point(3, 281);
            this.txtUsuarioCYTATOR.MaxLength = 250;
            this.txtUsuarioCYTATOR.Name = "txtUsuarioCYTATOR";
            this.txtUsuarioCYTATOR.PasswordChar = '\0';
            this.txtUsuarioCYTATOR.ScrollBars = ScrollBars.None;
            this.txtUsuarioCYTATOR.SelectedText = "";
            this.txtUsuarioCYTATOR.SelectionLength = 0;
            this.txtUsuarioCYTATOR.SelectionStart = 0;
            this.txtUsuarioCYTATOR.ShortcutsEnabled = true;
            this.txtUsuarioCYTATOR.Size = new Size(198, 25);
            this.txtUsuarioCYTATOR.TabIndex = 310;
            this.txtUsuarioCYTATOR.UseSelectable = true;
            this.txtUsuarioCYTATOR.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtUsuarioCYTATOR.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.White;
            this.label8.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(220, 78);
            this.label8.Name = "label8";
            this.label8.Size = new Size(74, 17);
            this.label8.TabIndex = 330;
            this.label8.Text = "";
            // 
            // txtPassMI
            // 
            this.txtPassMI.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassMI.CustomButton.Image = null;
            this.txtPassMI.CustomButton.Location = new Point(159, 1);
            this.txtPassMI.CustomButton.Name = "";
            this.txtPassMI.CustomButton.Size = new Size(23, 23);
            this.txtPassMI.CustomButton.Style = MetroColorStyle.Blue;
            this.txtPassMI.CustomButton.TabIndex = 1;
            this.txtPassMI.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtPassMI.CustomButton.UseSelectable = true;
            this.txtPassMI.CustomButton.Visible = false;
            this.txtPassMI.FontSize = MetroTextBoxSize.Medium;
            this.txtPassMI.Lines = new string[0];
            this.txtPassMI.Location = new Point(223, 98);
            this.txtPassMI.MaxLength = 250;
            this.txtPassMI.Name = "txtPassMI";
            this.txtPassMI.PasswordChar = '●';
            this.txtPassMI.ScrollBars = ScrollBars.None;
            this.txtPassMI.SelectedText = "";
            this.txtPassMI.SelectionLength = 0;
            this.txtPassMI.SelectionStart = 0;
            this.txtPassMI.ShortcutsEnabled = true;
            this.txtPassMI.Size = new Size(183, 25);
            this.txtPassMI.TabIndex = 331;
            this.txtPassMI.UseSelectable = true;
            this.txtPassMI.UseSystemPasswordChar = true;
            this.txtPassMI.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtPassMI.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // btnBD_CYTATOR
            // 
            this.btnBD_CYTATOR.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBD_CYTATOR.BackColor = Color.FromArgb(0, 170, 167);
            this.btnBD_CYTATOR.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.testconnection;
            this.btnBD_CYTATOR.BackgroundImageLayout = ImageLayout.None;
            this.btnBD_CYTATOR.ForeColor = Color.White;
            this.btnBD_CYTATOR.Location = new Point(412, 281);
            this.btnBD_CYTATOR.Name = "btnBD_CYTATOR";
            this.btnBD_CYTATOR.Size = new Size(25, 25);
            this.btnBD_CYTATOR.TabIndex = 306;
            this.btnBD_CYTATOR.TextAlign = ContentAlignment.MiddleRight;
            this.btnBD_CYTATOR.UseCustomBackColor = true;
            this.btnBD_CYTATOR.UseCustomForeColor = true;
            this.btnBD_CYTATOR.UseSelectable = true;
            this.btnBD_CYTATOR.Click += new EventHandler(this.btnBD_CYTATOR_Click);
            // 
            // metroTabPage2
            // 
            this.metroTabPage2.Controls.Add(this.pbCargando);
            this.metroTabPage2.Controls.Add(this.metroPanel1);
            this.metroTabPage2.Controls.Add(this.cbUnidadNegocio);
            this.metroTabPage2.Controls.Add(this.btnEliminarNominas);
            this.metroTabPage2.Controls.Add(this.label4);
            this.metroTabPage2.Controls.Add(this.lblUsuario1);
            this.metroTabPage2.Controls.Add(this.lblEmpresa1);
            this.metroTabPage2.Controls.Add(this.btnAgregarBDNominas);
            this.metroTabPage2.Controls.Add(this.txtUsuarioNominas);
            this.metroTabPage2.Controls.Add(this.btnInstanciasNominas);
            this.metroTabPage2.Controls.Add(this.cbEmpresasNominas);
            this.metroTabPage2.Controls.Add(this.dgvEmpresasNominas);
            this.metroTabPage2.Controls.Add(this.lblPass1);
            this.metroTabPage2.Controls.Add(this.btnBDNominas);
            this.metroTabPage2.Controls.Add(this.txtPassNominas);
            this.metroTabPage2.Controls.Add(this.lblServidor1);
            this.metroTabPage2.Controls.Add(this.txtServidorNominas);
            this.metroTabPage2.HorizontalScrollbarBarColor = true;
            this.metroTabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.HorizontalScrollbarSize = 10;
            this.metroTabPage2.Location = new Point(4, 38);
            this.metroTabPage2.Name = "metroTabPage2";
            this.metroTabPage2.Size = new Size(440, 356);
            this.metroTabPage2.TabIndex = 1;
            this.metroTabPage2.Text = "";
            this.metroTabPage2.VerticalScrollbarBarColor = true;
            this.metroTabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.metroTabPage2.VerticalScrollbarSize = 10;
            // 
            // pbCargando
            // 
            this.pbCargando.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.pbCargando.BackgroundImageLayout = ImageLayout.Zoom;
            this.pbCargando.Image = Integrador_CYTATOR_a_Nominas.Properties.Resources.loading;
            this.pbCargando.Location = new Point(3, 328);
            this.pbCargando.Name = "pbCargando";
            this.pbCargando.Size = new Size(25, 25);
            this.pbCargando.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pbCargando.TabIndex = 309;
            this.pbCargando.TabStop = false;
            this.pbCargando.Visible = false;
            // 
            // metroPanel1
            // 
            this.metroPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.metroPanel1.BackColor = Color.FromArgb(0, 97, 168);
            this.metroPanel1.Controls.Add(this.label3);
            this.metroPanel1.Font = new Font("", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.metroPanel1.HorizontalScrollbarBarColor = true;
            this.metroPanel1.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel1.HorizontalScrollbarSize = 10;
            this.metroPanel1.Location = new Point(3, 3);
            this.metroPanel1.Name = "metroPanel1";
            this.metroPanel1.Size = new Size(434, 24);
            this.metroPanel1.TabIndex = 237;
            this.metroPanel1.UseCustomBackColor = true;
            this.metroPanel1.VerticalScrollbarBarColor = true;
            this.metroPanel1.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel1.VerticalScrollbarSize = 10;
            // 
            // label3
            // 
            this.label3.Dock = DockStyle.Left;
            this.label3.Font = new Font("", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = Color.White;
            this.label3.Location = new Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(214, 24);
            this.label3.TabIndex = 108;
            this.label3.Text = "";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cbUnidadNegocio
            // 
            this.cbUnidadNegocio.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbUnidadNegocio.FontSize = MetroComboBoxSize.Small;
            this.cbUnidadNegocio.FormattingEnabled = true;
            this.cbUnidadNegocio.ItemHeight = 19;
            this.cbUnidadNegocio.Location = new Point(259, 149);
            this.cbUnidadNegocio.Name = "cbUnidadNegocio";
            this.cbUnidadNegocio.Size = new Size(100, 25);
            this.cbUnidadNegocio.Style = MetroColorStyle.Silver;
            this.cbUnidadNegocio.TabIndex = 319;
            this.cbUnidadNegocio.UseSelectable = true;
            // 
            // btnEliminarNominas
            // 
            this.btnEliminarNominas.BackColor = Color.FromArgb(244, 152, 31);
            this.btnEliminarNominas.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.delete;
            this.btnEliminarNominas.BackgroundImageLayout = ImageLayout.None;
            this.btnEliminarNominas.ForeColor = Color.White;
            this.btnEliminarNominas.Location = new Point(3, 180);
            this.btnEliminarNominas.Name = "btnEliminarNominas";
            this.btnEliminarNominas.Size = new Size(25, 25);
            this.btnEliminarNominas.TabIndex = 304;
            this.btnEliminarNominas.TextAlign = ContentAlignment.MiddleRight;
            this.btnEliminarNominas.UseCustomBackColor = true;
            this.btnEliminarNominas.UseCustomForeColor = true;
            this.btnEliminarNominas.UseSelectable = true;
            this.btnEliminarNominas.Click += new EventHandler(this.btnEliminarNominas_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.White;
            this.label4.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(256, 129);
            this.label4.Name = "label4";
            this.label4.Size = new Size(30, 17);
            this.label4.TabIndex = 322;
            this.label4.Text = "";
            // 
            // lblUsuario1
            // 
            this.lblUsuario1.AutoSize = true;
            this.lblUsuario1.BackColor = Color.White;
            this.lblUsuario1.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUsuario1.Location = new Point(0, 78);
            this.lblUsuario1.Name = "lblUsuario1";
            this.lblUsuario1.Size = new Size(56, 17);
            this.lblUsuario1.TabIndex = 297;
            this.lblUsuario1.Text = "";
            // 
            // lblEmpresa1
            // 
            this.lblEmpresa1.AutoSize = true;
            this.lblEmpresa1.BackColor = Color.White;
            this.lblEmpresa1.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEmpresa1.Location = new Point(0, 129);
            this.lblEmpresa1.Name = "lblEmpresa1";
            this.lblEmpresa1.Size = new Size(62, 17);
            this.lblEmpresa1.TabIndex = 296;
            this.lblEmpresa1.Text = "";
            // 
            // btnAgregarBDNominas
            // 
            this.btnAgregarBDNominas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnAgregarBDNominas.BackColor = Color.DarkGray;
            this.btnAgregarBDNominas.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.add;
            this.btnAgregarBDNominas.BackgroundImageLayout = ImageLayout.None;
            this.btnAgregarBDNominas.ForeColor = Color.White;
            this.btnAgregarBDNominas.Location = new Point(365, 149);
            this.btnAgregarBDNominas.Name = "btnAgregarBDNominas";
            this.btnAgregarBDNominas.Size = new Size(72, 25);
            this.btnAgregarBDNominas.TabIndex = 303;
            this.btnAgregarBDNominas.Text = "";
            this.btnAgregarBDNominas.TextAlign = ContentAlignment.MiddleRight;
            this.btnAgregarBDNominas.UseCustomBackColor = true;
            this.btnAgregarBDNominas.UseCustomForeColor = true;
            this.btnAgregarBDNominas.UseSelectable = true;
            this.btnAgregarBDNominas.Click += new EventHandler(this.btnAgregarBDNominas_Click);
            // 
            // txtUsuarioNominas
            // 
            this.txtUsuarioNominas.CustomButton.Image = null;
            this.txtUsuarioNominas.CustomButton.Location = new Point(174, 1);
            this.txtUsuarioNominas.CustomButton.Name = "";
            this.txtUsuarioNominas.CustomButton.Size = new Size(23, 23);
            this.txtUsuarioNominas.CustomButton.Style = MetroColorStyle.Blue;
            this.txtUsuarioNominas.CustomButton.TabIndex = 1;
            this.txtUsuarioNominas.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtUsuarioNominas.CustomButton.UseSelectable = true;
            this.txtUsuarioNominas.CustomButton.Visible = false;
            this.txtUsuarioNominas.FontSize = MetroTextBoxSize.Medium;
            this.txtUsuarioNominas.Lines = new string[0];
            this.txtUsuarioNominas.Location = new Point(3, 101);
            this.txtUsuarioNominas.MaxLength = 150;
            this.txtUsuarioNominas.Name = "txtUsuarioNominas";
            this.txtUsuarioNominas.PasswordChar = '\0';
            this.txtUsuarioNominas.ScrollBars = ScrollBars.None;
            this.txtUsuarioNominas.SelectedText = "";
            this.txtUsuarioNominas.SelectionLength = 0;
            this.txtUsuarioNominas.SelectionStart = 0;
            this.txtUsuarioNominas.ShortcutsEnabled = true;
            this.txtUsuarioNominas.Size = new Size(198, 25);
            this.txtUsuarioNominas.TabIndex = 298;
            this.txtUsuarioNominas.UseSelectable = true;
            this.txtUsuarioNominas.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtUsuarioNominas.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // btnInstanciasNominas
            // 
            this.btnInstanciasNominas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnInstanciasNominas.BackColor = Color.DarkGray;
            this.btnInstanciasNominas.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.instancias;
            this.btnInstanciasNominas.BackgroundImageLayout = ImageLayout.None;
            this.btnInstanciasNominas.ForeColor = Color.White;
            this.btnInstanciasNominas.Location = new Point(412, 50);
            this.btnInstanciasNominas.Name = "btnInstanciasNominas";
            this.btnInstanciasNominas.Size = new Size(25, 25);
            this.btnInstanciasNominas.TabIndex = 302;
            this.btnInstanciasNominas.TextAlign = ContentAlignment.MiddleRight;
            this.btnInstanciasNominas.UseCustomBackColor = true;
            this.btnInstanciasNominas.UseCustomForeColor = true;
            this.btnInstanciasNominas.UseSelectable = true;
            this.btnInstanciasNominas.Click += new EventHandler(this.btnInstanciasNominas_Click);
            // 
            // cbEmpresasNominas
            // 
            this.cbEmpresasNominas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cbEmpresasNominas.FontSize = MetroComboBoxSize.Small;
            this.cbEmpresasNominas.FormattingEnabled = true;
            this.cbEmpresasNominas.ItemHeight = 19;
            this.cbEmpresasNominas.Location = new Point(3, 149);
            this.cbEmpresasNominas.Name = "cbEmpresasNominas";
            this.cbEmpresasNominas.Size = new Size(250, 25);
            this.cbEmpresasNominas.Style = MetroColorStyle.Silver;
            this.cbEmpresasNominas.TabIndex = 295;
            this.cbEmpresasNominas.UseSelectable = true;
            // 
            // dgvEmpresasNominas
            // 
            this.dgvEmpresasNominas.AllowUserToAddRows = false;
            this.dgvEmpresasNominas.AllowUserToDeleteRows = false;
            this.dgvEmpresasNominas.AllowUserToResizeRows = false;
            this.dgvEmpresasNominas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvEmpresasNominas.BackgroundColor = Color.White;
            this.dgvEmpresasNominas.BorderStyle = BorderStyle.Fixed3D;
            this.dgvEmpresasNominas.CellBorderStyle = DataGridViewCellBorderStyle.SingleVertical;
            this.dgvEmpresasNominas.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(0, 170, 167);
            dataGridViewCellStyle1.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = Color.White;
            dataGridViewCellStyle1.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvEmpresasNominas.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvEmpresasNominas.ColumnHeadersHeight = 25;
            this.dgvEmpresasNominas.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvEmpresasNominas.Columns.AddRange(new DataGridViewColumn[] {
            this.cEmpresa,
            this.cBaseDatos,
            this.cInstancia,
            this.cUsuario,
            this.cPassword,
            this.cUnidadNegocio});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.Gray;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvEmpresasNominas.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvEmpresasNominas.EnableHeadersVisualStyles = false;
            this.dgvEmpresasNominas.Location = new Point(3, 180);
            this.dgvEmpresasNominas.MultiSelect = false;
            this.dgvEmpresasNominas.Name = "dgvEmpresasNominas";
            this.dgvEmpresasNominas.ReadOnly = true;
            this.dgvEmpresasNominas.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvEmpresasNominas.RowHeadersVisible = false;
            this.dgvEmpresasNominas.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.dgvEmpresasNominas.Size = new Size(434, 173);
            this.dgvEmpresasNominas.TabIndex = 301;
            // 
            // cEmpresa
            // 
            this.cEmpresa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cEmpresa.DataPropertyName = "cNombreEmpresa";
            this.cEmpresa.HeaderText = "";
            this.cEmpresa.Name = "cEmpresa";
            this.cEmpresa.ReadOnly = true;
            // 
            // cBaseDatos
            // 
            this.cBaseDatos.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cBaseDatos.DataPropertyName = "cBaseDatos";
            this.cBaseDatos.HeaderText = "";
            this.cBaseDatos.Name = "cBaseDatos";
            this.cBaseDatos.ReadOnly = true;
            this.cBaseDatos.Visible = false;
            this.cBaseDatos.Width = 102;
            // 
            // cInstancia
            // 
            this.cInstancia.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cInstancia.DataPropertyName = "cServidor";
            this.cInstancia.HeaderText = "";
            this.cInstancia.Name = "cInstancia";
            this.cInstancia.ReadOnly = true;
            this.cInstancia.Visible = false;
            this.cInstancia.Width = 75;
            // 
            // cUsuario
            // 
            this.cUsuario.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cUsuario.DataPropertyName = "cUsuarioSQL";
            this.cUsuario.HeaderText = "";
            this.cUsuario.Name = "cUsuario";
            this.cUsuario.ReadOnly = true;
            this.cUsuario.Visible = false;
            this.cUsuario.Width = 68;
            // 
            // cPassword
            // 
            this.cPassword.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.cPassword.DataPropertyName = "cPasswordSQL";
            this.cPassword.HeaderText = "";
            this.cPassword.Name = "cPassword";
            this.cPassword.ReadOnly = true;
            this.cPassword.Visible = false;
            this.cPassword.Width = 86;
            // 
            // cUnidadNegocio
            // 
            this.cUnidadNegocio.DataPropertyName = "cCYTATOR";
            this.cUnidadNegocio.HeaderText = "";
            this.cUnidadNegocio.Name = "cUnidadNegocio";
            this.cUnidadNegocio.ReadOnly = true;
            // 
            // lblPass1
            // 
            this.lblPass1.AutoSize = true;
            this.lblPass1.BackColor = Color.White;
            this.lblPass1.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblPass1.Location = new Point(204, 81);
            this.lblPass1.Name = "lblPass1";
            this.lblPass1.Size = new Size(77, 17);
            this.lblPass1.TabIndex = 299;
            this.lblPass1.Text = "";
            // 
            // btnBDNominas
            // 
            this.btnBDNominas.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBDNominas.BackColor = Color.DarkGray;
            this.btnBDNominas.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.testconnection;
            this.btnBDNominas.BackgroundImageLayout = ImageLayout.None;
            this.btnBDNominas.ForeColor = Color.White;
            this.btnBDNominas.Location = new Point(412, 101);
            this.btnBDNominas.Name = "btnBDNominas";
            this.btnBDNominas.Size = new Size(25, 25);
            this.btnBDNominas.TabIndex = 292;
            this.btnBDNominas.TextAlign = ContentAlignment.MiddleRight;
            this.btnBDNominas.UseCustomBackColor = true;
            this.btnBDNominas.UseCustomForeColor = true;
            this.btnBDNominas.UseSelectable = true;
            this.btnBDNominas.Click += new EventHandler(this.btnBDNominas_Click);
            // 
            // txtPassNominas
            // 
            this.txtPassNominas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPassNominas.CustomButton.Image = null;
            this.txtPassNominas.CustomButton.Location = new Point(175, 1);
            this.txtPassNominas.CustomButton.Name = "";
            this.txtPassNominas.CustomButton.Size = new Size(23, 23);
            this.txtPassNominas.CustomButton.Style = MetroColorStyle.Blue;
            this.txtPassNominas.CustomButton.TabIndex = 1;
            this.txtPassNominas.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtPassNominas.CustomButton.UseSelectable = true;
            this.txtPassNominas.CustomButton.Visible = false;
            this.txtPassNominas.FontSize = MetroTextBoxSize.Medium;
            this.txtPassNominas.Lines = new string[0];
            this.txtPassNominas.Location = new Point(207, 101);
            this.txtPassNominas.MaxLength = 150;
            this.txtPassNominas.Name = "txtPassNominas";
            this.txtPassNominas.PasswordChar = '●';
            this.txtPassNominas.ScrollBars = ScrollBars.None;
            this.txtPassNominas.SelectedText = "";
            this.txtPassNominas.SelectionLength = 0;
            this.txtPassNominas.SelectionStart = 0;
            this.txtPassNominas.ShortcutsEnabled = true;
            this.txtPassNominas.Size = new Size(199, 25);
            this.txtPassNominas.TabIndex = 300;
            this.txtPassNominas.UseSelectable = true;
            this.txtPassNominas.UseSystemPasswordChar = true;
            this.txtPassNominas.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtPassNominas.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // lblServidor1
            // 
            this.lblServidor1.AutoSize = true;
            this.lblServidor1.BackColor = Color.White;
            this.lblServidor1.Font = new Font("", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblServidor1.Location = new Point(0, 30);
            this.lblServidor1.Name = "lblServidor1";
            this.lblServidor1.Size = new Size(60, 17);
            this.lblServidor1.TabIndex = 287;
            this.lblServidor1.Text = "";
            // 
            // txtServidorNominas
            // 
            this.txtServidorNominas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtServidorNominas.CustomButton.Image = null;
            this.txtServidorNominas.CustomButton.Location = new Point(379, 1);
            this.txtServidorNominas.CustomButton.Name = "";
            this.txtServidorNominas.CustomButton.Size = new Size(23, 23);
            this.txtServidorNominas.CustomButton.Style = MetroColorStyle.Blue;
            this.txtServidorNominas.CustomButton.TabIndex = 1;
            this.txtServidorNominas.CustomButton.Theme = MetroThemeStyle.Light;
            this.txtServidorNominas.CustomButton.UseSelectable = true;
            this.txtServidorNominas.CustomButton.Visible = false;
            this.txtServidorNominas.FontSize = MetroTextBoxSize.Medium;
            this.txtServidorNominas.Lines = new string[0];
            this.txtServidorNominas.Location = new Point(3, 50);
            this.txtServidorNominas.MaxLength = 150;
            this.txtServidorNominas.Name = "txtServidorNominas";
            this.txtServidorNominas.PasswordChar = '\0';
            this.txtServidorNominas.ScrollBars = ScrollBars.None;
            this.txtServidorNominas.SelectedText = "";
            this.txtServidorNominas.SelectionLength = 0;
            this.txtServidorNominas.SelectionStart = 0;
            this.txtServidorNominas.ShortcutsEnabled = true;
            this.txtServidorNominas.Size = new Size(403, 25);
            this.txtServidorNominas.TabIndex = 288;
            this.txtServidorNominas.UseSelectable = true;
            this.txtServidorNominas.WaterMarkColor = Color.FromArgb(109, 109, 109);
            this.txtServidorNominas.WaterMarkFont = new Font("", 11.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            // 
            // pbLogo
            // 
            this.pbLogo.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.sistemas;
            this.pbLogo.BackgroundImageLayout = ImageLayout.Zoom;
            this.pbLogo.Location = new Point(13, 13);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new Size(25, 25);
            this.pbLogo.TabIndex = 192;
            this.pbLogo.TabStop = false;
            // 
            // btnGuardar
            // 
            this.btnGuardar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnGuardar.BackColor = Color.FromArgb(0, 170, 167);
            this.btnGuardar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.save;
            this.btnGuardar.BackgroundImageLayout = ImageLayout.None;
            this.btnGuardar.ForeColor = Color.White;
            this.btnGuardar.Location = new Point(389, 466);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new Size(72, 25);
            this.btnGuardar.TabIndex = 291;
            this.btnGuardar.Text = "";
            this.btnGuardar.TextAlign = ContentAlignment.MiddleRight;
            this.btnGuardar.UseCustomBackColor = true;
            this.btnGuardar.UseCustomForeColor = true;
            this.btnGuardar.UseSelectable = true;
            this.btnGuardar.Click += new EventHandler(this.btnGuardar_Click);
            // 
            // lblTitulo
            // 
            this.lblTitulo.AutoSize = true;
            this.lblTitulo.BackColor = Color.Transparent;
            this.lblTitulo.FontSize = MetroLabelSize.Tall;
            this.lblTitulo.FontWeight = MetroLabelWeight.Regular;
            this.lblTitulo.ForeColor = Color.FromArgb(0, 170, 167);
            this.lblTitulo.Location = new Point(44, 13);
            this.lblTitulo.Name = "lblTitulo";
            this.lblTitulo.Size = new Size(227, 25);
            this.lblTitulo.TabIndex = 191;
            this.lblTitulo.Text = "";
            this.lblTitulo.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitulo.UseCustomBackColor = true;
            this.lblTitulo.UseCustomForeColor = true;
            this.lblTitulo.MouseDown += new MouseEventHandler(this.MoverVentana_MouseDown);
            // 
            // btnCerrar
            // 
            this.btnCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCerrar.BackColor = Color.FromArgb(0, 97, 168);
            this.btnCerrar.BackgroundImage = Integrador_CYTATOR_a_Nominas.Properties.Resources.cerrar;
            this.btnCerrar.BackgroundImageLayout = ImageLayout.None;
            this.btnCerrar.ForeColor = Color.White;
            this.btnCerrar.Location = new Point(436, 13);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new Size(25, 25);
            this.btnCerrar.TabIndex = 190;
            this.btnCerrar.TextAlign = ContentAlignment.MiddleRight;
            this.btnCerrar.UseCustomBackColor = true;
            this.btnCerrar.UseCustomForeColor = true;
            this.btnCerrar.UseSelectable = true;
            this.btnCerrar.Click += new EventHandler(this.btnCerrar_Click);
            // 
            // m_oWorkerA
            // 
            this.m_oWorkerA.WorkerReportsProgress = true;
            this.m_oWorkerA.WorkerSupportsCancellation = true;
            this.m_oWorkerA.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_oWorkerA_DoWork);
            this.m_oWorkerA.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_oWorkerA_ProgressChanged);
            this.m_oWorkerA.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_oWorkerA_RunWorkerCompleted);
            // 
            // FrmConfigConexion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(476, 506);
            this.Controls.Add(this.plBody);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmConfigConexion";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "FrmConfigConexion";
            this.Load += new EventHandler(this.FrmConfigConexion_Load);
            this.plBody.ResumeLayout(false);
            this.plBody.PerformLayout();
            this.metroTabControl1.ResumeLayout(false);
            this.metroTabPage1.ResumeLayout(false);
            this.metroTabPage1.PerformLayout();
            this.metroPanel2.ResumeLayout(false);
            this.plInformacion.ResumeLayout(false);
            this.metroTabPage2.ResumeLayout(false);
            this.metroTabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCargando)).EndInit();
            this.metroPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmpresasNominas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
