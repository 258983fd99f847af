/*
 * Reads and writes catalog tables in SQL Server through ADO.NET commands whose text is built in
 * the shared query StringBuilder. The two existence checks run a parameterized SELECT 1 on a
 * connection the caller has already opened. The async methods call SELECT_Acceso, open their own
 * connection with ConexionSQL, do the database work inside Task.Run and close that connection
 * afterwards. The fields query, con, error and mensajeError are instance state shared by all these
 * methods, and each method resets the ones it uses at the start.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {
        /// <summary>
        /// Returns true when at least one CatEmpleados row has this Clave. The connection must
        /// already be open, and the caller owns it, because this method neither opens nor closes
        /// it.
        /// </summary>
        public bool existeEmpleado(SqlConnection con, string clave)
        {
            bool existe = true;
            // The builder is shared, so text left over from an earlier method must be cleared
            // before the SELECT is appended.
            query.Clear();
            query.AppendLine("SELECT 1 FROM");
            query.AppendLine("CatEmpleados WHERE Clave=");
            query.AppendLine("@clave");

            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@clave", SqlDbType.Char).Value = clave;
            // Only HasRows is checked, so no column values are read.
            SqlDataReader read = cmd.ExecuteReader();
            if (read.HasRows)
            {
                existe = true;
            }
            else
                existe = false;
            // Closing the reader frees the connection for the next command on it, because a
            // SqlConnection allows only one open reader at a time unless MARS is enabled.
            read.Close();

            return existe;
        }

        /// <summary>
        /// Inserts one CatIncidencias row with Clave as Concepto, Desc as Descripcion and Tipo as
        /// Tipo. Returns true only when ExecuteNonQuery completes. On an exception it returns
        /// false, sets error and keeps the message.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SyncIncidencias(string Clave, string Desc, string Tipo)
        {
            bool ok = false;
            query.Clear();
            error = false;
            mensajeError = "";
            // The work runs on a pool thread so the caller is not blocked, and ok is captured by
            // the lambda and read after the await.
            await System.Threading.Tasks.Task.Run(() =>
            {
                SELECT_Acceso();
                con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                // ConexionSQL leaves the driver's message in mensajeError when it cannot connect.
                if (con == null) return;

                query.AppendLine("INSERT INTO");
                query.AppendLine("CatIncidencias( Concepto,Descripcion,Titular,Tipo,ExentoISR,ExentoIMSS,Factor,Digitos,Integral,FactorHoras,Intervalo, Estado,Importacion,Referencia,UsuarioCaptura,FechaCaptura)");
                query.AppendLine("VALUES");
                // Estado is written into the SQL text as the literal 1, and every other column is
                // bound as a parameter.
                query.AppendLine(" ( @Concepto,@Descripcion, @Titular, @Tipo, @ExentoISR, @ExentoIMSS, @Factor, @Digitos, @Integral, @FactorHoras,@Intervalo, 1, @Importacion, @Referencia, @UsuarioCaptura, @FechaCaptura)");

                ok = false;
                SqlCommand command = new SqlCommand(query.ToString(), con);
                command.Parameters.Add("@Concepto", SqlDbType.Char).Value = Clave;
                command.Parameters.Add("@Descripcion", SqlDbType.Char).Value = Desc;
                // Titular and Referencia are stored empty, and the flag and factor columns below
                // all get "0".
                command.Parameters.Add("@Titular", SqlDbType.Char).Value = "";
                command.Parameters.Add("@Tipo", SqlDbType.Int).Value = Tipo;
                command.Parameters.Add("@ExentoISR", SqlDbType.Char).Value = "0";
                command.Parameters.Add("@ExentoIMSS", SqlDbType.Char).Value = "0";
                command.Parameters.Add("@Factor", SqlDbType.Char).Value = "0";
                command.Parameters.Add("@Digitos", SqlDbType.Char).Value = "0";
                command.Parameters.Add("@Integral", SqlDbType.Char).Value = "0";
                command.Parameters.Add("@FactorHoras", SqlDbType.Char).Value = "0";
                command.Parameters.Add("@Intervalo", SqlDbType.Char).Value = "0";
                // Importacion is always 3 and UsuarioCaptura is always "SA" for rows inserted
                // here.
                command.Parameters.Add("@Importacion", SqlDbType.Char).Value = 3;
                command.Parameters.Add("@Referencia", SqlDbType.Char).Value = "";
                command.Parameters.Add("@UsuarioCaptura", SqlDbType.Char).Value = "SA";
                // DateTime.Today is the local date with the time at midnight.
                command.Parameters.Add("@FechaCaptura", SqlDbType.Char).Value = DateTime.Today;
                try
                {
                    command.ExecuteNonQuery();
                    ok = true;

                }
                catch (Exception ex)
                {
                    error = true;
                    mensajeError = ex.Message ?? "";
                }
                finally
                {
                    // The connection is closed whether the insert succeeded or threw, but the con
                    // field still holds the closed object.
                    if (con != null && con.State == ConnectionState.Open) { con.Close(); }
                }
            });

            return ok;
        }

        /// <summary>
        /// Same check as existeEmpleado, applied to CatIncidencias.Concepto, which is the column
        /// SyncIncidencias fills from Clave.
        /// </summary>
        public bool existeIncidencia(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();
            query.AppendLine("SELECT 1 FROM");
            query.AppendLine("CatIncidencias WHERE Concepto=");
            query.AppendLine("@clave");

            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@clave", SqlDbType.Char).Value = clave;
            SqlDataReader read = cmd.ExecuteReader();
            if (read.HasRows)
            {
                existe = true;
            }
            else
                existe = false;
            read.Close();

            return existe;
        }

        /// <summary>
        /// Allocates every StringBuilder so later Clear and AppendLine calls have an object to work
        /// on, and starts all credential and format strings empty.
        /// </summary>
        public ClsMetodos()
        {
            Reader = null;
            tablaSB = new System.Text.StringBuilder();
            campoSB = new System.Text.StringBuilder();
            whereSB = new System.Text.StringBuilder();
            contenidoSB = new System.Text.StringBuilder();
            query = new System.Text.StringBuilder();
            error = false;
            mensajeError = "";
            servidorSQL = "";
            usuarioSQL = "";
            passSQL = "";
            bdSQL = "";
            servidorCYTATOR = "";
            usuarioCYTATOR = "";
            passCYTATOR = "";
            bdCYTATOR = "";
            servidorCONTPAQiNominas = "";
            usuarioCONTPAQiNominas = "";
            passCONTPAQiNominas = "";
            bdCONTPAQiNominas = "";
            nombreCONTPAQiNominas = "";
            formatoFechaSQL = "";
            x = new sku_4._ec();
        }

        /// <summary>
        /// Lists cat_Empresas_Empleadoras as rows of Tipo (always 1), Clave (from Id) and Nombre,
        /// connecting with the SQL credential fields. It returns an empty table when credentials
        /// are missing or any step throws.
        /// </summary>
        public async System.Threading.Tasks.Task<DataTable> SELECT_EmpresasEmpleadorasCYTATOR()
        {
            query.Clear();
            error = false;
            mensajeError = "";
            DataTable dtEmpresas = new DataTable();
            try
            {
                con = new SqlConnection();
                await System.Threading.Tasks.Task.Run(() =>
                {
                    SELECT_Acceso();

                    // All four values must be non-blank after trimming. For example, a password of
                    // "  " counts as missing, which leaves dtEmpresas empty and sets error.
                    if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                    {
                        con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                        query.AppendLine("SELECT");
                        query.AppendLine("1 AS Tipo");
                        query.AppendLine(",Id As Clave");
                        query.AppendLine(",Nombre");
                        query.AppendLine("FROM");
                        query.AppendLine("cat_Empresas_Empleadoras ");
                        dtEmpresas = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "Faltan datos de acceso a CYTATOR";
                        error = true;
                    }
                });
            }
            catch (Exception ex)
            {
                // An exception thrown inside Task.Run is rethrown at the await and lands here.
                error = true;
                mensajeError = ex.Message ?? "";
            }
            return dtEmpresas;
        }

        /// <summary>
        /// Reads clave_formato_aplicacion_fecha from the par_Formatos_Fecha_Hora row with Id 2. A
        /// local builder is used, so the shared query field is left untouched.
        /// </summary>
        public async System.Threading.Tasks.Task<string> Get_FormatoFecha_SQL()
        {
            System.Text.StringBuilder query = new System.Text.StringBuilder();
            string formato = "";
            SELECT_Acceso();
            // The connection is opened on the calling thread, before the task starts.
            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
            await System.Threading.Tasks.Task.Run(() =>
            {
                // If ConexionSQL gave back null or a connection that is not open, the task does
                // nothing and the method returns "".
                if (con != null && con.State == System.Data.ConnectionState.Open)
                {
                    query.Clear();
                    query.AppendLine("SELECT");
                    query.AppendLine("clave_formato_aplicacion_fecha");
                    query.AppendLine("FROM");
                    query.AppendLine("par_Formatos_Fecha_Hora ");
                    query.AppendLine("WHERE");
                    query.AppendLine("Id = 2 ");
                    try
                    {
                        Command = new SqlCommand(query.ToString(), con);
                        Reader = Command.ExecuteReader();
                        // Only the first column of the first row is used, and a NULL value leaves
                        // formato as "".
                        if (Reader.Read() && Reader[0] != DBNull.Value)
                        {
                            formato = Reader[0].ToString();
                        }

                        Reader.Close();
                    }
                    catch (Exception)
                    {
                        // Any failure while querying or reading also gives back an empty string
                        // rather than throwing.
                        formato = "";
                    }
                    finally
                    {
                        // The connection is closed after success and failure alike.
                        if (con != null && con.State == System.Data.ConnectionState.Open)
                        { con.Close(); }
                    }
                };
            });
            return formato;
        }

    }
}
