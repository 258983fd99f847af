/*
 * Async data access for the sync screens: each method moves its blocking SQL work onto a worker
 * thread with Task.Run and reports trouble through the instance fields error and mensajeError
 * rather than by throwing. The catalogue readers work in two steps: SELECT_CatalogoSync first
 * calls SELECT_AccesoConexion to read a company's server, user and password from the integrator's
 * Empresa table, then opens that company's database and runs its own query. The connection,
 * command and query buffer are instance fields too, so calls on one ClsMetodos must be awaited one
 * after another.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Integrador_CYTATOR_a_Nominas.Clases.Conexion;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    internal partial class ClsMetodos
    {
        #region Turno
        /// <summary>
        /// The values AltaTurno.Guardar() adds or updates a shift with
        /// </summary>
        private sealed partial class AltaTurno
        {
            public ClsMetodos metodos;
            public string Clave;
            public string Desc;
            public SqlCommand MyQuery;
            public bool res;
        }

        /// <summary>
        /// Adds the shift to CYTATOR, or only renames it when the key already exists. Returns true
        /// only when the statement ran without an exception.
        /// </summary>
        public async Task<bool> AgregarTurno(string Clave, string Desc)
        {
            AltaTurno turno = new AltaTurno { metodos = this, Clave = Clave, Desc = Desc };
            // Guardar blocks, so it runs on a worker thread; res is read only after the await,
            // once that run has finished.
            await Task.Run(() => turno.Guardar());
            return turno.res;
        }
        #endregion

        #region Consultas
        /// <summary>
        /// getSelectQueryDataTable on a worker thread: runs the query and closes the connection
        /// </summary>
        public Task<DataTable> getQueryDataTableAsync(string query, SqlConnection recibeConexion)
        {
            // Any exception from getSelectQueryDataTable surfaces when the returned task is
            // awaited.
            return Task.Run(() => getSelectQueryDataTable(query, recibeConexion));
        }

        /// <summary>
        /// Access data of the company registered with database BD: [0] server, [1] user, [2] password
        /// </summary>
        public async Task<DataTable> SELECT_AccesoConexion(string BD)
        {
            DataTable dt = new DataTable();
            // Both flags are reset first, so after the await they describe only this call.
            error = false;
            mensajeError = "";
            await Task.Run(() =>
            {
                try
                {
                    SELECT_Acceso();
                    // All four access values must be non-blank after SELECT_Acceso; a single empty
                    // one leads to the not-configured message without any connection attempt.
                    if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                    {
                        con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                        if (con != null && con.State == ConnectionState.Open)
                        {
                            // Names come from getLlavesMAS, so the result columns are, in order,
                            // cServidor, cUsuarioSQL and cPasswordSQL; SELECT_CatalogoSync reads
                            // them by these positions.
                            Command = new SqlCommand("SELECT [" + getLlavesMAS.Instancia + "], [" + getLlavesMAS.Usuario + "], [" + getLlavesMAS.Password + "]"
                                + " FROM [dbo].[" + getLlavesMAS.TablaMAEMAS + "] WHERE [" + getLlavesMAS.BD + "] = @BD", con);
                            Command.Parameters.AddWithValue("@BD", BD ?? "");
                            new SqlDataAdapter(Command).Fill(dt);
                            con.Close();
                        }
                        else
                        {
                            // The connection message is put in front of whatever mensajeError
                            // already holds at this point.
                            mensajeError = "Error al conectar con SQL. Consulte al administrador\n" + mensajeError;
                            error = true;
                        }
                    }
                    else
                    {
                        mensajeError = "No se ha configurado el acceso a SQL. Consulte al administrador";
                        error = true;
                    }
                }
                catch (Exception ex)
                {
                    error = true;
                    mensajeError = ex.Message ?? "";
                }
            });
            // Callers can tell a failure from a company with no rows only through error.
            return dt;
        }

        /// <summary>
        /// Pending movements (IDSMovements) of the company database, under the grid's column names.
        /// cID and cClave are both the employee key; IDMov is the movement.
        /// </summary>
        public async Task<DataTable> SELECT_Empleados(string servidor, string usuario, string pass, string bd)
        {
            DataTable dt = new DataTable();
            // query is an instance buffer that an earlier call may have left filled, so it is
            // cleared first.
            query.Clear();
            error = false;
            mensajeError = "";
            await Task.Run(() =>
            {
                try
                {
                    // Here the access data come in as arguments; a null argument makes Trim throw,
                    // and the catch turns that into error plus the exception message.
                    if (servidor.Trim().Length > 0 && usuario.Trim().Length > 0 && pass.Trim().Length > 0 && bd.Trim().Length > 0)
                    {
                        con = ConexionSQL(pass, usuario, bd, servidor);
                        if (con != null && con.State == ConnectionState.Open)
                        {
                            query.AppendLine("SELECT 0 AS chec");
                            query.AppendLine(",MOV.ClaveEmpleado AS cID");
                            query.AppendLine(",MOV.ClaveEmpleado AS cClave");
                            query.AppendLine(",RTRIM(MOV.FechaFiniquito) AS cMovimiento");
                            query.AppendLine(",RTRIM(EMP.Nombre) + ' ' + RTRIM(EMP.APaterno) AS cEmpleado");
                            query.AppendLine(",MOV.IDMovimiento AS IDMov");
                            query.AppendLine("FROM IDSMovements MOV");
                            // LEFT JOIN keeps movements whose employee key has no EMPLEADO row;
                            // for those, cEmpleado comes out NULL, as concatenating with NULL
                            // yields NULL under SQL Server's default setting.
                            query.AppendLine("LEFT JOIN EMPLEADO EMP ON EMP.OP = MOV.ClaveEmpleado");
                            dt = getSelectQueryDataTable(query.ToString(), con);
                        }
                        else
                        {
                            // This branch sets error but writes no message of its own.
                            error = true;
                        }
                    }
                    else
                    {
                        mensajeError = "No existe configuración de acceso válido para la empresa.";
                        error = true;
                    }
                }
                catch (Exception ex)
                {
                    error = true;
                    mensajeError = ex.Message ?? "";
                }
            });
            return dt;
        }

        /// <summary>
        /// Reads a catalogue from database BD with that company's access data. The query names its
        /// columns after the sync grid's (CveEmpresa, NumeroEmpleado, Columna3, Empresa, Columna5).
        /// </summary>
        private async Task<DataTable> SELECT_CatalogoSync(string BD, string consulta, params SqlParameter[] parametros)
        {
            // Both early exits return a new empty table: a failed access lookup keeps its own
            // message, while finding no company with this BD writes a message naming BD.
            DataTable dt = await SELECT_AccesoConexion(BD);
            if (error || dt.Rows.Count == 0)
            {
                if (!error)
                {
                    mensajeError = "No se encontró el acceso de la empresa " + BD;
                    error = true;
                }
                return new DataTable();
            }
            await Task.Run(() =>
            {
                // Positions follow SELECT_AccesoConexion's column order and ConexionSQL's argument
                // order (password, user, database, server): [0][2] is the password, [0][1] the
                // user, [0][0] the server. Only the first matching company row is used.
                con = ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());
                // The lambda captures dt, so this replaced table is what the method returns after
                // the await.
                dt = new DataTable();
                if (con != null && con.State == ConnectionState.Open)
                {
                    Command = new SqlCommand(consulta, con);
                    // A SqlParameter can belong to only one command's collection, so each call
                    // needs new parameter objects, as SELECT_EmpleadosSync builds them.
                    Command.Parameters.AddRange(parametros);
                    try
                    {
                        new SqlDataAdapter(Command).Fill(dt);
                    }
                    catch (Exception ex)
                    {
                        error = true;
                        mensajeError = ex.Message ?? "";
                    }
                    finally
                    {
                        con.Close();
                    }
                }
                else
                {
                    // A failed connection sets error without a message, and dt stays the empty
                    // table.
                    error = true;
                }
            });
            return dt;
        }

        public Task<DataTable> SELECT_PeriodosSync(string BD)
        {
            // Columns carry the grid's names, not the data's: the period name goes in
            // NumeroEmpleado, CDIASDELPERIODO in Columna3, CDIASDEPAGO in Empresa and the id, as
            // text, in Columna5.
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CNOMBRETIPOPERIODO) AS NumeroEmpleado, CDIASDELPERIODO AS Columna3, CDIASDEPAGO AS Empresa, CAST(CIDTIPOPERIODO AS VARCHAR(10)) AS Columna5 FROM nom10023");
        }

        public Task<DataTable> SELECT_TurnosSync(string BD)
        {
            // Shift name in NumeroEmpleado and its id, as text, in Columna3; the last two columns
            // are empty strings.
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CNOMBRETURNO) AS NumeroEmpleado, CAST(CIDTURNO AS VARCHAR(10)) AS Columna3, '' AS Empresa, '' AS Columna5 FROM nom10032");
        }

        public Task<DataTable> SELECT_IncidenciasSync(string BD)
        {
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CNOMBRETIPOINCIDENCIA) AS NumeroEmpleado, RTRIM(CMNEMONICO) AS Columna3, CAST(CTIPOINCIDENCIA AS VARCHAR(10)) AS Empresa, '' AS Columna5 FROM nom10022");
        }

        public Task<DataTable> SELECT_EmpleadosSync(string BD, string UN)
        {
            // After the grid's columns come the ones ImportarEmpleado reads by position, in the order of
            // its INSERT. What nom10009 holds no column for is a typed constant: country 1 lets new
            // employees in, and 'DMy' passes the dates in the machine's own format.
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(PE.CCODIGOEMPLEADO) AS NumeroEmpleado, '' AS Columna3, @UN AS Empresa, '' AS Columna5"
                + ", '' AS IMSS, '' AS HRS_DIA, RTRIM(PE.CNOMBRECALLE) AS DIR_CALLE, RTRIM(PE.CNUMEROINTERIOR) AS DIR_NUM_INT, RTRIM(PE.CNOMBRE) AS NOMBRE"
                + ", RTRIM(PE.CNUMEROEXTERIOR) AS DIR_NUM_EXT, RTRIM(PE.CNOMBRECOLONIA) AS DIR_COL, RTRIM(PE.CNOMBREMUNICIPIO) AS DIR_DELEGACION, '' AS DIR_CIUDAD"
                + ", RTRIM(PE.CNOMBREESTADO) AS DIR_ESTADO, CAST(1 AS DECIMAL(3)) AS DIR_PAIS, CAST(0 AS DATETIME) AS FECHA_ALTA, CAST(0 AS BIT) AS FAM_AGUINALDO"
                + ", RTRIM(PE.CCODIGOPOSTAL) AS DIR_CODIGO_POSTAL, '' AS DIR_TELEFONO, '' AS TIPO_CTA, '' AS BANCO, CAST(0 AS DECIMAL(20)) AS CTA_BANCARIA"
                + ", CAST(0 AS DECIMAL(5)) AS CVE_BANCO, CAST(0 AS MONEY) AS SALARIO_DIARIO, '0' AS SALARIO_INT, CAST(0 AS DATETIME) AS SDI_IMSS"
                + ", '0' AS MONTO_RETENER_MES, CAST(0 AS DECIMAL(8)) AS FECHA_BAJA, 'DMy' AS FORMATO_FECHA, '' AS MOTIVO_BAJA FROM nom10009 PE",
                new SqlParameter("@UN", UN ?? ""));
        }
        #endregion
    }
}
