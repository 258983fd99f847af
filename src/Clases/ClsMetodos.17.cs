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
        /// Datos con los que ci.tt() da de alta o actualiza un turno
        /// </summary>
        private sealed partial class ci
        {
            public ClsMetodos ts;
            public string Clave;
            public string Desc;
            public SqlCommand MyQuery;
            public bool res;
        }

        /// <summary>
        /// Da de alta el turno en CYTATOR, o solo cambia su nombre si la clave ya existe.
        /// Regresa verdadero solo cuando la sentencia se ejecutó sin excepción.
        /// </summary>
        public async Task<bool> AgregarTurno(string Clave, string Desc)
        {
            ci turno = new ci { ts = this, Clave = Clave, Desc = Desc };
            await Task.Run(() => turno.tt());
            return turno.res;
        }
        #endregion

        #region Consultas
        /// <summary>
        /// getSelectQueryDataTable en segundo plano: ejecuta la consulta y cierra la conexión
        /// </summary>
        public Task<DataTable> getQueryDataTableAsync(string query, SqlConnection recibeConexion)
        {
            return Task.Run(() => getSelectQueryDataTable(query, recibeConexion));
        }

        /// <summary>
        /// Datos de acceso de la empresa registrada con la base de datos BD: [0] servidor, [1] usuario, [2] password
        /// </summary>
        public async Task<DataTable> SELECT_AccesoConexion(string BD)
        {
            DataTable dt = new DataTable();
            error = false;
            mensajeError = "";
            await Task.Run(() =>
            {
                try
                {
                    SELECT_Acceso();
                    if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                    {
                        con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                        if (con != null && con.State == ConnectionState.Open)
                        {
                            Command = new SqlCommand("SELECT [" + getLlavesMAS.Instancia + "], [" + getLlavesMAS.Usuario + "], [" + getLlavesMAS.Password + "]"
                                + " FROM [dbo].[" + getLlavesMAS.TablaMAEMAS + "] WHERE [" + getLlavesMAS.BD + "] = @BD", con);
                            Command.Parameters.AddWithValue("@BD", BD ?? "");
                            new SqlDataAdapter(Command).Fill(dt);
                            con.Close();
                        }
                        else
                        {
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
            return dt;
        }

        /// <summary>
        /// Movimientos pendientes de sincronizar (IDSMovements) de la base de la empresa, con las
        /// columnas del grid: chec, cID, cClave, cMovimiento, cFecha, cEmpleado, IDMov
        /// </summary>
        public async Task<DataTable> SELECT_Empleados(string servidor, string usuario, string pass, string bd)
        {
            DataTable dt = new DataTable();
            query.Clear();
            error = false;
            mensajeError = "";
            await Task.Run(() =>
            {
                try
                {
                    if (servidor.Trim().Length > 0 && usuario.Trim().Length > 0 && pass.Trim().Length > 0 && bd.Trim().Length > 0)
                    {
                        con = ConexionSQL(pass, usuario, bd, servidor);
                        if (con != null && con.State == ConnectionState.Open)
                        {
                            query.AppendLine("SELECT 0 AS chec");
                            query.AppendLine(",MOV.IDMovimiento AS cID");
                            query.AppendLine(",MOV.ClaveEmpleado AS cClave");
                            query.AppendLine(",MOV.FechaFiniquito AS cMovimiento");
                            query.AppendLine(",GETDATE() AS cFecha");
                            query.AppendLine(",RTRIM(EMP.Nombre) + ' ' + RTRIM(EMP.APaterno) AS cEmpleado");
                            query.AppendLine(",MOV.IDMovimiento AS IDMov");
                            query.AppendLine("FROM IDSMovements MOV");
                            query.AppendLine("LEFT JOIN EMPLEADO EMP ON EMP.OP = MOV.ClaveEmpleado");
                            dt = getSelectQueryDataTable(query.ToString(), con);
                        }
                        else
                        {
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
        /// Lee un catálogo de la base BD con los datos de acceso de esa empresa; la consulta da sus
        /// columnas con los nombres del grid de sincronización (CveEmpresa, NumeroEmpleado,
        /// Columna3, Empresa, Columna5)
        /// </summary>
        private async Task<DataTable> SELECT_CatalogoSync(string BD, string consulta, params SqlParameter[] parametros)
        {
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
                con = ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());
                dt = new DataTable();
                if (con != null && con.State == ConnectionState.Open)
                {
                    Command = new SqlCommand(consulta, con);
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
                    error = true;
                }
            });
            return dt;
        }

        public Task<DataTable> SELECT_PeriodosSync(string BD)
        {
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CNOMBRETIPOPERIODO) AS NumeroEmpleado, CDIASDELPERIODO AS Columna3, CDIASDEPAGO AS Empresa, CAST(CIDTIPOPERIODO AS VARCHAR(10)) AS Columna5 FROM nom10023");
        }

        public Task<DataTable> SELECT_TurnosSync(string BD)
        {
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CNOMBRETURNO) AS NumeroEmpleado, CAST(CIDTURNO AS VARCHAR(10)) AS Columna3, '' AS Empresa, '' AS Columna5 FROM nom10032");
        }

        public Task<DataTable> SELECT_IncidenciasSync(string BD)
        {
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CNOMBRETIPOINCIDENCIA) AS NumeroEmpleado, RTRIM(CMNEMONICO) AS Columna3, CAST(CTIPOINCIDENCIA AS VARCHAR(10)) AS Empresa, '' AS Columna5 FROM nom10022");
        }

        public Task<DataTable> SELECT_EmpleadosSync(string BD, string UN)
        {
            return SELECT_CatalogoSync(BD, "SELECT 0 AS CveEmpresa, RTRIM(CCODIGOEMPLEADO) AS NumeroEmpleado, RTRIM(CRAZONSOCIAL) AS Columna3, @UN AS Empresa, '' AS Columna5 FROM dbo.TEmpEmpleados",
                new SqlParameter("@UN", UN ?? ""));
        }
        #endregion
    }
}
