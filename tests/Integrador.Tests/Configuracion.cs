/*
 * Tests for the Configuración → Conexión and Configuración → Incidencias windows and the
 * ClsMetodos calls behind them, run where no SQL Server answers, so each test checks the boxes and
 * mensajeError text that a failed connection produces. Config writes Config.ini through the
 * program's own INSERT_Acceso. Mensajes runs each step while recording and closing the windows it
 * opens, and Forma reaches private controls by field name. Every test rewrites the one Config.ini
 * and watches Application.OpenForms, so parallel runs are turned off for the assembly.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using Integrador_CYTATOR_a_Nominas.Configuracion;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Integrador.Tests
{
    /// <summary>
    /// Writes Config.ini next to the executable as Configuración → Conexión does
    /// </summary>
    static class Config
    {
        /// <summary>
        /// The text after the semicolon is stored inside the Server= value, so wherever that value
        /// becomes part of a connection string it sets a one-second connect timeout and each
        /// failure comes back quickly.
        /// </summary>
        public const string Servidor = "127.0.0.1;Connect Timeout=1";
        /// <summary>What the driver reports when nothing listens on this machine</summary>
        public const string FallaDelDriver = "SNI_ERROR_40";
        /// <summary>What the code reports when it hands the null connection of a failed ConexionSQL on</summary>
        public const string SinConexion = "Connection property has not been initialized";
        /// <summary>
        /// Taken once from the running executable's folder, so every test reads and writes the same
        /// file.
        /// </summary>
        public static readonly string Ruta = Path.GetDirectoryName(Application.ExecutablePath) + "\\Config.ini";

        /// <summary>
        /// acceso follows the file's order: server, user, password and database of [AccesoSQL],
        /// then the same four of [AccesoCYTATOR]. Eight empty strings leave both accesses blank.
        /// </summary>
        public static void Guardar(params string[] acceso)
        {
            File.Delete(Ruta);
            // The old file was deleted first so only these values remain. The call's result is
            // asserted false, so a change in it stops every test that prepares the file here.
            Assert.False(new ClsMetodos().INSERT_Acceso(acceso));
        }

        /// <summary>Both accesses name this machine, where no SQL Server listens</summary>
        public static void EstaMaquina()
        {
            Guardar(Servidor, "sa", "clave", "master", Servidor, "sa", "clave", "CYTATOR");
        }
    }

    /// <summary>
    /// Configuración → Conexión and Configuración → Incidencias
    /// </summary>
    public class ConfiguracionTests
    {
        [Fact]
        public void Guardar_EscribeConfigIniYLaVentanaLoMuestraDeNuevo()
        {
            File.Delete(Config.Ruta);
            FrmConfigConexion conexion = new FrmConfigConexion();
            Mensajes.En(conexion, () =>
            {
                // The password p=1 holds an equals sign, so reading it back checks that the value
                // isn't cut at its second '='.
                Forma.Escribir(conexion, "txtServidorMI", Config.Servidor, "txtUsuarioMI", "sa", "txtPassMI", "p=1",
                    "txtServidorCYTATOR", Config.Servidor, "txtUsuarioCYTATOR", "usrC", "txtPassCYTATOR", "pC", "cbBD_CYTATOR", "CYTATOR");
                // The success box and one driver failure are both expected; Mensajes matches them
                // in any order and allows no other box.
                Forma.Clic(conexion, "btnGuardar");
            }, "Configuración guardada correctamente", Config.FallaDelDriver);

            // Bd=master is written for the SQL access even though the step typed no database for
            // it.
            Assert.Equal(new[] { "[AccesoSQL]", "Server=" + Config.Servidor, "Usuario=sa", "Password=p=1", "Bd=master",
                "[AccesoCYTATOR]", "Server=" + Config.Servidor, "Usuario=usrC", "Password=pC", "Bd=CYTATOR" }, File.ReadAllLines(Config.Ruta));

            FrmConfigConexion otra = new FrmConfigConexion();
            string[] mostrados = null;
            Mensajes.En(otra, () =>
            {
                mostrados = new[] { "txtServidorMI", "txtUsuarioMI", "txtPassMI", "txtServidorCYTATOR", "txtUsuarioCYTATOR", "txtPassCYTATOR" }
                    .Select(c => Forma.Control<TextBox>(otra, c).Text).ToArray();
                // Both database buttons while the load's listing still runs: it finishes alone
                Forma.Escribir(otra, "txtServidorNominas", Config.Servidor, "txtUsuarioNominas", "sa", "txtPassNominas", "clave");
                Forma.Clic(otra, "btnBDNominas");
                Forma.Clic(otra, "btnBD_CYTATOR");
            }, Config.FallaDelDriver);
            Assert.Equal(new[] { Config.Servidor, "sa", "p=1", Config.Servidor, "usrC", "pC" }, mostrados);
        }

        [Fact]
        public void ProbarConexion_ReportaQueNoConectaYLasListasMuestranLasBasesConsultadas()
        {
            File.Delete(Config.Ruta);
            FrmConfigConexion conexion = new FrmConfigConexion();
            // One row each: ctEmpresa1 for the Nóminas companies and CYTATOR for the CYTATOR
            // databases, which the final asserts expect as both item text and selected value.
            DataTable nominas = new DataTable(), cytator = new DataTable();
            foreach (string c in new[] { "BASE", "SERVIDOR", "PASSWORD", "USUARIO" }) nominas.Columns.Add(c);
            nominas.Rows.Add("ctEmpresa1", Config.Servidor, "clave", "sa");
            cytator.Columns.Add("NOMBRE");
            cytator.Rows.Add("CYTATOR");
            ComboBox empresas = Forma.Control<ComboBox>(conexion, "cbEmpresasNominas"), bases = Forma.Control<ComboBox>(conexion, "cbBD_CYTATOR");

            // What the worker hands its completion when each query of the SQL Server answers
            void Consultado(string consulta, string campo, DataTable tabla)
            {
                // Sets the private consulta field and the named table field by reflection, then
                // calls the completion handler directly with null sender and arguments, so it runs
                // on this thread as if a worker had just finished.
                typeof(FrmConfigConexion).GetField("consulta", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(conexion, consulta);
                typeof(FrmConfigConexion).GetField(campo, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(conexion, tabla);
                typeof(FrmConfigConexion).GetMethod("m_oWorkerA_RunWorkerCompleted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(conexion, new object[] { null, null });
            }

            Mensajes.En(conexion, () =>
            {
                Forma.Escribir(conexion, "txtServidorMI", Config.Servidor, "txtUsuarioMI", "sa", "txtPassMI", "clave");
                // The real connection test fails, giving the one expected error box; the two
                // listings then arrive through Consultado.
                Forma.Clic(conexion, "btnTestBDMI");
                Consultado("NominasSelectBaseDatos", "dtBDNominas", nominas);
                Consultado("CYTATORSelectBaseDatos", "dtBD_CYTATOR", cytator);
            }, "Ocurrió un error: Error, No se ha podido conectar al SQL");

            // "" + SelectedValue turns a null value into an empty string, so an unset selection
            // fails the comparison instead of throwing.
            Assert.Equal(new[] { "ctEmpresa1", "ctEmpresa1" }, new[] { empresas.GetItemText(empresas.Items[0]), "" + empresas.SelectedValue });
            Assert.Equal(new[] { "CYTATOR", "CYTATOR" }, new[] { bases.GetItemText(bases.Items[0]), "" + bases.SelectedValue });
        }

        [Fact]
        public void ListarBasesYUnidades_ReportanLaConexion()
        {
            ClsMetodos cytator = new ClsMetodos(), nominas = new ClsMetodos(), unidades = new ClsMetodos();

            // No expected texts: these calls must open no box and report the driver failure only
            // through mensajeError.
            Mensajes.Al(() =>
            {
                cytator.SELECT_BaseDatos_CYTATOR(Config.Servidor, "sa", "clave");
                nominas.SELECT_BaseDatosNominas(Config.Servidor, "sa", "clave");
                unidades.SELECT_UnidadNegocio(Config.Servidor, "sa", "clave", "CYTATOR");
            });

            Assert.Contains(Config.FallaDelDriver, cytator.mensajeError);
            Assert.Contains(Config.FallaDelDriver, nominas.mensajeError);
            Assert.Contains(Config.FallaDelDriver, unidades.mensajeError);
        }

        [Fact]
        public void AgregarYEliminarEmpresa_ReportanLaConexion()
        {
            Config.EstaMaquina();
            ClsMetodos agregar = new ClsMetodos(), eliminar = new ClsMetodos();

            Mensajes.Al(() =>
            {
                agregar.INSERT_Empresas("Empresa", "BD", Config.Servidor, "sa", "clave", "UN1");
                eliminar.DELETE_Empresas("1");
            });

            // With the SQL access on this machine, both calls report the
            // connection-not-initialized message rather than the driver's error.
            Assert.Contains(Config.SinConexion, agregar.mensajeError);
            Assert.Contains(Config.SinConexion, eliminar.mensajeError);
        }

        [Fact]
        public void Licencia_LeeLaEmpresaDelGridYReportaLaFallaDelDriver()
        {
            // Config.ini is blank, so the driver failures expected point to the server given in
            // the grid row, and the licence information window must still open.
            Config.Guardar("", "", "", "", "", "", "", "");
            FrmConfigConexion conexion = new FrmConfigConexion();
            DataTable empresas = new DataTable();
            foreach (string c in new[] { "cNombreEmpresa", "cBaseDatos", "cServidor", "cUsuarioSQL", "cPasswordSQL", "cCYTATOR" }) empresas.Columns.Add(c);
            empresas.Rows.Add("Empresa", "BD", Config.Servidor, "sa", "clave", "UN1");

            Mensajes.En(conexion, () =>
            {
                Forma.Control<DataGridView>(conexion, "dgvEmpresasNominas").DataSource = empresas;
                Forma.Clic(conexion, "btnLicencia");
            }, Config.FallaDelDriver, Config.FallaDelDriver, "FrmInfoLicencia");
        }

        [Fact]
        public void LicenciaNueva_ElDecodificadorLaRechazaYNoSeGuarda()
        {
            FrmLicencia licencia = new FrmLicencia { opcion = "NUEVA", RFCEmpresa = "RFC010101AAA", datosAcceso = new[] { Config.Servidor, "sa", "clave", "Empresa" } };

            Mensajes.Al(() => licencia.GuardarLicencia("texto de licencia"), "La licencia no es válida para la empresa");

            Assert.False(licencia.estatusLicencia);
        }

        [Fact]
        public void Incidencias_ReportanElAcceso()
        {
            Config.EstaMaquina();
            ClsMetodos sinServidor = new ClsMetodos(), sinAcceso = new ClsMetodos();
            Mensajes.Al(() =>
            {
                sinServidor.SELECT_ConfiguracionIncidencias();
                // Blanking the file between the two calls shows the same method reporting a failed
                // connection first and the missing access after.
                Config.Guardar("", "", "", "", "", "", "", "");
                sinAcceso.SELECT_ConfiguracionIncidencias();
            });

            Assert.Contains(Config.SinConexion, sinServidor.mensajeError);
            Assert.Equal("No se ha configurado el acceso a SQL. Consulte al administrador", sinAcceso.mensajeError);
        }
    }
}
