/*
 * Builds SQL reports of attendance and overtime from the payroll and CYTATOR databases, and turns
 * decimal hours into an hours.minutes form. Each query method first clears the shared query text
 * and the error fields, calls SELECT_Acceso to load credentials, and opens a connection with
 * ConexionSQL only when all four credential values are non-blank. It then gets the date format
 * from getObtenerFormatoFecha, appends the SQL to query and runs it with getSelectQueryDataTable.
 * Failures are not thrown: they set error and mensajeError, which the caller reads after the call,
 * and the returned table stays empty. Two calls running at once on one instance would overwrite
 * each other's query text, connection and error state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {
        /// <summary>
        /// Sums two time columns of V_AUSENCIAPERMISOSINCAPACIDAD per department and employee,
        /// divides each sum by 120.0, and counts only movement types 15 and 16 with start dates
        /// between fechaI and fechaF. It uses the payroll credentials. A blank departamento means
        /// every department; otherwise it is a comma-separated list. Unlike the CYTATOR methods, it
        /// does not check that the connection is open before running the query.
        /// </summary>
        public DataTable SELECT_Movtos_IncidenciasTemporales(string departamento, string nombrePeriodo, string fechaI, string fechaF)
        {
            #region "LIMPIAR Variables"
            // Reset first so that text or an error message left by an earlier call on this
            // instance does not leak into this one.
            query.Clear();
            error = false;
            mensajeError = "";
            formatoFechaSQL = "";
            #endregion

            DataTable dtReporte = new DataTable();
            try
            {
                con = new SqlConnection();
                //REFERENCIAS DE NÓMINAS
                SELECT_Acceso();
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0
                    && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                    // Used below as the .NET format string that turns both dates into SQL
                    // literals.
                    formatoFechaSQL = getObtenerFormatoFecha("");

                    // The department label is "id - name", and the name is Paterno, Materno and
                    // Nombre with trailing spaces trimmed. ISNULL makes missing values count as 0
                    // in the sums.
                    query.AppendLine("SELECT TRIM(iDepartamento) + ' - ' + TRIM(Depto.Nombre) Departamento,  iNumeroEmpleado Clave, (RTRIM(Empleado.Paterno) + ' '  + RTRIM(Empleado.Materno) + '  ' + RTRIM(Empleado.Nombre)) Empleado, SUM(ISNULL(TE.VTETRI_AP_EXTSF100, 0.0))/120.0 AS TiempoExtraEmpleado, SUM(ISNULL(TE.VTETRI_AP_EXTSF200, 0.0))/120.0 AS TiempoExtraIncentivo ");
                    query.AppendLine("FROM V_AUSENCIAPERMISOSINCAPACIDAD TE  WITH(NOLOCK) LEFT JOIN Empleado WITH(NOLOCK) ON Empleado.Id = TE.VTETRI_AP_IDEMPLE1");
                    query.AppendLine("LEFT JOIN Departamento Depto WITH(NOLOCK) ON Depto.Id = TE.VTETRI_IDDEPARTAMENTO");
                    // Period rows are matched by the year number and PeriodoDetalle rows by the
                    // month number of the start date. Because the WHERE clause then filters on
                    // PeriodoPD.Mes and Empleado.Baja, rows without a match in those tables are
                    // dropped, even though these are left joins.
                    query.AppendLine("LEFT JOIN Periodo PeriodoP WITH(NOLOCK) ON PeriodoP.Id = DATEPART(year, TE.VTETRI_AP_FECHAINICIO)");
                    query.AppendLine("LEFT JOIN PeriodoDetalle PeriodoPD WITH(NOLOCK) ON PeriodoPD.Id = DATEPART(month, TE.VTETRI_AP_FECHAINICIO)");
                    // The always-true condition lets every filter below begin with AND, whether or
                    // not the optional department filter is added.
                    query.AppendLine("WHERE 1 = 1");
                    if(departamento.Trim().Length>0)
                    {
                        // For example, the input "10, '20'" becomes '10','20'.
                        query.AppendLine("AND iDepartamento IN ("+ ListaDepartamentosSQL(departamento) +")");
                    }
                    // A null period name is compared as an empty string. Single quotes are doubled
                    // so that the value stays inside one SQL literal.
                    query.AppendLine("AND PeriodoPD.Mes='" + (nombrePeriodo ?? "").Replace("'", "''") + "'");

                    // Convert.ToDateTime parses with the current culture. A date string it cannot
                    // read throws, and the catch turns that into error and mensajeError. Both
                    // bounds are inclusive.
                    query.AppendLine("AND TE.VTETRI_AP_FECHAINICIO >= '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "'");
                    query.AppendLine("AND TE.VTETRI_AP_FECHAINICIO <= '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) +"'");

                    query.AppendLine("AND Empleado.Baja = 0");
                    query.AppendLine("AND TE.VTETRI_IDMOVTO_AUSPER IN(15,16)");
                    // Grouping also by department id and Baja gives one row per employee and
                    // department, not one per movement.
                    query.AppendLine("GROUP BY iDepartamento, Depto.Nombre, TE.VTETRI_IDDEPARTAMENTO, Empleado.iNumeroEmpleado, Empleado.Paterno, Empleado.Materno,Empleado.Nombre, Empleado.Baja");
                    dtReporte = getSelectQueryDataTable(query.ToString(), con);
                }
                else
                {
                    mensajeError = "No se realizó la conexión con base de datos de Nóminas.";
                    error = true;
                }
            }
            catch (Exception ex)
            {
                error = true;
                // A failure after the assignment above still returns whatever dtReporte holds. On
                // every path shown it is the empty table created at the start.
                mensajeError = ex.Message == null ? "" : ex.Message;
            }
            return dtReporte;
        }
        /// <summary>
        /// Lists days on which an employee's card shows an entry without an exit, or an exit
        /// without an entry, in V_MOVEMPLEADOJORNADATARJETAS on the CYTATOR connection. The
        /// employee key is read from column index 1 of each row of dtClavesEmpleados. A null table,
        /// or rows with fewer than two columns, throw and end in the catch.
        /// </summary>
        public DataTable SELECT_Movtos_SalidaSinChecar(DataTable dtClavesEmpleados, string fechaI, string fechaF)
        {
            #region "LIMPIAR VARIABLES"
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtReporte = new DataTable();
            error = false;
            mensajeError = "";
            string empleados = "";
            #endregion
            try
            {
                // Builds a quoted IN list. For example, keys 101 and 102 give '101','102'. Any
                // quote inside a key is doubled.
                foreach (DataRow empleado in dtClavesEmpleados.Rows)
                {
                    string clave = empleado[1].ToString().Replace("'", "''");
                    empleados += empleados != "" ? $",'{clave}'" : $"'{clave}'";
                }
                // With no employees the IN list holds NULL, which matches no row.
                if (empleados == "") empleados = "NULL";

                SELECT_Acceso();
                con = new SqlConnection();
                // These are the CYTATOR credentials. When any of them is blank, the outer else
                // branch sets its message.
                if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    // The query runs only when ConexionSQL returned an open connection. Otherwise
                    // the CYTATOR message is set and the empty table is returned.
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        formatoFechaSQL = getObtenerFormatoFecha("");

                        // Both halves of the UNION must keep these same six columns in this order.
                        // MIN collapses several card rows of one employee and day into one row.
                        query.AppendLine("SELECT TRIM(iDepartamento) + ' - ' + TRIM(Depto.Nombre) Departamento, Empleado.iNumeroEmpleado Clave, (RTRIM(Empleado.Paterno) + '  ' + RTRIM(Empleado.Materno) + '  ' + RTRIM(Empleado.Nombre)) Empleado, Fecha, MIN(Horaentrada) Horaentrada, MIN(Horasalida) HoraSalida ");
                        query.AppendLine("FROM [V_MOVEMPLEADOJORNADATARJETAS]  WITH(NOLOCK) LEFT JOIN Empleado WITH(NOLOCK) ON Empleado.Id = [V_MOVEMPLEADOJORNADATARJETAS].IdEmpleado");
                        query.AppendLine("LEFT JOIN Departamento Depto WITH(NOLOCK) ON Depto.Id = [V_MOVEMPLEADOJORNADATARJETAS].IdDepartamento");
                        query.AppendLine("WHERE Entrada = 1");
                        query.AppendLine("AND Salida = 0");
                        // The parentheses group the two time tests. Entry must be non-zero and
                        // exit must be exactly '00:00:00'.
                        query.AppendLine("AND (Horaentrada != '00:00:00'");
                        query.AppendLine("AND Horasalida = '00:00:00')");

                        query.AppendLine("AND Empleado.iNumeroEmpleado IN (" + empleados + ")");
                        // BETWEEN includes both end dates. The same date pair is repeated in the
                        // second half.
                        query.AppendLine("AND Fecha BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "'");
                        query.AppendLine("GROUP BY iDepartamento, Depto.Nombre, Empleado.iNumeroEmpleado, Empleado.Paterno, Empleado.Materno, Empleado.Nombre, Fecha");

                        // No row can match both halves, because one half requires Entrada = 1 and
                        // the other Entrada = 0. UNION ALL therefore adds no duplicates, and it
                        // skips the work of removing them.
                        query.AppendLine("UNION ALL");

                        query.AppendLine("SELECT TRIM(iDepartamento) + ' - ' + TRIM(Depto.Nombre) Departamento, Empleado.iNumeroEmpleado Clave, (RTRIM(Empleado.Paterno) + '  ' + RTRIM(Empleado.Materno) + '  ' + RTRIM(Empleado.Nombre)) Empleado, Fecha, MIN(Horaentrada) Horaentrada, MIN(Horasalida) HoraSalida ");
                        query.AppendLine("FROM [V_MOVEMPLEADOJORNADATARJETAS]  WITH(NOLOCK) LEFT JOIN Empleado WITH(NOLOCK) ON Empleado.Id = [V_MOVEMPLEADOJORNADATARJETAS].IdEmpleado");
                        query.AppendLine("LEFT JOIN Departamento Depto WITH(NOLOCK) ON Depto.Id = [V_MOVEMPLEADOJORNADATARJETAS].IdDepartamento");
                        // This is the mirror case: an exit punch with no entry time.
                        query.AppendLine("WHERE Entrada = 0");
                        query.AppendLine("AND Salida = 1");
                        query.AppendLine("AND (Horaentrada = '00:00:00'");
                        query.AppendLine("AND Horasalida != '00:00:00')");

                        query.AppendLine("AND Empleado.iNumeroEmpleado IN (" + empleados + ")");
                        query.AppendLine("AND Fecha BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "'");
                        query.AppendLine("GROUP BY iDepartamento, Depto.Nombre, Empleado.iNumeroEmpleado, Empleado.Paterno, Empleado.Materno, Empleado.Nombre, Fecha");

                        dtReporte = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "No se realizó la conexión con base de datos de CYTATOR.";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "No se realizó la conexión con base de datos de Nóminas.";
                    error = true;
                }

            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message == null ? "" : ex.Message;
            }
            return dtReporte;
        }
        /// <summary>
        /// Finds, for each employee and day, the earliest punch in an even position. The punches
        /// come from Del_Temporal and NonScheduledWorkDaySet in the CYTATOR database, and employees
        /// are matched to Empleado by Employee.No. The input table, the key column and the failure
        /// handling are the same as in SELECT_Movtos_SalidaSinChecar.
        /// </summary>
        public DataTable SELECT_Movtos_LOGSTCPIP_SalidaSinChecar(DataTable dtClavesEmpleados, string fechaI, string fechaF)
        {
            #region "LIMPIAR VARIABLES"
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtReporte = new DataTable();
            error = false;
            mensajeError = "";
            string empleados = "";
            #endregion
            try
            {
                foreach (DataRow empleado in dtClavesEmpleados.Rows)
                {
                    string clave = empleado[1].ToString().Replace("'", "''");
                    empleados += empleados != "" ? $",'{clave}'" : $"'{clave}'";
                }
                // With no employees the IN list holds NULL, which matches no row.
                if (empleados == "") empleados = "NULL";

                SELECT_Acceso();
                con = new SqlConnection();
                if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        formatoFechaSQL = getObtenerFormatoFecha("");
                        // CTE_PARES numbers the punches of each employee and day with ROW_NUMBER
                        // ordered by time. A pair is therefore rows 1-2, 3-4 and so on, and an odd
                        // count on one day does not move the pairing of another.
                        query.AppendLine("WITH CTE_PARES(number, _date, EmployeeNumber, EmployeeName, Department, time) AS");
                        query.AppendLine("( ");
                        query.AppendLine("SELECT ROW_NUMBER() OVER(PARTITION BY EmployeeNumber, _date ORDER BY Datecap) number, _date, EmployeeNumber, EmployeeName,  Department, Datecap time");
                        query.AppendLine("FROM ");
                        query.AppendLine("( ");
                        // First source: punch times from Del_Temporal for departments with IsoType
                        // 3. Datecap is the time and Date_Z the day.
                        query.AppendLine("SELECT Datecap, Date_Z _date, (Employee.No + ' - ' + RTRIM(Employee.Paterno) + '  ' + RTRIM(Employee.Materno) + '  ' + RTRIM(Employee.Nombre) ) EmployeeName ,'00:00' as hora_permitida, Employee.No EmployeeNumber, Department.Name Department, 'D' tipo ");
                        query.AppendLine("FROM Employee  WITH(NOLOCK) LEFT JOIN dbo.Department WITH(NOLOCK) ON dbo.Employee.Department = Department.Id ");
                        query.AppendLine("INNER JOIN dbo.Del_Temporal WITH(NOLOCK) ON dbo.Employee.Id = dbo.Del_Temporal.IdEmpleado  ");
                        query.AppendLine("WHERE Department.IsoType = 3  AND Department.IsoType != 1 ");
                        query.AppendLine("AND Employee.No IN (" + empleados + ")");
                        query.AppendLine("AND( Date_Z  BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "') ");
                        query.AppendLine("UNION ALL ");
                        // Second source: entry times of work days with a non-zero Shift for
                        // IsoType 2 departments on the schedule that the subquery returns for the
                        // name 'Variable'.
                        query.AppendLine("SELECT EntryTime Datecap, _Date Date_Z,  (Employee.No + ' - ' + RTRIM(Employee.Paterno) + '  ' + RTRIM(Employee.Materno) + '  ' + RTRIM(Employee.Nombre) ) EmployeeName ,'00:00' AS hora_permitida, Employee.No EmployeeNumber, Department.Name Department, 'C' tipo FROM dbo.NonScheduledWorkDaySet WITH(NOLOCK) INNER JOIN dbo.Employee  WITH(NOLOCK) ON NonScheduledWorkDaySet.EmployeeId = dbo.Employee.Id LEFT JOIN dbo.Department  WITH(NOLOCK) ON dbo.Employee.Department = Department.Id ");
                        query.AppendLine("WHERE Department.IsoType = 2 AND Department.IsoType != 1 ");
                        query.AppendLine("AND Employee.No IN (" + empleados + ")");
                        query.AppendLine("AND(_Date BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "') AND Shift != 0 ");
                        query.AppendLine("AND ContractSchedule = (SELECT TOP 1 Id FROM dbo.ContractSchedule  WITH(NOLOCK) WHERE Name='Variable')");
                        query.AppendLine("UNION ALL ");
                        // Third source: the same entry times, but for the schedule that the
                        // subquery returns for a name other than 'Variable'.
                        query.AppendLine("SELECT EntryTime Datecap, _Date Date_Z, (Employee.No + ' - ' + RTRIM(Employee.Paterno) + '  ' + RTRIM(Employee.Materno) + '  ' + RTRIM(Employee.Nombre) ) EmployeeName ,'00:00' AS hora_permitida, Employee.No EmployeeNumber, Department.Name Department, 'C' tipo FROM dbo.NonScheduledWorkDaySet WITH(NOLOCK) INNER JOIN dbo.Employee WITH(NOLOCK) ON NonScheduledWorkDaySet.EmployeeId = dbo.Employee.Id LEFT JOIN dbo.Department  WITH(NOLOCK) ON dbo.Employee.Department = Department.Id ");
                        query.AppendLine("WHERE Department.IsoType = 2 AND Department.IsoType != 1 ");
                        query.AppendLine("AND Employee.No IN (" + empleados + ")");
                        query.AppendLine("AND(_Date BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "') AND Shift != 0 ");
                        query.AppendLine("AND ContractSchedule = (SELECT TOP 1 Id FROM dbo.ContractSchedule  WITH(NOLOCK) WHERE Name != 'Variable') ");
                        query.AppendLine("UNION ALL ");
                        // Fourth source: exit times for the 'Variable' schedule. All four branches
                        // must keep the column order that CTE_PARES names.
                        query.AppendLine("SELECT ExitTime Datecap, _Date Date_Z, (Employee.No + ' - ' + RTRIM(Employee.Paterno) + '  ' + RTRIM(Employee.Materno) + '  ' + RTRIM(Employee.Nombre) ) EmployeeName ,'00:00' AS hora_permitida, Employee.No EmployeeNumber, Department.Name Department, 'S' tipo FROM dbo.NonScheduledWorkDaySet WITH(NOLOCK) INNER JOIN dbo.Employee WITH(NOLOCK) ON NonScheduledWorkDaySet.EmployeeId = dbo.Employee.Id LEFT JOIN dbo.Department  WITH(NOLOCK) ON dbo.Employee.Department = Department.Id ");
                        query.AppendLine("WHERE Department.IsoType = 2 AND Department.IsoType != 1 ");
                        query.AppendLine("AND Employee.No IN (" + empleados + ")");
                        query.AppendLine("AND(_Date BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "')  AND Shift != 0 ");
                        query.AppendLine("AND ContractSchedule = (SELECT TOP 1 ID FROM dbo.ContractSchedule WHERE Name='Variable')");
                        query.AppendLine(") as tabla ");
                        query.AppendLine(") ");
                        // Keeps only the even-numbered punches. For example, punches at 08:00,
                        // 14:00, 15:00 and 18:00 are numbered 1 to 4, so 14:00 and 18:00 are kept.
                        // A day with a single punch has no even row and is left out of the result.
                        query.AppendLine(", CTE_Natural(_date, EmployeeNumber, EmployeeName, Department, time) AS");
                        query.AppendLine("( ");
                        query.AppendLine("SELECT  _date, EmployeeNumber, EmployeeName,  Department, time  FROM cte_pares ");
                        query.AppendLine("WHERE (number % 2) = 0 ");
                        query.AppendLine(") ");
                        // MIN takes the earliest kept punch, which is 14:00 in the example above,
                        // as HoraSalida. The inner join drops punches of employee numbers that
                        // have no row in Empleado.
                        query.AppendLine("SELECT Department, Empleado.iNumeroEmpleado Clave, EmployeeName Empleado, _date Fecha, MIN(time) HoraSalida FROM CTE_Natural ");
                        query.AppendLine("INNER JOIN Empleado WITH(NOLOCK) ON Empleado.iNumeroEmpleado = CTE_Natural.EmployeeNumber ");
                        query.AppendLine("WHERE Empleado.iNumeroEmpleado IN (" + empleados + ")");
                        query.AppendLine("AND  _date BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "'");
                        query.AppendLine("GROUP BY iNumeroEmpleado,  _date, EmployeeNumber, EmployeeName,  Department ");
                        query.AppendLine("ORDER BY Empleado.iNumeroEmpleado,  _date");
                        dtReporte = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "No se realizó la conexión con base de datos de CYTATOR.";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "No se realizó la conexión con base de datos de Nóminas.";
                    error = true;
                }
            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message == null ? "" : ex.Message;
            }
            return dtReporte;
        }
        /// <summary>
        /// Normalizes a comma-separated department list into SQL string literals. Each part is
        /// trimmed, one pair of surrounding quotes is removed and the doubled quotes inside it are
        /// undone, then the part is quoted again with its quotes doubled. Parts that are already
        /// quoted and parts that are not therefore give the same literal. A value cannot contain a
        /// comma, because the split happens first.
        /// </summary>
        private static string ListaDepartamentosSQL(string departamentos)
        {
            List<string> valores = new List<string>();
            foreach (string parte in departamentos.Split(','))
            {
                string valor = parte.Trim();
                if (valor.Length >= 2 && valor.StartsWith("'") && valor.EndsWith("'"))
                    valor = valor.Substring(1, valor.Length - 2).Replace("''", "'");
                valores.Add("'" + valor.Replace("'", "''") + "'");
            }
            return string.Join(",", valores);
        }
        /// <summary>
        /// Returns the time between the two dates as hours.minutes, with the seconds dropped. For
        /// example, 08:15 to 17:45 gives 9 + 30/100 = 9.30. A gap of 1 day 2 h 5 min prints as
        /// "1.02:05:00", so minutes[1] is "05" and the result is 26.05. Neither error nor
        /// mensajeError is cleared first, so on success they keep any values from an earlier call.
        /// </summary>
        public double SELECT_DiferenciaTiempo(DateTime fechaMenor, DateTime fechaMayor)
        {
            double tiempo = 0;
            try
            {
                TimeSpan difTime = fechaMayor - fechaMenor;
                // TimeSpan.ToString() gives [d.]hh:mm:ss, so part 1 holds the minutes; the whole
                // hours, days included, come from TotalHours.
                string[] minutes = difTime.ToString().Split(':');
                tiempo = Math.Truncate(difTime.TotalHours) + Convert.ToDouble(minutes[1]) / 100;
            }
            catch (Exception ex)
            {
                mensajeError = "Error: " + ex.Message;
                error = true;
            }


            return tiempo;
        }
        /// <summary>
        /// Returns the card rows that the view flags with SalidaNoPermitida = 1 for the listed
        /// employees, dates and CYTATOR connection. Each row holds the actual and permitted times,
        /// ordered by date. Here Departamento is only the department name, not the "id - name"
        /// label of the other reports.
        /// </summary>
        public DataTable SELECT_Movtos_SalidaNoPermitida(DataTable dtClavesEmpleados, string fechaI, string fechaF)
        {
            #region "LIMPIAR VARIABLES"
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtReporte = new DataTable();
            error = false;
            mensajeError = "";
            string empleados = "";
            #endregion
            try
            {
                foreach (DataRow empleado in dtClavesEmpleados.Rows)
                {
                    string clave = empleado[1].ToString().Replace("'", "''");
                    empleados += empleados != "" ? $",'{clave}'" : $"'{clave}'";
                }
                // With no employees the IN list holds NULL, which matches no row.
                if (empleados == "") empleados = "NULL";

                SELECT_Acceso();
                con = new SqlConnection();
                if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0)
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        formatoFechaSQL = getObtenerFormatoFecha("");
                        query.AppendLine("SELECT Depto.Nombre Departamento, Empleado.iNumeroEmpleado Clave, (RTRIM(Empleado.Paterno) + '  ' + RTRIM(Empleado.Materno) + '  ' + RTRIM(Empleado.Nombre) ) Empleado, EmpleadoJornada.Fecha, EmpleadoJornada.HoraEntrada, EmpleadoJornada.HoraSalida, EmpleadoJornada.HoraInicioPermitida, EmpleadoJornada.HoraFinPermitida ");
                        query.AppendLine("FROM [V_MOVEMPLEADOJORNADATARJETAS]  WITH(NOLOCK) LEFT JOIN Empleado WITH(NOLOCK) ON Empleado.Id = [V_MOVEMPLEADOJORNADATARJETAS].IdEmpleado");
                        query.AppendLine("LEFT JOIN Departamento Depto WITH(NOLOCK) ON Depto.Id = [V_MOVEMPLEADOJORNADATARJETAS].IdDepartamento");
                        query.AppendLine("WHERE SalidaNoPermitida = 1");
                        query.AppendLine("AND Empleado.iNumeroEmpleado IN (" + empleados + ")");
                        query.AppendLine("AND Fecha BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + "' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + "'");
                        query.AppendLine("ORDER BY Fecha");

                        dtReporte = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "No se realizó la conexión con base de datos de CYTATOR.";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "No se realizó la conexión con base de datos de Nóminas.";
                    error = true;
                }

            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message == null ? "" : ex.Message;
            }
            return dtReporte;
        }
        /// <summary>
        /// The value passed in as regresa is never read; it is always overwritten. The converted
        /// overtime is capped at TiempoExtraMaximo, and a maximum of 0 or less means there is no
        /// cap. For example, 3.5 converts to 3.3, and with a maximum of 2 the result is "2".
        /// </summary>
        public string VALIDATE_TiempoExtraMaximo(double TiempoExtraMaximo, double TiempoExtra, string regresa)
        {
            // The cap is compared with the converted hours.minutes value, so TiempoExtraMaximo is
            // read in that same form.
            TiempoExtra = SELECT_ConvertirTiempoExtraAMinutos(TiempoExtra);
            if (TiempoExtraMaximo > 0)
            {
                if (TiempoExtra <= TiempoExtraMaximo) regresa = TiempoExtra.ToString();
                else regresa = TiempoExtraMaximo.ToString();
            }
            else regresa = TiempoExtra.ToString();
            return regresa;
        }
        /// <summary>
        /// Converts the decimal part of hours to minutes by taking its digits behind "0." and
        /// multiplying by 0.6. For example, 1.5 gives 0.5 * 0.6 = 0.3, so the result is 1.30 (one
        /// hour thirty minutes), and 2.25 gives 0.25 * 0.6 = 0.15 and 2.15. Values of 0 or less, and
        /// whole numbers, are returned unchanged.
        /// </summary>
        public double SELECT_ConvertirTiempoExtraAMinutos(double tiempoExtra)
        {
            if (tiempoExtra > 0)
            {
                // Splitting on '.' depends on double.ToString using a period as the decimal
                // separator. Under a culture whose separator is a comma there is only one part,
                // and the value is returned unchanged.
                string[] splitTiempoExtra = tiempoExtra.ToString().Split('.');
                if (splitTiempoExtra.Length > 1)
                {
                    // The fraction is rounded to two places before the carry test. For example,
                    // 1.999 gives 0.999 * 0.6 = 0.5994, which rounds to 0.6, so the next line
                    // returns 2.
                    splitTiempoExtra[1] = Math.Round(Convert.ToDouble("0." + splitTiempoExtra[1]) * .6, 2).ToString();

                    // A fraction that rounds to 60 minutes becomes one more whole hour instead of
                    // .60.
                    if (Convert.ToDouble(splitTiempoExtra[1]) == .6) tiempoExtra = Math.Round(Convert.ToDouble(splitTiempoExtra[0]) + 1, 2);
                    else tiempoExtra = Math.Round(Convert.ToDouble(splitTiempoExtra[0]) + Convert.ToDouble(splitTiempoExtra[1]), 2);
                }
            }
            return tiempoExtra;
        }
        /// <summary>
        /// Divides a minute count by 60 and converts the fraction the same way as
        /// SELECT_ConvertirTiempoExtraAMinutos. For example, 90 gives 1.5, then 0.5 * 0.6 = 0.3,
        /// so the result is 1.30, and 120 gives 2.
        /// </summary>
        public double SELECT_ConversionMinutos(double TiempoIncidencia)
        {
            // The same culture rule as in SELECT_ConvertirTiempoExtaAMinutos applies to this
            // split. For example, 45 minutes gives 0.75, then 0.75 * 0.6 = 0.45. And 100 minutes
            // gives 1.666…, whose fraction times 0.6 rounds to 0.4, so the result is 1.40.
            string[] splitIncidenciaEmpleado = ((TiempoIncidencia / 60).ToString()).Split('.');
            if(splitIncidenciaEmpleado.Length>1)
            {
                splitIncidenciaEmpleado[1] = Math.Round(Convert.ToDouble("0." + splitIncidenciaEmpleado[1]) * .6, 2).ToString();
                // A fraction that rounds to 60 minutes is carried as one extra whole unit.
                if (Convert.ToDouble(splitIncidenciaEmpleado[1]) == .6) TiempoIncidencia = Convert.ToDouble(splitIncidenciaEmpleado[0]) + 1;
                else TiempoIncidencia = Convert.ToDouble(splitIncidenciaEmpleado[0]) + Convert.ToDouble(splitIncidenciaEmpleado[1]);
            }
            else
            {
                // A whole number of hours has no fractional part, as with 120 minutes giving 2,
                // and is returned as it is.
                TiempoIncidencia = Convert.ToDouble(splitIncidenciaEmpleado[0]);
            }
            
            return TiempoIncidencia;
        }
        /// <summary>
        /// Reads every row of Empresa from the payroll database. Only the query itself is awaited;
        /// loading the credentials and opening the connection run synchronously before it. If the
        /// credentials are blank, or anything throws, the returned table is empty and error is set.
        /// </summary>
        public async Task<DataTable> SELECT_Empresas()
        {
            #region "LIMPIAR VARIABLES"
            query.Clear();
            DataTable dtEmpresas = new DataTable();
            error = false;
            mensajeError = "";
            #endregion
            try
            {
                #region "OBTENER CONEXIÓN"
                //LEER CONFIGURACIÓN
                con = new SqlConnection();
                SELECT_Acceso();
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                }
                else
                {
                    mensajeError = "No se realizó la conexión con base de datos de Nóminas.";
                    error = true;
                }
                #endregion
                // This check lets the blank-credential branch skip the query without a second
                // nested block.
                if (!error)
                {
                    query.AppendLine("SELECT * FROM Empresa");
                    dtEmpresas = await getQueryDataTableAsync(query.ToString(), con);
                }
            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message == null ? "" : ex.Message;
            }
            return dtEmpresas;
        }
        /// <summary>
        /// Deletes the Empresa rows whose id equals the given value, sent as a quoted literal with
        /// its quotes doubled; null is treated as an empty string. The method returns the shared
        /// error flag as it stands after the call, so true means failure, and it does not report
        /// how many rows were removed.
        /// </summary>
        public bool DELETE_Empresas(string empresa)
        {
            #region "LIMPIAR VARIABLES"
            query.Clear();
            error = false;
            mensajeError = "";
            #endregion
            try
            {
                #region "OBTENER CONEXIÓN"
                //LEER CONFIGURACIÓN
                con = new SqlConnection();
                SELECT_Acceso();
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                    query.AppendLine("DELETE FROM Empresa");
                    query.AppendLine("WHERE id = '" + (empresa ?? "").Replace("'", "''") + "'");
                    setDeleteQuery(query.ToString(), con);
                }
                else
                {
                    mensajeError = "No se realizó la conexión con base de datos de Nóminas.";
                    error = true;
                }
                #endregion

            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message == null ? "" : ex.Message;
            }
            return error;
        }
    }
}
