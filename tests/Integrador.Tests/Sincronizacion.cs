using System.Collections.Generic;
using Integrador_CYTATOR_a_Nominas.Clases;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Procesos → Sincronizar empleados y Sincronizar sistemas, con Config.ini apuntando a esta máquina
    /// </summary>
    public class SincronizacionTests
    {
        const string Servidor = "127.0.0.1;Connect Timeout=1";

        public SincronizacionTests()
        {
            Config.EstaMaquina();
        }

        [Fact]
        public void BuscarMovimientos_ReportaLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.Equal(0, metodos.SELECT_Empleados(Servidor, "sa", "clave", "Empresa").Result.Rows.Count);
            Assert.True(metodos.error);
        }

        [Fact]
        public void EditarMovimiento_NoRegistraSinConexion()
        {
            Assert.False(new ClsMetodos().ReactivaIDSEmployee("001", "BAJA", Servidor, "sa", "clave", "Empresa").Result);
        }

        [Fact]
        public void SincronizarAlta_NoSeAplicaSinConexion()
        {
            string[] informacion = { Servidor, "sa", "clave", "Empresa", "UN1", "1", "001", "dd/MM/yyyy" };
            bool aplicado = true;

            Mensajes.Al(() => aplicado = new ClsMetodos().AltaEmpleado(informacion).Result);

            Assert.False(aplicado);
        }

        [Fact]
        public void ConsultarCatalogo_SinAccesoDeLaEmpresa()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.Equal(0, metodos.SELECT_PeriodosSync("Empresa").Result.Rows.Count);
            Assert.True(metodos.error);
            Assert.StartsWith("Error al conectar con SQL", metodos.mensajeError);
        }

        [Fact]
        public void SincronizarTurno_MuestraLaFalla()
        {
            bool sincronizado = true;

            List<string> mensajes = Mensajes.Al(() => sincronizado = new ClsMetodos().AgregarTurno("1", "Matutino").Result);

            Assert.False(sincronizado);
            Assert.Single(mensajes);
        }

        [Fact]
        public void SincronizarIncidencia_ReportaLaFallaDelDriver()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.False(metodos.SyncIncidencias("F", "Falta", "1").Result);
            Assert.True(metodos.error);
            Assert.DoesNotContain("ConnectionString", metodos.mensajeError);
        }
        [Fact]
        public void EliminarMovimiento_MuestraLaFallaDeLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();
            bool exito = true;

            List<string> mensajes = Mensajes.Al(() => exito = metodos.BajaIDSEmployee("1", "001", "127.0.0.1;Connect Timeout=1", "sa", "clave", "Empresa").Result);

            Assert.False(exito);
            Assert.Single(mensajes);
        }

        [Fact]
        public void TipoDeEmpleado_LlenaLasColumnasDelGrid()
        {
            var dt = new ClsMetodos().SELECT_TEmpleadoSync();

            Assert.Equal(new[] { "CveEmpresa", "NumeroEmpleado", "Columna3", "Empresa", "Columna5" }, new[] { dt.Columns[0].ColumnName, dt.Columns[1].ColumnName, dt.Columns[2].ColumnName, dt.Columns[3].ColumnName, dt.Columns[4].ColumnName });
            Assert.Equal("Departamento", dt.Rows[0]["NumeroEmpleado"]);
            Assert.Equal("Interfaz", dt.Rows[0]["Columna3"]);
        }
    }
}
