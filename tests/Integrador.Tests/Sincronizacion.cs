using System.Collections.Generic;
using Integrador_CYTATOR_a_Nominas.Clases;
using Xunit;

namespace Integrador.Tests
{
    public class SincronizacionTests
    {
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
