using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Procesos → Incidencias de empleados, con Config.ini apuntando a esta máquina
    /// </summary>
    public class IncidenciasTests
    {
        const string SinConexion = "Error al conectar con SQL. Consulte al administrador";
        const string SinAcceso = "No se ha configurado el acceso a SQL. Consulte al administrador";

        public IncidenciasTests()
        {
            Config.EstaMaquina();
        }

        [Fact]
        public void AbrirVentana_UnidadesDeNegocioReportanLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.Equal(0, metodos.SELECT_UnidadNegocio().Rows.Count);
            Assert.True(metodos.error);
            Assert.Equal(SinConexion, metodos.mensajeError);
        }

        [Fact]
        public void ElegirPeriodo_SinAccesoDeLaUnidad()
        {
            ClsMetodos metodos = new ClsMetodos();

            metodos.SELECT_NombrePeriodo("UN1");
            Assert.Equal(SinAcceso, metodos.mensajeError);
            metodos.SELECT_NoPeriodo("UN1");
            Assert.Equal(SinAcceso, metodos.mensajeError);
            metodos.SELECT_DepartamentoHorario("DEPARTAMENTO", "UN1");
            Assert.True(metodos.error);
        }

        [Fact]
        public void CalcularIncidencias_LaLicenciaNoPasa()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.False(metodos.VALIDATE_Licencia("UN1"));
            Assert.True(metodos.error);
            Assert.Equal("No se encontró la configuración para CONTPAQi® Nóminas.", metodos.mensajeError);
        }

        [Fact]
        public void GuardarIncidenciasTemporales_ReportaLaConexion()
        {
            ClsMetodos metodos = new ClsMetodos();

            metodos.INSERT_UPDATE_Movtos_IncidenciasTemporales("001", "01/01/2026", "Semanal", "F", new[] { "", "", "", "" });

            Assert.True(metodos.error);
        }

        [Fact]
        public void GuardarEnNominas_SinAccesoDeLaUnidad()
        {
            ClsMetodos metodos = new ClsMetodos();

            metodos.INSERT_Movtos_IncidenciasNom10010("UN1", "1", "001", "01/01/2026", "F");

            Assert.True(metodos.error);
        }

        [Fact]
        public void IncidenciasDeLaUnidad_ReportanElAcceso()
        {
            ClsMetodos metodos = new ClsMetodos();

            metodos.SELECT_IncidenciasNom10022("UN1");

            Assert.True(metodos.error);
            Assert.Equal("Error Obtener Información de la base de datos.", metodos.mensajeError);
        }

        [Fact]
        public void ExportarAExcel_SinExcelMuestraLaFalla()
        {
            DataGridView dgv = new DataGridView();
            dgv.Columns.Add("Clave", "Clave");
            dgv.Rows.Add("001");
            bool exportado = true;

            List<string> mensajes = Mensajes.Al(() => exportado = new ClsExcelReporte().WriteDataTableToExcel(dgv, "Integrador", "IncidenciasEmpleados.xlsx", ""));

            Assert.False(exportado);
            Assert.Single(mensajes);
        }

        [Fact]
        public void ConversionDeTiempo_HorasAMinutos()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.Equal(1.3, metodos.SELECT_ConvertirTiempoExtraAMinutos(1.5));
            Assert.Equal(2.15, metodos.SELECT_ConvertirTiempoExtraAMinutos(2.25));
            Assert.Equal(2, metodos.SELECT_ConvertirTiempoExtraAMinutos(1.999));
            Assert.Equal(3, metodos.SELECT_ConvertirTiempoExtraAMinutos(3));
            Assert.Equal(-1.5, metodos.SELECT_ConvertirTiempoExtraAMinutos(-1.5));

            Assert.Equal(1.3, metodos.SELECT_ConversionMinutos(90));
            Assert.Equal(2, metodos.SELECT_ConversionMinutos(120));
            Assert.Equal(2, metodos.SELECT_ConversionMinutos(119.99));

            Assert.Equal("2", metodos.VALIDATE_TiempoExtraMaximo(2, 3.5, ""));
            Assert.Equal(3.3.ToString(), metodos.VALIDATE_TiempoExtraMaximo(5, 3.5, ""));
            Assert.Equal(3.3.ToString(), metodos.VALIDATE_TiempoExtraMaximo(0, 3.5, ""));

            Assert.Equal(2.3, metodos.SELECT_DiferenciaTiempo(new DateTime(2026, 1, 1, 10, 0, 0), new DateTime(2026, 1, 1, 12, 30, 45)));
        }
    }
}
