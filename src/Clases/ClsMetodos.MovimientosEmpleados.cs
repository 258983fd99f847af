/*
 * Reads one employee record from a source SQL Server database, keyed by OP, and writes it into the
 * payroll database whose connection details SELECT_Acceso supplies. The write either updates,
 * deactivates or reactivates that employee. CambiosEmpleados, BajaEmpleado and ReingresoEmpleado
 * follow the same path: load the payroll credentials, open the source connection from
 * arregloInformacion, fetch the row with SelectEmpleadoPorOP, close it, reopen con against payroll
 * and run one parameterized UPDATE keyed by the row's NumeroEmpleado. They share the class fields
 * query, con, formatoFechaSQL, mensajeError and error, and each call clears query and reassigns
 * con, overwriting what the previous call left there. CambiosEmpleados hands employees that
 * payroll does not yet hold to AltaEmpleado.
 */
using System;
using System.Threading.Tasks;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {

        /// <summary>
        /// Returns false only when an exception is caught, or AltaEmpleado's result when the
        /// employee is new to payroll. A successful update, an OP with no source row or blank
        /// credentials all leave it true.
        /// </summary>
        public async Task<bool> CambiosEmpleados(string[] arregloInformacion)
        {

            bool isUpdated = true;

            DataTable dtEmpleado = new DataTable();
            query.Clear();

            // The synchronous ADO.NET calls run on a thread-pool thread so the caller's thread is
            // not blocked; the lambda is async so it can await AltaEmpleado.
            await Task.Run(async () =>
            {
                try
                {
                    // Loads the payroll credentials into the CYTATOR fields. All four must be
                    // non-blank before any connection is attempted.
                    SELECT_Acceso();

                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                    {

                        // Indices 2, 1, 3 and 0 go into the positions that the payroll call below
                        // fills with password, user, database and server.
                        con = ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);

                        // Of these columns, the payroll UPDATE reads only Puesto, Nombre, APaterno
                        // and NumeroEmpleado.
                        query.AppendLine("SELECT[NumeroEmpleado]");
                        query.AppendLine(",[Nombre]");
                        query.AppendLine(",[APaterno]");
                        query.AppendLine(",[AMaterno]");
                        query.AppendLine(",[Puesto]");
                        query.AppendLine(",[Departamento]");
                        query.AppendLine(",[Telefono]");
                        query.AppendLine(",[Email]");
                        query.AppendLine(",[FechaIngreso]");
                        query.AppendLine(",[TipoContrato]");
                        query.AppendLine(",[Localidad]");
                        query.AppendLine(",[Estatus]");
                        query.AppendLine(",[PayrollBank]");
                        query.AppendLine(" FROM EMPLEADO");
                        query.AppendLine("WHERE OP=@OP");

                        // Copies the caller's date pattern at index 7 into the shared field that
                        // date formatting reads, as BajaEmpleado does for FECHA_BAJA.
                        formatoFechaSQL = arregloInformacion[7];

                        // The lookup uses arregloInformacion[5] as the OP value. An OP with no
                        // source row yields an empty table, so the method ends without touching
                        // payroll and still returns true.
                        dtEmpleado = SelectEmpleadoPorOP(query.ToString(), con, arregloInformacion[5]);

                        if (dtEmpleado != null && dtEmpleado.Rows.Count > 0)
                        {
                            // con is reassigned from the source connection to payroll. ConexionSQL
                            // opened the source one and Fill leaves it open, so it is closed first.
                            con.Close();
                            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);

                            // The payroll key is the source row's NumeroEmpleado, not the OP value
                            // used for the lookup. When several source rows match, only the first
                            // is used.
                            if (existeEmpleadoSQL(con, dtEmpleado.Rows[0]["NumeroEmpleado"].ToString()))
                            {
                                // For an existing employee only Puesto, Nombre and APaterno are
                                // synced, and every payroll row whose OP equals NumeroEmpleado
                                // receives them.
                                query.Clear();
                                query.AppendLine("UPDATE EMPLEADO");
                                query.AppendLine("SET PUESTO = @PUESTO,");
                                query.AppendLine("NOMBRE = @NOMBRE,");
                                query.AppendLine("APATERNO = @APATERNO");
                                query.AppendLine("WHERE OP = @OP");

                                SqlCommand cmd = new SqlCommand(query.ToString(), con);

                                cmd.Parameters.Add("@PUESTO", SqlDbType.Char).Value = dtEmpleado.Rows[0]["Puesto"];
                                cmd.Parameters.Add("@NOMBRE", SqlDbType.Char).Value = dtEmpleado.Rows[0]["Nombre"];
                                cmd.Parameters.Add("@APATERNO", SqlDbType.Char).Value = dtEmpleado.Rows[0]["APaterno"];
                                cmd.Parameters.Add("@OP", SqlDbType.Char).Value = dtEmpleado.Rows[0]["NumeroEmpleado"];

                                // The affected-row count is ignored, so an UPDATE that matches no
                                // row still counts as success.
                                cmd.ExecuteNonQuery();
                                con.Close();

                                cmd = null;
                            }
                            else
                            {
                                // The payroll connection opened for the existence check is closed
                                // before AltaEmpleado runs. AltaEmpleado receives the original
                                // arregloInformacion, and its result becomes this method's result.
                                if(con != null)
                                {
                                    if(con.State == ConnectionState.Open)
                                        con.Close();
                                }

                                isUpdated = await AltaEmpleado(arregloInformacion);

                            }
                        }

                    }
                    else
                    {
                        // Blank credentials are reported through the shared error flag and
                        // message, not through the return value, which stays true.
                        mensajeError = "ExisteErrorAlIniciarOpcionRegresarVersion";
                        error = true;
                    }

                }
                catch (Exception ex)
                {
                    // Any exception lands here, including one from AltaEmpleado. Its text is
                    // appended after two newlines to the same message key used for blank
                    // credentials. The error flag is not set on this path.
                    mensajeError = "ExisteErrorAlIniciarOpcionRegresarVersion\n\n" + ex.Message;
                    isUpdated = false;
                }
                finally
                {
                    // Closes whichever connection con points to at this moment, covering exits
                    // where an exception skipped the explicit Close calls.
                    if(con != null)
                    {
                        if(con.State == ConnectionState.Open)
                            con.Close();
                    }
                }
            });

            return isUpdated;
        }

        /// <summary>
        /// Marks the employee inactive in payroll using the source termination date. It returns
        /// false only on a caught exception; a missing source row or blank credentials leave it
        /// true.
        /// </summary>
        public async Task<bool> BajaEmpleado(string[] arregloInformacion)
        {

            bool isBaja = true;

            DataTable dtEmpleado = new DataTable();
            query.Clear();

            await Task.Run(() =>
            {
                try
                {
                    SELECT_Acceso();

                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                    {
                        con = ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);

                        // FechaTerminacion, at the end of this list, is the column the UPDATE
                        // below needs together with NumeroEmpleado.
                        query.AppendLine("SELECT[NumeroEmpleado]");
                        query.AppendLine(",[Nombre]");
                        query.AppendLine(",[APaterno]");
                        query.AppendLine(",[AMaterno]");
                        query.AppendLine(",[Puesto]");
                        query.AppendLine(",[Departamento]");
                        query.AppendLine(",[Telefono]");
                        query.AppendLine(",[Email]");
                        query.AppendLine(",[FechaIngreso]");
                        query.AppendLine(",[TipoContrato]");
                        query.AppendLine(",[Localidad]");
                        query.AppendLine(",[Estatus]");
                        query.AppendLine(",[PayrollBank]");
                        query.AppendLine(",[MunicipioNacimiento]");
                        query.AppendLine(",[FechaNacimiento]");
                        query.AppendLine(",[Sexo]");
                        query.AppendLine(",[SalarioDiario]");
                        query.AppendLine(",[FechaTerminacion]");
                        query.AppendLine(" FROM EMPLEADO");
                        query.AppendLine("WHERE OP=@OP");

                        formatoFechaSQL = arregloInformacion[7];
                        // Fill leaves the open source connection open, so it is closed before con
                        // is replaced.
                        dtEmpleado = SelectEmpleadoPorOP(query.ToString(), con, arregloInformacion[5]);

                        if (dtEmpleado != null && dtEmpleado.Rows.Count > 0)
                        {
                            con.Close();
                            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);

                            // There is no existence check here. If payroll has no row with that
                            // OP, the UPDATE changes nothing and the call still returns true.
                            query.Clear();
                            query.AppendLine("UPDATE EMPLEADO");
                            query.AppendLine("SET ESTATUS = '0',");
                            query.AppendLine("INACTIVO = '1',");
                            query.AppendLine("FECHA_BAJA = @FECHA_BAJA");
                            query.AppendLine(" WHERE OP = @OP");

                            SqlCommand cmd = new SqlCommand(query.ToString(), con);
                            // The value is rendered to text, parsed back with Convert.ToDateTime
                            // under the current culture, then re-rendered with formatoFechaSQL and
                            // sent as Char. A DBNull FechaTerminacion renders as an empty string,
                            // which Convert.ToDateTime rejects with a FormatException, so the
                            // catch sets isBaja to false.
                            cmd.Parameters.Add("@FECHA_BAJA", SqlDbType.Char).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["FechaTerminacion"].ToString()).ToString(formatoFechaSQL);
                            cmd.Parameters.Add("@OP", SqlDbType.Char).Value = dtEmpleado.Rows[0]["NumeroEmpleado"];
                            cmd.ExecuteNonQuery();
                            con.Close();

                        }
                    }
                    else
                    {
                        mensajeError = "ExisteErrorAlIniciarOpcionRegresarVersion";
                        error = true;
                    }

                }
                catch (Exception ex)
                {
                    // Failure is reported the same way as in CambiosEmpleados: the message carries
                    // the exception text, the result is false, and error is left untouched.
                    mensajeError = "ExisteErrorAlIniciarOpcionRegresarVersion\n\n" + ex.Message;
                    isBaja = false;
                }
                finally
                {
                    if (con != null)
                    {
                        if (con.State == ConnectionState.Open)
                            con.Close();
                    }
                }

            });

            return isBaja;
        }

        /// <summary>
        /// Reverses BajaEmpleado by setting ESTATUS back to '1', INACTIVO to '0' and FECHA_BAJA to
        /// NULL. The try wraps the await itself, so exceptions thrown inside Task.Run surface here
        /// through await rather than inside the lambda.
        /// </summary>
        public async Task<bool> ReingresoEmpleado(string[] arregloInformacion, bool isReentry)
        {

            // The argument is overwritten, so the incoming value never affects the result; it
            // serves only as the success flag returned at the end.
            isReentry = true;

            try
            {
                DataTable dtEmpleado = new DataTable();
                query.Clear();

                await Task.Run(async () =>
                {

                    SELECT_Acceso();

                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                    {
                        con = ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);

                        // Of this longer column list, the UPDATE reads only NumeroEmpleado.
                        query.AppendLine("SELECT[NumeroEmpleado]");
                        query.AppendLine(",[Nombre]");
                        query.AppendLine(",[APaterno]");
                        query.AppendLine(",[AMaterno]");
                        query.AppendLine(",[Puesto]");
                        query.AppendLine(",[Departamento]");
                        query.AppendLine(",[Telefono]");
                        query.AppendLine(",[Email]");
                        query.AppendLine(",[FechaIngreso]");
                        query.AppendLine(",[TipoContrato]");
                        query.AppendLine(",[Localidad]");
                        query.AppendLine(",[Estatus]");
                        query.AppendLine(",[PayrollBank]");
                        query.AppendLine(",[MunicipioNacimiento]");
                        query.AppendLine(",[FechaNacimiento]");
                        query.AppendLine(",[Sexo]");
                        query.AppendLine(",[SalarioDiario]");
                        query.AppendLine(",[TipoJornada]");
                        query.AppendLine(",[TipoRegimen]");
                        query.AppendLine(",[Registropatronal]");
                        query.AppendLine(",[LocalidadUnidadNegocio]");
                        query.AppendLine(",[Direccion]");
                        query.AppendLine(",[NSS]");
                        query.AppendLine(",[CURP]");
                        query.AppendLine(",[RFC]");
                        query.AppendLine(",[ExpedienteUnico]");
                        query.AppendLine(",[EstadoCivil]");
                        query.AppendLine(",[EstadoNacimiento]");
                        query.AppendLine(",[RegistroPatronalOficial]");
                        query.AppendLine(",[Gerente]");
                        query.AppendLine(",[Lider]");
                        query.AppendLine(",[ClientLocation]");
                        query.AppendLine(",[ImmediateManager]");
                        query.AppendLine(",[ID_JOBP]");
                        query.AppendLine(" FROM EMPLEADO");
                        query.AppendLine("WHERE OP=@OP");

                        formatoFechaSQL = arregloInformacion[7];

                        dtEmpleado = SelectEmpleadoPorOP(query.ToString(), con, arregloInformacion[5]);

                        // As in BajaEmpleado, there is no payroll existence check, and a missing
                        // source row returns true without any write.
                        if (dtEmpleado != null && dtEmpleado.Rows.Count > 0)
                        {
                            con.Close();
                            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);

                            query.Clear();
                            query.AppendLine("UPDATE EMPLEADO");
                            query.AppendLine("SET ESTATUS = '1',");
                            query.AppendLine("INACTIVO = '0', ");
                            query.AppendLine("FECHA_BAJA = @FECHA_BAJA ");
                            query.AppendLine(" WHERE OP = @OP");

                            SqlCommand cmd = new SqlCommand(query.ToString(), con);
                            // DBNull.Value writes SQL NULL to FECHA_BAJA, removing the termination
                            // date that BajaEmpleado set.
                            cmd.Parameters.Add("@FECHA_BAJA", SqlDbType.Char).Value = DBNull.Value;
                            cmd.Parameters.Add("@OP",SqlDbType.Char).Value = dtEmpleado.Rows[0]["NumeroEmpleado"];
                            cmd.ExecuteNonQuery();
                            con.Close();

                            cmd = null;
                        }
                        

                    }
                    else
                    {
                        mensajeError = "ExisteErrorAlIniciarOpcionRegresarVersion";
                        error = true;
                    }



                });

            }
            catch (Exception ex)
            {
                // Reached for any exception from the connections, the select or the update,
                // because await rethrows what the Task.Run body threw.
                mensajeError = "ExisteErrorAlIniciarOpcionRegresarVersion\n\n" + ex.Message;
                isReentry = false;
            }
            finally
            {
                // Runs after the awaited task completes or fails, so it sees the last connection
                // the lambda assigned to con.
                if (con != null)
                {
                    if (con.State == ConnectionState.Open)
                        con.Close();
                }
            }

            return isReentry;
        }

        private DataTable SelectEmpleadoPorOP(string consulta, SqlConnection conexion, string op)
        {
            DataTable dt = new DataTable();
            using (SqlCommand cmd = new SqlCommand(consulta, conexion))
            {
                // A null op is sent as DBNull. The comparison OP = NULL matches no rows under SQL
                // Server's default ANSI_NULLS setting, so the table comes back empty.
                cmd.Parameters.Add("@OP", SqlDbType.VarChar).Value = (object)op ?? DBNull.Value;
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
            }
            // The result is never null. With no match it is an empty table, which the callers'
            // Rows.Count check treats as nothing to do.
            return dt;
        }

    }
}
