/*
 * Tests for Procesos → Incidencias de empleados: choosing a business unit, calculating with
 * nothing chosen, saving temporary incidences, adding one from the catalogue, exporting the grid
 * to Excel, and the time conversions. The database steps run with Config.ini naming this machine
 * or left blank, and check the boxes or mensajeError each failure gives. The conversions need no
 * database and write times as hours.minutes, so 1.3 means one hour thirty minutes.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using Integrador_CYTATOR_a_Nominas.Procesos;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Procesos → Incidencias de empleados
    /// </summary>
    public class IncidenciasTests
    {
        /// <summary>
        /// Exact text shown when Config.ini holds blank access values.
        /// </summary>
        const string SinAcceso = "No se ha configurado el acceso a SQL. Consulte al administrador";

        [Fact]
        public void ElegirUnidad_ReportaElAccesoDeSusPeriodosYFiltros()
        {
            Config.EstaMaquina();
            FrmProcesIncEmpleados incidencias = new FrmProcesIncEmpleados();
            DataTable unidades = new DataTable();
            unidades.Columns.Add("IdConfigIncidencia");
            unidades.Columns.Add("IdUnidadNegocio");
            unidades.Rows.Add("1", "UN1");

            Mensajes.En(incidencias, () =>
            {
                ComboBox unidad = Forma.Control<ComboBox>(incidencias, "cbUnidadNegocio");
                unidad.DataSource = unidades;
                unidad.DisplayMember = "IdUnidadNegocio";
                unidad.ValueMember = "IdUnidadNegocio";
                // Setting DataSource only selects the row; SelectionChangeCommitted is raised only
                // for a user's choice, so the protected method is called to raise it as a user
                // would.
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(unidad, new object[] { EventArgs.Empty });
            }, "Error: Error al conectar con SQL. Consulte al administrador", "Error: " + SinAcceso, "Error: " + SinAcceso, "Error: No se abrio la conexion con la BD.");
        }

        [Fact]
        public void Calcular_SinCamposMuestraElAviso()
        {
            Config.Guardar("", "", "", "", "", "", "", "");
            FrmProcesIncEmpleados incidencias = new FrmProcesIncEmpleados();

            // Loading with blank access shows the first box; clicking with no unit, period or
            // period number chosen shows the warning.
            Mensajes.En(incidencias, () => Forma.Clic(incidencias, "btnCalcularIncidencias"),
                "Error: " + SinAcceso, "Es necesario seleccionar los campos de Unidad, Periodo y Número de Periodo");
        }

        [Fact]
        public void GuardarIncidenciasTemporales_ReportaLaConexion()
        {
            Config.EstaMaquina();
            ClsMetodos metodos = new ClsMetodos();

            Mensajes.Al(() => metodos.INSERT_UPDATE_Movtos_IncidenciasTemporales("001", "01/01/2026", "Semanal", "F",
                new[] { "001", "Empleado", "Departamento", "Turno", "01/01/2020", "F", "01/01/2026", "Semanal" }));

            Assert.Contains(Config.SinConexion, metodos.mensajeError);
        }

        [Fact]
        public void AgregarIncidencia_ReportaElAccesoYSeSumaALaListaDelDia()
        {
            Config.EstaMaquina();
            // incidencias already holds F, so the double-clicked catalogue entry V is expected to
            // be appended after a comma.
            FrmAgregarEditarIncidencias agregar = new FrmAgregarEditarIncidencias { unidadNegocio = "UN1", incidencias = "F" };
            DataTable catalogo = new DataTable();
            catalogo.Columns.Add("INCIDENCIA");
            catalogo.Rows.Add("V");
            string lista = null;

            Mensajes.En(agregar, () =>
            {
                DataGridView dgv = Forma.Control<DataGridView>(agregar, "dgvIncidencias");
                dgv.DataSource = catalogo;
                // Raises CellDoubleClick for column 0, row 0 (the V row), as a user's double click
                // would.
                typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dgv, new object[] { new DataGridViewCellEventArgs(0, 0) });
                // Read inside the step, before the window is closed.
                lista = agregar.txtIncidenciaSeleccionada.Text;
            }, "Ocurrió un error:\nError Obtener Información de la base de datos.");

            Assert.Equal("F,V", lista);
        }

        [Fact]
        public void ExportarAExcel_SinExcelMuestraLaFalla()
        {
            DataGridView dgv = new DataGridView();
            dgv.Columns.Add("Clave", "Clave");
            dgv.Rows.Add("001");
            // Starts true so the assertion fails unless the export itself returns false.
            bool exportado = true;

            // The expected text is the message of a TargetInvocationException, which the export
            // shows in its box.
            Mensajes.Al(() => exportado = new ClsExcelReporte().WriteDataTableToExcel(dgv, "Integrador", Path.Combine(Path.GetTempPath(), "IncidenciasEmpleados.xlsx"), ""), "Exception has been thrown by the target of an invocation");

            Assert.False(exportado);
        }

        [Fact]
        public void ConversionDeTiempo_HorasAMinutos()
        {
            ClsMetodos metodos = new ClsMetodos();

            Assert.Equal(1.3, metodos.SELECT_ConvertirTiempoExtraAMinutos(1.5));
            // 1.999 h holds 59.94 minutes, which is expected to carry to a whole 2.
            Assert.Equal(2, metodos.SELECT_ConvertirTiempoExtraAMinutos(1.999));
            Assert.Equal(3, metodos.SELECT_ConvertirTiempoExtraAMinutos(3));
            Assert.Equal(-1.5, metodos.SELECT_ConvertirTiempoExtraAMinutos(-1.5));

            Assert.Equal(1.3, metodos.SELECT_ConversionMinutos(90));
            Assert.Equal(2, metodos.SELECT_ConversionMinutos(120));
            Assert.Equal(2, metodos.SELECT_ConversionMinutos(119.99));

            Assert.Equal("2", metodos.VALIDATE_TiempoExtraMaximo(2, 3.5, ""));
            // Above the 3.5 h maximum, the maximum comes back in hours.minutes as 3.3;
            // 3.3.ToString() uses the current culture's decimal separator.
            Assert.Equal(3.3.ToString(), metodos.VALIDATE_TiempoExtraMaximo(5, 3.5, ""));
            // Zero is expected to give the maximum too, not zero.
            Assert.Equal(3.3.ToString(), metodos.VALIDATE_TiempoExtraMaximo(0, 3.5, ""));

            // 2 h 30 min 45 s is expected as 2.3: the seconds are dropped.
            Assert.Equal(2.3, metodos.SELECT_DiferenciaTiempo(new DateTime(2026, 1, 1, 10, 0, 0), new DateTime(2026, 1, 1, 12, 30, 45)));
        }
    }
}
