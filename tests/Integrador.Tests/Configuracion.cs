using System.IO;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Integrador.Tests
{
    /// <summary>
    /// Escribe Config.ini junto al ejecutable como lo hace Configuración → Conexión
    /// </summary>
    static class Config
    {
        public static void Guardar(params string[] acceso)
        {
            string ruta = Path.GetDirectoryName(Application.ExecutablePath) + "\\Config.ini";
            File.Delete(ruta);
            Assert.False(new ClsMetodos().INSERT_Acceso(acceso));
        }

        /// <summary>Los dos accesos apuntan a esta máquina, donde no hay SQL Server</summary>
        public static void EstaMaquina()
        {
            Guardar("127.0.0.1;Connect Timeout=1", "sa", "clave", "master", "127.0.0.1;Connect Timeout=1", "sa", "clave", "CYTATOR");
        }
    }

    public class ConfiguracionTests
    {
        [Fact]
        public void GuardarAcceso_SeLeeDeNuevoDeConfigIni()
        {
            Config.Guardar("srv", "usr", "p=1", "master", "srvC", "usrC", "pC", "bdC");
            Config.Guardar("srv2", "usr", "p=1", "master", "srvC", "usrC", "pC", "bdC");

            Assert.Equal(new[] { "srv2", "usr", "p=1", "master", "srvC", "usrC", "pC", "bdC" }, new ClsMetodos().SELECT_Acceso());
        }

        [Fact]
        public void Licencia_ElDecodificadorRechaza()
        {
            ClsLicencia licencia = new ClsLicencia();

            Assert.True(licencia.VALIDATE_Licencia("cualquier texto", "", "RFC010101AAA"));
            Assert.Equal("Inactivo", licencia.mensajeError);
            Assert.Equal("", licencia.estatusLicencia);
        }

        [Fact]
        public void ConfiguracionIncidencias_SinServidorReportaLaFallaDelDriver()
        {
            Config.EstaMaquina();
            ClsMetodos metodos = new ClsMetodos();

            metodos.SELECT_ConfiguracionIncidencias();

            Assert.True(metodos.error);
            Assert.NotEqual("", metodos.mensajeError);
            Assert.NotEqual("No se ha configurado el acceso a SQL. Consulte al administrador", metodos.mensajeError);
        }

        [Fact]
        public void ConfiguracionIncidencias_SinAccesoDaElMensajeDelCodigo()
        {
            Config.Guardar("", "", "", "", "", "", "", "");
            ClsMetodos metodos = new ClsMetodos();

            metodos.SELECT_ConfiguracionIncidencias();

            Assert.True(metodos.error);
            Assert.Equal("No se ha configurado el acceso a SQL. Consulte al administrador", metodos.mensajeError);
        }
    }
}
