/*
 * Pushes job positions and pay periods into a target database, inserting each record when its key
 * is absent and updating it when present. Both integration methods do their blocking database work
 * inside Task.Run and return a bool for success, showing exceptions in a message box instead of
 * rethrowing them. They share the class-level query builder and the con connection, so two calls
 * running at once would interleave their use of those fields. IntegraPeriodo first awaits
 * SELECT_FechasPeriodos, which reads period date rows through a connection built from per-company
 * access data, then copies the rows that PeriodoFechas lacks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {

        #region INTEGRAR PUESTOS 

        /// <summary>
        /// Upserts one Puestos row keyed by Clave. Returns true only when the INSERT or UPDATE ran
        /// without throwing; blank credentials, connection errors and statement errors all leave it
        /// false.
        /// </summary>
        public async Task<bool> IntegraPuesto(string Clave, string Desc, string Sueldo, string Tipo)
        {
            bool res = false ;
            query.Clear();

            await Task.Run(() =>
            {
                try
                {
                    SELECT_Acceso();
                    // All four CYTATOR values must be non-blank after trimming. Otherwise the
                    // lambda returns early with error set and mensajeError filled, leaving res
                    // false and showing no message box.
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                        con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    else   { mensajeError = "Error al abrir Accesos, Consultar al Administrador del Sistema."; error = true; return; }

                    try
                    {
                        // existePuesto picks insert or update on the same connection, so a Clave
                        // that is already present is overwritten, not duplicated.
                        if (!existePuesto(con, Clave)) //**> Insertar
                        {
                            query.Clear();
                            query.AppendLine("INSERT INTO Puestos (Clave, Descripcion, Sueldo, TipoPlaza) ");
                            query.AppendLine("VALUES (@Clave, @Desc, @Sueldo, @Tipo ) ");
                            SqlCommand MyQuery = new SqlCommand(query.ToString(), con);
                            MyQuery.Parameters.Add("@Clave", SqlDbType.Char).Value = Clave;
                            MyQuery.Parameters.Add("@Desc", SqlDbType.Char).Value = Desc;
                            // Sueldo arrives as text and is converted by the provider when the
                            // command runs. Text that does not convert throws at ExecuteNonQuery
                            // and lands in the catch below, keeping res false.
                            MyQuery.Parameters.Add("@Sueldo", SqlDbType.Money).Value = Sueldo;
                            MyQuery.Parameters.Add("@Tipo", SqlDbType.Decimal).Value = Tipo;
                            MyQuery.ExecuteNonQuery();
                        }
                        else  //**> Actualizar
                        {
                            query.Clear();
                            query.AppendLine("UPDATE Puestos ");
                            query.AppendLine("SET Descripcion=@Desc, ");
                            query.AppendLine("Sueldo=@Sueldo, ");
                            query.AppendLine("TipoPlaza=@Tipo ");
                            query.AppendLine("WHERE (Clave=@Clave); ");
                            SqlCommand MyQuery = new SqlCommand(query.ToString(), con);
                            MyQuery.Parameters.Add("@Desc", SqlDbType.Char).Value = Desc;
                            MyQuery.Parameters.Add("@Sueldo", SqlDbType.Money).Value = Sueldo;
                            MyQuery.Parameters.Add("@Tipo", SqlDbType.Decimal).Value = Tipo;
                            MyQuery.Parameters.Add("@Clave", SqlDbType.Char).Value = Clave;
                            MyQuery.ExecuteNonQuery();
                        }
                        // Set only after ExecuteNonQuery returns. An UPDATE that matched zero rows
                        // still counts as success.
                        res = true;
                    }
                    catch (Exception ex)
                    {
                        // Statement failures are shown to the user and swallowed, so the caller
                        // sees only false.
                        MessageBox.Show(ex.Message);
                    }
                    finally
                    {
                        // The connection is closed whether the statement succeeded or failed. The
                        // check avoids closing one that never opened, or that ConexionSQL could not give.
                        if (con != null && con.State == ConnectionState.Open) con.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures from loading access data or opening the connection, which
                    // happen outside the inner try.
                    MessageBox.Show(ex.Message);
                }
            });
            // Read after Task.Run completes, so res holds the value set on the worker thread.
            return res;
        }

        #endregion INTEGRAR PUESTOS

        #region INTEGRAR PERIODOS

        /// <summary>
        /// Upserts one PeriodoPago row keyed by Clave, then adds the company's period date rows
        /// that are not yet stored. DiasP and DiasL go to DIASPAGAR and DIASFINSEMANA; the other
        /// day counters are written as 0 on insert and left unchanged on update.
        /// </summary>
        public async Task<bool> IntegraPeriodo(string Empresa, string Clave, string Desc, string DiasP, string DiasL)
        {
            bool res = false;
            SqlCommand MyQuery = null;
            query.Clear();

            // Awaited before Task.Run because SELECT_FechasPeriodos reassigns the shared con and
            // query. Reading the dates first keeps those fields free for the writes below. In this
            // method Empresa is used only for this lookup.
            DataTable DTFechaP = await SELECT_FechasPeriodos(Empresa, Clave);

            await Task.Run(() =>
            {
                try
                {
                    SELECT_Acceso();
                    // Unlike IntegraPuesto, this also requires the four SQL values, even though
                    // only the CYTATOR ones open the connection here. Blank values skip every
                    // write without setting error.
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0 && servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                    {
                        con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                        if (!existePeriodo(con, Clave))
                        {
                            //**> Insertar

                            query.Clear();
                            query.AppendLine("INSERT INTO PeriodoPago ");
                            query.AppendLine("(ID, DESCRIPCION, DIASPAGAR, DIASFINSEMANA, ");
                            query.AppendLine("DIASTRAB, DIASCAL, DIASFDOMINGO, DIASFLIQUIDA, ");
                            query.AppendLine("DIASVACA, DIASTRCOMPDES, DIASFLIQUIDACOMPDES, DIASVACACOMPDES ");
                            // Only the four supplied columns are parameters; the eight remaining
                            // counters are literal zeros.
                            query.AppendLine(" ) VALUES (@ID, @DESCRIPCION, @DIASPAGAR, @DIASFINSEMANA,  0, 0, 0, 0, 0, 0, 0, 0 )");
                            MyQuery = new SqlCommand(query.ToString(), con);
                            MyQuery.Parameters.Add("@ID", SqlDbType.Char).Value = Clave;
                            MyQuery.Parameters.Add("@DESCRIPCION", SqlDbType.Char).Value = Desc;
                            MyQuery.Parameters.Add("@DIASPAGAR", SqlDbType.Decimal).Value = DiasP;
                            MyQuery.Parameters.Add("@DIASFINSEMANA", SqlDbType.Decimal).Value = DiasL;
                            MyQuery.ExecuteNonQuery();
                        }
                        else
                        {
                            //**> Actualizar

                            query.Clear();
                            query.AppendLine("UPDATE PeriodoPago ");
                            query.AppendLine("SET DESCRIPCION=@DESCRIPCION, ");
                            query.AppendLine("DIASPAGAR=@DIASPAGAR, ");
                            query.AppendLine("DIASFINSEMANA=@DIASFINSEMANA ");
                            query.AppendLine("WHERE (ID=@ID); ");
                            MyQuery = new SqlCommand(query.ToString(), con);
                            MyQuery.Parameters.Add("@DESCRIPCION", SqlDbType.Char).Value = Desc;
                            MyQuery.Parameters.Add("@DIASPAGAR", SqlDbType.Decimal).Value = DiasP;
                            MyQuery.Parameters.Add("@DIASFINSEMANA", SqlDbType.Decimal).Value = DiasL;
                            MyQuery.Parameters.Add("@ID", SqlDbType.Char).Value = Clave;
                            MyQuery.ExecuteNonQuery();
                        }

                        //**> Ingresar Fechas 
                        if (DTFechaP != null && DTFechaP.Rows.Count > 0)
                        {
                            // Columns are read by position: 0 period id, 1 group, 2 and 3 the two
                            // dates, 4 the company's center name, 5 a further value. Column names
                            // are never consulted, so a change in column order changes what gets
                            // written.
                            foreach (DataRow f in DTFechaP.Rows)
                            {
                                query.Clear();
                                // A row is inserted only when existeFecha finds no match for its
                                // company, group and period id, so rerunning the integration does
                                // not duplicate dates already present.
                                if (!existeFecha(con, f[4].ToString(), f[1].ToString(), f[0].ToString()))
                                {
                                    query.AppendLine("INSERT INTO PeriodoFechas (");
                                    query.AppendLine("FECHA1, FECHA2, GRUPO, IDPERIODO, IMSSRELOJ, ");
                                    query.AppendLine("HUELLAS, HUELLASTXT, FECRECHUELLAS, RECHAZADA, TIEMPOEXTRA, EMPRESA ");
                                    query.AppendLine(" ) VALUES (");
                                    // No company code is passed in. The subquery resolves it by
                                    // matching NOMBRECENTRO to the row's company name.
                                    query.AppendLine("@FEC1, @FEC2, @GRUPO, @IDP, 0, 0, 0,  @VACIO, @NULL, 0, (SELECT EMPRESA FROM Empresa WHERE (NOMBRECENTRO = @EMP)) ");
                                    query.AppendLine(") ");
                                    MyQuery = new SqlCommand(query.ToString(), con);
                                    MyQuery.Parameters.Add("@IDP", SqlDbType.Int).Value = f[0].ToString();
                                    MyQuery.Parameters.Add("@GRUPO", SqlDbType.Int).Value = f[1].ToString();
                                    MyQuery.Parameters.Add("@FEC1", SqlDbType.Date).Value = f[2].ToString();
                                    MyQuery.Parameters.Add("@FEC2", SqlDbType.Date).Value = f[3].ToString();
                                    MyQuery.Parameters.Add("@EMP", SqlDbType.Char).Value = f[4].ToString();
                                    MyQuery.Parameters.Add("@DESC", SqlDbType.Int).Value = f[5].ToString();
                                    MyQuery.Parameters.Add("@VACIO", SqlDbType.Char).Value = "";
                                    // DBNull.Value sends SQL NULL for RECHAZADA.
                                    MyQuery.Parameters.Add("@NULL", SqlDbType.Char).Value = DBNull.Value;
                                    MyQuery.ExecuteNonQuery();
                                }
                            }
                        }
                        // Reached after all writes ran without throwing; blank credentials write
                        // nothing and leave res false.
                        res = true;
                    }
                }

                catch (Exception ex)
                {
                    // Any failure, including one part way through the date loop, is shown and
                    // leaves res false. Rows written before it stay written, since no transaction
                    // wraps them.
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    // If the credentials were blank, con still holds the connection left by
                    // SELECT_FechasPeriodos, and this closes it when it is open.
                    if (con != null && con.State == ConnectionState.Open) con.Close();
                }
            });
            return res;

        }

        /// <summary>
        /// Fetches a company's period date rows. It first reads that company's access data, then
        /// connects to the database named by Empresa and replaces the table with the query result.
        /// If the access table has no rows, it is returned unchanged; errors set error and
        /// mensajeError instead of throwing.
        /// </summary>
        public async Task<DataTable> SELECT_FechasPeriodos(string Empresa, string Clave)
        {
            query.Clear();
            // Reset on entry so callers read only this call's outcome.
            error = false;
            mensajeError = "";
            DataTable dt = new DataTable();
            try
            {
                con = new SqlConnection();
                dt = await SELECT_AccesoConexion(Empresa);

                await Task.Run(() =>
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // ConexionSQL takes password, user, database and server in that order. The
                        // access row therefore supplies column 2 as password, 1 as user and 0 as
                        // server, with Empresa as the database name.
                        con = ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), Empresa, dt.Rows[0][0].ToString());
                        query.Clear();
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        query.AppendLine("");
                        dt.Clear();
                        // dt now refers to the result table, not the access data it held before.
                        dt = getSelectQueryDataTable(query.ToString(), con);
                    }
                });
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside Task.Run reach this catch through the await.
                error = true;
                mensajeError = ex.Message ?? "";
            }
            // After an exception the returned table may still be the access data or the initial
            // empty table.
            return dt;
        }

        #endregion INTEGRAR PERIODOS
    }
}
