/*
 * Reads and writes the program's connection settings and uses them to query two kinds of database.
 * SELECT_Acceso loads the AccesoSQL and AccesoCYTATOR sections of Config.ini, in the executable's
 * folder, into shared fields, and each query method calls it and then checks those fields before
 * opening a connection. SELECT_AccesoCONTPAQiNominas uses the AccesoSQL database to find the
 * stored company access row for a business unit, and the three period lookups read that row to
 * connect to the unit's payroll database. Outcomes travel through the shared fields error and
 * mensajeError, and the SQL text through the shared builders query, tablaSB, campoSB and whereSB.
 * Each call resets these, so a caller must read error and mensajeError right after the call that
 * set them.
 */
using Integrador_CYTATOR_a_Nominas.Clases.Conexion;
using System;
using System.Data;
using System.Data.SqlClient;
using static Integrador_CYTATOR_a_Nominas.Configuracion.FrmConfigIncidencias;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside a quoted SQL literal, so ab'c becomes
        /// ab''c. A null stays null, and concatenating null into the query text gives the empty
        /// literal ''.
        /// </summary>
        private static string ValorSQL(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Uses the AccesoSQL settings, not AccesoCYTATOR. Returns an empty table when the settings
        /// are incomplete or anything throws, so callers should check error rather than the row
        /// count alone.
        /// </summary>
        public DataTable SELECT_ConfiguracionIncidencias()
        {
            query.Clear();
            error = false;
            mensajeError = "";
            DataTable dt = new DataTable();

            try
            {
                con = new SqlConnection();
                // Must run before the check below, because it refreshes servidorSQL, usuarioSQL,
                // passSQL and bdSQL from Config.ini. If any of them is null, Trim throws and the
                // catch records the message.
                SELECT_Acceso();
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);

                    query.AppendLine("SELECT MAS.idConfigIncidencia");
                    // The second column packs three trimmed values separated by tabs (Char(9)).
                    // Values 5, A1 and 7 come out as 5, tab, A1, tab, 7, ready for the caller to
                    // split on the tab character.
                    query.AppendLine(", LTRIM(RTRIM(MAS.[" + MAS.IdConfigIncidencia + "]))");
                    query.AppendLine("+ Char(9) +  LTRIM(RTRIM(MAS.[" + MAS.ClaveSTPS + "]))");
                    query.AppendLine("+ Char(9) +  LTRIM(RTRIM(MAS.[" + MAS.IdUnidadNegocio + "]))");
                    query.AppendLine("FROM ");
                    // NOLOCK reads without taking shared locks, so rows that another transaction
                    // is changing can be read before that transaction commits.
                    query.AppendLine("[dbo]." + MAS.TABLA + "  MAS WITH (NOLOCK) ");
                    // Rows come back grouped by business unit, because they are sorted on its id.
                    query.AppendLine("ORDER BY MAS." + MAS.IdUnidadNegocio);

                    dt = getSelectQueryDataTable(query.ToString(), con);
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
            return dt;
        }

        /// <summary>
        /// Stores one company's payroll database access for a business unit in the AccesoSQL
        /// database. The access is the database, instance, user and password. Each argument passes
        /// through ValorSQL before it is placed in the batch. The method returns error, so true
        /// means failure.
        /// </summary>
        public bool INSERT_Empresas(string empresa, string bdEmpresa, string instanciaEmpresa,
            string usuarioEmpresa, string passEmpresa, string unEmpresa)
        {
            query.Clear();
            error = false;
            mensajeError = "";

            try
            {
                con = new SqlConnection();
                SELECT_Acceso();
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);

                    // The DELETE and the INSERT go out in one transaction, so a failed INSERT
                    // keeps the old row. Re-registering a business unit replaces its row, so each
                    // unit keeps at most one company access row. The SELECTs on this table read
                    // only the first match.
                    query.AppendLine("SET XACT_ABORT ON BEGIN TRAN");
                    // The unit value in the DELETE and in the INSERT comes from the same argument,
                    // so the new row replaces exactly the rows the DELETE removes.
                    query.AppendLine("DELETE FROM [dbo].[" + getLlavesMAS.TablaMAEMAS + "] WHERE [" + getLlavesMAS.UnidadNegocio + "] ='" + ValorSQL(unEmpresa) + "'");
                    query.AppendLine("INSERT INTO ");
                    query.AppendLine("[dbo].[" + getLlavesMAS.TablaMAEMAS + "]");
                    query.AppendLine("([" + getLlavesMAS.Empresa + "]");
                    query.AppendLine(",[" + getLlavesMAS.BD + "]");
                    query.AppendLine(",[" + getLlavesMAS.Instancia + "]");
                    query.AppendLine(",[" + getLlavesMAS.Usuario + "]");
                    query.AppendLine(",[" + getLlavesMAS.Password + "]");
                    query.AppendLine(",[" + getLlavesMAS.UnidadNegocio + "]) ");
                    query.AppendLine("VALUES");
                    query.AppendLine("('" + ValorSQL(empresa) + "'");
                    query.AppendLine(",'" + ValorSQL(bdEmpresa) + "'");
                    query.AppendLine(",'" + ValorSQL(instanciaEmpresa) + "'");
                    query.AppendLine(",'" + ValorSQL(usuarioEmpresa) + "'");
                    query.AppendLine(",'" + ValorSQL(passEmpresa) + "'");
                    query.AppendLine(",'" + ValorSQL(unEmpresa) + "'");
                    query.AppendLine(")");
                    query.AppendLine("COMMIT");
                    // The whole batch, including BEGIN TRAN and COMMIT, is sent as a single
                    // command.
                    setInsertQuery(query.ToString(), con);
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
            // True means the settings were incomplete or building or sending the batch threw.
            // False means the batch was sent without an exception.
            return error;
        }

        /// <summary>
        /// The array needs at least eight items, in the same order SELECT_Acceso reads them back.
        /// Items 0 to 3 are the AccesoSQL server, user, password and database. Items 4 to 7 are the
        /// same for AccesoCYTATOR. A shorter array throws partway through, and the values written
        /// before that stay in the file. Returns true on failure.
        /// </summary>
        public bool INSERT_Acceso(string[] accesoI)
        {
            // On success mensajeError keeps whatever an earlier call left there, unlike the query
            // methods, which clear it at the start.
            error = false;
            try
            {
                // The file is the same Config.ini that SELECT_Acceso reads, and the section and
                // key names must match there for the values to round-trip.
                objini = new ClsAdministradorINI(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Config.ini");
                objini.IniWriteValue("AccesoSQL", "Server", accesoI[0]);
                objini.IniWriteValue("AccesoSQL", "Usuario", accesoI[1]);
                objini.IniWriteValue("AccesoSQL", "Password", accesoI[2]);
                objini.IniWriteValue("AccesoSQL", "Bd", accesoI[3]);
                objini.IniWriteValue("AccesoCYTATOR", "Server", accesoI[4]);
                objini.IniWriteValue("AccesoCYTATOR", "Usuario", accesoI[5]);
                objini.IniWriteValue("AccesoCYTATOR", "Password", accesoI[6]);
                objini.IniWriteValue("AccesoCYTATOR", "Bd", accesoI[7]);
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }
            return error;

        }

        /// <summary>
        /// Always returns an eight-item array, even when reading fails. It also copies the values
        /// into the SQL and CYTATOR connection fields that the other methods check. If the file
        /// read throws, those fields keep their earlier values.
        /// </summary>
        public string[] SELECT_Acceso()
        {
            string[] acceso = new string[8];
            try
            {
                objini = new ClsAdministradorINI(System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\Config.ini");
                acceso[0] = objini.IniReadValue("AccesoSQL", "Server");
                acceso[1] = objini.IniReadValue("AccesoSQL", "Usuario");
                acceso[2] = objini.IniReadValue("AccesoSQL", "Password");
                acceso[3] = objini.IniReadValue("AccesoSQL", "Bd");
                acceso[4] = objini.IniReadValue("AccesoCYTATOR", "Server");
                acceso[5] = objini.IniReadValue("AccesoCYTATOR", "Usuario");
                acceso[6] = objini.IniReadValue("AccesoCYTATOR", "Password");
                acceso[7] = objini.IniReadValue("AccesoCYTATOR", "Bd");
                servidorSQL = acceso[0];
                usuarioSQL = acceso[1];
                passSQL = acceso[2];
                bdSQL = acceso[3];

                servidorCYTATOR = acceso[4];
                usuarioCYTATOR = acceso[5];
                passCYTATOR = acceso[6];
                bdCYTATOR = acceso[7];
                // The query methods do not read this flag. They test the copied fields themselves
                // and then set error from their own checks.
                error = false;
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }
            return acceso;
        }

        /// <summary>
        /// Looks up the payroll database access that INSERT_Empresas stored for a business unit.
        /// The columns are built in the order BD, Instancia, Usuario, Password, UnidadNegocio,
        /// which are the positions the period lookups read by index.
        /// </summary>
        public DataTable SELECT_AccesoCONTPAQiNominas(string unidadNegocio)
        {
            query.Clear();
            tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
            DataTable dt = new DataTable();
            error = false;
            mensajeError = "";

            try
            {
                SELECT_Acceso();
                con = new SqlConnection();
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                    // A null or unopened connection ends with the connection-error message and an
                    // empty table, before any query is sent.
                    if (con != null && con.State == System.Data.ConnectionState.Open)
                    {
                        campoSB.AppendLine("" + getLlavesMAS.BD + "\r\n");
                        campoSB.AppendLine(",[" + getLlavesMAS.Instancia + "]\r\n");
                        campoSB.AppendLine(",[" + getLlavesMAS.Usuario + "]\r\n");
                        campoSB.AppendLine(",[" + getLlavesMAS.Password + "]\r\n");
                        campoSB.AppendLine(",[" + getLlavesMAS.UnidadNegocio + "]\r\n");

                        tablaSB.AppendLine("[dbo].[" + getLlavesMAS.TablaMAEMAS + "]\r\n");

                        whereSB.AppendLine("WHERE [" + getLlavesMAS.UnidadNegocio + "]='" + ValorSQL(unidadNegocio) + "'\r\n");
                        dt = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "Error al conectar con SQL. Consulte al administrador";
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
            return dt;
        }

        /// <summary>
        /// Returns the NumeroPeriodo values from nom10001 in the unit's payroll database for rows
        /// where all three flags below equal 1. The table may hold zero, one or several rows, and
        /// the caller gets all of them.
        /// </summary>
        public DataTable SELECT_NoPeriodo(string unidadNegocio)
        {
            query.Clear();
            tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
            DataTable pDt = new DataTable();
            con = new SqlConnection();
            error = false;
            mensajeError = "";
            try
            {
                // This nested call resets error and mensajeError and fills the shared builders,
                // hence the second clear below. If it returns no row, for any reason including a
                // failed connection, the not-configured message below replaces whatever it set.
                DataTable dt = SELECT_AccesoCONTPAQiNominas(unidadNegocio);
                tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The indexes follow the column order from SELECT_AccesoCONTPAQiNominas: 0 is
                    // the database, 1 the instance, 2 the user and 3 the password. Only the first
                    // row is used.
                    servidorCONTPAQiNominas = dt.Rows[0][1].ToString(); //instancia
                    usuarioCONTPAQiNominas = dt.Rows[0][2].ToString(); //usuario
                    passCONTPAQiNominas = dt.Rows[0][3].ToString(); // password
                    bdCONTPAQiNominas = dt.Rows[0][0].ToString(); //baseDatos
                    // The payroll connection replaces the reference in con, which until now held
                    // the AccesoSQL connection from the nested lookup.
                    con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);
                    if (con != null && con.State == System.Data.ConnectionState.Open)
                    {
                        // The three builders are filled only after the clear above, so nothing
                        // from the nested lookup leaks into this query.
                        campoSB.AppendLine("[NumeroPeriodo]\r\n");
                        tablaSB.AppendLine("[nom10001]\r\n");
                        whereSB.AppendLine("WHERE [TiempoEstatus]=1\r\n");
                        whereSB.AppendLine("AND [Activo]=1\r\n");
                        whereSB.AppendLine("AND [IdPeriodo]=1\r\n");
                        pDt = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "Error al conectar con SQL. Consulte al administrador";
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
            return pDt;
        }

        /// <summary>
        /// Lists every period in nom10003 with a display name, its number and Codigos (type, year
        /// and number joined by '|', the value the form splits). whereSB stays empty,
        /// so no filter is applied. The name is built as Descripcion, a space, the year cast to at
        /// most 4 characters, then the start and end dates (each cast to at most 10 characters) in
        /// parentheses joined by "al".
        /// </summary>
        public DataTable SELECT_NombrePeriodo(string unidadNegocio)
        {
            query.Clear();
            tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
            DataTable pDt = new DataTable();
            con = new SqlConnection();
            error = false;
            mensajeError = "";
            try
            {
                // This is the same nested lookup and reset as in SELECT_NoPeriodo. The unit only
                // chooses which payroll database is read, not which periods are listed.
                DataTable dt = SELECT_AccesoCONTPAQiNominas(unidadNegocio);
                tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    servidorCONTPAQiNominas = dt.Rows[0][1].ToString(); //instancia
                    usuarioCONTPAQiNominas = dt.Rows[0][2].ToString(); //usuario
                    passCONTPAQiNominas = dt.Rows[0][3].ToString(); // password
                    bdCONTPAQiNominas = dt.Rows[0][0].ToString(); //baseDatos
                    con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);
                    if (con != null && con.State == System.Data.ConnectionState.Open)
                    {
                        // The concatenation runs inside SQL Server, so a NULL in any of these
                        // columns yields a NULL name for that row under the default concatenation
                        // setting.
                        campoSB.AppendLine("[Descripcion] + ' '  + CAST([Ejercicio] AS VARCHAR(4)) + ' ' + '(' +  CAST( [FechaInicio] AS VARCHAR(10)) + ' al ' + CAST( [FechaFin] AS VARCHAR(10)) + ')'" + "AS NOMBREPERIODO\r\n");
                        campoSB.AppendLine(",[NumeroPeriodo]");
                        campoSB.AppendLine(",CAST([IdTipoPeriodo] AS VARCHAR(10)) + '|' + CAST([Ejercicio] AS VARCHAR(4)) + '|' + CAST([NumeroPeriodo] AS VARCHAR(10)) AS Codigos");
                        tablaSB.AppendLine("[nom10003]");
                        pDt = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "Error al conectar con SQL. Consulte al administrador";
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
            return pDt;
        }

        /// <summary>
        /// Reads the start and end dates of one period. The three filters match the parts of a
        /// Codigos value from SELECT_NombrePeriodo, so 3|7|15 splits into idtipoperiodo 3,
        /// ejercicio 7 and numeroperiodo 15. A key that matches nothing gives an empty table with
        /// error still false.
        /// </summary>
        public DataTable SELECT_FechaInicioFinPeriodo(string unidadNegocio, string idtipoperiodo, string ejercicio, string numeroperiodo)
        {
            query.Clear();
            tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
            DataTable pDt = new DataTable();
            con = new SqlConnection();
            error = false;
            mensajeError = "";
            try
            {
                DataTable dt = SELECT_AccesoCONTPAQiNominas(unidadNegocio);
                tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    servidorCONTPAQiNominas = dt.Rows[0][1].ToString(); //instancia
                    usuarioCONTPAQiNominas = dt.Rows[0][2].ToString(); //usuario
                    passCONTPAQiNominas = dt.Rows[0][3].ToString(); // password
                    bdCONTPAQiNominas = dt.Rows[0][0].ToString(); //baseDatos
                    con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);
                    if (con != null && con.State == System.Data.ConnectionState.Open)
                    {
                        campoSB.AppendLine("[FechaInicio] ");
                        campoSB.AppendLine(",[FechaFin] ");
                        tablaSB.AppendLine("[nom10003]");
                        // Each key is written as a quoted literal after passing through ValorSQL,
                        // and all three conditions must match.
                        whereSB.AppendLine("WHERE [IdTipoPeriodo]='" + ValorSQL(idtipoperiodo) + "'");
                        whereSB.AppendLine("AND [Ejercicio]='" + ValorSQL(ejercicio) + "'");
                        whereSB.AppendLine("AND [NumeroPeriodo]='" + ValorSQL(numeroperiodo) + "'");
                        pDt = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "Error al conectar con SQL. Consulte al administrador";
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
            // Returns an empty table on any failure, and error and mensajeError tell which failure
            // it was.
            return pDt;
        }

        /// <summary>
        /// Unlike the other lookups, this one uses the AccesoCYTATOR settings. It reads the id and
        /// business unit columns of the incidence settings table with no filter and no ordering.
        /// </summary>
        public DataTable SELECT_UnidadNegocio()
        {
            query.Clear();
            tablaSB.Clear(); campoSB.Clear(); whereSB.Clear();
            DataTable dt = new DataTable();
            error = false;
            mensajeError = "";

            try
            {
                SELECT_Acceso();
                con = new SqlConnection();
                // This checks the CYTATOR fields, not the SQL ones. An incomplete AccesoCYTATOR
                // section ends with the not-configured message even when AccesoSQL is complete.
                if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    if (con != null && con.State == System.Data.ConnectionState.Open)
                    {
                        campoSB.AppendLine("" + MAS.IdConfigIncidencia + "\r\n");
                        campoSB.AppendLine("," + MAS.IdUnidadNegocio + "\r\n");
                        tablaSB.AppendLine(MAS.TABLA + "\r\n");
                        // whereSB is still empty from the clear at the start, so every row of the
                        // table is returned.
                        dt = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "Error al conectar con SQL. Consulte al administrador";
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
            // Returns an empty table when the settings are incomplete, the connection fails or the
            // query throws, and error is true in each of those cases.
            return dt;
        }


    }
}
