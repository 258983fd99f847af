/*
 * Checks a license string against a company identifier and leaves the outcome in public fields for
 * the caller to read. VALIDATE_Licencia passes the license through seguridadnom._drp, splits the
 * result on '|', copies some fields out, and hands the expiry field to
 * SELECT_FechaVenceLicenciaFormato, which parses it into fechaVenceLicenciaFormato. Both methods
 * write the shared error and mensajeError fields.
 */
using System;
using System.Globalization;
using sku_4;


namespace Integrador_CYTATOR_a_Nominas.Clases
{
     public class ClsLicencia
    {
        _ec seguridadnom = new _ec();

        /// <summary>
        /// True marks a failure; mensajeError then holds "Inactivo" or an exception message.
        /// </summary>
        public bool error = false;
        public string mensajeError = "";
        public DateTime fechaVenceLicenciaFormato = default(DateTime);
        /// <summary>
        /// Set only when the caller passes an empty estatus and the expiry parses: Activo, Vencido
        /// or Inactivo; otherwise left as it was.
        /// </summary>
        public string estatusLicencia = "";
        public string fechaVenceLicMandar = "";
        public string tiempoMandar = "";
        public string cantidadMandar = "";
        
        /// <summary>
        /// Returns error, so false means the license was read and its expiry parsed. The text needs
        /// at least eight '|'-separated fields: field 0 must equal RFCEmpresa and field 1 the
        /// literal OTMistas, and fields 3, 4 and 6 are copied out.
        /// </summary>
        public bool VALIDATE_Licencia(string licencia ,string estatus,string RFCEmpresa)
        {
            string codigo = licencia;
            string valor = "LICENSE_KEY_PLACEHOLDER";
            string UUID = "";
            string RFCEmpresa1 = "";

            try
            {
                string decriptarLicencia =  seguridadnom._drp(codigo,valor);
                if (decriptarLicencia.Trim().Length > 0)
                {
                    string[] arrayParametros = decriptarLicencia.Split('|');
                    if (arrayParametros.Length >= 8)
                    {
                        UUID = arrayParametros[0];
                        RFCEmpresa1 = arrayParametros[1];
                        tiempoMandar = arrayParametros[4];
                        cantidadMandar = arrayParametros[3];
                        fechaVenceLicMandar = arrayParametros[6];
                        // A false return means the parse succeeded; on failure estatusLicencia is
                        // left unchanged.
                        if (!SELECT_FechaVenceLicenciaFormato(arrayParametros[6]))
                        {
                            switch (estatus)
                            {
                                case "":
                                           if (UUID.Equals(RFCEmpresa) && RFCEmpresa1.Equals("OTMistas"))
                                           {
                                               // Converting today's short date back gives today at
                                               // midnight, so a license expiring today still counts
                                               // as Activo.
                                               if (fechaVenceLicenciaFormato >= System.Convert.ToDateTime(System.DateTime.Now.ToShortDateString()))
                                               {
                                                   estatusLicencia = "Activo";
                                               }
                                               else
                                               {
                                                       estatusLicencia = "Vencido";
                                               }
                                           }
                                            else
                                           {
                                               estatusLicencia = "Inactivo";
                                           }
                                    break;

                                default:
                                    break;
                            }
                            
                        }
                    }
                    else
                    {
                        error = true;
                        mensajeError ="Inactivo";
                    }
                }
                else
                {
                    error = true;
                    mensajeError = "Inactivo";
                }
            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message;
            }
            return error;
        }

        /// <summary>
        /// If the culture's short date pattern is one of the four month-first patterns listed, the
        /// text is taken as day/month/year and its first two parts are swapped, so "d/m/y" becomes
        /// "m/d/y". Text with fewer than three '/' parts throws, and the catch sets error.
        /// </summary>
        private bool SELECT_FechaVenceLicenciaFormato(string fechaVenceLicencia)
        {
            error = false;
            try
            {
                string dt = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                if (dt.Equals("M/d/yyyy") || dt.Equals("m/d/yyyy") || dt.Equals("m/d/yy") || dt.Equals("mm/dd/yyyy"))
                {

                    string[] dateAndTime = fechaVenceLicencia.Split('/');
                    string dateCustomized = dateAndTime[1] + '/' + dateAndTime[0] + '/' + dateAndTime[2];
                    fechaVenceLicenciaFormato = Convert.ToDateTime(dateCustomized);

                }
                else
                {
                    fechaVenceLicenciaFormato = Convert.ToDateTime(fechaVenceLicencia);
                }
            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message;
            }
            return error;
        }
    }
}
