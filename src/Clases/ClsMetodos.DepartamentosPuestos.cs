/*
 * Reads lookup rows from SQL Server and writes departments and positions in SQL Server, as one
 * part of the partial ClsMetodos class. The three Get methods fetch connection settings for a
 * named database through SELECT_AccesoConexion, connect with ConexionSQL using the first settings
 * row, and then run a generated T-SQL batch that returns one row of looked-up values. InsertaPlaza
 * and InsertaPuesto load settings with SELECT_Acceso instead, check whether the record exists, and
 * then insert or update it with parameterized commands. All methods share the instance's query
 * builder and its con, error and mensajeError fields, so each method clears query before building
 * a statement. The Get methods reset error and mensajeError on entry, while the insert methods set
 * them only when settings are blank.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    internal partial class ClsMetodos
    {
        /// <summary>
        /// Returns the one-row result of the generated batch, or the settings table unchanged when
        /// it has no rows. Any exception is caught, sets error to true and stores its message in
        /// mensajeError. The returned table is then the settings table: emptied if dt.Clear had
        /// already run, or still holding its rows if the failure came earlier, for example in
        /// ConexionSQL.
        /// </summary>
        public async Task<DataTable> GetDatabasesAsync(string BD)
        {
            DataTable dt = new DataTable();
            // query is a shared field, so it is cleared here and again before the batch is built.
            // This keeps text from an earlier call out of the statement.
            query.Clear();
            error = false; mensajeError = "";
            try
            {
                // con is replaced here by a new, unconnected object. When the settings table has
                // rows, it is replaced again below with the configured connection.
                con = new SqlConnection();

                // This is awaited outside Task.Run. Its first row supplies the server, user and
                // password used for the connection.
                dt = await SELECT_AccesoConexion(BD);

                // The connection and the query run on a thread-pool thread. An exception thrown
                // there is rethrown by the await and reaches the catch below.
                await Task.Run(() => {
                    // Only the first settings row is read. A null table throws at this line, and
                    // the catch turns that into error and mensajeError.
                    if (dt.Rows.Count > 0)
                    {
                        // The argument order follows the call in InsertaPlaza: column 2 is passed
                        // as the password, column 1 as the user, BD as the database and column 0
                        // as the server.
                        con = ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());
                        query.Clear();
                        // Variables that are not assigned later in the batch hold NULL, the T-SQL
                        // default for a declared variable.
                        query.AppendLine("declare @Clave varchar(12)");
                        query.AppendLine("declare @Puesto int");
                        query.AppendLine("declare @Depto int");
                        query.AppendLine("declare @Codigo int");
                        query.AppendLine("declare @Nivel varchar(4)");
                        query.AppendLine("declare @Descrip varchar(120)");
                        query.AppendLine("declare @Abreviatura varchar(16)");
                        query.AppendLine("declare @Jefe int");
                        query.AppendLine("declare @PersClave varchar(12)");
                        query.AppendLine("declare @NivelConf varchar(4)");
                        query.AppendLine("declare @YearPresup varchar(4)");
                        query.AppendLine("declare @Activa char(1)");
                        query.AppendLine("declare @Creacion char(1)");
                        query.AppendLine("declare @CreacionFecha varchar(9)");
                        query.AppendLine("declare @CreacionUserClave varchar(12)");
                        query.AppendLine("declare @CreacionUserSistema char(8)");
                        query.AppendLine("declare @Modifica char(1)");
                        query.AppendLine("declare @ModificaFecha varchar(9)");
                        query.AppendLine("declare @ModificaUserClave varchar(12)");
                        query.AppendLine("declare @ModificaUserSistema char(8)");
                        query.AppendLine("declare @i_CodNomina int");
                        query.AppendLine("declare @creacionfechahr datetime");
                        query.AppendLine("declare @modificafechahr datetime");
                        // The text from getObtenerFormatoFecha is wrapped in single quotes, so SQL
                        // Server converts it to datetime. Text it cannot convert makes the batch
                        // fail, which sets error.
                        query.Append("set @creacionfechahr = '");
                        query.AppendLine(getObtenerFormatoFecha("") + "'");

                        // These flags are only assigned and do not appear in the returned columns.
                        query.AppendLine("set @Activa = 'A'");
                        query.AppendLine("set @Creacion = 'S'");
                        query.AppendLine("set @Modifica = 'N'");


                        // The database name in ClsPublico.tablaNomina is concatenated into every
                        // table and function reference, so the whole batch follows that field. The
                        // outer test depends on the scalar function fn_EmpChecaValorGeneral.
                        query.AppendLine("if (" + ClsPublico.tablaNomina + ".dbo.fn_EmpChecaValorGeneral(@Clave, 16, 1) = 'S')");
                        query.AppendLine("begin");
                        // The inner test decides where @Nivel comes from. When the function
                        // returns '1', it comes from empleado by emp_num; otherwise it comes from
                        // expdepnivel, filtered by budget year and department number.
                        query.AppendLine("	if (" + ClsPublico.tablaNomina + ".dbo.fn_EmpChecaValorGeneral(@CreacionUserClave, 7, 2) = '1')");
                        query.AppendLine("	begin");
                        query.AppendLine("		select @Nivel = empclave");
                        query.AppendLine("		from " + ClsPublico.tablaNomina + ".dbo.empleado");
                        query.AppendLine("		where emp_num = @Depto");
                        query.AppendLine("	end");
                        query.AppendLine("	else");
                        query.AppendLine("	begin");
                        query.AppendLine("		select @Nivel = EmpClave");
                        query.AppendLine("		from " + ClsPublico.tablaNomina + ".dbo.expdepnivel");
                        query.AppendLine("		where YearPresup = @YearPresup");
                        query.AppendLine("		and EmpNum = @Depto");
                        query.AppendLine("	end");
                        // Both values come from the empleado row joined to the expdepto row with
                        // the same EmpClave. If several rows match, assignment SELECT keeps the
                        // values of the last row read. If none match, the variables keep their
                        // previous values.
                        query.AppendLine("	select @NivelConf = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClave,");
                        query.AppendLine("			@PersClave = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClaveP");
                        query.AppendLine("	from " + ClsPublico.tablaNomina + ".dbo.empleado");
                        query.AppendLine("	inner join " + ClsPublico.tablaNomina + ".dbo.expdepto");
                        query.AppendLine("	on " + ClsPublico.tablaNomina + ".dbo.expdepto.EmpClave = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClave");
                        query.AppendLine("	where " + ClsPublico.tablaNomina + ".dbo.expdepto.EmpNum = @Depto");
                        query.AppendLine("end");
                        query.AppendLine("else");
                        query.AppendLine("begin");
                        // When the outer test is false, every returned field is blank except
                        // @Nivel, which is NULL.
                        query.AppendLine("	set @Nivel = null");
                        query.AppendLine("	set @Descrip = ''");
                        query.AppendLine("	set @Abreviatura = ''");
                        query.AppendLine("	set @NivelConf = ''");
                        query.AppendLine("	set @PersClave = ''");
                        query.AppendLine("end");
                        // The looked-up values are the returned row, under the sync grid's column names.
                        query.AppendLine("select @Descrip as NumeroEmpleado, @Nivel as Columna3, @NivelConf as Empresa, @PersClave as Columna5");

                        // The settings rows are removed before dt is pointed at the query result.
                        dt.Clear();
                        // The closure captures dt, so this assignment is what the method returns
                        // after the await.
                        dt = getSelectQueryDataTable(query.ToString(), con);
                    }
                });
            }
            catch (Exception ex)
            { error = true; mensajeError = ex.Message ?? ""; }
            // The caller should check error, because a failed call still returns a table rather
            // than throwing.
            return dt;
        }

        public async Task<DataTable> GetPuestosAsync(string BD, string UN)
        {
            DataTable dt = new DataTable();
            // This clears the shared builder so no earlier statement leaks into this batch.
            query.Clear();
            error = false; mensajeError = "";
            try
            {
                con = new SqlConnection();

                // The settings row for BD supplies the credentials for the connection opened
                // below.
                dt = await SELECT_AccesoConexion(BD);

                await Task.Run(() => {
                    // With no settings rows, or a null table, the batch is skipped and that table
                    // is returned as it is.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The column-to-argument mapping is the same as in GetDatabasesAsync: 2 is
                        // the password, 1 the user and 0 the server.
                        con = ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());
                        query.Clear();
                        query.AppendLine("declare @Clave varchar(12)");
                        query.AppendLine("declare @Puesto int");
                        query.AppendLine("declare @Depto int");
                        query.AppendLine("declare @Codigo int");
                        query.AppendLine("declare @Nivel varchar(4)");
                        query.AppendLine("declare @Descrip varchar(120)");
                        query.AppendLine("declare @Abreviatura varchar(16)");
                        query.AppendLine("declare @Jefe int");
                        query.AppendLine("declare @PersClave varchar(12)");
                        query.AppendLine("declare @NivelConf varchar(4)");
                        query.AppendLine("declare @YearPresup varchar(4)");
                        query.AppendLine("declare @Activa char(1)");
                        query.AppendLine("declare @Creacion char(1)");
                        query.AppendLine("declare @CreacionFecha varchar(9)");
                        query.AppendLine("declare @CreacionUserClave varchar(12)");
                        query.AppendLine("declare @CreacionUserSistema char(8)");
                        query.AppendLine("declare @Modifica char(1)");
                        query.AppendLine("declare @ModificaFecha varchar(9)");
                        query.AppendLine("declare @ModificaUserClave varchar(12)");
                        query.AppendLine("declare @ModificaUserSistema char(8)");
                        query.AppendLine("declare @i_CodNomina int");
                        query.AppendLine("declare @creacionfechahr datetime");
                        query.AppendLine("declare @modificafechahr datetime");
                        query.Append("set @creacionfechahr = '");
                        // The date text becomes a quoted datetime literal, as in
                        // GetDatabasesAsync.
                        query.AppendLine(getObtenerFormatoFecha("") + "'");
                        query.Append("set @CreacionUserClave = '");
                        // UN is inlined into the text rather than passed as a parameter. A null UN
                        // becomes an empty string, and each single quote is doubled so the value
                        // stays inside the literal; for example, ab'c becomes 'ab''c'.
                        query.AppendLine((UN ?? "").Replace("'", "''") + "'");

                        query.AppendLine("set @Activa = 'A'");
                        query.AppendLine("set @Creacion = 'S'");
                        query.AppendLine("set @Modifica = 'N'");


                        query.AppendLine("if (" + ClsPublico.tablaNomina + ".dbo.fn_EmpChecaValorGeneral(@Clave, 16, 1) = 'S')");
                        query.AppendLine("begin");
                        // Unlike GetDatabasesAsync, this test receives the user key from UN
                        // instead of NULL.
                        query.AppendLine("	if (" + ClsPublico.tablaNomina + ".dbo.fn_EmpChecaValorGeneral(@CreacionUserClave, 7, 2) = '1')");
                        query.AppendLine("	begin");
                        query.AppendLine("		select @Nivel = empclave");
                        query.AppendLine("		from " + ClsPublico.tablaNomina + ".dbo.empleado");
                        query.AppendLine("		where emp_num = @Depto");
                        query.AppendLine("	end");
                        query.AppendLine("	else");
                        query.AppendLine("	begin");
                        query.AppendLine("		select @Nivel = EmpClave");
                        query.AppendLine("		from " + ClsPublico.tablaNomina + ".dbo.expdepnivel");
                        query.AppendLine("		where YearPresup = @YearPresup");
                        query.AppendLine("		and EmpNum = @Depto");
                        query.AppendLine("	end");
                        query.AppendLine("	select @NivelConf = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClave,");
                        query.AppendLine("			@PersClave = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClaveP");
                        query.AppendLine("	from " + ClsPublico.tablaNomina + ".dbo.empleado");
                        query.AppendLine("	inner join " + ClsPublico.tablaNomina + ".dbo.expdepto");
                        query.AppendLine("	on " + ClsPublico.tablaNomina + ".dbo.expdepto.EmpClave = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClave");
                        query.AppendLine("	where " + ClsPublico.tablaNomina + ".dbo.expdepto.EmpNum = @Depto");
                        query.AppendLine("end");
                        query.AppendLine("else");
                        query.AppendLine("begin");
                        query.AppendLine("	set @Nivel = null");
                        query.AppendLine("	set @Descrip = ''");
                        query.AppendLine("	set @Abreviatura = ''");
                        query.AppendLine("	set @NivelConf = ''");
                        query.AppendLine("	set @PersClave = ''");
                        query.AppendLine("end");
                        // The looked-up values are the returned row, under the sync grid's column names.
                        query.AppendLine("select @Descrip as NumeroEmpleado, @Nivel as Columna3, @NivelConf as Empresa, @PersClave as Columna5");

                        dt.Clear();
                        // If this call throws, dt is the settings table already emptied by Clear,
                        // and error is set by the catch.
                        dt = getSelectQueryDataTable(query.ToString(), con);
                    }
                });
            }
            catch (Exception ex)
            { error = true; mensajeError = ex.Message ?? ""; }
            // The result is null only when SELECT_AccesoConexion itself returned null.
            return dt;
        }

        public async Task<DataTable> GetDepartamentosAsync(string BD)
        {
            DataTable dt = new DataTable();
            query.Clear();
            error = false; mensajeError = "";
            try
            {
                con = new SqlConnection();

                // The settings lookup is awaited before any connection work starts.
                dt = await SELECT_AccesoConexion(BD);

                await Task.Run(() => {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The settings row supplies the server, user and password in the same
                        // column order as the other Get methods.
                        con = ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());
                        query.Clear();
                        query.AppendLine("declare @Clave varchar(12)");
                        query.AppendLine("declare @Puesto int");
                        query.AppendLine("declare @Depto int");
                        query.AppendLine("declare @Codigo int");
                        query.AppendLine("declare @Nivel varchar(4)");
                        query.AppendLine("declare @Descrip varchar(120)");
                        query.AppendLine("declare @Abreviatura varchar(16)");
                        query.AppendLine("declare @Jefe int");
                        query.AppendLine("declare @PersClave varchar(12)");
                        query.AppendLine("declare @NivelConf varchar(4)");
                        query.AppendLine("declare @YearPresup varchar(4)");
                        query.AppendLine("declare @Activa char(1)");
                        query.AppendLine("declare @Creacion char(1)");
                        query.AppendLine("declare @CreacionFecha varchar(9)");
                        query.AppendLine("declare @CreacionUserClave varchar(12)");
                        query.AppendLine("declare @CreacionUserSistema char(8)");
                        query.AppendLine("declare @Modifica char(1)");
                        query.AppendLine("declare @ModificaFecha varchar(9)");
                        query.AppendLine("declare @ModificaUserClave varchar(12)");
                        query.AppendLine("declare @ModificaUserSistema char(8)");
                        query.AppendLine("declare @i_CodNomina int");
                        query.AppendLine("declare @creacionfechahr datetime");
                        query.AppendLine("declare @modificafechahr datetime");

                        // No date or user assignment comes before these flags in this batch.
                        query.AppendLine("set @Activa = 'A'");
                        query.AppendLine("set @Creacion = 'S'");
                        query.AppendLine("set @Modifica = 'N'");


                        // The test calls the same function with the same arguments as the other
                        // two batches.
                        query.AppendLine("if (" + ClsPublico.tablaNomina + ".dbo.fn_EmpChecaValorGeneral(@Clave, 16, 1) = 'S')");
                        query.AppendLine("begin");
                        query.AppendLine("	if (" + ClsPublico.tablaNomina + ".dbo.fn_EmpChecaValorGeneral(@CreacionUserClave, 7, 2) = '1')");
                        query.AppendLine("	begin");
                        query.AppendLine("		select @Nivel = empclave");
                        query.AppendLine("		from " + ClsPublico.tablaNomina + ".dbo.empleado");
                        query.AppendLine("		where emp_num = @Depto");
                        query.AppendLine("	end");
                        query.AppendLine("	else");
                        query.AppendLine("	begin");
                        query.AppendLine("		select @Nivel = EmpClave");
                        query.AppendLine("		from " + ClsPublico.tablaNomina + ".dbo.expdepnivel");
                        query.AppendLine("		where YearPresup = @YearPresup");
                        query.AppendLine("		and EmpNum = @Depto");
                        query.AppendLine("	end");
                        query.AppendLine("	select @NivelConf = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClave,");
                        query.AppendLine("			@PersClave = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClaveP");
                        query.AppendLine("	from " + ClsPublico.tablaNomina + ".dbo.empleado");
                        query.AppendLine("	inner join " + ClsPublico.tablaNomina + ".dbo.expdepto");
                        query.AppendLine("	on " + ClsPublico.tablaNomina + ".dbo.expdepto.EmpClave = " + ClsPublico.tablaNomina + ".dbo.empleado.EmpClave");
                        query.AppendLine("	where " + ClsPublico.tablaNomina + ".dbo.expdepto.EmpNum = @Depto");
                        query.AppendLine("end");
                        query.AppendLine("else");
                        query.AppendLine("begin");
                        query.AppendLine("	set @Nivel = null");
                        query.AppendLine("	set @Descrip = ''");
                        query.AppendLine("	set @Abreviatura = ''");
                        query.AppendLine("	set @NivelConf = ''");
                        query.AppendLine("	set @PersClave = ''");
                        query.AppendLine("end");
                        // The looked-up values are the returned row, under the sync grid's column names.
                        query.AppendLine("select @Descrip as NumeroEmpleado, @Nivel as Columna3, @NivelConf as Empresa, @PersClave as Columna5");

                        dt.Clear();
                        // The returned row has the same four aliased columns as the other Get
                        // methods.
                        dt = getSelectQueryDataTable(query.ToString(), con);
                    }
                });
            }
            catch (Exception ex)
            { error = true; mensajeError = ex.Message ?? ""; }
            // On failure, error and mensajeError explain the result instead of an exception
            // reaching the caller.
            return dt;
        }

        /// <summary>
        /// Creates or refreshes a department (expdepto) and its dependency row (expdepend) in the
        /// CYTATOR database. It returns true only when every statement ran without an exception.
        /// Exceptions are shown in a message box and are not recorded in error. Only the
        /// empty-connection-settings case sets error and mensajeError.
        /// </summary>
        public async Task<bool> InsertaPlaza(string Clave, string Desc, string UN)
        {
            // This one variable is reused; each statement gets a new SqlCommand with its own
            // parameter set.
            SqlCommand MyQuery;
            // res becomes true only after every statement on the chosen path has run.
            bool res = false;
            // All work runs on a thread-pool thread. Both catches handle their exceptions inside
            // the lambda, so awaiting it never throws.
            await Task.Run(() =>
            {
                try
                {
                    // SELECT_Acceso fills servidorCYTATOR, usuarioCYTATOR, passCYTATOR and bdCYTATOR. All four
                    // must be non-blank before a connection is attempted.
                    SELECT_Acceso();
                    // If any of these fields is null, Trim throws, and the outer catch shows the
                    // message. If any is blank, error and mensajeError are set instead and res
                    // stays false.
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                    {
                        // The arguments are passed as password, user, database and server.
                        con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                        try
                        {
                            // existeDepto decides between creating the department and updating the
                            // row that has this Clave.
                            if (existeDepto(con, Clave) == false)
                            {
                                query.Clear();
                                query.AppendLine("declare @EmpNum int");

                                // The new number is the current maximum plus one, for example 41
                                // becomes 42. On an empty expdepto, MAX is NULL, so @EmpNum is
                                // NULL. @EmpClave, @EmpDescrip and @Usuario are the command's
                                // parameters, so they are not declared again.
                                query.AppendLine("select @EmpNum = max(" + ClsPublico.tablaNomina + ".dbo.expdepto.EmpNum) + 1, @EmpClave = @EmpClave, @EmpDescrip = @EmpDescrip, @Usuario = @Usuario from " + ClsPublico.tablaNomina + ".dbo.expdepto");

                                // The table name here has no tablaNomina prefix, so the insert
                                // goes to the database the connection opened on, while the MAX
                                // above reads from the tablaNomina database.
                                query.AppendLine("INSERT INTO [dbo].[expdepto]");
                                query.AppendLine("(EmpNum, EmpClave, EmpDescrip, COMentario, EmpClaveP, eCreacionFecha, eCreacionUserClave, eModificaFecha, eModificaUserClave)");
                                // The description fills both EmpDescrip and COMentario. The user
                                // key fills EmpClaveP and both audit user columns, and GETDATE
                                // stamps creation and modification alike.
                                query.AppendLine("VALUES(@EmpNum, @EmpClave, @EmpDescrip, @EmpDescrip, @Usuario, GETDATE(), @Usuario, GETDATE(), @Usuario)");

                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@EmpClave", SqlDbType.Char).Value = Clave;
                                MyQuery.Parameters.Add("@EmpDescrip", SqlDbType.Char).Value = Desc;
                                MyQuery.Parameters.Add("@Usuario", SqlDbType.Char).Value = UN;
                                // If this insert throws, the dependency step below does not run
                                // and the message box shows the error.
                                MyQuery.ExecuteNonQuery();

                                // This check runs after the expdepto insert, so the MAX in the
                                // next statement is the number of the row just added.
                                if (existeDeptoUnidadNegocio(con, Clave) == false)
                                {
                                    query.Clear();
                                    query.AppendLine("declare @EmpNum int");

                                    // Without the +1, MAX returns the number just assigned; in the
                                    // example above, that is 42.
                                    query.AppendLine("select @EmpNum = max(" + ClsPublico.tablaNomina + ".dbo.expdepto.EmpNum), @EmpClave = @EmpClave, @Usuario = @Usuario from " + ClsPublico.tablaNomina + ".dbo.expdepto");

                                    query.AppendLine("INSERT INTO [dbo].[expdepend]");
                                    query.AppendLine("(EmpNum, EmpClave, Ind, eCreacionFecha, eCreacionUserClave, eModificaFecha, eModificaUserClave)");
                                    // The function result is concatenated with '000' and then
                                    // converted. For example, '7' becomes '7000' and then the
                                    // integer 7000. Text that is not numeric makes the convert
                                    // fail, and that failure is shown in the message box.
                                    query.AppendLine("VALUES(@EmpNum, @EmpClave, convert(int, dbo.dame_variable_login('explaza.numero') + '000'), GETDATE(), @Usuario, GETDATE(), @Usuario)");

                                    MyQuery = new SqlCommand(query.ToString(), con);
                                    MyQuery.Parameters.Add("@EmpClave", SqlDbType.Char).Value = Clave;
                                    MyQuery.Parameters.Add("@Usuario", SqlDbType.Char).Value = UN;
                                    MyQuery.ExecuteNonQuery();
                                } else {
                                    // For an existing dependency row, only Ind and the
                                    // modification audit columns change.
                                    query.Clear();
                                    query.AppendLine("update " + ClsPublico.tablaNomina + ".dbo.expdepend");
                                    query.AppendLine("set Ind = convert(int, dbo.dame_variable_login('explaza.numero') + '000'), eModificaFecha = getdate(), eModificaUserClave = @Usuario");
                                    query.AppendLine("WHERE EmpClave = @EmpClave");
                                    MyQuery = new SqlCommand(query.ToString(), con);
                                    MyQuery.Parameters.Add("@Usuario", SqlDbType.Char).Value = UN;
                                    MyQuery.Parameters.Add("@EmpClave", SqlDbType.Char).Value = Clave;
                                    MyQuery.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // For an existing department, the description, comment, owner key
                                // and modification audit columns are overwritten with the new
                                // values.
                                query.Clear();
                                query.AppendLine("update " + ClsPublico.tablaNomina + ".dbo.expdepto");
                                query.AppendLine("set EmpDescrip = @EmpDescrip, COMentario = @EmpDescrip, EmpClaveP = @Usuario, eModificaFecha = getdate(), eModificaUserClave = @Usuario");
                                query.AppendLine("WHERE EmpClave = @EmpClave");

                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@EmpDescrip", SqlDbType.Char).Value = Desc;
                                MyQuery.Parameters.Add("@Usuario", SqlDbType.Char).Value = UN;
                                MyQuery.Parameters.Add("@EmpClave", SqlDbType.Char).Value = Clave;
                                MyQuery.ExecuteNonQuery();

                                // If no expdepend row has this EmpClave, this update changes no
                                // rows and none is inserted.
                                query.Clear();
                                query.AppendLine("update " + ClsPublico.tablaNomina + ".dbo.expdepend");
                                query.AppendLine("set Ind = convert(int, dbo.dame_variable_login('explaza.numero') + '000'), eModificaFecha = getdate(), eModificaUserClave = @Usuario");
                                query.AppendLine("WHERE EmpClave = @EmpClave");
                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@Usuario", SqlDbType.Char).Value = UN;
                                MyQuery.Parameters.Add("@EmpClave", SqlDbType.Char).Value = Clave;
                                MyQuery.ExecuteNonQuery();

                            }
                            // This line is reached only when every ExecuteNonQuery above has
                            // completed.
                            res = true;
                        }
                        catch (Exception se)
                        {
                            // Statement errors go to a message box; res stays false and error is
                            // left unchanged.
                            MessageBox.Show(se.Message);
                        }
                        finally
                        {
                            // The connection is closed on both success and failure, but only when
                            // its state is Open.
                            if (con != null)
                            {
                                if (con.State == ConnectionState.Open)
                                    con.Close();
                            }
                        }
                    } else { mensajeError = "No se encontró \nel servidor de plaza"; error = true; }
                }
                catch (Exception ex)
                {
                    // This catches failures in SELECT_Acceso, in the Trim calls and in
                    // ConexionSQL.
                    MessageBox.Show(ex.Message);
                }
            });
            // A false result can mean either a shown exception or missing settings; only the
            // second case sets error.
            return res;
        }

        /// <summary>
        /// Creates a position through the stored procedure cat_expplaza_IP when existePuesto finds
        /// none for Clave. Otherwise it updates only the description in explaza. Settings loading,
        /// connection closing and results follow InsertaPlaza: it returns true only when the
        /// statement completes, shows exceptions in a message box, and sets error and mensajeError
        /// only when the settings are blank.
        /// </summary>
        public async Task<bool> InsertaPuesto(string Clave, string Desc, string Sueldo, string Tipo, string UN)
        {
            bool res = false;
            await Task.Run(() => {
                // This variable is local to the lambda and is reused for whichever statement the
                // branch runs.
                SqlCommand MyQuery;
                try
                {
                    SELECT_Acceso();
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                    {
                        // The argument order matches InsertaPlaza: password, user, database,
                        // server.
                        con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                        try
                        {
                            // existePuesto decides between calling the creation procedure and
                            // updating the description of the existing row.
                            if (existePuesto(con, Clave) == false)
                            {
                                query.Clear();
                                // @Puesto, @Codigo and @Descrip are the command's parameters.
                                query.AppendLine("declare @Depto int");
                                query.AppendLine("declare @Nivel varchar(4)");
                                query.AppendLine("declare @Jefe int");
                                query.AppendLine("declare @Activa char(1)");
                                query.AppendLine("declare @Creacion char(1)");
                                query.AppendLine("declare @CreacionFecha varchar(9)");
                                query.AppendLine("declare @CreacionUserClave varchar(12)");
                                query.AppendLine("declare @CreacionUserSistema char(8)");
                                query.AppendLine("declare @Modifica char(1)");
                                query.AppendLine("declare @ModificaFecha varchar(9)");
                                query.AppendLine("declare @ModificaUserClave varchar(12)");
                                query.AppendLine("declare @ModificaUserSistema char(8)");

                                // These self-assignments leave the parameter values as they are
                                // for the exec line. Both @Puesto and @Codigo come from Clave.
                                query.AppendLine("set @Puesto = @Puesto");
                                query.AppendLine("set @Codigo = @Codigo");
                                query.AppendLine("set @Descrip = @Descrip");
                                // The position is created with @Jefe set to 0.
                                query.AppendLine("set @Jefe = 0");
                                // @Depto takes the value of fn_EmpDameConsecutivo(5) from the
                                // tablaNomina database, computed when the batch runs.
                                query.AppendLine("set @Depto = " + ClsPublico.tablaNomina + ".dbo.fn_EmpDameConsecutivo(5)");

                                query.AppendLine("set @Activa = 'A'");
                                query.AppendLine("set @Creacion = 'S'");
                                query.AppendLine("set @Modifica = 'N'");
                                // The creation date text comes from dame_fecha_SIST_cadena in the
                                // connection's database. host_name() is the workstation name the
                                // client reported to SQL Server.
                                query.AppendLine("set @CreacionFecha = dbo.dame_fecha_SIST_cadena()");
                                query.AppendLine("set @CreacionUserSistema = host_name()");
                                // Arguments are passed by position, so their order must match the
                                // procedure's parameter list. @Nivel, @CreacionUserClave and the
                                // three modification fields are declared but not set, so they are
                                // passed as NULL.
                                query.AppendLine("exec cat_expplaza_IP @Puesto, @Depto, @Codigo, @Nivel, @Descrip, @Jefe, @Sueldo, @Tipo, @Activa, @Creacion, @CreacionFecha, @CreacionUserClave, @CreacionUserSistema, @Modifica, @ModificaFecha, @ModificaUserClave, @ModificaUserSistema");
                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@Puesto", SqlDbType.Char).Value = Clave;
                                MyQuery.Parameters.Add("@Codigo", SqlDbType.Char).Value = Clave;
                                MyQuery.Parameters.Add("@Descrip", SqlDbType.Char).Value = Desc;
                                // Sueldo and Tipo are sent as character text, so any conversion to
                                // the procedure's parameter types happens in SQL Server.
                                MyQuery.Parameters.Add("@Sueldo", SqlDbType.Char).Value = Sueldo;
                                MyQuery.Parameters.Add("@Tipo", SqlDbType.Char).Value = Tipo;
                                MyQuery.ExecuteNonQuery();
                            }
                            else
                            {
                                query.Clear();
                                query.AppendLine("update " + ClsPublico.tablaNomina + ".dbo.explaza");
                                query.AppendLine("set Descrip = @Descrip");
                                // LIKE treats any % or _ in Clave as a wildcard, which can update
                                // more than one row. Without wildcards, it matches Codigo values
                                // equal to Clave.
                                query.AppendLine("where Codigo like @Puesto");
                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@Descrip", SqlDbType.Char).Value = Desc;
                                MyQuery.Parameters.Add("@Puesto", SqlDbType.Char).Value = Clave;
                                MyQuery.ExecuteNonQuery();
                            }
                            // Success here means the statement ran; an update that matched no rows
                            // still returns true.
                            res = true;
                        }
                        catch (Exception se)
                        {
                            // Errors from the exec or the update appear in a message box, and res
                            // stays false.
                            MessageBox.Show(se.Message);
                        }
                        finally
                        {
                            // The connection is closed on every path, but only when its state is
                            // Open.
                            if (con != null)
                            {
                                if (con.State == ConnectionState.Open)
                                    con.Close();
                            }
                        }
                    }
                    else { mensajeError = "No se encontró \nel servidor de plaza"; error = true; }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            });
            // The caller gets false both after a shown exception and when settings are blank; only
            // the blank-settings case sets error.
            return res;
        }
    }
}
