using System.Collections.Generic;
using Integrador_CYTATOR_a_Nominas.Clases;
using Integrador_CYTATOR_a_Nominas.Configuracion;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Configuración → Conexión y licencia, con los servidores en esta máquina
    /// </summary>
    public class ConexionTests
    {
        const string Servidor = "127.0.0.1;Connect Timeout=1";
        readonly string[] datosAcceso = { Servidor, "sa", "clave", "Empresa" };

        public ConexionTests()
        {
            Config.EstaMaquina();
        }

        [Fact]
        public void ListarBasesDeDatos_ReportanLaFallaDelDriver()
        {
            ClsMetodos metodos = new ClsMetodos();

            metodos.SELECT_BaseDatos_CYTATOR(Servidor, "sa", "clave");
            Assert.True(metodos.error);
            metodos.SELECT_BaseDatosNominas(Servidor, "sa", "clave");
            Assert.True(metodos.error);
            metodos.SELECT_UnidadNegocio(Servidor, "sa", "clave", "CYTATOR");
            Assert.True(metodos.error);
        }

        [Fact]
        public void Empresas_ReportanLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.Equal(0, metodos.SELECT_Empresas().Result.Rows.Count);
            Assert.True(metodos.error);
        }

        [Fact]
        public void ProbarBaseDelSistema_NoConecta()
        {
            ClsBaseDatos baseDatos = new ClsBaseDatos();

            Assert.True(baseDatos.CREATE_ALL_DATABASE_Sistema(Servidor, "sa", "clave"));
            Assert.Equal("Error, No se ha podido conectar al SQL", baseDatos.mensajeError);
            Assert.False(new ClsMetodos().TEST_Connection(Servidor, "master", "sa", "clave"));
        }

        [Fact]
        public void AgregarYEliminarEmpresa_ReportanLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.True(metodos.INSERT_Empresas("Empresa", "BD", Servidor, "sa", "clave", "UN1"));
            Assert.True(metodos.DELETE_Empresas("1"));
        }

        [Fact]
        public void LicenciaDeLaEmpresa_ReportaLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.True(metodos.SELECT_Licencia("", "S", "", datosAcceso));
        }

        [Fact]
        public void FrmLicencia_RechazaLaLicenciaYNoGuarda()
        {
            FrmLicencia licencia = new FrmLicencia { opcion = "NUEVA", RFCEmpresa = "RFC010101AAA", datosAcceso = datosAcceso };

            List<string> mensajes = Mensajes.Al(() => licencia.GuardarLicencia("texto de licencia"));

            Assert.Equal(new[] { "La licencia no es válida para la empresa Licencia OK" }, mensajes);
            Assert.False(licencia.estatusLicencia);
        }
    }
}
