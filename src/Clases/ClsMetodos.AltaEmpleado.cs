/*
 * Moves employee data from a source database into payroll tables and maintains payroll movement
 * rows. AltaEmpleado reads one worker from the source connection in arregloInformacion, then
 * switches the shared con field to the payroll connection and either updates the existing
 * IDSEmployees row or delegates to InsertarEmpleadosNominas. LeerBioTime lists AUTHUSER accounts,
 * and BajaIDSEmployee and ReactivaIDSEmployee delete or insert IDSMovements rows. All four build
 * SQL in the shared query builder and open con through ConexionSQL, so overlapping calls on one
 * instance would use the same builder and connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    internal partial class ClsMetodos
    {

        /// <summary>
        /// Returns false only when an exception is caught. With an invalid payroll configuration,
        /// or when no source row matches, it returns true without writing anything. When no payroll
        /// row exists, it returns whatever InsertarEmpleadosNominas returns.
        /// </summary>
        public async Task<bool> AltaEmpleado(string[] arregloInformacion)
        {
            bool isReentry = true;
            DataTable dtEmpleado = new DataTable();

            // The builder is shared with the other methods, so leftover text from an earlier call
            // must be cleared before this query is appended.
            this.query.Clear();

            await Task.Run(async () =>
            {
                try
                {
                    // Called before the check below, which reads the servidorCYTATOR,
                    // usuarioCYTATOR, passCYTATOR and bdCYTATOR fields that describe the payroll
                    // database.
                    this.SELECT_Acceso();

                    if (this.servidorCYTATOR.Trim().Length > 0 && this.usuarioCYTATOR.Trim().Length > 0 && this.passCYTATOR.Trim().Length > 0 && this.bdCYTATOR.Trim().Length > 0)
                    {
                        // Establecemos una conexión a SQL
                        this.con = this.ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);

                        // Construimos la consulta
                        this.query.AppendLine("SELECT  CASE WHEN SUBSTRING( Emp.Globalperson_Code, CHARINDEX( 'E', Emp.Globalperson_Code ) + 1, CHARINDEX( '-', Emp.Globalperson_Code, CHARINDEX( '-', Emp.Globalperson_Code ) + 1 ) - 5 ) > 0");
                        // The employee key is the text after the first 'E' of Globalperson_Code.
                        // Its length is the position of the second '-' minus 5. If that text does
                        // not compare greater than 0, the same cut after the first 'N' is tried.
                        this.query.AppendLine("       THEN SUBSTRING( Emp.Globalperson_Code, CHARINDEX( 'E', Emp.Globalperson_Code ) + 1, CHARINDEX( '-', Emp.Globalperson_Code, CHARINDEX( '-', Emp.Globalperson_Code ) + 1 ) - 5 ) ");
                        this.query.AppendLine(" WHEN SUBSTRING( Emp.Globalperson_Code, CHARINDEX( 'N', Emp.Globalperson_Code ) + 1, CHARINDEX( '-', Emp.Globalperson_Code, CHARINDEX( '-', Emp.Globalperson_Code ) + 1 ) - 5 ) > 0");
                        this.query.AppendLine(" THEN SUBSTRING( Emp.Globalperson_Code, CHARINDEX( 'N', Emp.Globalperson_Code ) + 1, CHARINDEX( '-', Emp.Globalperson_Code, CHARINDEX( '-', Emp.Globalperson_Code ) + 1 ) - 5 ) ");
                        // Fallback when neither cut of Globalperson_Code is usable: the key is
                        // taken from Worker_ID, starting after its first 'E'.
                        this.query.AppendLine(" ELSE SUBSTRING( Emp.Worker_ID , CHARINDEX( 'E', Emp.Worker_ID ) + 1 ,CHARINDEX( '-', Emp.Worker_ID )+4)");
                        this.query.AppendLine("END AS ClaveEmpleado,");
                        this.query.AppendLine("Emp.Company_Code  AS Company,");
                        // Name parts are joined first name, last name, then middle name, each
                        // followed by a space except the last.
                        this.query.AppendLine("Concat(Per.FirstName____ + ' ', Per.LastName____ + ' ' ,Per.MiddleName________) AS NombreEmpleado,");
                        this.query.AppendLine("Emp.HireDate__ AS FechaIngreso");
                        this.query.AppendLine("FROM SWY_Employment AS Emp");
                        this.query.AppendLine("INNER JOIN SWY_Person AS Per");
                        this.query.AppendLine("ON Emp.WorkerPerson_Code = Per.Code_");
                        // Only the employee whose Worker_ID equals arregloInformacion[5] is
                        // selected. A null id is sent as an empty string.
                        this.query.AppendLine(" WHERE  Emp.Worker_ID = @WorkerID");

                        // Stored before the branch below, which compares it against "YYYY-MM-DD".
                        this.formatoFechaSQL = arregloInformacion[7];

                        using (var commEmpleado = new SqlCommand(this.query.ToString(), this.con))
                        {
                            commEmpleado.Parameters.AddWithValue("@WorkerID", arregloInformacion[5] ?? "");

                            using (var adaptador = new SqlDataAdapter(commEmpleado))
                            {
                                adaptador.Fill(dtEmpleado);
                            }
                        }

                        // Only the first returned row is used from here on; an empty result skips
                        // all payroll writes.
                        if (dtEmpleado != null && dtEmpleado.Rows.Count > 0)
                        {
                            // The source connection is closed before con is reassigned to the
                            // payroll database.
                            this.con.Close();
                            // Argument order mirrors the source connection call above: password,
                            // user, database, server. So arregloInformacion holds server at 0,
                            // user at 1, password at 2 and database at 3.
                            this.con = this.ConexionSQL(this.passCYTATOR, this.usuarioCYTATOR, this.bdCYTATOR, this.servidorCYTATOR);

                            // The key from the source query decides between updating the existing
                            // payroll employee and inserting a new one.
                            if (this.existeEmpleadoSQL(this.con, dtEmpleado.Rows[0]["ClaveEmpleado"].ToString()))
                            {
                                this.query.Clear();

                                this.query.AppendLine("UPDATE IDSEmployees");
                                this.query.AppendLine("SET FechaAntiguedad = @FechaIngreso");
                                this.query.AppendLine(", NombreEmpleado = @NombreEmpleado");
                                this.query.AppendLine(", FechaIngreso = @FechaAntiguedad");
                                this.query.AppendLine(", ClaveEmpleadoIDS = @ClaveEmpleadoANT");
                                // ManualUser is set to 1, FechaIncidente to the server's current
                                // date and ReingresoStr to empty, for the row matched by employee
                                // key.
                                this.query.AppendLine(", ManualUser = 1");
                                this.query.AppendLine(", FechaIncidente = GETDATE()");
                                this.query.AppendLine(", ReingresoStr = ''");
                                this.query.AppendLine("WHERE ClaveEmpleado = @ClaveEmp");

                                var comm = new SqlCommand(this.query.ToString(), this.con);

                                comm.Parameters.Add("@FechaIngreso", SqlDbType.Char).Value = dtEmpleado.Rows[0]["FechaIngreso"];
                                comm.Parameters.Add("@NombreEmpleado", SqlDbType.Char).Value = dtEmpleado.Rows[0]["NombreEmpleado"];
                                comm.Parameters.Add("@FechaAntiguedad", SqlDbType.Char).Value = dtEmpleado.Rows[0]["FechaIngreso"];
                                comm.Parameters.Add("@ClaveEmpleadoANT", SqlDbType.Decimal).Value = "2";
                                comm.Parameters.Add("@ClaveEmp", SqlDbType.Char).Value = dtEmpleado.Rows[0]["ClaveEmpleado"].ToString();

                                // The incident date is the short date text for "YYYY-MM-DD" and the
                                // date itself otherwise, so no month-first text is reparsed.
                                if(this.formatoFechaSQL == "YYYY-MM-DD"){
                                    comm.Parameters.Add("@FechaIncidente", SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["FechaIngreso"]).ToShortDateString();
                                }
                                else
                                {
                                    comm.Parameters.Add("@FechaIncidente", SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["FechaIngreso"]);
                                }

                                comm.Parameters.Add("@Company", SqlDbType.Char).Value = dtEmpleado.Rows[0]["ClaveEmpleado"].ToString();
                                
                                // The connection is closed right after the update. The finally
                                // block closes it again only if it is still open.
                                comm.ExecuteNonQuery();
                                this.con.Close();
                                comm = null;
                            }
                            else
                            {
                                this.con.Close();

                                // The payroll connection is closed first; the insert method is
                                // passed the original arregloInformacion.
                                isReentry = await this.InsertarEmpleadosNominas(arregloInformacion);
                            }
                        }
                    }
                    else
                    {
                        // This path sets error but leaves isReentry true, so callers must check
                        // error and mensajeError as well as the return value.
                        this.mensajeError = "No existe configuración de acceso válido en el Archivo Config.";
                        this.error = true;
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in either connection or query ends here. The message is kept in
                    // mensajeError and the method returns false.
                    this.mensajeError = "ERROR: " + ex.Message;
                    isReentry = false;
                }
                finally
                {
                    if (this.con != null && this.con.State == ConnectionState.Open)
                        this.con.Close();
                }
            });

            return isReentry;
        }

        /// <summary>
        /// Returns the AUTHUSER rows whose UserCode starts with 'E' and is neither null nor a
        /// single space, ordered by UserId. On invalid settings or an exception it returns an empty
        /// table and sets error and mensajeError.
        /// </summary>
        public async Task<DataTable> LeerBioTime(string servidorCiN, string usuarioCiN, string passCiN, string BDCiN)
        {
            this.query.Clear();
            // Resetting error and mensajeError lets callers tell this call's failure apart from an
            // earlier one.
            this.error = false;
            this.mensajeError = "";

            DataTable totalRegistros = new DataTable();
            DataTable dtEmpleado = new DataTable();

            try
            {
                // An exception thrown inside Task.Run surfaces through the await and is caught
                // below, so dtEmpleado stays the empty table created above.
                this.con = new SqlConnection();
                await Task.Run(() =>
                {
                    if (servidorCiN.Trim().Length > 0 && usuarioCiN.Trim().Length > 0 && passCiN.Trim().Length > 0 && BDCiN.Trim().Length > 0)
                    {
                        // Establecemos una conexión a SQL
                        this.con = this.ConexionSQL(passCiN, usuarioCiN, BDCiN, servidorCiN);

                        this.query.AppendLine("SELECT UserId, UserCode, UserName, Role, ExpirationTime, PasswordExpirationTime, LastLoginTime, HasApprovePrivilege, IsDefaultPassword, Active, Creator");
                        this.query.AppendLine(" FROM AUTHUSER");
                        this.query.AppendLine(" WHERE UserCode is not null AND UserCode <> ' '");
                        this.query.AppendLine(" AND UserCode like 'E%'");
                        this.query.AppendLine("ORDER BY UserId");

                        dtEmpleado = this.getSelectQueryDataTable(this.query.ToString(), this.con);
                    }
                    else
                    {
                        this.mensajeError = "No existe configuración de acceso válido en el Archivo Config.";
                        this.error = true;
                    }
                });
            }
            catch (Exception ex)
            {
                this.mensajeError = ex.Message ?? "";
                this.error = true;
            }

            totalRegistros = dtEmpleado;

            return totalRegistros;
        }

        /// <summary>
        /// Deletes the IDSMovements rows matching both ClaveEmpleado and IDMovimiento. It returns
        /// true once the delete runs without an exception, even if no row matched.
        /// </summary>
        public async Task<bool> BajaIDSEmployee(string IDMovimiento, string ClaveEmpleado, string servidorCN, string usuarioCN, string passCN, string baseDatosCN)
        {
            this.query.Clear();

            bool res = false;

            await Task.Run(() =>
            {
                try
                {
                    this.con = new SqlConnection();
                    this.SELECT_Acceso();

                    // Validation uses the connection values passed in, not the fields
                    // SELECT_Acceso reads.
                    if (servidorCN.Trim().Length > 0 && usuarioCN.Trim().Length > 0 && passCN.Trim().Length > 0 && baseDatosCN.Trim().Length > 0)
                    {
                        this.con = this.ConexionSQL(passCN, usuarioCN, baseDatosCN, servidorCN);

                        this.query.AppendLine("DELETE IDSMovements");
                        this.query.AppendLine("FROM IDSMovements");
                        this.query.AppendLine("Where ClaveEmpleado = @ClaveEmpleado");
                        this.query.AppendLine("and IDMovimiento = @IDMovimiento");

                        var comm = new SqlCommand(this.query.ToString(), this.con);
                        comm.Parameters.AddWithValue("@ClaveEmpleado", ClaveEmpleado ?? "");
                        comm.Parameters.AddWithValue("@IDMovimiento", IDMovimiento ?? "");
                        comm.ExecuteNonQuery();
                        this.con.Close();

                        res = true;
                    }
                    else
                    {
                        this.mensajeError = "No existe configuración de acceso válido en el Archivo Config.";
                        this.error = true;
                    }
                }
                catch (Exception ex)
                {
                    // Errors are shown in a message box rather than stored in mensajeError, and
                    // res stays false.
                    MessageBox.Show(ex.Message);
                    if (this.con != null) this.con.Close();
                }
            });


            return res;

        }

        /// <summary>
        /// Inserts one IDSMovements row, storing tipoMovimiento in FechaFiniquito and ID in
        /// ClaveEmpleado. It returns true only when that insert ran.
        /// </summary>
        public async Task<bool> ReactivaIDSEmployee(string ID, string tipoMovimiento, string servidorCN, string usuarioCN, string passCN, string baseDatosCN)
        {
            this.query.Clear();

            bool res = false;

            await Task.Run(() =>
            {
                try
                {
                    this.SELECT_Acceso();

                    // Validation uses the connection values passed in, as BajaIDSEmployee does.
                    if (servidorCN.Trim().Length > 0 && usuarioCN.Trim().Length > 0 && passCN.Trim().Length > 0 && baseDatosCN.Trim().Length > 0)
                    {
                        this.con = this.ConexionSQL(passCN, usuarioCN, baseDatosCN, servidorCN);

                        // If ConexionSQL gives no open connection, nothing is inserted and false
                        // is returned without setting error or mensajeError.
                        if ((this.con != null) && (this.con.State == ConnectionState.Open))
                        {
                            this.query.AppendLine("INSERT INTO IDSMovements");
                            this.query.AppendLine("	   (FechaFiniquito,ClaveEmpleado)");
                            this.query.AppendLine("VALUES(@tipoMovimiento, @ID)");

                            var comm = new SqlCommand(this.query.ToString(), this.con);
                            comm.Parameters.AddWithValue("@tipoMovimiento", tipoMovimiento ?? "");
                            comm.Parameters.AddWithValue("@ID", ID ?? "");
                            comm.ExecuteNonQuery();
                            this.con.Close();

                            res = true;
                        }
                    }
                    else
                    {
                        this.mensajeError = "No existe configuración de acceso válido en el Archivo Config.";
                        this.error = true;
                    }
                }
                catch (Exception ex)
                {
                    // As in BajaIDSEmployee, the exception message goes to a message box, the
                    // connection is closed if it exists, and false is returned.
                    MessageBox.Show(ex.Message);
                    if (this.con != null) this.con.Close();
                }
            });

            return res;

        }
    }

}
