using Integrador_CYTATOR_a_Nominas.Clases;
using MetroFramework.Forms;
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using static Integrador_CYTATOR_a_Nominas.Configuracion.FrmConfigIncidencias;

namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    public partial class FrmProcesIncEmpleados : MetroForm
    {
        /// <summary>
        /// ReleaseCapture and SendMessage are the two Win32 calls MoverVentana_MouseDown uses to
        /// let the borderless form be dragged from its body panel or its title label.
        /// </summary>
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Shared data-access helper. Nearly every method replaces it with a new ClsMetodos before
        /// use, so checks of metodos.error and metodos.mensajeError read the instance that the same
        /// method just called.
        /// </summary>
        ClsMetodos metodos;
        /// <summary>
        /// Created fresh for each Excel export in EXPORT_IncidenciasExcel.
        /// </summary>
        ClsExcelReporte metodosExcel;

        /// <summary>
        /// Busy window shown while a worker runs. Only the two calculation buttons create it, at
        /// the same point where they create dtClavesEmpleados. The save, export and post buttons
        /// all demand rows in dtClavesEmpleados, so they find the window already in place.
        /// </summary>
        FrmMensajeProceso mensaje;

        /// <summary>
        /// Working table bound to the grid, with one row per employee. Columns 0 to 5 hold the
        /// status mark, key, name, department, shift and hire date. Column 6 onward holds one day's
        /// comma-separated incidence text per entry of fechasPeriodo. Every calculation pass, the
        /// cell editor, and the save and post steps read and write this same table.
        /// </summary>
        DataTable dtClavesEmpleados;
        /// <summary>
        /// Single configuration row loaded once at form load. SELECT_ConfiguracionIncidencias
        /// copies its eight columns into the overtime and exit fields.
        /// </summary>
        DataTable dtConfigIncidencias;
        /// <summary>
        /// Vacation and incapacity movements read from CONTPAQi during the last calculation. The
        /// table is kept so that VALIDATE_Movtos_VacacionesIncapacidad can later skip posting those
        /// same codes back.
        /// </summary>
        DataTable dtMovtos_VICONTPAQiNominas;

        /// <summary>
        /// Dialog opened by a double click on a day cell; a new instance is made and disposed for
        /// each edit.
        /// </summary>
        FrmAgregarEditarIncidencias agregarEditarIncidencias;

        /// <summary>
        /// periodo through tipoFiltro are snapshots of the selection. They are copied from the
        /// controls on the UI thread when a calculation starts, so the calculation passes read
        /// fields instead of controls.
        /// </summary>
        string periodo = "";
        string unidadNegocio = "";
        string fechaAlta = "";
        string departamento = "";
        string turno = "";
        string tipoFiltro = "";
        /// <summary>
        /// Visible department name, filled only by the temporary-incidence path and passed to
        /// SELECT_Movtos_IncidenciasTemporales. It stays empty for shift and all-employee filters.
        /// </summary>
        string nombreDepartamento = "";
        /// <summary>
        /// Message shown by a worker's completion handler when error is set; the last pass to fail
        /// writes it.
        /// </summary>
        string mensajeError = "";

        /// <summary>
        /// Incidence code written after the '@' of each early-exit entry, taken from configuration
        /// column 5.
        /// </summary>
        string SalidasTemprana = "";

        /// <summary>
        /// Period start and end as short-date text. They are copied from the read-only date boxes
        /// when a calculation starts, and each pass that needs a DateTime parses them again.
        /// </summary>
        string fechaI = "";
        string fechaF = "";

        /// <summary>
        /// Display text of the two period combos. These are used as keys when reading stored codes,
        /// saving temporary incidences and finding the CONTPAQi period id.
        /// </summary>
        string nombrePeriodo = "";
        string numeroPeriodo = "";

        /// <summary>
        /// Whole days between the period end and start, so a period covering fifteen dates gives
        /// 14.
        /// </summary>
        int diasPeriodo = 0;

        /// <summary>
        /// Overtime cap from configuration column 0, handed to VALIDATE_TiempoExtraMaximo for each
        /// simple-overtime entry.
        /// </summary>
        int TiempoExtraMax = 0;

        /// <summary>
        /// Employee row count of the last loaded dtClavesEmpleados, shown in lblEmpleados when a
        /// calculation or reload finishes.
        /// </summary>
        int cantidadRegistrosEmpleados = 0;

        /// <summary>
        /// Sum of double and triple overtime hours for the employee currently being processed,
        /// filled by CALCULATE_HorasExtrasEmpleado.
        /// </summary>
        double totalHorasExtrasEmpleado = 0;

        /// <summary>
        /// Remaining double and triple overtime budgets of the current employee. They start as the
        /// first nine hours and the excess of the total, and they are drawn down as the employee's
        /// days are written.
        /// </summary>
        double totalHorasExtrasDoblesH2 = 0;
        double totalHorasExtrasTriplesH3 = 0;

        /// <summary>
        /// How many of the current employee's rows still carry double or triple hours. The
        /// allocation uses these counts to tell whether a row is the last one that can receive the
        /// leftover budget.
        /// </summary>
        int contarRegistrodeH2 = 0;
        int contarRegistrodeH3 = 0;

        /// <summary>
        /// Feature switches read from configuration columns 1 to 4. When an overtime switch is
        /// false, that overtime kind is left out of the day text. The rounding flag is passed
        /// through to the CYTATOR query.
        /// </summary>
        bool TiempoExtraRedondeo = false;
        bool HorasExtrasNormales = false;
        bool HorasExtrasDobles = false;
        bool HorasExtrasTriples = false;
        /// <summary>
        /// Set by any failing step. Workers read it to skip later steps, and completion handlers
        /// read it to choose the message. It is written from worker threads and read on the UI
        /// thread after the worker ends.
        /// </summary>
        bool error = false;

        /// <summary>
        /// Code written for a day with an unmatched check event, taken from configuration column 7.
        /// SalidaSinChecarBan, from column 6, decides whether the two tables for that check are
        /// loaded at all.
        /// </summary>
        string SalidaSinChecar = "";
        bool SalidaSinChecarBan = false;

        /// <summary>
        /// Short-date text of each day of the selected period, built by CALCULATE_TituloFechaTabla.
        /// Entry i matches grid and table column 6 + i, and every day loop relies on this pairing.
        /// The array is null until a period is chosen.
        /// </summary>
        string[] fechasPeriodo;

        public FrmProcesIncEmpleados()
        {
            InitializeComponent();
        }

        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            //Inicio de metodos para mover la ventana sin bordes.
            ReleaseCapture();
            // ReleaseCapture first frees the mouse from the clicked control. The message sent next
            // hands the drag to the window itself, so the form follows the mouse while the button
            // is held.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// The business-unit list comes first because every later combo depends on a chosen unit.
        /// The incidence configuration is read only here and serves every calculation until the
        /// form closes.
        /// </summary>
        private void FrmProcesIncEmpleados_Load(object sender, EventArgs e)
        {
            SELECT_UnidadNegocio();
            SELECT_ConfiguracionIncidencias();
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMaxMin_Click(object sender, EventArgs e)
        {
            // Only the Maximized and Normal states are toggled; the icon shows the action the next
            // click will take.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Maximized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                btnMaxMin.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.maximizar;
            }
            else if (this.WindowState == System.Windows.Forms.FormWindowState.Normal)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                btnMaxMin.BackgroundImage = global::Integrador_CYTATOR_a_Nominas.Properties.Resources.restaurar;
            }
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
        }

        private void btnCalcularIncidencias_Click(object sender, EventArgs e)
        {
            // A calculation already running keeps its busy window and its fields.
            if (m_oWorkerA.IsBusy) return;
            mensajeError = "";
            error = false;
            //Validar los combos que no se encuentren vacios
            if (ValidarCamposPeriodo())
            {
                if (ValidarCamposFiltro())
                {
                    // The question defaults to No, so pressing Enter does not overwrite the table.
                    if (MessageBox.Show("Se calcularán las incidencias de los empleados con las configuraciones guardadas en el sistema, el proceso de cálculo puede tomar algunos minutos, una vez terminado el proceso, el contenido de la tabla se sobreescribirá. ¿Desea continuar?",
                                        "Integrador CYTATOR a Nóminas", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        if (rbDepartamento.Checked)
                        {
                            tipoFiltro = "DEPARTAMENTO";
                            departamento = cbFiltro.SelectedValue.ToString();
                        }
                        if (rbHorario.Checked)
                        {
                            tipoFiltro = "HORARIO";
                            turno = cbFiltro.SelectedValue.ToString();
                        }
                        if (rbTodos.Checked)
                        {
                            tipoFiltro = "TODOS";
                        }

                        // The visible texts are kept for the stored-code, temporary-incidence and
                        // CONTPAQi lookups; the values read below are ids.
                        nombrePeriodo = cbNombrePeriodo.Text;
                        numeroPeriodo = cbNoPeriodo.Text;

                        // The period combo value has the form type|year|number, and only the type
                        // part is kept as periodo. For a value whose parts are 2, a year and 7,
                        // periodo becomes "2".
                        periodo = cbNombrePeriodo.SelectedValue.ToString().Split('|')[0];
                        unidadNegocio = cbUnidadNegocio.SelectedValue.ToString();
                        // The day after the period end is passed on as fechaAlta to
                        // SELECT_ClavesEmpleado, so a period ending on the 15th sends the 16th.
                        // Convert.ToDateTime parses with the current culture, the same one
                        // ToShortDateString used to fill the box.
                        fechaAlta = Convert.ToDateTime(txtFechaFinal.Text).AddDays(1).ToShortDateString();
                        // A fresh table is assigned before the worker starts. The worker replaces
                        // it with the query result, and the grid is rebound only on success.
                        dtClavesEmpleados = new DataTable();
                        fechaI = txtFechaInicio.Text;
                        fechaF = txtFechaFinal.Text;

                        // The previous run's busy window is released before a new one is made.
                        mensaje?.Dispose();
                        mensaje = new FrmMensajeProceso();

                        // Worker A runs the licence check and the full calculation on a background
                        // thread; its completion handler binds the result.
                        m_oWorkerA.RunWorkerAsync();
                    }
                }
                else
                {
                    // The message names what is missing for the checked filter kind.
                    if (rbDepartamento.Checked)
                    {
                        MessageBox.Show("Seleccione un departamento", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (rbHorario.Checked)
                    {
                        MessageBox.Show("Seleccioné un turno", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Es necesario seleccionar los campos de Unidad, Periodo y Número de Periodo", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #region BackGroundWorker -> CalcularIncidencias (Resultados en pantalla)
        /// <summary>
        /// ReportProgress(1) and ReportProgress(100) bracket the work, so the busy window is shown
        /// and hidden on the UI thread. The calculation runs only when the licence check leaves
        /// error false.
        /// </summary>
        private void m_oWorkerA_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_oWorkerA.ReportProgress(1);
            VALIDATE_Licencia();
            if (!error)
            {
                SELECT_CalcularIncidencias();
            }
            m_oWorkerA.ReportProgress(100);
        }
        /// <summary>
        /// Runs on the UI thread, so it may touch mensaje. The value 1 shows the window, 100 hides
        /// it, and no other values are reported.
        /// </summary>
        private void m_oWorkerA_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                mensaje.Visible = true;
            }
            if (e.ProgressPercentage == 100)
            {
                mensaje.Visible = false;
            }
        }

        /// <summary>
        /// error and mensajeError hold what the worker left. On success, the employee count is
        /// shown and the grid is bound to the new table, replacing its previous contents.
        /// </summary>
        private void m_oWorkerA_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                lblEmpleados.Text = cantidadRegistrosEmpleados.ToString();
                dgvIncidenciasEmpleados.DataSource = dtClavesEmpleados;
            }
            else
            {
                MessageBox.Show(mensajeError, "Proceso", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region BackGroundWorker -> btnIncidenciasTemporales

        /// <summary>
        /// Same sequence as worker A, but it loads saved temporary incidences instead of
        /// recalculating from clock data.
        /// </summary>
        private void m_oWorkerB_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_oWorkerB.ReportProgress(1);
            VALIDATE_Licencia();
            if (!error)
            {
                SELECT_CalcularIncidenciasTemporales();
            }
            m_oWorkerB.ReportProgress(100);
        }
        private void m_oWorkerB_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                mensaje.Visible = true;
            }
            if (e.ProgressPercentage == 100)
            {
                mensaje.Visible = false;
            }
        }

        /// <summary>
        /// Binds the reloaded table the same way the calculation does.
        /// </summary>
        private void m_oWorkerB_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                lblEmpleados.Text = cantidadRegistrosEmpleados.ToString();
                dgvIncidenciasEmpleados.DataSource = dtClavesEmpleados;
            }
            else
            {
                MessageBox.Show(mensajeError, "Proceso", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        #endregion

        #region BackGroundWorker -> Guardar Incidencias Temporales

        /// <summary>
        /// Saves the grid's day text as temporary incidences. It starts only when dtClavesEmpleados
        /// has rows, so mensaje already exists from the calculation that made that table.
        /// </summary>
        private void m_oWorkerC_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_oWorkerC.ReportProgress(1);
            VALIDATE_Licencia();
            if (!error)
            {
                INSERT_UPDATE_Movtos_IncidenciasTemporales();
            }
            m_oWorkerC.ReportProgress(100);
        }
        private void m_oWorkerC_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                // The new caption stays on this busy window for later export and post runs, until
                // a calculation creates a new window.
                mensaje.lblMensaje.Text = "Actualizando tipos de incidencias";
                mensaje.Visible = true;
            }

            if (e.ProgressPercentage == 100)
            {
                mensaje.Visible = false;
            }
        }

        /// <summary>
        /// Success message when the save loop left error false.
        /// </summary>
        private void m_oWorkerC_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                MessageBox.Show("Movimientos de incidencias temporales insertados o actualizados correctamente.", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(mensajeError, "Proceso", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        #endregion

        #region BackGroundWorker -> Exportar Incidencias a Excel

        /// <summary>
        /// Exports the grid after the licence check. EXPORT_IncidenciasExcel sets error itself when
        /// the writer reports failure.
        /// </summary>
        private void m_oWorkerD_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_oWorkerD.ReportProgress(1);
            VALIDATE_Licencia();
            if (!error)
            {
                EXPORT_IncidenciasExcel();
            }
            m_oWorkerD.ReportProgress(100);
        }
        private void m_oWorkerD_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                mensaje.Visible = true;
            }

            if (e.ProgressPercentage == 100)
            {
                mensaje.Visible = false;
            }
        }

        private void m_oWorkerD_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                // The path shown is built the same way as the one EXPORT_IncidenciasExcel writes
                // to.
                MessageBox.Show("Se han exportado las incidencias a Excel exitosamente,\ndentro de la ruta: " + Application.StartupPath + @"\IncidenciasEmpleados.xlsx", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(mensajeError, "Proceso", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region BackGround Worker -> Guardar Incidencias en CONTPAQi
        /// <summary>
        /// Posts day codes to CONTPAQi Nóminas, then reruns the stored-code check so the status
        /// column reflects what was just posted.
        /// </summary>
        private void m_oWorkerE_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_oWorkerE.ReportProgress(1);
            VALIDATE_Licencia();
            if (!error)
            {
                INSERT_CONTPAQiNominas();
                // Rewrites column 0 of each row to 1 or 2 against the codes now stored. Because
                // the rows belong to the bound table, the grid shows the new marks.
                SELECT_Movtos_IncidenciasNom10010();
            }
            m_oWorkerE.ReportProgress(100);
        }
        private void m_oWorkerE_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage == 1)
            {
                mensaje.Visible = true;
            }

            if (e.ProgressPercentage == 100)
            {
                mensaje.Visible = false;
            }
        }

        /// <summary>
        /// Shows success, or the error left by the licence check or the posting loop.
        /// </summary>
        private void m_oWorkerE_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (!error)
            {
                MessageBox.Show("Movimientos insertados a CONTPAQi Nóminas correctamente.", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(mensajeError, "Proceso", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }
        #endregion

        /// <summary>
        /// A new unit invalidates the period dates, so they are cleared before the period name,
        /// period number and filter lists are reloaded for that unit.
        /// </summary>
        private void cbUnidadNegocio_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                txtFechaInicio.Text = "";
                txtFechaFinal.Text = "";
                SELECT_NombrePeriodo();
                SELECT_NoPeriodo();
                // The filter list is reloaded with departments, matching rbDepartamento, which the
                // designer checks by default.
                SELECT_DepartamentoHorario("DEPARTAMENTO");
            }
            catch (Exception sbs)
            {
                // Any exception from the three lookups shows here; each lookup also catches its
                // own errors.
                MessageBox.Show("Error: " + sbs.Message, "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Changing the period name clears the current rows, so results of another period cannot
        /// stay on screen or pass the row checks of the save and post buttons.
        /// </summary>
        private void cbNombrePeriodo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dtClavesEmpleados != null)
            {
                if (dtClavesEmpleados.Rows.Count > 0)
                {
                    // Rows.Clear keeps the table object, so the grid stays bound to it and simply
                    // shows no rows.
                    dtClavesEmpleados.Rows.Clear();
                }
            }

            // Part 2 of the value is the current period number, and passing true also moves
            // cbNoPeriodo to that number. This step must come first, because
            // CALCULATE_TituloFechaTabla reads the date boxes it fills and SELECT_TipoPeriodo
            // reads the number it sets.
            SELECT_FechaInicioFinPeriodo(cbNombrePeriodo.SelectedValue.ToString().Split('|')[2], true);
            CALCULATE_TituloFechaTabla();
            SELECT_TipoPeriodo();
        }

        private void cbNoPeriodo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dtClavesEmpleados != null)
            {
                if (dtClavesEmpleados.Rows.Count > 0)
                {
                    dtClavesEmpleados.Rows.Clear();
                }
            }

            // Here the chosen number itself is looked up and cbNoPeriodo is left as the user set
            // it. The type and year still come from cbNombrePeriodo.
            SELECT_FechaInicioFinPeriodo(cbNoPeriodo.SelectedValue.ToString(), false);
            CALCULATE_TituloFechaTabla();
            // Recomputes ACTUAL, FUTURO or POSTERIOR for the new number.
            SELECT_TipoPeriodo();
        }

        private void rbDepartamento_Click(object sender, EventArgs e)
        {
            SELECT_DepartamentoHorario("DEPARTAMENTO");
        }

        private void rbHorario_Click(object sender, EventArgs e)
        {
            SELECT_DepartamentoHorario("HORARIO");
        }

        /// <summary>
        /// With all employees selected the filter combo has no meaning, so it is disabled and the
        /// calculation ignores cbFiltro.
        /// </summary>
        private void rbTodos_Click(object sender, EventArgs e)
        {
            cbFiltro.Enabled = false;
        }

        /// <summary>
        /// Same validation and snapshot as the calculation button, but worker B loads saved
        /// temporary incidences instead of computing from clock data.
        /// </summary>
        private void btnIncidenciasTemporales_Click(object sender, EventArgs e)
        {
            mensajeError = "";
            error = false;
            if (ValidarCamposPeriodo())
            {
                if (ValidarCamposFiltro())
                {
                    if (MessageBox.Show("Se calcularán las incidencias temporales que se encuentren guardadas, una vez terminado el proceso, el contenido de la tabla se sobreescribirá. ¿Desea continuar?",
                                        "Integrador CYTATOR a Nómina", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // Filter values are cleared first, so a department or shift from an
                        // earlier run does not carry into this one when the filter kind changes.
                        departamento = "";
                        nombreDepartamento = "";
                        turno = "";
                        if (rbDepartamento.Checked)
                        {
                            tipoFiltro = "DEPARTAMENTO";
                            departamento = cbFiltro.SelectedValue.ToString();
                            // The department's display name is kept as well; this name, not the
                            // id, is what the temporary-incidence query receives.
                            nombreDepartamento = cbFiltro.Text;
                        }
                        if (rbHorario.Checked)
                        {
                            tipoFiltro = "HORARIO";
                            turno = cbFiltro.SelectedValue.ToString();
                        }
                        if (rbTodos.Checked)
                        {
                            tipoFiltro = "TODOS";
                        }

                        nombrePeriodo = cbNombrePeriodo.Text;
                        numeroPeriodo = cbNoPeriodo.Text;

                        periodo = cbNombrePeriodo.SelectedValue.ToString().Split('|')[0];
                        unidadNegocio = cbUnidadNegocio.SelectedValue.ToString();
                        fechaAlta = Convert.ToDateTime(txtFechaFinal.Text).AddDays(1).ToShortDateString();
                        dtClavesEmpleados = new DataTable();
                        fechaI = txtFechaInicio.Text;
                        fechaF = txtFechaFinal.Text;

                        // The previous run's busy window is released before a new one is made.
                        mensaje?.Dispose();
                        mensaje = new FrmMensajeProceso();

                        m_oWorkerB.RunWorkerAsync();
                    }
                }
                else
                {
                    if (rbDepartamento.Checked)
                    {
                        MessageBox.Show("Seleccione un departamento", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (rbHorario.Checked)
                    {
                        MessageBox.Show("Seleccioné un turno", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                MessageBox.Show("Es necesario seleccionar los campos de Unidad, Periodo y Número de Periodo", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saving requires a loaded table with rows. A period change clears the rows, so a
        /// calculation or reload must follow it before saving.
        /// </summary>
        private void btnGuardarIncidenciasTemporales_Click(object sender, EventArgs e)
        {
            if (dtClavesEmpleados != null)
            {
                if (dtClavesEmpleados.Rows.Count > 0)
                {
                    // Worker C writes each non-empty day cell through
                    // INSERT_UPDATE_Movtos_IncidenciasTemporales.
                    m_oWorkerC.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("Antes de guardar realice un calculo de incidencias", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Antes de guardar realice un calculo de incidencias", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Export needs rows in the table, although the writer reads the grid itself.
        /// </summary>
        private void btnExportarExcel_Click(object sender, EventArgs e)
        {
            if (dtClavesEmpleados != null)
            {

                if (dtClavesEmpleados.Rows.Count > 0)
                {
                    m_oWorkerD.RunWorkerAsync();
                }
                else
                {
                    MessageBox.Show("No hay registros para exportar a Excel", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("No hay registros para exportar a Excel", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Posting checks, in order, that the grid has rows, that the period is not earlier than
        /// the current one, that the user confirms, and that the table still has rows.
        /// </summary>
        private void btnGuardarCONTPAQiNominas_Click(object sender, EventArgs e)
        {
            if (dgvIncidenciasEmpleados.Rows.Count > 0)
            {
                // lblPeriodo is set by SELECT_TipoPeriodo. POSTERIOR marks a number below the
                // current period, and such periods are refused with the closed-period message.
                if (lblPeriodo.Text != "POSTERIOR")
                {
                    DialogResult result = MessageBox.Show("Se guardarán las incidencias en los movimientos de Incidencias CONTPAQi Nóminas,\nes necesario limpiar los movimientos antes de guardarlos.\n¿Desea continuar?",
                      "Integrador CYTATOR a Nóminas", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        if (dtClavesEmpleados != null)
                        {
                            if (dtClavesEmpleados.Rows.Count > 0)
                            {
                                // Worker E posts the codes and then refreshes the status marks.
                                m_oWorkerE.RunWorkerAsync();
                            }
                            else
                            {
                                MessageBox.Show("Antes de guardar realice un calculo de incidencias", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Antes de guardar realice un calculo de incidencias", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("No es posible guardar el registro porque el periodo anterior se encuentra cerrado", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Antes de guardar realice un calculo de incidencias", "Integrador CYTATOR a Nóminas", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Double-clicking a day cell opens the incidence editor for that cell. Header clicks (row
        /// -1) and the fixed employee columns are ignored.
        /// </summary>
        private void dgvIncidenciasEmpleados_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                // Columns 0 to 5 are the status mark and employee data; only column 6 and above
                // hold day text.
                if (e.ColumnIndex >= 6)
                {

                    string incidenciasAAgregarEditar = dgvIncidenciasEmpleados.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    agregarEditarIncidencias = new FrmAgregarEditarIncidencias();
                    // The editor receives the unit and the cell's current text, so it can start
                    // from the existing codes.
                    agregarEditarIncidencias.unidadNegocio = unidadNegocio;
                    agregarEditarIncidencias.incidencias = incidenciasAAgregarEditar;
                    agregarEditarIncidencias.ShowDialog();

                    // Only when the dialog reports estatus true is its selected text written back.
                    // Through the binding it reaches dtClavesEmpleados, which the save and post
                    // steps read.
                    if (agregarEditarIncidencias.estatus)
                    {
                        dgvIncidenciasEmpleados.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = agregarEditarIncidencias.txtIncidenciaSeleccionada.Text;
                    }
                    agregarEditarIncidencias.Dispose();
                }
            }
        }

        /// <summary>
        /// Fills the unit combo on load. An empty or null result leaves the combo empty, and a
        /// query error is shown instead.
        /// </summary>
        private void SELECT_UnidadNegocio()
        {
            try
            {
                DataTable dtUnidadNegocio = new DataTable();
                metodos = new ClsMetodos();
                dtUnidadNegocio = metodos.SELECT_UnidadNegocio();
                if (!metodos.error)
                {
                    if (dtUnidadNegocio != null)
                    {
                        if (dtUnidadNegocio.Rows.Count > 0)
                        {
                            cbUnidadNegocio.DataSource = dtUnidadNegocio;
                            // Display and value both use the column named by MAS.IdUnidadNegocio,
                            // so SelectedValue is the same unit id the user sees.
                            cbUnidadNegocio.DisplayMember = MAS.IdUnidadNegocio;
                            cbUnidadNegocio.ValueMember = MAS.IdUnidadNegocio;
                            // No unit is preselected, so the user's first choice fires
                            // SelectionChangeCommitted, which loads everything else.
                            cbUnidadNegocio.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error: " + metodos.mensajeError, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception sbs)
            {
                MessageBox.Show("Error: " + sbs.Message, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Lists the period names of the selected unit.
        /// </summary>
        private void SELECT_NombrePeriodo()
        {
            try
            {
                DataTable dtNombrePeriodo = new DataTable();
                metodos = new ClsMetodos();
                dtNombrePeriodo = metodos.SELECT_NombrePeriodo(cbUnidadNegocio.SelectedValue.ToString());
                if (!metodos.error)
                {
                    if (dtNombrePeriodo != null)
                    {
                        if (dtNombrePeriodo.Rows.Count > 0)
                        {
                            cbNombrePeriodo.DataSource = dtNombrePeriodo;
                            cbNombrePeriodo.DisplayMember = "NOMBREPERIODO";
                            // Codigos carries the type|year|number value that the period handlers
                            // split.
                            cbNombrePeriodo.ValueMember = "Codigos";
                            cbNombrePeriodo.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error: " + metodos.mensajeError, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception sbs)
            {
                MessageBox.Show("Error: " + sbs.Message, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Lists the period numbers of the selected unit. Choosing a period name then moves this
        /// combo automatically.
        /// </summary>
        private void SELECT_NoPeriodo()
        {
            try
            {
                DataTable dtNoPeriodo = new DataTable();
                metodos = new ClsMetodos();
                dtNoPeriodo = metodos.SELECT_NoPeriodo(cbUnidadNegocio.SelectedValue.ToString());
                if (!metodos.error)
                {
                    if (dtNoPeriodo != null)
                    {
                        if (dtNoPeriodo.Rows.Count > 0)
                        {
                            cbNoPeriodo.DataSource = dtNoPeriodo;
                            cbNoPeriodo.DisplayMember = "NumeroPeriodo";
                            cbNoPeriodo.ValueMember = "NumeroPeriodo";
                            cbNoPeriodo.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error: " + metodos.mensajeError, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception sbs)
            {
                MessageBox.Show("Error: " + sbs.Message, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The period combo value holds three parts separated by '|' (period type, year and
        /// period number, as the trailing comment says). Lookups are made only when all three parts
        /// are present. When periodoActual is true, the period-number combo is also moved to the
        /// current number.
        /// </summary>
        private void SELECT_FechaInicioFinPeriodo(string noPeriodo, bool periodoActual)
        {
            try
            {
                DataTable dtFechaInicioFinPeriodo = new DataTable();
                metodos = new ClsMetodos();
                string[] parametros = cbNombrePeriodo.SelectedValue.ToString().Split('|'); //IdTipoPeriodo|Ejercicio|NumeroPeriodo

                if (parametros.Length == 3)
                {
                    dtFechaInicioFinPeriodo = metodos.SELECT_FechaInicioFinPeriodo(cbUnidadNegocio.SelectedValue.ToString(), parametros[0], parametros[1], noPeriodo);
                    if (!metodos.error)
                    {
                        if (dtFechaInicioFinPeriodo != null)
                        {
                            if (dtFechaInicioFinPeriodo.Rows.Count > 0)
                            {
                                // Row 0 holds the start in column 0 and the end in column 1. Both
                                // are stored as short-date text in read-only boxes, which the
                                // later steps parse back.
                                txtFechaInicio.Text = Convert.ToDateTime(dtFechaInicioFinPeriodo.Rows[0][0].ToString()).ToShortDateString();
                                txtFechaFinal.Text = Convert.ToDateTime(dtFechaInicioFinPeriodo.Rows[0][1].ToString()).ToShortDateString();

                                if (periodoActual)
                                {
                                    // Setting SelectedValue in code does not raise
                                    // SelectionChangeCommitted, so the number handler does not run
                                    // a second lookup.
                                    cbNoPeriodo.SelectedValue = parametros[2];
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Error: " + metodos.mensajeError, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

            }
            catch (Exception sbs)
            {
                MessageBox.Show("Error: " + sbs.Message, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Labels the chosen number relative to the current one, taken from part 2 of the period
        /// value. With current 7, choosing 7 gives ACTUAL, 9 gives FUTURO and 5 gives POSTERIOR.
        /// </summary>
        private void SELECT_TipoPeriodo()
        {
            try
            {
                string[] periodoActualNoPeriodo = cbNombrePeriodo.SelectedValue.ToString().Split('|'); //IdTipoPeriodo|Ejercicio|NumeroPeriodo
                if (periodoActualNoPeriodo.Length > 0)
                {
                    int noPeriodoActual = Convert.ToInt32(periodoActualNoPeriodo[2]);
                    // cbNoPeriodo.Text must parse as an integer; if it does not, the failure is
                    // recorded in the fields rather than shown.
                    int noPeriodoSeleccionado = Convert.ToInt32(cbNoPeriodo.Text);

                    if (noPeriodoSeleccionado == noPeriodoActual)
                    {
                        lblPeriodo.Text = "ACTUAL";
                    }
                    else if (noPeriodoSeleccionado > noPeriodoActual)
                    {
                        lblPeriodo.Text = "FUTURO";
                    }
                    else if (noPeriodoSeleccionado < noPeriodoActual)
                    {
                        lblPeriodo.Text = "POSTERIOR";
                    }
                }
            }
            catch (Exception tp)
            {
                // Failures land in error and mensajeError, which the calculation buttons reset
                // before their next run.
                mensajeError = tp.Message;
                error = true;
            }
        }

        /// <summary>
        /// Loads departments or shifts, chosen by tipo, into cbFiltro for the selected unit.
        /// </summary>
        private void SELECT_DepartamentoHorario(string tipo)
        {
            try
            {
                DataTable dtDepartamentoHorario = new DataTable();
                metodos = new ClsMetodos();
                dtDepartamentoHorario = metodos.SELECT_DepartamentoHorario(tipo, cbUnidadNegocio.SelectedValue.ToString());
                if (!metodos.error)
                {
                    if (dtDepartamentoHorario != null)
                    {
                        if (dtDepartamentoHorario.Rows.Count > 0)
                        {
                            cbFiltro.DataSource = dtDepartamentoHorario;
                            cbFiltro.DisplayMember = "DESCRIPCION";
                            // IDD becomes SelectedValue, the departamento or turno sent to
                            // SELECT_ClavesEmpleado. DESCRIPCION is the name shown and, for
                            // departments, the text copied to nombreDepartamento.
                            cbFiltro.ValueMember = "IDD";
                            cbFiltro.SelectedIndex = -1;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Error: " + metodos.mensajeError, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
            catch (Exception sbs)
            {
                MessageBox.Show("Error: " + sbs.Message, "Procesos", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void SELECT_CalcularIncidencias()
        {
            try
            {
                metodos = new ClsMetodos();
                // The employee table defines which rows exist, and every later pass writes into
                // its day columns by position.
                dtClavesEmpleados = metodos.SELECT_ClavesEmpleado(periodo, unidadNegocio, fechaAlta, departamento, turno, tipoFiltro);

                cantidadRegistrosEmpleados = dtClavesEmpleados.Rows.Count;

                // Order matters. The CYTATOR pass writes the first text of each day, and the
                // early-exit pass appends to it. The stored-code pass then marks column 0 from
                // that text, and the vacation pass overwrites days that have CONTPAQi vacation or
                // incapacity codes. The first three passes catch their own errors, so later passes
                // still run after one fails.
                SELECT_Movtos_IncidenciasCYTATOR();
                SELECT_Movtos_SalidaNoPermitida();
                SELECT_Movtos_IncidenciasNom10010();
                SELECT_Movtos_VacacionesIncapacidad();
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        /// <summary>
        /// True only when unit, period name and period number each have a selection.
        /// </summary>
        private bool ValidarCamposPeriodo()
        {
            bool result = false;
            if ((cbUnidadNegocio.SelectedIndex > -1) && (cbNombrePeriodo.SelectedIndex > -1) && (cbNoPeriodo.SelectedIndex > -1))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        private bool ValidarCamposFiltro()
        {
            bool result = false;
            if ((rbDepartamento.Checked || rbHorario.Checked) && cbFiltro.SelectedIndex > -1)
            {
                result = true;
            }
            else if (rbTodos.Checked)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Adds columns 5 and 6 of every row for one employee and counts how many rows carry each
        /// kind. Take two rows: one with 2 hours in column 5 and 0 in column 6, and one with 1.5 in
        /// column 5 and 1 in column 6. They give 4.5, with two double rows and one triple row.
        /// </summary>
        private double CALCULATE_HorasExtrasEmpleado(DataRow[] incidenciasEmpleado)
        {
            double auxHrsExtra;
            auxHrsExtra = 0;
            // The counters are reset here because they are shared fields used while the same
            // employee's days are written.
            contarRegistrodeH2 = 0;
            contarRegistrodeH3 = 0;
            try
            {
                foreach (DataRow incidencia in incidenciasEmpleado)
                {
                    auxHrsExtra = auxHrsExtra + Convert.ToDouble(incidencia[5]) + Convert.ToDouble(incidencia[6]);
                    if (Convert.ToDouble(incidencia[5]) > 0)
                    {
                        contarRegistrodeH2++;
                    }
                    if (Convert.ToDouble(incidencia[6]) > 0)
                    {
                        contarRegistrodeH3++;
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
            return auxHrsExtra;
        }
        #region Tiempo Extra: H1=HorasExtras H2=DosHorasExtras H3=TresHorasExtras
        /// <summary>
        /// First pass: turns each employee's clock-system rows into day text. For each date it
        /// writes RETARDO, late-entry minutes, vacation or incapacity marks and the overtime
        /// entries, or #N/A when the date has no clock row. Overtime budgets are spread across the
        /// employee's rows as it goes.
        /// </summary>
        private void SELECT_Movtos_IncidenciasCYTATOR()
        {
            try
            {
                metodos = new ClsMetodos();
                int columna = 6;
                double TiempoExtra = 0;
                string incidencias = "";
                string RetardoSalidaStatus = "";
                DataTable dtMovtosIncidenciasCYTATOR = new DataTable();
                DataTable dtMovtosSalidaSinChecar = new DataTable();
                DataTable dtMovtosLOGSTCPIPSalidaSinChecar = new DataTable();
                // One query covers all employees; rows are then picked per employee and date with
                // DataTable.Select.
                dtMovtosIncidenciasCYTATOR = metodos.SELECT_Movtos_IncidenciasCYTATOR(dtClavesEmpleados, fechaI, fechaF, TiempoExtraRedondeo);
                // The missing-check tables are loaded only when that feature is enabled. Otherwise
                // they stay empty and the missing-check test below is skipped.
                if (SalidaSinChecarBan)
                {
                    dtMovtosSalidaSinChecar = metodos.SELECT_Movtos_SalidaSinChecar(dtClavesEmpleados, fechaI, fechaF);
                    dtMovtosLOGSTCPIPSalidaSinChecar = metodos.SELECT_Movtos_LOGSTCPIP_SalidaSinChecar(dtClavesEmpleados, fechaI, fechaF);
                }
                foreach (DataRow Registro in dtClavesEmpleados.Rows)
                {
                    columna = 6;
                    incidencias = "";

                    // Column 1 is the employee key; every Select here matches it against the Clave
                    // column.
                    DataRow[] registrosCYTATOR = dtMovtosIncidenciasCYTATOR.Select(string.Format("Clave = '{0}'", Registro[1]));
                    totalHorasExtrasEmpleado = 0;
                    totalHorasExtrasDoblesH2 = 0;
                    totalHorasExtrasTriplesH3 = 0;
                    totalHorasExtrasEmpleado = CALCULATE_HorasExtrasEmpleado(registrosCYTATOR);

                    // The first nine hours of the period's overtime count as double and the rest
                    // as triple. A total of 12 gives budgets of 9 and 3; a total of 7 gives 7 and
                    // 0.
                    if (totalHorasExtrasEmpleado > 9)
                    {
                        totalHorasExtrasDoblesH2 = 9;
                        totalHorasExtrasTriplesH3 = totalHorasExtrasEmpleado - 9;
                    }
                    else
                    {
                        totalHorasExtrasDoblesH2 = totalHorasExtrasEmpleado;
                    }

                    // columna advances once per date, keeping fechasPeriodo entry i tied to column
                    // 6 + i.
                    foreach (string Fechas in fechasPeriodo)
                    {
                        RetardoSalidaStatus = "";
                        // FechaMovto is compared with short-date text, so the query must return
                        // dates in the same format the current culture produces.
                        DataRow[] registrosCYTATORPorFecha = dtMovtosIncidenciasCYTATOR.Select(string.Format("Clave = '{0}' AND FechaMovto = '{1}'", Registro[1], Convert.ToDateTime(Fechas).ToShortDateString()));

                        //Validar Salida sin Checar
                        if (dtMovtosSalidaSinChecar != null && dtMovtosSalidaSinChecar.Rows.Count > 0 && dtMovtosLOGSTCPIPSalidaSinChecar != null && dtMovtosLOGSTCPIPSalidaSinChecar.Rows.Count > 0)
                        {
                            // A day is flagged when the clock system has an exit, or an entry,
                            // with no event of the same type in the LOGSTCPIP table. Both checks
                            // set the same text, so a day that fails both is flagged once.
                            DataRow[] registrosCYTATORSalidaSinChecar = dtMovtosSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Salida'");
                            DataRow[] registrosOTMLOGSTCPIPSalidaSinChecar = dtMovtosLOGSTCPIPSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Salida'");
                            DataRow[] registrosCYTATORSalidaSinChecar2 = dtMovtosSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Entrada'");
                            DataRow[] registrosOTMLOGSTCPIPSalidaSinChecar2 = dtMovtosLOGSTCPIPSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Entrada'");

                            int registrosCYTATORSalidaSinChecarRows = registrosCYTATORSalidaSinChecar.Length;
                            int registrosOTMLOGSTCPIPSalidaSinChecarRows = registrosOTMLOGSTCPIPSalidaSinChecar.Length;
                            int registrosCYTATORSalidaSinChecar2Rows = registrosCYTATORSalidaSinChecar2.Length;
                            int registrosOTMLOGSTCPIPSalidaSinChecar2Rows = registrosOTMLOGSTCPIPSalidaSinChecar2.Length;

                            if (registrosCYTATORSalidaSinChecarRows > 0 && registrosOTMLOGSTCPIPSalidaSinChecarRows == 0)
                            {
                                RetardoSalidaStatus = "," + SalidaSinChecar;
                            }

                            if (registrosCYTATORSalidaSinChecar2Rows > 0 && registrosOTMLOGSTCPIPSalidaSinChecar2Rows == 0)
                            {
                                RetardoSalidaStatus = "," + SalidaSinChecar;
                            }
                        }

                        if (registrosCYTATORPorFecha.Length > 0)
                        {
                            foreach (DataRow registro in registrosCYTATORPorFecha)
                            {
                                // incidencias is rebuilt for each clock row. When a date has
                                // several rows, each one writes the cell, and later rows build on
                                // what earlier ones wrote.
                                incidencias = "";
                                if (registro[2].ToString().Trim().Length > 0)
                                {
                                    // Column 2 holds the incidence kind; RETARDO is written as a
                                    // plain code with no amount.
                                    if (registro[2].Equals("RETARDO"))
                                    {
                                        Registro[columna] = string.Format("{0}", registro[2].ToString());
                                    }

                                    // A late entry becomes minutes@ENTRADA FUERA DE LIMITE, using
                                    // column 3, unless the day was flagged for a missing check, in
                                    // which case the flag text is written instead. A zero
                                    // conversion writes nothing.
                                    if (registro[2].Equals("ENTRADA FUERA DE LIMITE"))
                                    {
                                        if (RetardoSalidaStatus.Trim().Length == 0)
                                        {
                                            TiempoExtra = metodos.SELECT_ConversionMinutos((Convert.ToDouble(registro[3])));
                                            if (TiempoExtra > 0)
                                            {
                                                Registro[columna] = string.Format("{0}@{1}", TiempoExtra, registro[2].ToString());
                                            }
                                        }
                                        else
                                        {
                                            Registro[columna] = RetardoSalidaStatus;
                                        }
                                    }
                                }
                                else
                                {
                                    // A row with no incidence kind still carries the missing-check
                                    // flag onto the day.
                                    if (RetardoSalidaStatus.Trim().Length > 0)
                                    {
                                        Registro[columna] = RetardoSalidaStatus;
                                    }
                                }

                                // Columns 7 and 8 are the vacation and incapacity flags. Vacation
                                // fills only an empty cell, while incapacity replaces whatever is
                                // there. On other days, the cell text becomes the base that
                                // overtime is appended to.
                                if (Convert.ToBoolean(registro[7]) || Convert.ToBoolean(registro[8]))
                                {
                                    if (Convert.ToBoolean(registro[7]))
                                    {
                                        if (Registro[columna].Equals(""))
                                        {
                                            Registro[columna] = "VACACIONES";
                                        }
                                    }
                                    if (Convert.ToBoolean(registro[8]))
                                    {
                                        Registro[columna] = "INCAPACIDAD";
                                    }
                                }
                                else
                                {
                                    incidencias = Registro[columna].ToString();
                                }

                                // Column 4 holds simple overtime. When enabled, it is capped
                                // through VALIDATE_TiempoExtraMaximo and appended with a trailing
                                // '@' and no code.
                                if (Convert.ToDouble(registro[4]) > 0)
                                {
                                    if (HorasExtrasNormales)
                                    {
                                        string tiempoExtra = metodos.VALIDATE_TiempoExtraMaximo(TiempoExtraMax, Convert.ToDouble(registro[4]), "");
                                        incidencias += incidencias != "" ? "," + tiempoExtra + "@" : tiempoExtra + "@";
                                    }
                                }


                                if (Convert.ToDouble(registro[5]) > 0)
                                {
                                    if (HorasExtrasDobles)
                                    {


                                        double tiempoExtra = metodos.SELECT_ConvertirTiempoExtraAMinutos(Convert.ToDouble(registro[5]));

                                        // Double hours draw from the double budget. While more
                                        // than one double row remains and the row fits, the row's
                                        // own hours are taken; otherwise the whole remainder is
                                        // written and the budget is zeroed. With a budget of 9 and
                                        // rows of 4, 4 and 4, the first two rows take 4 each,
                                        // leaving 1, and the third writes that remaining 1.
                                        if (totalHorasExtrasDoblesH2 > 0)
                                        {
                                            if (Convert.ToDouble(registro[5]) < totalHorasExtrasDoblesH2)
                                            {
                                                if (contarRegistrodeH2 > 1)
                                                {
                                                    totalHorasExtrasDoblesH2 -= Convert.ToDouble(registro[5]);
                                                    var tiempoExtraI = tiempoExtra.ToString();
                                                    incidencias += incidencias != "" ? "," + tiempoExtraI + "@" : tiempoExtraI + "@";
                                                }
                                                else
                                                {
                                                    var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasDoblesH2).ToString();
                                                    incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                    totalHorasExtrasDoblesH2 = 0;
                                                }
                                            }
                                            else
                                            {
                                                var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasDoblesH2).ToString();
                                                incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                totalHorasExtrasDoblesH2 = 0;
                                            }
                                            contarRegistrodeH2--;
                                        }
                                        else
                                        {
                                            // Once the double budget is spent, double hours draw
                                            // from the triple budget in the same way, so hours
                                            // above nine are written even when they sit in double
                                            // rows.
                                            if (totalHorasExtrasTriplesH3 > 0)
                                            {
                                                if (Convert.ToDouble(registro[5]) < totalHorasExtrasTriplesH3)
                                                {
                                                    if (contarRegistrodeH2 > 1)
                                                    {
                                                        totalHorasExtrasTriplesH3 -= Convert.ToDouble(registro[5]);
                                                        var tiempoExtraI = tiempoExtra.ToString();
                                                        incidencias += incidencias != "" ? "," + tiempoExtra + "@" : tiempoExtraI + "@";
                                                    }
                                                    else
                                                    {
                                                        var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasTriplesH3).ToString();
                                                        incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                        totalHorasExtrasTriplesH3 = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasTriplesH3).ToString();
                                                    incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                    totalHorasExtrasTriplesH3 = 0;
                                                }
                                                contarRegistrodeH2--;
                                            }
                                        }
                                    }
                                }

                                if (Convert.ToDouble(registro[6]) > 0)
                                {
                                    if (HorasExtrasTriples)
                                    {
                                        double tiempoExtra = metodos.SELECT_ConvertirTiempoExtraAMinutos(Convert.ToDouble(registro[6]));

                                        // Triple hours mirror the double logic: they draw from the
                                        // triple budget first, and the countdown uses
                                        // contarRegistrodeH3.
                                        if (totalHorasExtrasTriplesH3 > 0)
                                        {
                                            if (Convert.ToDouble(registro[6]) < totalHorasExtrasTriplesH3)
                                            {
                                                if (contarRegistrodeH3 > 1)
                                                {
                                                    totalHorasExtrasTriplesH3 -= Convert.ToDouble(registro[6]);
                                                    var tiempoExtraI = tiempoExtra.ToString();
                                                    incidencias += incidencias != "" ? "," + tiempoExtra + "@" : tiempoExtraI + "@";
                                                }
                                                else
                                                {
                                                    var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasTriplesH3).ToString();
                                                    incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                    totalHorasExtrasTriplesH3 = 0;
                                                }
                                            }
                                            else
                                            {
                                                var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasTriplesH3).ToString();
                                                incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                totalHorasExtrasTriplesH3 = 0;
                                            }
                                            contarRegistrodeH3--;
                                        }
                                        else
                                        {
                                            // With the triple budget spent, triple hours fall back
                                            // to the double budget.
                                            if (totalHorasExtrasDoblesH2 > 0)
                                            {
                                                if (Convert.ToDouble(registro[6]) < totalHorasExtrasDoblesH2)
                                                {
                                                    if (contarRegistrodeH3 > 1)
                                                    {
                                                        totalHorasExtrasDoblesH2 -= Convert.ToDouble(registro[6]);
                                                        var tiempoExtraI = tiempoExtra.ToString();
                                                        incidencias += incidencias != "" ? "," + tiempoExtraI + "@" : tiempoExtraI + "@";
                                                    }
                                                    else
                                                    {
                                                        var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasDoblesH2).ToString();
                                                        incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                        totalHorasExtrasDoblesH2 = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasDoblesH2).ToString();
                                                    incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                                    totalHorasExtrasDoblesH2 = 0;
                                                }
                                                contarRegistrodeH3--;
                                            }
                                        }
                                    }
                                }

                                // After the last double and triple rows, a row without triple
                                // hours still receives any triple budget left. In the 4, 4, 4
                                // example with a total of 12, the third row also gets the 3 triple
                                // hours.
                                if (Convert.ToDouble(registro[6]) == 0 && contarRegistrodeH2 == 0 && contarRegistrodeH3 == 0 && totalHorasExtrasTriplesH3 > 0)
                                {
                                    var convertirHorasAMinutos = metodos.SELECT_ConvertirTiempoExtraAMinutos(totalHorasExtrasTriplesH3).ToString();
                                    incidencias += incidencias != "" ? "," + convertirHorasAMinutos + "@" : convertirHorasAMinutos + "@";
                                    totalHorasExtrasTriplesH3 = 0;
                                }

                                // The cell is overwritten only when this row produced text, so an
                                // earlier row's text survives an empty later row.
                                if (incidencias.Trim().Length > 0)
                                {
                                    Registro[columna] = incidencias;
                                }
                            }
                        }
                        else
                        {
                            // A date with no clock row is marked #N/A, a mark that the stored-code
                            // check and the posting step both skip.
                            Registro[columna] = "#N/A";
                        }
                        columna++;
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        private void CALCULATE_HorasExtraEmpleado_H2_H3(double horasExtras, string tipoHoras)
        {
            try
            {
                if (totalHorasExtrasDoblesH2 > 0)
                {
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region Movtos Salida No Permitida | Movtos Incidencias NOM10010

        /// <summary>
        /// Appends early-exit entries to each day cell. It runs after the CYTATOR pass so that it adds
        /// to those values. Days marked VACACIONES are left unchanged.
        /// </summary>
        private void SELECT_Movtos_SalidaNoPermitida()
        {
            try
            {
                int columna = 6;
                string incidencias = "";
                metodos = new ClsMetodos();
                // Queried once for all employees; an empty or null result leaves the table
                // untouched.
                DataTable dtMovtosSalidaNoPermitida = metodos.SELECT_Movtos_SalidaNoPermitida(dtClavesEmpleados, fechaI, fechaF);
                if (dtMovtosSalidaNoPermitida != null)
                {
                    if (dtMovtosSalidaNoPermitida.Rows.Count > 0)
                    {
                        foreach (DataRow Registro in dtClavesEmpleados.Rows)
                        {
                            columna = 6;
                            foreach (string Fechas in fechasPeriodo)
                            {
                                incidencias = "";
                                // Returns the early-exit entries for one employee and date, or an
                                // empty string.
                                string incidenciasSalidaNoPermitidaTiempo = CALCULATE_SalidaNoPermitida(dtMovtosSalidaNoPermitida, Registro[1].ToString(), Convert.ToDateTime(Fechas).ToShortDateString());
                                if (incidenciasSalidaNoPermitidaTiempo.Trim().Length > 0)
                                {
                                    // Entries are appended to existing text after a comma; an
                                    // empty cell receives the entries alone.
                                    if (!Registro[columna].Equals("VACACIONES"))
                                    {
                                        incidencias = Registro[columna].ToString();
                                        incidencias += (incidencias != "") ? "," + incidenciasSalidaNoPermitidaTiempo : incidenciasSalidaNoPermitidaTiempo;
                                        Registro[columna] = incidencias;
                                    }
                                }
                                columna++;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        /// <summary>
        /// Marks each employee in column 0. The mark is 1 when every code of every checked day
        /// matches a stored Nom10010 row with a non-empty ValorTexto, and 2 as soon as one does
        /// not. Days holding VACACIONES, INCAPACIDAD, #N/A, Falta or nothing are not checked.
        /// </summary>
        private void SELECT_Movtos_IncidenciasNom10010()
        {
            try
            {
                int columna = 6;
                metodos = new ClsMetodos();
                DataTable dtMovtosIncidencias10010 = metodos.SELECT_Movtos_IncidenciasNom10010(unidadNegocio, periodo, fechaI, fechaF, dtClavesEmpleados, nombrePeriodo, numeroPeriodo);
                bool StatusI = true;
                foreach (DataRow registro in dtClavesEmpleados.Rows)
                {
                    columna = 6;
                    StatusI = true;

                    foreach (string Fechas in fechasPeriodo)
                    {
                        // The comparisons are on the whole cell text, so a cell such as
                        // INCAPACIDAD,X is checked code by code.
                        if (!registro[columna].ToString().Equals("VACACIONES") &&
                             !registro[columna].ToString().Equals("INCAPACIDAD") &&
                             !registro[columna].ToString().Equals("#N/A") &&
                             !registro[columna].ToString().Equals("") &&
                             !registro[columna].ToString().Equals("Falta"))
                        {
                            string[] incidenciasxDia = registro[columna].ToString().Split(',');
                            foreach (string incidendia in incidenciasxDia)
                            {
                                // Each code is matched literally against Nom10010, so an amount
                                // entry such as 60@ENTRADA FUERA DE LIMITE must be stored in that
                                // same form.
                                DataRow[] registros = dtMovtosIncidencias10010.Select(string.Format("Clave = '{0}'", registro[1]) + " AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND Nom10010 = '" + incidendia + "' AND ValorTexto is not null AND ValorTexto != ''");
                                if (registros.Length == 0)
                                {
                                    StatusI = false;
                                    break;
                                }
                                else
                                {
                                    StatusI = true;
                                }
                            }
                        }

                        // One unmatched code ends the day loop, so the employee is marked 2
                        // without later days being checked.
                        if (StatusI == false) { break; }
                        columna++;
                    }
                    // An employee with no checkable days keeps StatusI true and is marked 1.
                    if (StatusI)
                    {
                        registro[0] = "1";
                    }
                    else
                    {
                        registro[0] = "2";
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }
        #endregion

        private void SELECT_Movtos_SalidaSinChecar()
        {
            try
            {
                int columna = 6;
                string incidencias = "";
                metodos = new ClsMetodos();

                DataTable dtMovtosSalidaSinChecar = metodos.SELECT_Movtos_SalidaSinChecar(dtClavesEmpleados, fechaI, fechaF);
                DataTable dtMovtosLOGSTCPIPSalidaSinChecar = metodos.SELECT_Movtos_LOGSTCPIP_SalidaSinChecar(dtClavesEmpleados, fechaI, fechaF);

                foreach (DataRow Registro in dtClavesEmpleados.Rows)
                {
                    columna = 6;
                    foreach (string Fechas in fechasPeriodo)
                    {
                        incidencias = "";

                        DataRow[] registrosCYTATORSalidaSinChecar = dtMovtosSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Salida'");
                        DataRow[] registrosCYTATORSalidaSinChecar2 = dtMovtosSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Entrada'");
                        DataRow[] registrosOTMLOGSTCPIPSalidaSinChecar = dtMovtosLOGSTCPIPSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Salida'");
                        DataRow[] registrosOTMLOGSTCPIPSalidaSinChecar2 = dtMovtosLOGSTCPIPSalidaSinChecar.Select("Clave = '" + Registro[1].ToString() + "' AND FechaMovto = '" + Convert.ToDateTime(Fechas).ToShortDateString() + "' AND TipoEvento = 'Entrada'");

                        int registrosCYTATORSalidaSinChecarRows = registrosCYTATORSalidaSinChecar.Length;
                        int registrosCYTATORSalidaSinChecar2Rows = registrosCYTATORSalidaSinChecar2.Length;
                        int registrosOTMLOGSTCPIPSalidaSinChecarRows = registrosOTMLOGSTCPIPSalidaSinChecar.Length;
                        int registrosOTMLOGSTCPIPSalidaSinChecar2Rows = registrosOTMLOGSTCPIPSalidaSinChecar2.Length;

                        if (registrosCYTATORSalidaSinChecarRows > 0 && registrosOTMLOGSTCPIPSalidaSinChecarRows == 0)
                        {
                            incidencias = Registro[columna].ToString();
                            incidencias += (incidencias != "") ? "," + SalidaSinChecar : "" + SalidaSinChecar;
                            Registro[columna] = incidencias;
                        }

                        if (registrosCYTATORSalidaSinChecar2Rows > 0 && registrosOTMLOGSTCPIPSalidaSinChecar2Rows == 0)
                        {
                            if (incidencias.Trim().Length == 0)
                            {
                                incidencias = Registro[columna].ToString();
                                incidencias += (incidencias != "") ? "," + SalidaSinChecar : "" + SalidaSinChecar;
                                Registro[columna] = incidencias;
                            }
                        }
                        columna++;
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        /// <summary>
        /// Writes each employee's CONTPAQi vacation and incapacity codes onto the dates they apply
        /// to. Unlike the other passes it has no catch of its own, so a failure goes to the
        /// caller's handler.
        /// </summary>
        private void SELECT_Movtos_VacacionesIncapacidad()
        {
            metodos = new ClsMetodos();
            int columna = 6;
            string incidencias = "";
            dtMovtos_VICONTPAQiNominas = new DataTable();
            dtMovtos_VICONTPAQiNominas = metodos.SELECT_Movtos_IncidenciasVacacionesIncapacidadCONTPAQiNominas(dtClavesEmpleados, unidadNegocio, Convert.ToDateTime(fechaI), Convert.ToDateTime(fechaF));

            foreach (DataRow registro in dtClavesEmpleados.Rows)
            {
                columna = 6;
                foreach (string Fechas in fechasPeriodo)
                {
                    incidencias = "";
                    // Rows are matched on AplicarHasta, so a movement lands on the date held in
                    // that column.
                    DataRow[] registroI = dtMovtos_VICONTPAQiNominas.Select(string.Format("Clave = '{0}' AND AplicarHasta = '{1}'", registro[1], Convert.ToDateTime(Fechas).ToShortDateString()));

                    if (registroI.Length > 0)
                    {
                        foreach (DataRow registroVI in registroI)
                        {
                            incidencias += incidencias != "" ? string.Format(",{0}", registroVI["Nomina_IncapacidadVacaciones"]) : string.Format("{0}", registroVI["Nomina_IncapacidadVacaciones"]);
                        }
                        if (incidencias.Trim().Length > 0)
                        {
                            // Several movements on one date are joined with commas and replace the
                            // cell, discarding what earlier passes wrote there.
                            registro[columna] = incidencias;
                        }
                    }
                    columna++;
                }
            }
        }

        /// <summary>
        /// True when any comma-separated code of a day equals a vacation or incapacity code
        /// CONTPAQi already holds for that employee and date, using the table kept from the last
        /// calculation. Empty text or an empty table gives false.
        /// </summary>
        private bool VALIDATE_Movtos_VacacionesIncapacidad(string clave, string fechaP, string incidenciasDia)
        {
            bool result = false;
            DataRow[] registro = null;
            if (dtMovtos_VICONTPAQiNominas != null)
            {
                if (dtMovtos_VICONTPAQiNominas.Rows.Count > 0)
                {
                    if (incidenciasDia.Trim().Length > 0)
                    {
                        string[] incidencias = incidenciasDia.Split(',');
                        if (incidencias.Length > 0)
                        {
                            foreach (string incidencia in incidencias)
                            {
                                // Stops at the first match.
                                registro = dtMovtos_VICONTPAQiNominas.Select("Clave = '" + clave + "' AND AplicarHasta = '" + Convert.ToDateTime(fechaP).ToShortDateString() + "' AND Nomina_IncapacidadVacaciones = '" + incidencia + "'");
                                if (registro.Length > 0)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Turns one employee's early-exit rows for one date into entries of the form
        /// amount@SalidasTemprana, choosing the method by row count. A single row converts its
        /// column 0. Each pair of rows gives the time difference between their column 3 values. The
        /// odd last row of a 3-row or 5-row day is converted like a single row. Counts other than
        /// 1, 2, 3 and 5 produce an empty string.
        /// </summary>
        private string CALCULATE_SalidaNoPermitida(DataTable dtMovtosSalidaNoPermitida, string clave, string fechaMovto)
        {
            string SalidaNoPermitidaIncidencias = "";
            double TiempoSalida = 0;
            try
            {
                DataRow[] registroSalidaNoPermitida = dtMovtosSalidaNoPermitida.Select("Clave = '" + clave + "' AND FechaMovto = '" + fechaMovto + "'");
                if (registroSalidaNoPermitida.Length > 0)
                {
                    int Registros = registroSalidaNoPermitida.Length;
                    switch (Registros)
                    {
                        case 1:
                            TiempoSalida = metodos.SELECT_ConversionMinutos(Convert.ToDouble(registroSalidaNoPermitida[0][0]));

                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias = string.Format("{0}@{1}", TiempoSalida, SalidasTemprana);
                            }
                            break;
                        case 2:
                            // For two rows, the column 3 timestamps of row 0 and row 1 go to
                            // SELECT_DiferenciaTiempo; a zero or negative result writes nothing.
                            TiempoSalida = metodos.SELECT_DiferenciaTiempo(Convert.ToDateTime(registroSalidaNoPermitida[0][3]), Convert.ToDateTime(registroSalidaNoPermitida[1][3]));

                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias = TiempoSalida.ToString() + '@' + SalidasTemprana;
                            }
                            break;
                        case 3:
                            TiempoSalida = metodos.SELECT_DiferenciaTiempo(Convert.ToDateTime(registroSalidaNoPermitida[0][3]), Convert.ToDateTime(registroSalidaNoPermitida[1][3]));

                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias = TiempoSalida.ToString() + '@' + SalidasTemprana;
                            }
                            TiempoSalida = metodos.SELECT_ConversionMinutos(Convert.ToDouble(registroSalidaNoPermitida[2][0]));

                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias += SalidaNoPermitidaIncidencias != "" ? string.Format(",{0}@{1}", TiempoSalida, SalidasTemprana) : string.Format("{0}@{1}", TiempoSalida, SalidasTemprana);
                            }
                            break;
                        // Five rows yield up to three comma-joined entries: two paired differences
                        // and the last row's converted value.
                        case 5:

                            TiempoSalida = metodos.SELECT_DiferenciaTiempo(Convert.ToDateTime(registroSalidaNoPermitida[0][3]), Convert.ToDateTime(registroSalidaNoPermitida[1][3]));
                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias = string.Format("{0}@{1}", TiempoSalida, SalidasTemprana);
                            }

                            TiempoSalida = metodos.SELECT_DiferenciaTiempo(Convert.ToDateTime(registroSalidaNoPermitida[2][3]), Convert.ToDateTime(registroSalidaNoPermitida[3][3]));

                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias += SalidaNoPermitidaIncidencias != "" ? string.Format(",{0}@{1}", TiempoSalida, SalidasTemprana) : string.Format("{0}@{1}", TiempoSalida, SalidasTemprana);
                            }

                            TiempoSalida = metodos.SELECT_ConversionMinutos(Convert.ToDouble(registroSalidaNoPermitida[4][0]));

                            if (TiempoSalida > 0)
                            {
                                SalidaNoPermitidaIncidencias += SalidaNoPermitidaIncidencias != "" ? string.Format(",{0}@{1}", TiempoSalida, SalidasTemprana) : string.Format("{0}@{1}", TiempoSalida, SalidasTemprana);
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
            return SalidaNoPermitidaIncidencias;
        }

        /// <summary>
        /// Builds fechasPeriodo from the date boxes and shows one grid column per date. A period of
        /// fifteen dates gives diasPeriodo 14, fifteen entries, and columns 6 to 20 visible with
        /// those dates as titles.
        /// </summary>
        private void CALCULATE_TituloFechaTabla()
        {
            try
            {
                TimeSpan diasDelPeriodo = Convert.ToDateTime(txtFechaFinal.Text) - Convert.ToDateTime(txtFechaInicio.Text);
                diasPeriodo = diasDelPeriodo.Days;
                // The array holds diasPeriodo + 1 entries because both the start and end dates are
                // included.
                fechasPeriodo = new string[diasPeriodo + 1];

                // This local fechaI shadows the field of the same name; the field is left
                // unchanged.
                string fechaI = txtFechaInicio.Text;
                for (int i = 0; i <= diasPeriodo; i++)
                {
                    fechasPeriodo[i] = fechaI;
                    fechaI = Convert.ToDateTime(fechaI).AddDays(1).ToShortDateString();
                }

                // All 31 day columns are hidden first, so a shorter period does not leave a longer
                // one's titles visible. A period of more than 31 dates runs past the last column
                // and ends in the catch.
                for (int i = 6; i < 37; i++)
                {
                    dgvIncidenciasEmpleados.Columns[i].HeaderText = "";
                    dgvIncidenciasEmpleados.Columns[i].Visible = false;
                }

                int Col = 6;
                foreach (string Fechas in fechasPeriodo)
                {
                    dgvIncidenciasEmpleados.Columns[Col].HeaderText = Fechas;
                    dgvIncidenciasEmpleados.Columns[Col].Visible = true;
                    Col++;
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        /// <summary>
        /// Defaults are set before reading, so an empty table or a failed read leaves every feature
        /// off and both codes empty.
        /// </summary>
        private void SELECT_ConfiguracionIncidencias()
        {
            TiempoExtraMax = 0;
            TiempoExtraRedondeo = false;
            HorasExtrasNormales = false;
            HorasExtrasDobles = false;
            HorasExtrasTriples = false;
            SalidasTemprana = "";
            SalidaSinChecarBan = false;
            SalidaSinChecar = "";
            try
            {
                metodos = new ClsMetodos();
                dtConfigIncidencias = metodos.SELECT_ConfiguracionIncidencias();
                if (dtConfigIncidencias != null)
                {
                    if (dtConfigIncidencias.Rows.Count > 0)
                    {
                        // Columns are read by position from row 0: cap, rounding switch, simple,
                        // double and triple overtime switches, early-exit code, missing-check
                        // switch and missing-check code.
                        TiempoExtraMax = Convert.ToInt32(dtConfigIncidencias.Rows[0][0]);
                        TiempoExtraRedondeo = Convert.ToBoolean(dtConfigIncidencias.Rows[0][1]);
                        HorasExtrasNormales = Convert.ToBoolean(dtConfigIncidencias.Rows[0][2]);
                        HorasExtrasDobles = Convert.ToBoolean(dtConfigIncidencias.Rows[0][3]);
                        HorasExtrasTriples = Convert.ToBoolean(dtConfigIncidencias.Rows[0][4]);
                        SalidasTemprana = Convert.ToString(dtConfigIncidencias.Rows[0][5]);
                        SalidaSinChecarBan = Convert.ToBoolean(dtConfigIncidencias.Rows[0][6]);
                        SalidaSinChecar = Convert.ToString(dtConfigIncidencias.Rows[0][7]);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Reload path: the same employee query as the calculation, then saved temporary text
        /// instead of the clock passes, followed by the stored-code check and the CONTPAQi vacation
        /// overwrite.
        /// </summary>
        private void SELECT_CalcularIncidenciasTemporales()
        {
            try
            {
                metodos = new ClsMetodos();
                dtClavesEmpleados = metodos.SELECT_ClavesEmpleado(periodo, unidadNegocio, fechaAlta, departamento, turno, tipoFiltro);

                cantidadRegistrosEmpleados = dtClavesEmpleados.Rows.Count;

                SELECT_Movtos_IncidenciasTemporales();
                SELECT_Movtos_IncidenciasNom10010();
                SELECT_Movtos_VacacionesIncapacidad();
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        /// <summary>
        /// Replaces the day text with what was saved earlier under the same department name and
        /// period name.
        /// </summary>
        private void SELECT_Movtos_IncidenciasTemporales()
        {
            try
            {
                metodos = new ClsMetodos();
                int columna = 6;
                string incidencias = "";

                // Column 5 of each saved row holds the day text; several rows for one date are
                // joined with commas.
                DataTable dtMovtosIncidenciasTemporales = metodos.SELECT_Movtos_IncidenciasTemporales(nombreDepartamento, nombrePeriodo, fechaI, fechaF);

                foreach (DataRow Registro in dtClavesEmpleados.Rows)
                {
                    columna = 6;
                    foreach (string Fechas in fechasPeriodo)
                    {
                        incidencias = "";
                        DataRow[] registrosTemporales = dtMovtosIncidenciasTemporales.Select(string.Format("Clave = '{0}' AND FechaMovto = '{1}'", Registro[1], Convert.ToDateTime(Fechas).ToShortDateString()));
                        if (registrosTemporales.Length > 0)
                        {
                            foreach (DataRow registro in registrosTemporales)
                            {
                                incidencias += incidencias != "" ? string.Format(",{0}", registro[5]) : string.Format("{0}", registro[5]);
                            }
                            // Dates with no saved row keep whatever the new employee table
                            // carried.
                            Registro[columna] = incidencias;
                        }
                        columna++;
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        /// <summary>
        /// Saves every non-empty day cell of every employee, one call per cell, keyed by employee,
        /// date and period name.
        /// </summary>
        private void INSERT_UPDATE_Movtos_IncidenciasTemporales()
        {
            try
            {
                metodos = new ClsMetodos();
                int columna = 6;
                string incidencia = "";

                // One array is reused across calls and refilled before each one.
                string[] incidenciasTemporales = new string[8];

                foreach (DataRow Registro in dtClavesEmpleados.Rows)
                {
                    columna = 6;
                    foreach (string Fechas in fechasPeriodo)
                    {
                        incidencia = Registro[columna].ToString();

                        if (Registro[columna].ToString().Trim().Length > 0)
                        {
                            incidenciasTemporales[0] = Registro[1].ToString();  //Clave
                            incidenciasTemporales[1] = Registro[2].ToString();  //Nombre
                            incidenciasTemporales[2] = Registro[3].ToString();  //Departamento
                            incidenciasTemporales[3] = Registro[4].ToString();  //Turno
                            incidenciasTemporales[4] = Registro[5].ToString();  //FechaAlta
                            incidenciasTemporales[5] = incidencia;              //Incidencias
                            incidenciasTemporales[6] = Fechas;                  //FechaMovto
                            incidenciasTemporales[7] = nombrePeriodo;           //NombrePeriodo

                            // A failure inside this call goes to the catch and stops the rest of
                            // the save; cells saved before it stay saved.
                            metodos.INSERT_UPDATE_Movtos_IncidenciasTemporales(Registro[1].ToString(), Fechas, nombrePeriodo, incidencia, incidenciasTemporales);
                        }
                        columna++;
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        #region Incidencias Excel
        private void EXPORT_IncidenciasExcel()
        {
            try
            {
                metodosExcel = new ClsExcelReporte();
                // The file is always written to the application folder under a fixed name, so each
                // export replaces the previous one.
                // A failed export has already shown its reason; the worker then reports the failure
                // instead of the success message.
                if (!metodosExcel.WriteDataTableToExcel(dgvIncidenciasEmpleados, "Integrador CYTATOR a Nóminas", Application.StartupPath.ToString() + @"\IncidenciasEmpleados.xlsx", ""))
                {
                    mensajeError = "No se exportaron las incidencias a Excel.";
                    error = true;
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }
        #endregion

        #region CONTPAQi Nóminas

        /// <summary>
        /// Posts day codes to CONTPAQi Nóminas. The period id is looked up from the unit, period
        /// name and number, and without an id nothing is posted.
        /// </summary>
        private void INSERT_CONTPAQiNominas()
        {
            try
            {
                string idPeriodo = "";
                int columna = 6;
                metodos = new ClsMetodos();
                DataTable dtPeriodo = metodos.SELECT_IDPeriodoCONTPAQiNominas(unidadNegocio, nombrePeriodo, numeroPeriodo);

                if (dtPeriodo != null)
                {
                    if (dtPeriodo.Rows.Count > 0)
                    {
                        idPeriodo = dtPeriodo.Rows[0][0].ToString();
                    }
                }

                if (idPeriodo.Trim().Length > 0)
                {
                    foreach (DataRow Registro in dtClavesEmpleados.Rows)
                    {
                        columna = 6;

                        foreach (string Fechas in fechasPeriodo)
                        {
                            // Days holding nothing, VACACIONES, INCAPACIDAD, #N/A or Falta are not
                            // posted.
                            if (Registro[columna].ToString().Trim().Length > 0 &&
                                !Registro[columna].ToString().Equals("VACACIONES") &&
                                !Registro[columna].ToString().Equals("INCAPACIDAD") &&
                                !Registro[columna].ToString().Equals("#N/A") &&
                                !Registro[columna].ToString().Equals("Falta"))
                            {
                                // Days whose text carries a code CONTPAQi already holds as
                                // vacation or incapacity are skipped, so those codes are not
                                // posted back.
                                bool Validar_Movtos_VacacionesIncapacidad = VALIDATE_Movtos_VacacionesIncapacidad(Registro[1].ToString(), Fechas, Registro[columna].ToString());

                                if (!Validar_Movtos_VacacionesIncapacidad)
                                {
                                    bool GUARDAR = metodos.INSERT_Movtos_IncidenciasNom10010(unidadNegocio, idPeriodo, Registro[1].ToString(), Fechas, Registro[columna].ToString());
                                    // A true result stops posting for the rest of this employee's
                                    // days and sets the error, so the failure is shown instead of
                                    // the success message.
                                    if (GUARDAR)
                                    {
                                        error = true;
                                        mensajeError = metodos.mensajeError;
                                        break;
                                    }
                                }
                            }
                            columna++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        private void VALIDATE_Movtos_IncidenciasEspecial()
        {
            try
            {
                metodos = new ClsMetodos();
                int columna = 6;
                string incidencias = "";
                string incidenciasxDia = "";

                double total = 0;

                foreach (DataRow Registro in dtClavesEmpleados.Rows)
                {
                    columna = 6;
                    total = 0;
                    incidenciasxDia = "";
                    foreach (string Fechas in fechasPeriodo)
                    {
                        incidencias = Registro[columna].ToString();

                        if (Registro[columna].ToString().Trim().Length > 0)
                        {
                            string[] incidenciasCol = Registro[columna].ToString().Split(',');
                            foreach (string incidenciasColI in incidenciasCol)
                            {
                                incidencias = incidenciasColI;
                                string[] incidencia = incidencias.Split('|');
                                if (incidencia.Length == 2)
                                {
                                    if ((incidencia[1].Trim().Equals("TIEMPO EXTRA") || incidencia[1].Trim().Equals("TIEMPO EXTRA LIMITADO")))
                                    {
                                        incidenciasxDia = incidenciasxDia + incidencia[0] + "h,";
                                        total += Convert.ToDouble(incidencia[0]);
                                    }
                                }
                            }
                        }
                        columna++;
                    }

                    if (total > 9)
                    {
                        columna = 6;
                        double volverE = 0;
                        foreach (string Fechas in fechasPeriodo)
                        {
                            Registro[columna] = "";
                            columna++;
                        }
                        Registro[6] = "MANUALOTM";
                        int col2 = 6 + diasPeriodo;

                        volverE = Math.Round(total - 9, 2);
                        Registro[col2] = string.Format("TIEMPO EXTRA|{0}h,", volverE);
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

        #endregion

        /// <summary>
        /// Licence check shared by all five workers. It uses the unidadNegocio saved by the last
        /// calculation or reload. A false result copies the helper's message into mensajeError.
        /// </summary>
        private void VALIDATE_Licencia()
        {
            metodos = new ClsMetodos();
            try
            {
                if (!metodos.VALIDATE_Licencia(unidadNegocio))
                {
                    mensajeError = metodos.mensajeError;
                    error = true;
                }
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }
        }

    }
}
