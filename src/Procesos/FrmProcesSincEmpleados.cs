/*
 * Lists the pending employee movements of a chosen payroll company and applies them. On load, the
 * company table fills the combo. Buscar copies the chosen company's connection values into fields,
 * and SELECT_Empleados loads the pending movements into a grid bound to dtEmpleados. Sincronizar
 * sends each checked row to an add, change, rehire or termination call chosen by its movement
 * type, deletes the pending row when that call succeeds, and then reloads. Editar and Eliminar act
 * on the grid's current row and reload afterwards. IsBackgroundRunning and BanProceso block
 * overlapping actions while awaits are in flight.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using Integrador_CYTATOR_a_Nominas.Configuracion;

namespace Integrador_CYTATOR_a_Nominas.Procesos
{
    public partial class FrmProcesSincEmpleados : MetroFramework.Forms.MetroForm
    {
        #region Variables globales
        /// <summary>
        /// Backing table of the grid once SELECT_Empleados binds it. Its "chec" column is what the
        /// select-all box writes and what Sincronizar filters on.
        /// </summary>
        DataTable dtEmpleados = new DataTable();
        DataTable dtEmplSync;
        ClsMetodos metodos = new ClsMetodos();
        FrmMensajeProceso mensaje;
        DataTable dtEmpresas;
        string BD = "";
        /// <summary>
        /// Busy flag. Load, delete and each per-row call in the sync loop set it, and clear it when
        /// their await returns. Buscar, Editar, Eliminar and Sincronizar refuse to start while it
        /// is true.
        /// </summary>
        bool IsBackgroundRunning = false;
        string formatoFecha = "";
        /// <summary>
        /// Guards the whole sync loop. IsBackgroundRunning drops to false between the awaits inside
        /// the loop, so this flag alone keeps a second Sincronizar click from starting a parallel
        /// pass.
        /// </summary>
        bool BanProceso = false;

        /// <summary>
        /// The settings file is looked up in the same folder as the executable.
        /// </summary>
        ClsAdministradorINI ini = new ClsAdministradorINI(Path.GetDirectoryName(Application.ExecutablePath) + @"\ConfiguracionCYTATOR.cfg");
        /// <summary>
        /// These connection values are filled by SELECT_ConexionEmpresa from the selected company's
        /// row. Until the next lookup, every database call uses the ones last copied.
        /// </summary>
        string servidorCONTPAQiNominas = "";
        string usuarioCONTPAQiNominas = "";
        string passCONTPAQiNominas = "";
        string baseDatosCONTPAQiNominas = "";
        string unidadNegocioOTMCONTPAQiNominas = "";
        /// <summary>
        /// Set by SELECT_Empleados after each load and passed to the sync calls as element 7 of the
        /// movement array.
        /// </summary>
        string formatoFechaCONTPAQiNominas = "";
        #endregion

        #region Eventos Formulario

        #region Mover la ventana
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();

        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);
        /// <summary>
        /// Lets the borderless form be dragged by its body panel or title. Mouse capture is
        /// released, then the standard Windows system-command move message is sent to the form's
        /// handle, so Windows runs the drag.
        /// </summary>
        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            ReleaseCapture();
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }
        #endregion

        public FrmProcesSincEmpleados()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Binds the company list once. SelectedIndex -1 leaves nothing chosen, so Buscar keeps
        /// asking for a company until the user picks one. If the query returns null or no rows, the
        /// combo stays empty.
        /// </summary>
        private async void FrmProcesSincEmpleados_Load(object sender, EventArgs e)
        {
            dtEmpresas = await metodos.SELECT_Empresas();
            if (dtEmpresas != null && dtEmpresas.Rows.Count > 0)
            {
                CbEmpresas.DataSource = dtEmpresas;
                CbEmpresas.DisplayMember = "cNombreEmpresa";
                CbEmpresas.ValueMember = "cBaseDatos";
                CbEmpresas.SelectedIndex = -1;
            }
            LblProgreso.Text = "";
        }

        private void BtnCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void BtnMinimizar_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Finds the company row whose cBaseDatos equals the combo's SelectedValue and copies its
        /// connection columns into the fields. If no row matches, indexing drDatos[0] throws, the
        /// catch shows the message, and the fields keep their earlier values.
        /// </summary>
        private void SELECT_ConexionEmpresa()
        {
            try
            {
                if (dtEmpresas != null && dtEmpresas.Rows.Count > 0)
                {
                    // The value is placed between single quotes in the filter expression, so the
                    // match is an exact string comparison.
                    DataRow[] drDatos = dtEmpresas.Select(string.Format("cBaseDatos = '{0}'", CbEmpresas.SelectedValue));
                    servidorCONTPAQiNominas = drDatos[0]["cServidor"].ToString();
                    usuarioCONTPAQiNominas = drDatos[0]["cUsuarioSQL"].ToString();
                    passCONTPAQiNominas = drDatos[0]["cPasswordSQL"].ToString();
                    baseDatosCONTPAQiNominas = drDatos[0]["cBaseDatos"].ToString();
                    unidadNegocioOTMCONTPAQiNominas = drDatos[0]["cCYTATOR"].ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error en el método Select_movimientosAll." + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Walks the company rows on a worker thread until the position equals the combo's
        /// SelectedIndex and returns column 1 of that row as text. With no selection (-1), or an
        /// index past the last row, it returns an empty string.
        /// </summary>
        public async Task<string> GetEmpresa()
        {
            int seleccionado = CbEmpresas.SelectedIndex;
            string nomEmpresa = await Task.Run(() =>
            {
                int i = 0;
                int index = 0;
                string BDE = "";
                foreach (DataRow row in dtEmpresas.Rows)
                {
                    index = i;
                    if (index == seleccionado)
                    {
                        BDE = row[1].ToString();
                        break;
                    }
                    i++;
                }
                return BDE;
            });
            return nomEmpresa;
        }
        #endregion

        /// <summary>
        /// Both the text and the index are checked, so an empty combo or a reset selection stops
        /// the search before any lookup.
        /// </summary>
        private void BtnBuscar_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(CbEmpresas.Text) && CbEmpresas.SelectedIndex != -1)
            {
                SELECT_ConexionEmpresa();
                if (IsBackgroundRunning == false)
                {
                    IsBackgroundRunning = true;
                    // SELECT_Empleados is async void and returns at its first await. It sets and
                    // clears IsBackgroundRunning itself when the load ends.
                    SELECT_Empleados();
                }
                else
                {
                    MessageBox.Show("Espere a que se carguen los movimientos actuales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Seleccione una base de datos para continuar.", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Deletes the pending movement under the grid's current row, using its hidden cIDMov and
        /// its cClave, against the connection from a fresh lookup. The list reloads even when the
        /// delete reports failure, so the grid always shows the database state.
        /// </summary>
        private async void BtnEliminar_Click(object sender, EventArgs e)
        {
            if (IsBackgroundRunning == false)
            {
                if (dtEmpleados != null && dtEmpleados.Rows.Count > 0)
                {
                    DialogResult confirmacion = MessageBox.Show("¿Está seguro de que desea eliminar éste movimiento de la BD Origen?", "Aviso", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (confirmacion == DialogResult.Yes)
                    {
                        SELECT_ConexionEmpresa();

                        IsBackgroundRunning = true;
                        bool Exito = await metodos.BajaIDSEmployee(DgvEmpleado.CurrentRow.Cells["cIDMov"].Value.ToString(), DgvEmpleado.CurrentRow.Cells["cClave"].Value.ToString(), servidorCONTPAQiNominas, usuarioCONTPAQiNominas, passCONTPAQiNominas, baseDatosCONTPAQiNominas);
                        IsBackgroundRunning = false;

                        if (Exito)
                        {
                            MessageBox.Show("¡Registro eliminado correctamente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        SELECT_Empleados();
                    }
                }
                else
                {
                    MessageBox.Show("No hay ningún registro seleccionado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Espere a que se carguen los movimientos actuales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Passes the current row to the edit dialog as a positional array: ID, clave, movement,
        /// employee, server, user, password, database and movement ID. The order must match what
        /// FrmEditarMovto reads. ShowDialog blocks until the dialog closes, so the reload runs only
        /// after any edit.
        /// </summary>
        private void BtnEditar_Click(object sender, EventArgs e)
        {
            if (IsBackgroundRunning == false)
            {
                if (dtEmpleados != null && dtEmpleados.Rows.Count > 0)
                {
                    SELECT_ConexionEmpresa();
                    string[] infoEdit = { DgvEmpleado.CurrentRow.Cells["cID"].Value.ToString()
                                         , DgvEmpleado.CurrentRow.Cells["cClave"].Value.ToString()
                                         , DgvEmpleado.CurrentRow.Cells["cMovimiento"].Value.ToString()
                                         , DgvEmpleado.CurrentRow.Cells["cEmpleado"].Value.ToString()
                                         , servidorCONTPAQiNominas
                                         , usuarioCONTPAQiNominas
                                         , passCONTPAQiNominas
                                         , baseDatosCONTPAQiNominas
                                         , DgvEmpleado.CurrentRow.Cells["cIDMov"].Value.ToString() };
                    FrmEditarMovto fe = new FrmEditarMovto();
                    fe.informacionMovimiento = infoEdit;
                    fe.ShowDialog();
                    fe.Dispose();
                    SELECT_Empleados();
                }
                else
                {
                    MessageBox.Show("No hay ningún registro seleccionado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Espere a que se carguen los movimientos actuales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Applies every checked pending movement in grid order, one awaited call at a time. A
        /// failed row shows metodos.mensajeError and the loop goes on to the next row.
        /// </summary>
        private async void BtnSincronizar_Click(object sender, EventArgs e)
        {
            if (IsBackgroundRunning == false && BanProceso == false)
            {
                if (dtEmpleados != null && dtEmpleados.Rows.Count > 0)
                {
                    BanProceso = true;
                    dtEmplSync = new DataTable();

                    string[] InformacionMovimiento = { "", "", "", "", "", "", "", "" };
                    bool ResultadoMovimiento = false;
                    bool ResultadoSincronizacion = false;

                    // Matches rows whose chec column is 1, the TrueValue the checkbox column
                    // writes and the value the select-all box sets.
                    DataRow[] rowSeleccionados = dtEmpleados.Select("chec = 1");
                    if (rowSeleccionados.Length != 0)
                    {
                        LblProgreso.Text = "Sincronizando movimientos.";
                        PBProgreso.Visible = true;

                        foreach (DataRow dr in rowSeleccionados)
                        {
                            // The same array is reused for every row. All eight slots are
                            // overwritten here, so no value carries over from the previous row.
                            InformacionMovimiento[0] = servidorCONTPAQiNominas;
                            InformacionMovimiento[1] = usuarioCONTPAQiNominas;
                            InformacionMovimiento[2] = passCONTPAQiNominas;
                            InformacionMovimiento[3] = baseDatosCONTPAQiNominas;
                            InformacionMovimiento[4] = unidadNegocioOTMCONTPAQiNominas;
                            InformacionMovimiento[5] = dr["cID"].ToString();
                            InformacionMovimiento[6] = dr["cClave"].ToString();
                            InformacionMovimiento[7] = formatoFechaCONTPAQiNominas;

                            // A movement text other than the four cases leaves ResultadoMovimiento
                            // false, so that row is reported through the error message and is not
                            // deleted.
                            switch (dr["cMovimiento"])
                            {
                                case "ALTA":
                                    IsBackgroundRunning = true;
                                    ResultadoMovimiento = await metodos.AltaEmpleado(InformacionMovimiento);
                                    IsBackgroundRunning = false;
                                    break;
                                case "MODIFICACION":
                                    IsBackgroundRunning = true;
                                    ResultadoMovimiento = await metodos.CambiosEmpleados(InformacionMovimiento);
                                    IsBackgroundRunning = false;
                                    break;
                                case "REINGRESO":
                                    IsBackgroundRunning = true;
                                    ResultadoMovimiento = await metodos.ReingresoEmpleado(InformacionMovimiento, true);
                                    IsBackgroundRunning = false;
                                    break;
                                case "BAJA":
                                    IsBackgroundRunning = true;
                                    ResultadoMovimiento = await metodos.BajaEmpleado(InformacionMovimiento);
                                    IsBackgroundRunning = false;
                                    break;
                            }

                            if (ResultadoMovimiento == true)
                            {
                                IsBackgroundRunning = true;
                                // The call is placed before the || so it runs for every successful
                                // row. Written the other way round, short-circuiting would skip
                                // the delete for every row after the first success. Example: three
                                // rows whose deletes return true, false, false give true.
                                ResultadoSincronizacion = await metodos.BajaIDSEmployee(dr["IDMov"].ToString(), dr["cClave"].ToString(), servidorCONTPAQiNominas, usuarioCONTPAQiNominas, passCONTPAQiNominas, baseDatosCONTPAQiNominas) || ResultadoSincronizacion;
                                IsBackgroundRunning = false;
                            }
                            else
                            {
                                MessageBox.Show(metodos.mensajeError, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }

                            // Reset so the next row's outcome depends only on its own call,
                            // including the unmatched-type case.
                            ResultadoMovimiento = false;
                        }

                        LblProgreso.Text = "";
                        PBProgreso.Visible = false;

                        // This flag is true when any pending row was applied and deleted. The list
                        // is reloaded and the select-all box cleared only then.
                        if (ResultadoSincronizacion)
                        {
                            SELECT_Empleados();
                            ChkTEmpleados.Checked = false;
                            MessageBox.Show("¡Sincronización realizada correctamente!", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {
                        MessageBox.Show("No hay ningún registro seleccionado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    BanProceso = false;
                    rowSeleccionados = null;
                }
                else
                {
                    MessageBox.Show("No hay ningún registro seleccionado", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("Espere a que se carguen los movimientos actuales", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Writes chec on every row of the backing table. The grid is bound to it, so the boxes
        /// update without touching grid cells. When the grid has no rows, nothing is written.
        /// </summary>
        private void ChkTEmpleados_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            if (ChkTEmpleados.Checked == true)
            {
                if (DgvEmpleado.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtEmpleados.Rows)
                        dr["chec"] = 1;
                }
            }
            else
            {
                if (DgvEmpleado.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtEmpleados.Rows)
                        dr["chec"] = 0;
                }
            }
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Empties the loaded movements when the company changes, so Editar, Eliminar and
        /// Sincronizar see zero rows and cannot act on another company's data. The connection
        /// fields still hold the old company's values until Buscar runs.
        /// </summary>
        private void CbEmpresas_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (dtEmpleados != null && dtEmpleados.Rows.Count > 0)
                dtEmpleados.Rows.Clear();
            if (dtEmplSync != null && dtEmplSync.Rows.Count > 0)
                dtEmplSync.Rows.Clear();

            ChkTEmpleados.Checked = false;
        }

        /// <summary>
        /// Called without awaiting: it returns to the caller at the first await and finishes on the
        /// UI thread. Replacing the table first means a query that throws leaves an empty table,
        /// not the previous company's rows, for the finally block to bind.
        /// </summary>
        public async void SELECT_Empleados()
        {
            dtEmpleados = new DataTable();
            try
            {
                LblProgreso.Text = "Cargando movimientos.";
                PBProgreso.Visible = true;
                IsBackgroundRunning = true;
                dtEmpleados = await metodos.SELECT_Empleados(servidorCONTPAQiNominas, usuarioCONTPAQiNominas, passCONTPAQiNominas, baseDatosCONTPAQiNominas);
                // The date format is fetched after the movements, so a failed movement query skips
                // it, and the previous format stays in the field.
                formatoFechaCONTPAQiNominas = await metodos.Get_FormatoFecha_SQL();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The busy state ends whether the load succeeded or threw.
                IsBackgroundRunning = false;
                LblProgreso.Text = "";
                PBProgreso.Visible = false;
                if (dtEmpleados != null && dtEmpleados.Rows.Count > 0)
                {
                    // Unchecking the select-all box after a reload keeps it from showing true over
                    // freshly loaded, unchecked rows.
                    DgvEmpleado.DataSource = dtEmpleados;
                    ChkTEmpleados.Checked = false;
                }
                else
                {
                    dtEmpleados.Rows.Clear();
                    DgvEmpleado.DataSource = dtEmpleados;
                }

                // Counts grid rows. User-added rows are disabled in the designer, so no
                // placeholder row is included. For example, 12 loaded movements display "12", and
                // an empty load displays "0".
                lblCantidadMovimientos.Text = DgvEmpleado.Rows.Count.ToString();
            }
        }
    }
}
