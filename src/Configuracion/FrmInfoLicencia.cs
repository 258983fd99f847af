/*
 * Fills a license information dialog for the company whose name the caller puts in nombreEmpresa,
 * using the credentials in datosAcceso. On Load, SELECT_LicenciaSistema gets the company RFC
 * through SELECT_RFCEmpresa, reads the stored license rows, validates each one against that RFC
 * and decodes the first accepted row to fill the duration and expiry labels. If no row is usable
 * it opens FrmLicencia modally to register or activate one, then runs itself again after a
 * successful dialog. The change link opens the same dialog and raises estatusCambioLicencia, so
 * callers must set nombreEmpresa and datosAcceso before showing the form and read the results
 * after it closes.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;

namespace Integrador_CYTATOR_a_Nominas.Configuracion
{
    public partial class FrmInfoLicencia : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Replaced during Load by column 0 of the accepted license row; if it is still blank after
        /// the lookup, the change link is hidden.
        /// </summary>
        public string IDLicencia = ""; //1 Propiedad publica para enviar/recibir el ID de la licencia.

        sku_4._ec x = new sku_4._ec();

        //Mover la ventana del programa ya que el FormBorderStyle está incompleto para ese proceso.
        [DllImport("user32.DLL", EntryPoint = "ReleaseCapture")]
        private extern static void ReleaseCapture();
        [DllImport("user32.DLL", EntryPoint = "SendMessage")]
        private extern static void SendMessage(System.IntPtr hWnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Wired to MouseDown of both panel1 and metroPanel1, so dragging the body or the header
        /// bar moves the window.
        /// </summary>
        private void MoverVentana_MouseDown(object sender, MouseEventArgs e)
        {
            // The mouse capture is released first so that the system's move loop can take over the
            // mouse.
            ReleaseCapture();
            // 0x112 is the WM_SYSCOMMAND message, and this parameter starts a move as if the
            // caption were being dragged.
            SendMessage(this.Handle, 0x112, 0xf012, 0);
        }

        /// <summary>
        /// Becomes true only when the change-license dialog reports success; the calling form reads
        /// it after this form closes.
        /// </summary>
        public bool estatusCambioLicencia = false;
        /// <summary>
        /// Never filled in this form; the caller's four values are passed unchanged to the RFC
        /// lookup, the license query and every FrmLicencia opened here.
        /// </summary>
        public string[] datosAcceso = new string[4];

        public string nombreEmpresa = ""; //ES EL QUE TRAE EL FORM QUE LLAMA A ESTE FRM INFO LIC.

        /// <summary>
        /// Created anew in both SELECT_LicenciaSistema and SELECT_RFCEmpresa. The instance left in
        /// place is the one from the RFC lookup, and the license query and later error checks all
        /// run on it.
        /// </summary>
        private Integrador_CYTATOR_a_Nominas.Clases.ClsMetodos metodos;


        //======================================================================
        //FUNCIONES
        //======================================================================
        public FrmInfoLicencia()
        {
            InitializeComponent();
        }

        private void FrmInfoLicencia_Load(object sender, EventArgs e)
        {
            // Must be set before Load, because the RFC lookup run next also reads nombreEmpresa.
            lblNombreEmpresa.Text = nombreEmpresa;
            SELECT_LicenciaSistema();

            // Blank here means no row was accepted and the caller passed no ID, so there is no
            // license to change.
            if (IDLicencia.Trim().Length == 0)
            {
                mlCambiarLicencia.Visible = false;
            }
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void mlCambiarLicencia_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, after which its public result fields are
            // read.
            FrmLicencia nuevo = new FrmLicencia();
            nuevo.IDLicencia = this.IDLicencia;
            nuevo.opcion = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13408);
            nuevo.ShowDialog();

            if (nuevo.estatusLicencia)
            {
                string tipoTamañoMostrar = nuevo.tiempoMandar;
                // Swaps in an alternative unit text when the unit matches one particular value and
                // the count is above 1, so a count of "3" gets the second wording while "1" keeps
                // the first.
                if (nuevo.tiempoMandar.Equals(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15534)) && Convert.ToInt32(nuevo.cantidadMandar) > 1)
                {
                    tipoTamañoMostrar = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15544);
                }

                lblTiempoLicencia.Text = nuevo.cantidadMandar + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15558) + tipoTamañoMostrar;
                // A null expiry value shows as an empty label.
                lblFechaLicencia.Text = nuevo.fechaVenceLicMandar == null ? "" : nuevo.fechaVenceLicMandar;
                estatusCambioLicencia = true;
            }
        }

        /// <summary>
        /// May call itself again after a successful registration or activation, so the labels and
        /// IDLicencia are reloaded from the stored data.
        /// </summary>
        private void SELECT_LicenciaSistema()
        {
            DataTable dtDatosLicencia = new DataTable();
            Integrador_CYTATOR_a_Nominas.Clases.ClsLicencia validadorLicencias;
            string licencia = "";
            string textoInternoLic = "";

            try
            {
                metodos = new Integrador_CYTATOR_a_Nominas.Clases.ClsMetodos();
                validadorLicencias = new Integrador_CYTATOR_a_Nominas.Clases.ClsLicencia();

                //Saco el RFC de la BD de CONTPAQi para usarlo en todo el programa y al buscar la licencia.
                licencia = SELECT_RFCEmpresa();
                // An empty RFC, including the "" that SELECT_RFCEmpresa returns after an
                // exception, skips the query and goes to the error message.
                if (licencia.Trim().Length > 0)
                {
                    //1. Traigo todas las licencias del cliente.
                    if (!metodos.SELECT_Licencia("", l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13198), "", datosAcceso))
                    {
                        // A false return from SELECT_Licencia is the path that reads the results;
                        // a true return leads to the error message further down.
                        dtDatosLicencia = metodos.dtLicencias;
                        if (dtDatosLicencia != null && dtDatosLicencia.Rows.Count > 0)
                        {
                            foreach (DataRow row in dtDatosLicencia.Rows)
                            {
                                // Rows whose validation returns true are skipped. The loop stops
                                // at the first row whose status is one of the two accepted values,
                                // and estatusLicencia keeps the status of the last row validated,
                                // which decides the dialog below.
                                if (!validadorLicencias.VALIDATE_Licencia(row[1].ToString(), l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13214), licencia))
                                {
                                    if (validadorLicencias.estatusLicencia.Equals(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13234))
                                        || validadorLicencias.estatusLicencia.Equals(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13250)))
                                    {
                                        IDLicencia = row[0].ToString();
                                        textoInternoLic = row[1].ToString();
                                        break;
                                    }
                                }
                            }

                            // Passed with the accepted row's text to _drp; the result is expected
                            // to be fields separated by '|'.
                            string mydesKeyDES3CampTexto = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15564);
                            string tipoTamañoMostrar = "";
                            if (textoInternoLic.Trim().Length > 0)
                            {
                                string cadenaLimpia = x._drp(textoInternoLic, mydesKeyDES3CampTexto);
                                if (cadenaLimpia.Trim().Length > 0)
                                {
                                    string[] datosLic = cadenaLimpia.Split('|');
                                    // Fewer than 8 fields leaves the labels unchanged. Field 3 is
                                    // the count, field 4 the unit and field 6 the expiry date; for
                                    // example, a count of "2" with the matching unit gets the
                                    // alternative wording.
                                    if (datosLic.Length >= 8)
                                    {
                                        tipoTamañoMostrar = datosLic[4];
                                        if (datosLic[4].Equals(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15534)) && Convert.ToInt32(datosLic[3]) > 1)
                                        {
                                            tipoTamañoMostrar = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15544);
                                        }

                                        lblTiempoLicencia.Text = datosLic[3] + l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(15558) + tipoTamañoMostrar;
                                        // Split never yields null elements, so this always shows
                                        // datosLic[6].
                                        lblFechaLicencia.Text = datosLic[6] == null ? "" : datosLic[6];
                                    }
                                }
                            }
                        }

                        // A validator error takes precedence over the register and activate
                        // dialogs.
                        if (validadorLicencias.error)
                        {
                            MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13268) + validadorLicencias.mensajeError, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3606), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // When the table is null or empty, the second condition stops the
                            // check before estatusLicencia is read. Otherwise the last validated
                            // status must equal a third value to open the registration dialog,
                            // which gets the RFC and access data.
                            if (dtDatosLicencia == null || dtDatosLicencia.Rows.Count == 0 || validadorLicencias.estatusLicencia.Equals(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13372))) //Si no exite la licencia o ninguna licencia es válida.
                            {
                                FrmLicencia nuevo = new FrmLicencia();
                                nuevo.IDLicencia = "";
                                nuevo.opcion = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13392);
                                nuevo.RFCEmpresa = licencia;
                                nuevo.datosAcceso = datosAcceso;
                                nuevo.ShowDialog();

                                if (nuevo.estatusLicencia)
                                {
                                    SELECT_LicenciaSistema();
                                }
                            }
                            else
                            {
                                //Si la licencia ya está registrada hay que activarla
                                if (validadorLicencias.estatusLicencia.Equals(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13250)))
                                {
                                    FrmLicencia nuevo = new FrmLicencia();
                                    nuevo.IDLicencia = IDLicencia;
                                    nuevo.opcion = l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(13408);
                                    nuevo.datosAcceso = datosAcceso;
                                    nuevo.ShowDialog();

                                    if (nuevo.estatusLicencia)
                                    {
                                        SELECT_LicenciaSistema();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3944) + metodos.mensajeError, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3606), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3944) + metodos.mensajeError, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3606), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

                // Checked after every branch, so an error flag can show this message right after
                // the message in either else branch.
                if (metodos.error)
                {
                    MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3944) + metodos.mensajeError, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3606), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3944) + ex.Message, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3606), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        /// <summary>
        /// Returns "" when the lookup throws, after showing the exception message.
        /// </summary>
        private string SELECT_RFCEmpresa()
        {
            string mirfcEmpresa = "";
            try
            {
                metodos = new Integrador_CYTATOR_a_Nominas.Clases.ClsMetodos();

                mirfcEmpresa = metodos.SELECT_RFCEmpresaCONTPAQiNominas(datosAcceso, nombreEmpresa);
            }
            catch (Exception ex)
            {
                MessageBox.Show(l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3944) + ex.Message, l2vD8Fitdl8qSVEp19.mEqmoE9UxRmX9ogcto.qZdWvqGMnV(3606), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return mirfcEmpresa;
        }
    }
}
