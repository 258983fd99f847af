/*
 * Loads the list of companies when the form opens, then lets the user pick a company and one
 * catalog with the radio buttons, query that catalog into the grid, tick rows, and send the ticked
 * rows to the matching ClsMetodos call. Every query and sync goes through the shared metodos
 * instance. The shared fields carry state between clicks: dtSync holds what the grid shows,
 * SistemaEnUso names the catalog that was last queried, and IsBackgroundRunning blocks new clicks
 * while a request is awaited. BtnSync_Click only syncs when SistemaEnUso matches the checked radio
 * button, so the user must query a catalog before syncing it. Changing the company empties the
 * grid, which means a new query is needed.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;

namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    public partial class FrmProcesSincSistemas : MetroFramework.Forms.MetroForm
    {
        public FrmProcesSincSistemas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read by BtnCons_Click and BtnSync_Click to refuse a new action. The Mostrar and
        /// Sincronizar methods set it to true before their awaits and back to false after them.
        /// </summary>
        private bool IsBackgroundRunning = false;
        ClsMetodos metodos = new ClsMetodos();
        /// <summary>
        /// Bound to CbEmpresas in the Load handler. Because the combo box is bound to this table, a
        /// SelectedIndex is also a row index here, and GetEmpresa and GetUnidadNegocio depend on
        /// that.
        /// </summary>
        DataTable dtEmpresas;
        /// <summary>
        /// The table currently bound to DgvSistemas. Each query replaces it, and
        /// CbEmpresas_SelectionChangeCommitted clears its rows.
        /// </summary>
        DataTable dtSync;
        bool BanMen = false;
        /// <summary>
        /// The system label shown in the message BtnSync_Click gives when the grid has rows but
        /// none is ticked.
        /// </summary>
        string Sistema = "";
        /// <summary>
        /// The radio button text of the last query. BtnSync_Click compares it with the checked
        /// radio button, so a sync is refused after the user switches catalogs without querying
        /// again.
        /// </summary>
        string SistemaEnUso;

        #region Form
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// The designer wires this to MouseDown on plBody and lblTitulo. ReleaseCapture frees the
        /// mouse capture the pressed control holds, so the message sent next to the form's own
        /// Handle is handled by the window and not by the control.
        /// </summary>
        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        private void btnCerrar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }
        #endregion

        /// <summary>
        /// async void, so the form shows before the company query finishes. If the query returns
        /// null or no rows, the combo box keeps the items set in the designer.
        /// </summary>
        private async void FrmProcesSincSistemas_Load(object sender, EventArgs e)
        {
            dtEmpresas = await metodos.SELECT_Empresas();

            if (dtEmpresas != null && dtEmpresas.Rows.Count > 0)
            {
                CbEmpresas.DataSource = dtEmpresas;
                CbEmpresas.DisplayMember = "cNombreEmpresa";
                // DisplayMember is the name the user sees. The Get methods below do not use
                // ValueMember; they read columns by position from dtEmpresas.
                CbEmpresas.ValueMember = "cBaseDatos";
                // Starts with nothing selected, so BtnCons_Click asks for a company until the user
                // picks one.
                CbEmpresas.SelectedIndex = -1;
            }
            LblProgreso.Text = "";
        }
        /// <summary>
        /// Does nothing while a request is running. Otherwise it needs a chosen company, then
        /// starts the query for the checked catalog.
        /// </summary>
        private void BtnCons_Click(object sender, EventArgs e)
        {
            if (IsBackgroundRunning is false)
            {
                if (!string.IsNullOrEmpty(CbEmpresas.Text) & !CbEmpresas.SelectedIndex.Equals(-1))
                {
                    SistemaEnUso = "";
                    Sistema = "";
                    // Unticking the select-all box raises ChkTEmpleados_CheckedChanged, which
                    // clears the ticks of the current grid before new data arrives. It only fires
                    // if the box was ticked.
                    ChkTEmpleados.Checked = false;
                    // Dispatch relies on the radio button Text being exactly one of these case
                    // strings. A renamed label falls to default and nothing happens. RBDepa starts
                    // checked in the designer. The Mostrar methods are async void and are not
                    // awaited, so SistemaEnUso is set as soon as the query reaches its first
                    // await.
                    switch (groupBox1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked == true).Text)
                    {
                        case "Departamentos":
                            MostrarDepartamentos();
                            SistemaEnUso = "Departamentos";
                            Sistema = "Cytator";
                            break;
                        case "Puestos":
                            MostrarPuestos();
                            SistemaEnUso = "Puestos";
                            Sistema = "Cytator";
                            break;
                        case "Periodos":
                            MostrarPeriodos();
                            SistemaEnUso = "Periodos";
                            Sistema = "Cytator";
                            break;
                        case "Turnos":
                            MostrarTurnos();
                            SistemaEnUso = "Turnos";
                            Sistema = "Cytator";
                            break;
                        case "Tipo de Empleado":
                            MostrarTEmpleado();
                            SistemaEnUso = "Tipo de Empleado";
                            Sistema = "Cytator";
                            break;
                        case "Empleados":
                            MostrarEmpleados();
                            SistemaEnUso = "Empleados";
                            Sistema = "Cytator/Netcom";
                            break;
                        case "Incidencias":
                            MostrarIncidencias();
                            SistemaEnUso = "Incidencias";
                            Sistema = "Cytator";
                            break;
                        default: break;
                    }
                }
                else MessageBox.Show("Seleccione una empresa.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else MessageBox.Show("Existe otro proceso corriendo.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Syncs the ticked rows only when the grid holds data from a query of the catalog that is
        /// still checked.
        /// </summary>
        private void BtnSync_Click(object sender, EventArgs e)
        {
            // Commits a checkbox the user just clicked while its cell is still in edit mode.
            // Without this, the loop below would read the cell's old value.
            DgvSistemas.EndEdit();
            if (IsBackgroundRunning is false)
            {
                bool isAnyChecked = false;
                foreach (DataGridViewRow rows in DgvSistemas.Rows)
                {
                    // A cell may hold "true" or "false" from the column's True/False values, or 1
                    // or 0 written by the select-all box. Convert.ToBoolean maps each of these,
                    // and maps null to false.
                    if (Convert.ToBoolean(rows.Cells[0].Value))
                    {
                        isAnyChecked = true;
                        break;
                    }
                }

                if (DgvSistemas.Rows.Count > 0 & isAnyChecked is true)
                {
                    // Example: the user queries Puestos, then checks Turnos and clicks here.
                    // SistemaEnUso is "Puestos", so the Turnos case shows the change-of-system
                    // message and nothing is sent.
                    switch (groupBox1.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked == true).Text)
                    {
                        case "Departamentos":
                            if (SistemaEnUso.Equals("Departamentos")) SincronizarDepartamentos();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Puestos":
                            if (SistemaEnUso.Equals("Puestos")) SincronizarPuestos();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Periodos":
                            if (SistemaEnUso.Equals("Periodos")) SincronizarPeriodos();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Turnos":
                            if (SistemaEnUso.Equals("Turnos")) SincronizarTurnos();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Tipo de Empleado":
                            if (SistemaEnUso.Equals("Tipo de Empleado")) SincronizarTEmpleado();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Empleados":
                            if (SistemaEnUso.Equals("Empleados")) SincronizarEmpleados();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case "Incidencias":
                            if (SistemaEnUso.Equals("Incidencias")) SincronizarIncidencias();
                            else MessageBox.Show("Cambio de sistema, es necesario consultar los registros antes de sincronizar.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        default: break;
                    }
                }
                else if (DgvSistemas.Rows.Count < 1)
                {
                    MessageBox.Show("No ha realizado ninguna consulta.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else if (isAnyChecked is false)
                {
                    MessageBox.Show("No se ha seleccionado ninguna fila de: " + Sistema + ".", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else MessageBox.Show("Existe otro proceso corriendo.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        /// <summary>
        /// Gets the value in column 1 of the dtEmpresas row at the combo box's SelectedIndex. The
        /// index is read into p on the UI thread before Task.Run, because the loop runs on a pool
        /// thread that must not touch the control.
        /// </summary>
        public async Task<string> GetEmpresa()
        {
            int index, i = 0, p = CbEmpresas.SelectedIndex;
            string BDE = "";
            await Task.Run(() =>
            {
                foreach (DataRow rowEmp in dtEmpresas.Rows)
                {
                    // Example: with SelectedIndex 2, the loop skips rows 0 and 1 and returns
                    // column 1 of the third row. With -1, or an index past the last row, no row
                    // matches and an empty string is returned.
                    index = i; // Obtenemos el index del for
                    if (index == p) //Comprovamos si en index es igual a el valor de p, si es asi guardar datos
                    {
                        BDE = rowEmp[1].ToString();
                        break;
                    }
                    i++;
                }
            });
            return BDE;
        }
        /// <summary>
        /// Same walk as GetEmpresa, but returns column 5 of the selected company row. It has the
        /// same empty-string result when nothing matches.
        /// </summary>
        public async Task<string> GetUnidadNegocio()
        {
            int index, i = 0, p = CbEmpresas.SelectedIndex;
            string UN = "";
            await Task.Run(() =>
            {
                foreach (DataRow rowEmp in dtEmpresas.Rows)
                {
                    index = i; // Obtenemos el index del for
                    if (index == p) //Comprovamos si en index es igual a el valor de p, si es asi guardar datos
                    {
                        UN = rowEmp[5].ToString();
                        break;
                    }
                    i++;
                }
            });
            return UN;
        }
        #region Consultas
        /// <summary>
        /// The query methods share one pattern: show the progress label and bar, set the busy flag,
        /// await the ClsMetodos query for the chosen company, then bind the result and set headers
        /// and visibility for grid columns 1 to 4. Columns 1 to 4 are the designer columns after
        /// the checkbox column. The Sincronizar methods read cells by these same positions, so the
        /// order of the data columns must match.
        /// </summary>
        public async void MostrarDepartamentos()
        {
            dtSync = new DataTable();
            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;

            string baseDE = await GetEmpresa();

            dtSync = await metodos.GetDepartamentosAsync(baseDE);
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;

            DgvSistemas.Columns[1].HeaderText = "Descripción";
            DgvSistemas.Columns[1].Visible = true;
            DgvSistemas.Columns[2].HeaderText = "Clave";
            DgvSistemas.Columns[2].Visible = true;
            DgvSistemas.Columns[3].Visible = false;
            DgvSistemas.Columns[4].Visible = false;
        }
        public async void MostrarPuestos()
        {
            dtSync = new DataTable();
            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;

            string baseDE = await GetEmpresa();

            // Puestos also needs the company's column 5 value, which is awaited inline as the
            // second argument.
            dtSync = await metodos.GetPuestosAsync(baseDE, await GetUnidadNegocio());
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;

            DgvSistemas.Columns[1].HeaderText = "Descripción";
            DgvSistemas.Columns[1].Visible = true;
            DgvSistemas.Columns[2].HeaderText = "Clave";
            DgvSistemas.Columns[2].Visible = true;
            // Categoria and Salario Base stay hidden but keep their values. SincronizarPuestos
            // reads them from cells 3 and 4.
            DgvSistemas.Columns[3].HeaderText = "Categoria";
            DgvSistemas.Columns[3].Visible = false;
            DgvSistemas.Columns[4].HeaderText = "Salario Base";
            DgvSistemas.Columns[4].Visible = false;

        }
        public async void MostrarPeriodos()
        {
            dtSync = new DataTable();
            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;

            string baseDE = await GetEmpresa();

            dtSync = await metodos.SELECT_PeriodosSync(baseDE);
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;

            DgvSistemas.Columns[1].HeaderText = "Descripción";
            DgvSistemas.Columns[1].Visible = true;
            // Periodos shows all four data columns. SincronizarPeriodos sends them as description,
            // start, end and observations.
            DgvSistemas.Columns[2].HeaderText = "Inicio del Periodo";
            DgvSistemas.Columns[2].Visible = true;
            DgvSistemas.Columns[3].HeaderText = "Fin del Periodo";
            DgvSistemas.Columns[3].Visible = true;
            DgvSistemas.Columns[4].HeaderText = "Observaciones";
            DgvSistemas.Columns[4].Visible = true;
        }
        public async void MostrarTurnos()
        {
            dtSync = new DataTable();
            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;

            string baseDE = await GetEmpresa();

            dtSync = await metodos.SELECT_TurnosSync(baseDE);
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;

            DgvSistemas.Columns[1].HeaderText = "Descripción";
            DgvSistemas.Columns[1].Visible = true;
            DgvSistemas.Columns[2].HeaderText = "Clave";
            DgvSistemas.Columns[2].Visible = true;
            DgvSistemas.Columns[3].HeaderText = "Horas";
            DgvSistemas.Columns[3].Visible = true;
            DgvSistemas.Columns[4].Visible = false;
        }
        /// <summary>
        /// Unlike the other queries, this runs without await and without a company argument. The
        /// label and bar are set and reset within the same handler, on the UI thread.
        /// </summary>
        public void MostrarTEmpleado()
        {
            dtSync = new DataTable();

            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            dtSync = metodos.SELECT_TEmpleadoSync();

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;
            DgvSistemas.Columns[1].HeaderText = "Descripción";
            DgvSistemas.Columns[1].Visible = true;
            DgvSistemas.Columns[2].HeaderText = "Clave";
            DgvSistemas.Columns[2].Visible = true;
            DgvSistemas.Columns[3].Visible = false;
            DgvSistemas.Columns[4].Visible = false;
        }
        /// <summary>
        /// Needs both company values, awaited one after the other before the single query.
        /// </summary>
        public async void MostrarEmpleados()
        {
            dtSync = new DataTable();
            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;

            string baseDE = await GetEmpresa();
            string UN = await GetUnidadNegocio();

            dtSync = await metodos.SELECT_EmpleadosSync(baseDE, UN);
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;

            // Picks columns by DataPropertyName instead of index, and shows only CveEmpresa,
            // NumeroEmpleado and Empresa. The header text matters here because
            // SincronizarEmpleados turns each header into a DataTable column name.
            foreach (DataGridViewColumn col in DgvSistemas.Columns)
            {
                if (col.DataPropertyName == "CveEmpresa" || col.DataPropertyName == "NumeroEmpleado" || col.DataPropertyName == "Empresa")
                {
                    if (col.DataPropertyName == "NumeroEmpleado") col.HeaderText = "CveOTMive";
                    else if (col.DataPropertyName == "Empresa") col.HeaderText = "Empresa";
                    col.Visible = true;
                }
                else col.Visible = false;
            }
        }
        public async void MostrarIncidencias()
        {
            dtSync = new DataTable();
            LblProgreso.Text = "Obteniendo registros...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;

            string baseDE = await GetEmpresa();

            dtSync = await metodos.SELECT_IncidenciasSync(baseDE);
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;
            DgvSistemas.DataSource = dtSync;

            DgvSistemas.Columns[1].HeaderText = "Descripción";
            DgvSistemas.Columns[1].Visible = true;
            DgvSistemas.Columns[2].HeaderText = "Clave";
            DgvSistemas.Columns[2].Visible = true;
            DgvSistemas.Columns[3].HeaderText = "Impacto";
            DgvSistemas.Columns[3].Visible = true;
            DgvSistemas.Columns[4].Visible = false;
        }
        #endregion
        /// <summary>
        /// Writes 1 or 0 into the checkbox cell of every grid row, and these convert to true or
        /// false when the sync reads them. It also fires when BtnCons_Click or a company change
        /// untick the box in code.
        /// </summary>
        private void ChkTEmpleados_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkTEmpleados.Checked)
            {
                if (DgvSistemas.Rows.Count > 0)
                {
                    foreach (DataGridViewRow r in DgvSistemas.Rows) r.Cells["cColumna1"].Value = 1;
                }
            }
            else
            {
                if (DgvSistemas.Rows.Count > 0)
                {
                    foreach (DataGridViewRow r in DgvSistemas.Rows) r.Cells["cColumna1"].Value = 0;
                }
            }
        }

        #region Sincronizar
        /// <summary>
        /// The sync methods share one pattern: walk the grid in row order and await one ClsMetodos
        /// call for each ticked row, so only one request is in progress at a time. isComplete keeps
        /// only the result of the last ticked row. Example: with three ticked rows whose calls
        /// return true, true, false, no completion message appears.
        /// </summary>
        public async void SincronizarDepartamentos()
        {
            bool isComplete = false;
            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                string Descripcion, Clave;
                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    LblProgreso.Text = "Sincronizando...";
                    metroProgressBar1.Visible = true;
                    IsBackgroundRunning = true;
                    Descripcion = r.Cells[1].Value.ToString();
                    Clave = r.Cells[2].Value.ToString();
                    // Reads the combo box again for every ticked row, so every row uses the
                    // company selected at that moment.
                    string unidad_dw = await GetUnidadNegocio();

                    isComplete = await metodos.InsertaPlaza(Clave, Descripcion, unidad_dw);
                    IsBackgroundRunning = false;
                    LblProgreso.Text = "";
                    metroProgressBar1.Visible = false;
                }
            }
            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de departamentos.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public async void SincronizarPuestos()
        {
            bool isComplete = false;

            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                string Descripcion, Clave, categoria, SalarioBase;

                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    LblProgreso.Text = "Sincronizando...";
                    metroProgressBar1.Visible = true;
                    IsBackgroundRunning = true;
                    Descripcion = r.Cells[1].Value.ToString();
                    Clave = r.Cells[2].Value.ToString();
                    categoria = r.Cells[3].Value.ToString();
                    SalarioBase = r.Cells[4].Value.ToString();

                    // The argument order (key, description, base salary, category) differs from
                    // the grid order, where cell 3 is category and cell 4 is base salary.
                    isComplete = await metodos.IntegraPuesto
                        (Clave, Descripcion, SalarioBase, categoria);
                    IsBackgroundRunning = false;
                    LblProgreso.Text = "";
                    metroProgressBar1.Visible = false;
                }
            }
            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de puestos.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public async void SincronizarPeriodos()
        {
            bool isComplete = false;

            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                string Descripcion, Inicio, Fin, Observaciones;
                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    LblProgreso.Text = "Sincronizando...";
                    metroProgressBar1.Visible = true;
                    IsBackgroundRunning = true;
                    // Periodos sends the company database value with each row.
                    string baseDE = await GetEmpresa();
                    Descripcion = r.Cells[1].Value.ToString();
                    Inicio = r.Cells[2].Value.ToString();
                    Fin = r.Cells[3].Value.ToString();
                    Observaciones = r.Cells[4].Value.ToString();

                    // Observations come before description, start and end here, which is the
                    // reverse of the grid's order.
                    isComplete = await metodos.IntegraPeriodo
                        (baseDE, Observaciones, Descripcion, Inicio, Fin);
                    IsBackgroundRunning = false;
                    LblProgreso.Text = "";
                    metroProgressBar1.Visible = false;
                }
            }
            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de periodos.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public async void SincronizarTurnos()
        {
            bool isComplete = false;
            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                string Descripcion, Clave;
                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    LblProgreso.Text = "Sincronizando...";
                    metroProgressBar1.Visible = true;
                    IsBackgroundRunning = true;

                    Descripcion = r.Cells[1].Value.ToString();
                    Clave = r.Cells[2].Value.ToString();

                    isComplete = await metodos.AgregarTurno(Clave, Descripcion);
                    IsBackgroundRunning = false;
                    LblProgreso.Text = "";
                    metroProgressBar1.Visible = false;
                }
            }
            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de turnos.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public async void SincronizarTEmpleado()
        {
            bool isComplete = false;
            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                string Descripcion, Clave;
                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    LblProgreso.Text = "Sincronizando...";
                    metroProgressBar1.Visible = true;
                    IsBackgroundRunning = true;
                    Descripcion = r.Cells[1].Value.ToString();
                    Clave = r.Cells[2].Value.ToString();
                    isComplete = await metodos.AgregarTipo(Clave, Descripcion);
                    IsBackgroundRunning = false;
                    LblProgreso.Text = "";
                    metroProgressBar1.Visible = false;
                }
            }
            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de Tipo de Empleados.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Sends all ticked employees in one call instead of one call per row. It copies them into
        /// a new DataTable whose columns are every grid column except the checkbox, in grid order,
        /// named by their current HeaderText. Headers set by an earlier query stay in place unless
        /// a later query overwrites them, and they become the column names ImportarEmpleado
        /// receives.
        /// </summary>
        public async void SincronizarEmpleados()
        {
            bool isComplete = false;
            DataTable dtEmplSinc = new DataTable();
            foreach (DataGridViewColumn c in DgvSistemas.Columns)
            {
                if (c.Name != "cColumna1") dtEmplSinc.Columns.Add(c.HeaderText);
            }

            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    DataRow rowEmp = dtEmplSinc.NewRow();
                    foreach (DataGridViewCell dgvCell in r.Cells)
                    {
                        // The checkbox column is at index 0, so each cell goes to the table column
                        // one position lower. Example: the cell at grid index 3 goes into
                        // dtEmplSinc column 2.
                        if (dgvCell.ColumnIndex > 0) rowEmp[dgvCell.ColumnIndex - 1] = dgvCell.Value;
                    }
                    dtEmplSinc.Rows.Add(rowEmp);
                }
            }

            // The busy flag and progress bar are set once around the single import call, not once
            // per row.
            LblProgreso.Text = "Sincronizando...";
            metroProgressBar1.Visible = true;
            IsBackgroundRunning = true;
            isComplete = await metodos.ImportarEmpleado(dtEmplSinc);
            IsBackgroundRunning = false;

            LblProgreso.Text = "";
            metroProgressBar1.Visible = false;

            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de Empleados.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        public async void SincronizarIncidencias()
        {
            bool isComplete = false;
            foreach (DataGridViewRow r in DgvSistemas.Rows)
            {
                string Descripcion, Clave, ImpactoNomina;
                if (Convert.ToBoolean(r.Cells[0].Value))
                {
                    LblProgreso.Text = "Sincronizando...";
                    metroProgressBar1.Visible = true;
                    IsBackgroundRunning = true;
                    Descripcion = r.Cells[1].Value.ToString();
                    Clave = r.Cells[2].Value.ToString();
                    // Incidencias sends a third value, read from grid column 3, whose header
                    // MostrarIncidencias sets to Impacto.
                    ImpactoNomina = r.Cells[3].Value.ToString();

                    isComplete = await metodos.SyncIncidencias
                        (Clave, Descripcion, ImpactoNomina);
                    IsBackgroundRunning = false;
                    LblProgreso.Text = "";
                    metroProgressBar1.Visible = false;
                }
            }
            if (isComplete is true)
            {
                MessageBox.Show("Ha terminado el registro de incidencias.", "Mensaje del sistema", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion

        /// <summary>
        /// Clearing the rows of the bound table empties the grid. BtnSync_Click then reports that
        /// no query was made, so the user must query again for the new company before syncing.
        /// </summary>
        private void CbEmpresas_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dtSync != null && dtSync.Rows.Count > 0) dtSync.Rows.Clear();
            ChkTEmpleados.Checked = false;
        }
    }
}
