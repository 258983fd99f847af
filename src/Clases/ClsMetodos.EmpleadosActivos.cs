/*
 * Copies one employee from a source database into the FWE_EMPLOYEE table of the payroll database,
 * doing the work on a thread pool task. insertarEmpleadosActivos loads connection settings through
 * SELECT_Acceso and queries the source with connection details taken from the input array. If a
 * row comes back and existeEmpleadoSQL finds no match, it inserts that row through a parameterized
 * command on a second connection. The code relies on shared instance fields (query, con,
 * formatoFechaSQL, mensajeError, error), so overlapping calls on one instance would overwrite each
 * other's state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace Integrador_CYTATOR_a_Nominas.Clases {
    /// <summary>
    /// Clase de los Métodos a utilizar
    /// </summary>
    partial class ClsMetodos {

        #region metodos
        /// <summary>
        /// Método para insertar los empleados activos a la tabla fwe_Employee
        /// </summary>
        /// <param name="arregloInformacion"></param>
        /// <returns></returns>
        public async Task<bool> insertarEmpleadosActivos(string[] arregloInformacion) {
            // Starts as true so that both a fresh insert and an employee already present end as
            // true; only the failure branches set it to false.
            bool isInserted = true;
            DataTable dtEmpleado = new DataTable();
            // query is a shared builder field; clearing it first drops text left by an earlier
            // call before the select is appended.
            query.Clear();
            // The body runs on a thread pool thread, and the method continues only after it
            // finishes; a return inside the lambda ends the lambda, not the method.
            await Task.Run(() => {
                SELECT_Acceso();
                // Abrimos la conexión
                try {
                    // The payroll connection fields read by SELECT_Acceso must all be non-blank
                    // before anything is queried; otherwise the method sets mensajeError and
                    // error and returns false.
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0) {
                        // The source connection comes from the array. The payroll call further
                        // down passes passCYTATOR, usuarioCYTATOR, bdCYTATOR and servidorCYTATOR
                        // in that order, so here index 2 fills the password slot, 1 the user, 3
                        // the database and 0 the server. An array with fewer than eight entries
                        // makes one of the indexed reads throw, and the catch turns that into
                        // false.
                        con = ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);
                        query.AppendLine("SELECT");
                        // The insert below reads the row by these aliases, so renaming an alias
                        // here needs the matching Rows[0][...] lookup changed too.
                        query.AppendLine("      YEMP.ID                  idempleado");
                        // snombre is selected from YEMP.LAST, but no insert parameter reads it.
                        query.AppendLine("    , YEMP.LAST               snombre");
                        query.AppendLine("    , YEMP.FIRST              scnombre");
                        query.AppendLine("    , ''                      ciudadedo");
                        query.AppendLine("    , ''                      pais");
                        query.AppendLine("    , ''                      categoria");
                        query.AppendLine("    , ''                      deduc");
                        query.AppendLine("    , 0                       grepres");
                        // ffecalt and sisresppatro both read HIRE_DATE; the insert writes them
                        // into nPeriodYear and sIntegralApplicationDate.
                        query.AppendLine("    , YEMP.HIRE_DATE          ffecalt");
                        query.AppendLine("    , ''                      despnom");
                        query.AppendLine("    , ''                      esqainfonavit");
                        query.AppendLine("    , ''                      stipomo");
                        query.AppendLine("    , 0                       snumrepat");
                        query.AppendLine("    , ''                      cbajaimss");
                        query.AppendLine("    , ''                      dirimss");
                        query.AppendLine("    , ''                      dirinfonavit");
                        query.AppendLine("    , 0                       nsaucio");
                        query.AppendLine("    , 0                       montoapor");
                        query.AppendLine("    , ''                      tmonapor");
                        query.AppendLine("    , YEMP.HIRE_DATE          sisresppatro");
                        query.AppendLine("    , ''                      sregimen");
                        query.AppendLine("    , ''                      sclave");
                        query.AppendLine("    , 0                       nextener");
                        query.AppendLine("    , 0                       nppecesaf");
                        // The source select fills most columns with '' or 0 constants; only
                        // idempleado, scnombre, ffecalt and sisresppatro come from YEMPLOYEE, so the insert
                        // below stores placeholders for every other field.
                        query.AppendLine("    , ''                      ctalocalse");
                        query.AppendLine("    , 0                       tasapatrin");
                        query.AppendLine("    , 0                       tasacuorin");
                        query.AppendLine("    , 0                       salariovariable");
                        query.AppendLine("    , 0                       nneini");
                        query.AppendLine("    , ''                      cresp195");
                        // Array entry 4 is placed inline as a string literal. Doubling each single
                        // quote keeps it inside the quotes, so O'Neil becomes 'O''Neil'. A null
                        // entry gives an empty literal. The exculper alias is not read by the
                        // insert.
                        query.AppendLine("    , '" + (arregloInformacion[4] ?? "").Replace("'", "''") + "'  exculper");
                        query.AppendLine("FROM");
                        query.AppendLine("    {DB}.YEMPLOYEE YEMP");
                        // No YDEPARTMENT, YPOSITION or YLOCATION column is selected, so the joins
                        // add no data; if one matched several rows, only the first row is used
                        // below.
                        query.AppendLine("    LEFT JOIN {DB}.YDEPARTMENT YDEP");
                        query.AppendLine("        ON YDEP.ID = YEMP.DEPARTMENT_ID");
                        query.AppendLine("    LEFT JOIN {DB}.YPOSITION YPOS");
                        query.AppendLine("        ON YPOS.ID = YEMP.POSITION_ID");
                        query.AppendLine("    LEFT JOIN {DB}.YLOCATION YLOC");
                        query.AppendLine("        ON YLOC.ID = YEMP.LOCATION_ID");
                        query.AppendLine("WHERE");
                        // Array entry 5 is the employee id to copy, escaped the same way; a null
                        // entry filters on an empty id.
                        query.AppendLine("    YEMP.ID = '" + (arregloInformacion[5] ?? "").Replace("'", "''") + "'");

                        // A null table and an empty one are handled the same way below: the method
                        // returns false without touching the payroll database.
                        dtEmpleado = getSelectQueryDataTable(query.ToString(), con);

                        // Entry 7 chooses the date format for the insert. It is stored in the
                        // shared field before the row check, so it changes even when nothing is
                        // inserted.
                        formatoFechaSQL = arregloInformacion[7];
                        if (dtEmpleado != null && dtEmpleado.Rows.Count > 0) {
                            // con is reassigned to the payroll database; from here on, the finally
                            // block closes this connection, because con holds only the one
                            // assigned last.
                            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);

                            // The id from the first row is checked against the payroll database;
                            // when existeEmpleadoSQL returns true, no insert happens and the
                            // result stays true.
                            if (!existeEmpleadoSQL(con, dtEmpleado.Rows[0]["idempleado"].ToString()))
                            {
                                // The shared builder still holds the select, so without this Clear
                                // the insert text would be appended after it.
                                query.Clear();
                                // Columns and VALUES placeholders pair by position, while
                                // Parameters.Add binds by name. A new column therefore needs a
                                // placeholder in the same position and a parameter with the
                                // matching name.
                                query.AppendLine("INSERT INTO FWE_EMPLOYEE(");
                                query.AppendLine("	     nEmployeeId");
                                query.AppendLine("    	,sEmployeeId");
                                query.AppendLine("    	,sSecondName");
                                query.AppendLine("    	,sBornCity");
                                query.AppendLine("    	,sStateName");
                                query.AppendLine("    	,sCountry");
                                query.AppendLine("    	,sEmployeeCategory");
                                query.AppendLine("    	,sLocationInfonavit");
                                query.AppendLine("    	,sBankAccount");
                                query.AppendLine("    	,sUvt");
                                query.AppendLine("    	,sClabeBank");
                                query.AppendLine("    	,cbenefi");
                                query.AppendLine("    	,iWorkDays");
                                query.AppendLine("    	,nPeriodYear");
                                query.AppendLine("    	,dStartDate");
                                query.AppendLine("    	,isPeriodMonth");
                                query.AppendLine("    	,cRFC");
                                query.AppendLine("    	,sDepartment");
                                query.AppendLine("    	,bFonacot");
                                query.AppendLine("    	,nRetAllowance");
                                query.AppendLine("    	,bCfdiIntegral");
                                query.AppendLine("    	,nIntegralSalary");
                                query.AppendLine("    	,sLoanType");
                                query.AppendLine("    	,sIntegralApplicationDate");
                                query.AppendLine("    	,sPeriodicity");
                                query.AppendLine("    	,sIMSSNumber");
                                query.AppendLine("    	,sDischargeDate");
                                query.AppendLine("    	,sLocationIMSS)");
                                query.AppendLine("VALUES (");
                                query.AppendLine("	     @nEmployeeId");
                                query.AppendLine("       ,@sEmployeeId");
                                query.AppendLine("       ,@sSecondName");
                                query.AppendLine("       ,@sBornCity");
                                query.AppendLine("       ,@sStateName");
                                query.AppendLine("       ,@sCountry");
                                query.AppendLine("       ,@sEmployeeCategory");
                                query.AppendLine("       ,@sLocationInfonavit");
                                query.AppendLine("       ,@sBankAccount");
                                query.AppendLine("       ,@sUvt");
                                query.AppendLine("       ,@sClabeBank");
                                query.AppendLine("       ,@cbenefi");
                                query.AppendLine("       ,@iWorkDays");
                                query.AppendLine("       ,@nPeriodYear");
                                query.AppendLine("       ,@dStartDate");
                                query.AppendLine("       ,@isPeriodMonth");
                                query.AppendLine("       ,@cRFC");
                                query.AppendLine("       ,@sDepartment");
                                query.AppendLine("       ,@bFonacot");
                                query.AppendLine("       ,@nRetAllowance");
                                query.AppendLine("       ,@bCfdiIntegral");
                                query.AppendLine("       ,@nIntegralSalary");
                                query.AppendLine("       ,@sLoanType");
                                query.AppendLine("       ,@sIntegralApplicationDate");
                                query.AppendLine("       ,@sPeriodicity");
                                query.AppendLine("       ,@sIMSSNumber");
                                query.AppendLine("       ,@sDischargeDate");
                                query.AppendLine("       ,@sLocationIMSS) ");

                                SqlCommand command = new SqlCommand(query.ToString(), con);
                                // nEmployeeId and sEmployeeId both take the same source id, passed
                                // as Char with the DataTable cell as the value.
                                command.Parameters.Add("@nEmployeeId", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["idempleado"];
                                command.Parameters.Add("@sEmployeeId", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["idempleado"];
                                command.Parameters.Add("@sSecondName", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["scnombre"];
                                command.Parameters.Add("@sBornCity", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["ciudadedo"];
                                // The source aliases do not follow the column names here:
                                // sStateName gets pais and sCountry gets deduc. The select sets
                                // both to '', so each stores an empty string.
                                command.Parameters.Add("@sStateName", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["pais"];
                                command.Parameters.Add("@sCountry", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["deduc"];
                                command.Parameters.Add("@sEmployeeCategory", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["categoria"];
                                command.Parameters.Add("@sLocationInfonavit", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["dirinfonavit"];
                                command.Parameters.Add("@sBankAccount", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["snumrepat"];
                                command.Parameters.Add("@sUvt", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["stipomo"];
                                command.Parameters.Add("@sClabeBank", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["cbajaimss"];
                                command.Parameters.Add("@cbenefi", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["dirimss"];
                                // iWorkDays, nRetAllowance, bCfdiIntegral, nIntegralSalary and
                                // sIMSSNumber all receive 0 constants from the select, typed as
                                // Decimal or Money.
                                command.Parameters.Add("@iWorkDays", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0]["grepres"];
                                // The check is an exact, case-sensitive string compare. For
                                // "MM/DD/YYYY", the hire date uses the current culture's short
                                // date pattern, so under en-US 5 March 2020 gives 3/5/2020; any
                                // other value gives 2020-03-05. Either way the parameter value is
                                // a string. A null HIRE_DATE reaches Convert.ToDateTime as DBNull,
                                // which throws InvalidCastException, and the catch reports it as a
                                // failed insert.
                                if(formatoFechaSQL == "MM/DD/YYYY") command.Parameters.Add("@nPeriodYear", System.Data.SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["ffecalt"]).ToShortDateString();
                                else command.Parameters.Add("@nPeriodYear", System.Data.SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["ffecalt"]).ToString("yyyy-MM-dd");
                                // dStartDate is a Bit parameter given nextener, which the select
                                // sets to 0.
                                command.Parameters.Add("@dStartDate", System.Data.SqlDbType.Bit).Value = dtEmpleado.Rows[0]["nextener"];
                                command.Parameters.Add("@isPeriodMonth", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["despnom"];
                                command.Parameters.Add("@cRFC", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["esqainfonavit"];
                                command.Parameters.Add("@sDepartment", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["sregimen"];
                                command.Parameters.Add("@bFonacot", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["tmonapor"];
                                command.Parameters.Add("@nRetAllowance", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0]["tasapatrin"];
                                command.Parameters.Add("@bCfdiIntegral", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0]["tasacuorin"];
                                command.Parameters.Add("@nIntegralSalary", System.Data.SqlDbType.Money).Value = dtEmpleado.Rows[0]["nppecesaf"];
                                command.Parameters.Add("@sLoanType", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["ctalocalse"];
                                // sisresppatro is the hire date, as selected above.
                                if (formatoFechaSQL == "MM/DD/YYYY") command.Parameters.Add("@sIntegralApplicationDate", System.Data.SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["sisresppatro"]).ToShortDateString();
                                else command.Parameters.Add("@sIntegralApplicationDate", System.Data.SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0]["sisresppatro"]).ToString("yyyy-MM-dd");
                                command.Parameters.Add("@sPeriodicity", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["sclave"];
                                command.Parameters.Add("@sIMSSNumber", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0]["nneini"];
                                // sDischargeDate always gets the constant 1 rather than a source
                                // value.
                                command.Parameters.Add("@sDischargeDate", System.Data.SqlDbType.Decimal).Value = 1;
                                command.Parameters.Add("@sLocationIMSS", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0]["cresp195"];
                                // ExecuteNonQuery runs the insert on the open payroll connection;
                                // a constraint or conversion failure throws here and goes to the
                                // catch with no row stored.
                                command.ExecuteNonQuery();
                                // The finally block closes the connection again only if it is
                                // still Open, so closing here does not lead to a second Close
                                // call.
                                con.Close();
                            }
                        } else {
                            // A missing source row sets false but leaves mensajeError and error as
                            // they were.
                            isInserted = false;
                        }
                    } else {
                        // Of the failure paths, only this branch sets error to true.
                        mensajeError = "Algunos campos del servidor están vacíos";
                        error = true;                        
                        isInserted = false;
                    }
                } catch (Exception isex) {
                    // The exception text is appended to the message. error is not set here, so the
                    // false result and mensajeError carry the failure.
                    mensajeError = "Error al insertar el empleado: " + isex.Message;
                    isInserted = false;
                    // This return leaves only the lambda; the finally block still runs, and the
                    // method then returns isInserted.
                    return;
                } finally {
                    // con is a shared field. If the failure came before either ConexionSQL call in
                    // this call, it still refers to whatever connection an earlier call left
                    // there, and it is closed only when Open.
                    if (con != null) {
                        if (con.State == System.Data.ConnectionState.Open)
                            con.Close();
                    }
                }
            });

            // True means no exception was caught and the employee was inserted or already
            // existed; a missing source row or blank server settings give false.
            return isInserted;
        }
        #endregion

    }
}
