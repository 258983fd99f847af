/*
 * Tests for Procesos → Sincronizar empleados and Sincronizar sistemas and the ClsMetodos calls
 * behind them. xUnit builds a new instance for each test, so the constructor rewrites Config.ini
 * to name this machine before every test. Each test checks where the failure shows: the driver's
 * error in mensajeError, the connection-not-initialized message in a box, or a false result. The
 * asynchronous calls are waited on with Wait or Result inside the step.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using Integrador_CYTATOR_a_Nominas.Procesos;
using Xunit;

namespace Integrador.Tests
{
    /// <summary>
    /// Procesos → Sincronizar empleados and Sincronizar sistemas, with Config.ini naming this machine
    /// </summary>
    public class SincronizacionTests
    {
        /// <summary>
        /// Server, user, password and database name, passed in this order.
        /// </summary>
        readonly string[] empresa = { Config.Servidor, "sa", "clave", "Empresa" };

        public SincronizacionTests()
        {
            Config.EstaMaquina();
        }

        [Fact]
        public void BuscarMovimientos_ReportaLaFallaDelDriver()
        {
            ClsMetodos metodos = new ClsMetodos();

            // No expected box: the failure is kept only in mensajeError.
            Mensajes.Al(() => metodos.SELECT_Empleados(empresa[0], empresa[1], empresa[2], empresa[3]).Wait());

            Assert.Contains(Config.FallaDelDriver, metodos.mensajeError);
        }

        [Fact]
        public void EditarMovimiento_SinRegistrarElNuevoNoQuitaElAnterior()
        {
            // Nine movement fields, with ALTA as the current movement and the access values fifth
            // to eighth.
            FrmEditarMovto editar = new FrmEditarMovto { informacionMovimiento = new[] { "001", "001", "ALTA", "Empleado", Config.Servidor, "sa", "clave", "Empresa", "7" } };

            Mensajes.En(editar, () =>
            {
                // Changing the movement to BAJA before saving; only one driver-failure box is
                // expected.
                Forma.Control<ComboBox>(editar, "cbMovimiento").SelectedItem = "BAJA";
                Forma.Clic(editar, "btnGuardar");
            }, Config.FallaDelDriver);
        }

        [Fact]
        public void EliminarMovimiento_MuestraLaFalla()
        {
            // Starts true so only a false result passes.
            bool eliminado = true;

            Mensajes.Al(() => eliminado = new ClsMetodos().BajaIDSEmployee("7", "001", empresa[0], empresa[1], empresa[2], empresa[3]).Result, Config.SinConexion);

            Assert.False(eliminado);
        }

        [Fact]
        public void SincronizarMovimientos_CadaTipoReportaLaFalla()
        {
            // Access values, unit UN1 and a date format pattern last, shared by all four movement
            // types.
            string[] movimiento = { Config.Servidor, "sa", "clave", "Empresa", "UN1", "001", "001", "dd/MM/yyyy" };
            ClsMetodos alta = new ClsMetodos(), cambio = new ClsMetodos(), reingreso = new ClsMetodos(), baja = new ClsMetodos();

            bool[] aplicados = null;

            Mensajes.Al(() => aplicados = new[] { alta.AltaEmpleado(movimiento).Result, cambio.CambiosEmpleados(movimiento).Result,
                reingreso.ReingresoEmpleado(movimiento, true).Result, baja.BajaEmpleado(movimiento).Result });

            Assert.Equal(new[] { false, false, false, false }, aplicados);

            // Alta reports with an ERROR: prefix and the other three share a different prefix, so
            // the test pins which path each type takes.
            Assert.StartsWith("ERROR: ", alta.mensajeError);
            foreach (ClsMetodos m in new[] { cambio, reingreso, baja })
                Assert.StartsWith("ExisteErrorAlIniciarOpcionRegresarVersion", m.mensajeError);
        }

        [Fact]
        public void TipoDeEmpleado_ConsultarLlenaElGridYSincronizarReportaCadaFila()
        {
            FrmProcesSincSistemas sistemas = new FrmProcesSincSistemas();
            string[] tipos = null;

            Mensajes.En(sistemas, () =>
            {
                // The company list is filled by hand so the query and sync have a selected
                // company.
                ComboBox empresas = Forma.Control<ComboBox>(sistemas, "CbEmpresas");
                empresas.Items.Add("Empresa");
                empresas.SelectedIndex = 0;
                Forma.Control<RadioButton>(sistemas, "RBTiposE").Checked = true;
                Forma.Clic(sistemas, "BtnCons");
                DataGridView grid = Forma.Control<DataGridView>(sistemas, "DgvSistemas");
                // Cells 1 and 2 of each row; two rows come back, one for departments and one for
                // positions, with no server answering.
                tipos = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + "=" + r.Cells[2].Value).ToArray();
                Forma.Control<CheckBox>(sistemas, "ChkTEmpleados").Checked = true;
                // Synchronizing with the employee-type box ticked gives one connection box per
                // grid row, two in all.
                Forma.Clic(sistemas, "BtnSync");
            }, Config.SinConexion, Config.SinConexion);

            Assert.Equal(new[] { "Departamento=Interfaz", "Puesto=Interfaz" }, tipos);
        }

        [Fact]
        public void ConsultarCatalogo_ReportaElAccesoDeLaEmpresa()
        {
            ClsMetodos metodos = new ClsMetodos();

            Mensajes.Al(() => metodos.GetDepartamentosAsync("Empresa").Wait());

            // The message opens with the method's own prefix and carries the driver's error after
            // it.
            Assert.StartsWith("Error al conectar con SQL", metodos.mensajeError);
            Assert.Contains(Config.FallaDelDriver, metodos.mensajeError);
        }

        [Fact]
        public void SincronizarCatalogos_CadaUnoMuestraLaFalla()
        {
            DataTable empleados = new DataTable();
            // Thirty columns with only the first filled, in one row, for ImportarEmpleado.
            for (int i = 0; i < 30; i++) empleados.Columns.Add("c" + i);
            empleados.Rows.Add("001");
            Func<System.Threading.Tasks.Task<bool>>[] sincronizaciones =
            {
                () => new ClsMetodos().InsertaPlaza("1", "Departamento", "UN1"),
                () => new ClsMetodos().IntegraPuesto("1", "Puesto", "100", "1"),
                () => new ClsMetodos().IntegraPeriodo("Empresa", "1", "Semanal", "7", "1"),
                () => new ClsMetodos().AgregarTurno("1", "Matutino"),
                () => new ClsMetodos().ImportarEmpleado(empleados),
            };

            // Each call gets its own Mensajes.Al, so each must show exactly one box and return
            // false.
            foreach (var sincronizar in sincronizaciones)
            {
                bool sincronizado = true;
                Mensajes.Al(() => sincronizado = sincronizar().Result, Config.SinConexion);
                Assert.False(sincronizado);
            }
        }

        [Fact]
        public void SincronizarIncidencia_ReportaLaFallaDelDriver()
        {
            ClsMetodos metodos = new ClsMetodos();

            bool sincronizado = true;

            // No box is expected here; the driver's error is only in mensajeError.
            Mensajes.Al(() => sincronizado = metodos.SyncIncidencias("F", "Falta", "1").Result);

            Assert.False(sincronizado);
            Assert.Contains(Config.FallaDelDriver, metodos.mensajeError);
        }
    }
}
