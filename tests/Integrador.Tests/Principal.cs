/*
 * One test opens the main window with Config.ini blank and clicks through its menu, expecting each
 * process and configuration window to open plus two boxes for the missing SQL access, matched in
 * any order.
 */
using Integrador_CYTATOR_a_Nominas;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// The main window's menu, as a user clicks it
    /// </summary>
    public class PrincipalTests
    {
        [Fact]
        public void Menu_AbreCadaVentana()
        {
            Config.Guardar("", "", "", "", "", "", "", "");
            FrmPrincipal principal = new FrmPrincipal();

            Mensajes.En(principal, () =>
            {
                // btnProcesos and btnConfiguracion add no window to the expected list.
                Forma.Clic(principal, "btnProcesos");
                Forma.Clic(principal, "btnProcesSE");
                Forma.Clic(principal, "btnProcesSS");
                Forma.Clic(principal, "btnProcesIE");
                Forma.Clic(principal, "btnConfiguracion");
                Forma.Clic(principal, "btnConfigConexion");
                Forma.Clic(principal, "btnConfigIncidencias");
                Forma.Clic(principal, "btnAcercaDe");
            }, "FrmProcesSincEmpleados", "FrmProcesSincSistemas", "No se ha configurado el acceso a SQL", "FrmProcesIncEmpleados",
               "FrmConfigConexion", "No se ha configurado el acceso a SQL", "FrmConfigIncidencias", "FrmAcercaDe");
        }
    }
}
