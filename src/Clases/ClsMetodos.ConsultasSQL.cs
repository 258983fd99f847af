/*
 * Reads employee, attendance and configuration data from SQL Server. It lists employee keys and
 * their attendance movements from the CYTATOR database, fills the department, schedule and
 * business-unit pickers, and lists the payroll and CYTATOR databases set up on a server. The
 * public SELECT_ methods share one pattern: clear the shared StringBuilders, reset error and
 * mensajeError, open a connection with ConexionSQL, build SQL text, and pass it to a
 * getSelectQueryDataTable overload, which runs it, fills a DataTable and closes the connection.
 * Each method catches its own exceptions and reports them through error and mensajeError, so
 * callers must check those fields after every call. The builders, con, Command, Reader and the
 * error fields are class-level state, so calls on one instance must not overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {
        /// <summary>
        /// Selecciona las claves de los empleados
        /// </summary>
        /// <returns></returns>
        public DataTable SELECT_ClavesEmpleado(string periodo, string unidadNegocio, string fechaAlta, string departamento, string turno, string tipoFiltro)
        {
            // The four builders are fields reused by every query method, so they are cleared
            // first; text left from an earlier call would otherwise be appended to this query.
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtResultado = new DataTable();
            // error and mensajeError are reset so that, after this call, they describe only this
            // call's outcome; every failure path below sets both.
            error = false;
            mensajeError = "";

            try
            {
                #region con
                //Consultamos los datos de conexion a la BD de CYTATOR, los datos se guardan en las variables global
                SELECT_Acceso();
                con = new SqlConnection();
                // The four values filled by the preceding call must all hold non-blank text;
                // otherwise no connection is attempted and the method returns an empty table with
                // the configure-access message.
                if ((servidorCYTATOR.Trim().Length > 0) && (usuarioCYTATOR.Trim().Length > 0) && (passCYTATOR.Trim().Length > 0) && (bdCYTATOR.Trim().Length > 0))
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    // formatoFechaSQL is set before the query is built because the fechaAlta
                    // filter below formats its date with it.
                    formatoFechaSQL = getObtenerFormatoFecha("");
                    // ConexionSQL returns null when Open fails, so both the null test and the
                    // Open-state test guard the query.
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        query.AppendLine("");
                        // Column order matters: RHKEY is column 0 and IDEMPLE column 1, and
                        // SELECT_Movtos_IncidenciasCYTATOR reads the employee id from index 1 of
                        // these rows.
                        query.AppendLine(@"SELECT BASE.RHKEY, BASE.IDEMPLE, PLAZAS.PLDESCRIP, RHPUESTOS.PUDESCRIP, RHSECCION.SCDESCRIP, BASE.SDFECHAALT ");
                        query.AppendLine(@" FROM (");
                        query.AppendLine(@" SELECT RHKEY, IDEMPLE, RHPLAZA, RHPUESTO, RHSECCION, MAX(SDFECHAALT) AS SDFECHAALT");
                        query.AppendLine(@" FROM (");
                        query.AppendLine(@" SELECT DISTINCT RHKEY, IDEMPLE, RHPLAZA, RHPUESTO, RHSECCION, SDFECHAALT ");
                        query.AppendLine(@" FROM( ");
                        // Each row's RHKEY is RHPLAZA and MFPLAZA cast to text and concatenated.
                        // Its SDFECHAALT is MFULNDES when NOMADMIN equals RHFPUESTO, and RHFPUESTO
                        // otherwise.
                        query.AppendLine(@" SELECT cast(RHPLAZA as varchar(70)) +CAST(MFPLAZA AS VARCHAR(70)) AS RHKEY, RH14000.IDEMPLE, RH14000.RHPLAZA, RH14000.RHPUESTO, RH14000.RHSECCION, CASE WHEN NOMADMIN = RHFPUESTO THEN MFULNDES ELSE RHFPUESTO END AS SDFECHAALT ");
                        // Active rows of employee type 01 or 06 are combined with RH14000_BAJAS
                        // rows of type 01 only, and both exclude employee 99999. UNION also drops
                        // rows that are exact duplicates across the two sources.
                        query.AppendLine(@" FROM RH14000 with (nolock) WHERE RH14000.RHTIPEMP IN (01, 06) ");
                        query.AppendLine(@" AND RH14000.IDEMPLE NOT IN (99999) ");
                        query.AppendLine(@" UNION ");
                        query.AppendLine(@" SELECT cast(RHPLAZA as varchar(70)) +CAST(MFPLAZA AS VARCHAR(70)) AS RHKEY,RH14000_BAJAS.IDEMPLE, RH14000_BAJAS.RHPLAZA, RH14000_BAJAS.RHPUESTO, RH14000_BAJAS.RHSECCION, CASE WHEN NOMADMIN = RHFPUESTO THEN MFULNDES ELSE RHFPUESTO END AS SDFECHAALT ");
                        query.AppendLine(@" FROM RH14000_BAJAS with (nolock)  WHERE RH14000_BAJAS.RHTIPEMP IN (01) ");
                        query.AppendLine(@" AND RH14000_BAJAS.IDEMPLE NOT IN (99999) ");
                        query.AppendLine(@" ) RH14000 ");
                        query.AppendLine(@" ) RH14000 ");
                        // Grouping by key, employee, plaza, puesto and seccion keeps one row per
                        // combination with its latest SDFECHAALT. An employee found in both tables
                        // with the same values appears once.
                        query.AppendLine(@" GROUP BY RHKEY, RH14000.IDEMPLE, RH14000.RHPLAZA, RH14000.RHPUESTO, RH14000.RHSECCION ");
                        query.AppendLine(@" ) BASE ");
                        query.AppendLine("");
                        // The description tables are LEFT joined, so a row whose plaza, puesto or
                        // section has no description is still returned, with a NULL description.
                        query.AppendLine(@" LEFT JOIN RHPLAZASN PLAZAS ON PLAZAS.PLAZA=BASE.RHPLAZA ");
                        query.AppendLine(@" LEFT JOIN RHPUESTOS ON RHPUESTOS.PUESTO = BASE.RHPUESTO ");
                        query.AppendLine("");
                        query.AppendLine(@" LEFT JOIN RHSECCION ON RHSECCION.SECCION = BASE.RHSECCION ");
                        // periodo and unidadNegocio are inserted as quoted text literals after
                        // EscaparTexto doubles any single quote in them.
                        query.AppendLine(@" LEFT JOIN EXTPUESTOSRH2 ON EXTPUESTOSRH2.RHKEY = BASE.RHKEY AND EXTPUESTOSRH2.PERIODO = '" + EscaparTexto(periodo) + @"' ");
                        query.AppendLine(@" AND EXTPUESTOSRH2.RHUNIDADN = '" + EscaparTexto(unidadNegocio) + @"' ");
                        // This filter tests a column of the left-joined EXTPUESTOSRH2. A key with
                        // no row for this period and unit has NULL there and drops out, so only
                        // keys marked NOMINA = 1 for that period and unit remain.
                        query.AppendLine(@" WHERE EXTPUESTOSRH2.NOMINA = 1  ");
                        // fechaAlta is parsed by Convert.ToDateTime under the current culture; an
                        // unparsable value throws, and the catch turns that into error = true and
                        // an empty table. Only keys whose latest date falls on or before this date
                        // are kept.
                        query.AppendLine(@" AND BASE.SDFECHAALT <= '" + Convert.ToDateTime(fechaAlta).ToString(formatoFechaSQL) + @"' ");

                        // tipoFiltro is compared exactly ("DEPARTAMENTO" or "HORARIO"); any other value
                        // applies no department or schedule filter.
                        if (tipoFiltro.Equals("DEPARTAMENTO"))
                        {
                            // departamento must be a comma-separated list of SQL literals, such as
                            // "'01','02'" or "5, 7". ValidarListaSQL throws on anything else, and
                            // the catch reports that through mensajeError.
                            query.AppendLine(@" AND BASE.RHSECCION in (" + ValidarListaSQL(departamento) + ") ");
                        }

                        if (tipoFiltro.Equals("HORARIO"))
                        {
                            // The schedule filter keeps keys that HORARIOSRH2, joined to
                            // HORARIOSRH through SEQCODE, links to any HOPCODE in the validated
                            // turno list.
                            query.AppendLine(@" AND BASE.RHKEY IN (SELECT HORARIOSRH2.RHKEY FROM HORARIOSRH2 INNER JOIN HORARIOSRH ON HORARIOSRH.SEQCODE = HORARIOSRH2.SEQCODE ");
                            query.AppendLine(@" WHERE HORARIOSRH.HOPCODE in (" + ValidarListaSQL(turno) + ")) ");
                        }

                        // getSelectQueryDataTable closes con after filling, so the connection
                        // opened above is finished once this returns.
                        dtResultado = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        // Reached when ConexionSQL returned null or the connection is not open;
                        // dtResultado stays the empty table created above.
                        mensajeError = "No se abrio la conexion con la BD.";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "Configure Acceso a base de datos.";
                    error = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The exception message becomes mensajeError, and the method returns dtResultado
                // as it stood, normally the empty table created at the start.
                error = true; mensajeError = ex.Message ?? "";
            }

            return dtResultado;
        }

        /// <summary>
        /// Selecciona todos los movimientos desde CYTATOR
        /// </summary>
        /// <returns></returns>
        public DataTable SELECT_Movtos_IncidenciasCYTATOR(DataTable dtClavesEmpleados, string fechaI, string fechaF, bool redondearHorasExtras)
        {
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtResultado = new DataTable();
            error = false;
            mensajeError = "";
            string cadenaEmpleados = "";

            try
            {
                foreach(DataRow dr in dtClavesEmpleados.Rows)
                {
                    // Employee ids come from column 1 of the key table, each quoted and joined
                    // with commas: rows with ids 15 and 27 produce "'15','27'". A null
                    // dtClavesEmpleados throws here and is reported through error.
                    cadenaEmpleados += cadenaEmpleados != "" ? string.Format(",'{0}'", EscaparTexto(dr[1])) : string.Format("'{0}'", EscaparTexto(dr[1]));
                }

                #region con
                //Consultamos los datos de conexion a la BD de CYTATOR, los datos se guardan en las variables global
                SELECT_Acceso();
                con = new SqlConnection();
                if ((servidorCYTATOR.Trim().Length > 0) && (usuarioCYTATOR.Trim().Length > 0) && (passCYTATOR.Trim().Length > 0) && (bdCYTATOR.Trim().Length > 0))
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        formatoFechaSQL = getObtenerFormatoFecha("");
                        query.AppendLine("");
                        // [Perido nomina] is WEEK1, a dash, WEEK2 and a slash, followed by
                        // SDFECHAALT when HORASWEEK is 0 or by HORASWEEK otherwise.
                        query.AppendLine(@" SELECT CASE WHEN BASE.HORASWEEK = 0 THEN BASE.WEEK1 + '-' + BASE.WEEK2 + '/' + BASE.SDFECHAALT ");
                        query.AppendLine(@" ELSE BASE.WEEK1 + '-' + BASE.WEEK2 + '/' + BASE.HORASWEEK END AS [Perido nomina], ");
                        query.AppendLine(@" BASE.*");
                        // With redondearHorasExtras, SQL ROUND(x, 0) rounds the three overtime
                        // columns to whole hours, so 2.5 becomes 3 and 2.4 becomes 2; without it
                        // they pass through unchanged. Both branches use the same aliases, so the
                        // column names are the same either way.
                        if (redondearHorasExtras)
                        {
                            query.AppendLine(@" ,ROUND(BASE.HORASEXTRAS, 0) AS [Horas extras], ");
                            query.AppendLine(@" ROUND(BASE.HORASEXTRASDOBLES, 0) AS [Horas dobles], ");
                            query.AppendLine(@" ROUND(BASE.HORASEXTRASTRIPLES, 0) AS [Horas triples] ");
                        }
                        else
                        {
                            query.AppendLine(@" ,BASE.HORASEXTRAS AS [Horas extras], ");
                            query.AppendLine(@" BASE.HORASEXTRASDOBLES AS [Horas dobles], ");
                            query.AppendLine(@" BASE.HORASEXTRASTRIPLES AS [Horas triples] ");
                        }
                        // An empty key table leaves cadenaEmpleados empty; the IN list then
                        // holds NULL, which matches no row.
                        if (cadenaEmpleados == "") cadenaEmpleados = "NULL";
                        // EMPLEADO.EMP_ALAL is filtered to the collected employee ids, and BASE.*
                        // returns all of its columns next to the computed ones.
                        query.AppendLine(@" FROM(SELECT * FROM EMPLEADO.EMP_ALAL WHERE EMPNO IN ("+cadenaEmpleados+"))BASE");
                        // BETWEEN includes both fechaI and fechaF. Both strings are parsed by
                        // Convert.ToDateTime and formatted with formatoFechaSQL, and an invalid
                        // one ends in the catch.
                        query.AppendLine(@" WHERE BASE.SDFECHAALT BETWEEN '" + Convert.ToDateTime(fechaI).ToString(formatoFechaSQL) + @"' AND '" + Convert.ToDateTime(fechaF).ToString(formatoFechaSQL) + @"' ");
                        // Sorting by employee and then by date keeps each employee's movements
                        // together in date order.
                        query.AppendLine(@" ORDER BY BASE.EMPNO,BASE.SDFECHAALT ");

                        dtResultado = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "No se abrio la conexion con la BD.";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "Configure Acceso a base de datos.";
                    error = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                error = true; mensajeError = ex.Message ?? "";
            }

            return dtResultado;
        }

        /// <summary>
        /// Selecciona los datos de los departamentos que se van a mostrar en el combobox 
        /// </summary>
        /// <param name="tipo">si es departamento o si son horarios de los empleados</param>
        /// <returns></returns>
        public DataTable SELECT_DepartamentoHorario(string tipo, string unidadNegocio)
        {
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtResultado = new DataTable();
            error = false;
            mensajeError = "";

            try
            {
                #region con
                //Consultamos los datos de conexion a la BD de CYTATOR, los datos se guardan en las variables global
                SELECT_Acceso();
                con = new SqlConnection();
                if ((servidorCYTATOR.Trim().Length > 0) && (usuarioCYTATOR.Trim().Length > 0) && (passCYTATOR.Trim().Length > 0) && (bdCYTATOR.Trim().Length > 0))
                {
                    con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        // Only "DEPARTAMENTO" and "HORARIO" build a query; any other tipo leaves query empty
                        // and the command fails, reported through error.
                        if(tipo.Equals("DEPARTAMENTO"))
                        {
                            // Both branches return the same two columns, IDD and DESCRIPCION, so
                            // the combobox can bind to either result in the same way.
                            query.AppendLine(@" SELECT DISTINCT RHSECCION AS IDD, RHSECCION.SCDESCRIP AS [DESCRIPCION] ");
                            // The first half of BASE takes current movements of employee type 01
                            // or 06 whose SDFECHAALT is among the per-employee latest dates; that
                            // subquery leaves out employee 99999.
                            query.AppendLine(@" FROM (SELECT RHKEY,RHSECCION,EMPLEADOMOVIMIENTOS.SDFECHAALT,RHTIPEMP,SDMOTMOVTO,SDFCHBAJA FROM dbo.EMPLEADOMOVIMIENTOS where RHTIPEMP in (01,06) and EMPLEADOMOVIMIENTOS.SDFECHAALT in ");
                            query.AppendLine(@" (SELECT MAX(SDFECHAALT) AS FECHA  FROM dbo.EMPLEADOMOVIMIENTOS WHERE  dbo.EMPLEADOMOVIMIENTOS.IDEMPLE NOT IN (99999) ");
                            query.AppendLine(@" GROUP BY IDEMPLE) ");
                            query.AppendLine(@" UNION ");
                            // The second half takes EMPLEADOMOVIMIENTOS2 rows of type 01 with
                            // SDMOTMOVTO 'BM'. Their year and month, read from characters 1-4 and
                            // 5-6 of SDFECHAALT, must match a month in EMPLEADO.MOVFECHAS for
                            // periods with PAGADO = 32 and NOMTIPO = 1.
                            query.AppendLine(@" SELECT RHKEY,RHSECCION,EMPLEADOMOVIMIENTOS2.SDFECHAALT,RHTIPEMP,SDMOTMOVTO,SDFCHBAJA FROM dbo.EMPLEADOMOVIMIENTOS2 ");
                            query.AppendLine(@" INNER JOIN (SELECT MFANO AS ANO, MFMES AS MES FROM EMPLEADO.MOVFECHAS WHERE MFPERIODO IN (SELECT PERIODO FROM EMPLEADO.NOMINAPERIODOS WHERE PAGADO = 32 AND NOMTIPO = 1)  and NOMTIPO = 1 GROUP BY MFANO,MFMES) CALENDARIO ON CALENDARIO.ANO=SUBSTRING(EMPLEADOMOVIMIENTOS2.SDFECHAALT,1,4) AND CALENDARIO.MES=SUBSTRING(EMPLEADOMOVIMIENTOS2.SDFECHAALT,5,2) ");
                            query.AppendLine(@" left join (select *  from EMPLEADO.EMPNAUGMNO where NIDNOMINA=1 and NOMTIPO = 1 and NOMESTATUS=15)PERIODOS ON PERIODOS.NAUMESNOM=CALENDARIO.MES and PERIODOS.NAUAÑONOM=CALENDARIO.ANO ");
                            query.AppendLine(@" where EMPLEADOMOVIMIENTOS2.RHTIPEMP = 01  and EMPLEADOMOVIMIENTOS2.IDEMPLE NOT IN (99999) ");
                            query.AppendLine(@" AND EMPLEADOMOVIMIENTOS2.SDMOTMOVTO='BM' ");
                            query.AppendLine(@" AND EMPLEADOMOVIMIENTOS2.SDFCHBAJA BETWEEN ");
                            // The SDFCHBAJA window starts one month before CRPRDINAUG when the
                            // drop date falls on day 1 to 4 of its month, and at SDFCHBAJA itself
                            // otherwise. Style 112 writes the start as yyyymmdd text.
                            query.AppendLine(@" CASE WHEN DATEPART(DAY,SDFCHBAJA) IN(1,2,3,4) THEN ");
                            query.AppendLine(@" CONVERT(CHAR(8),DATEADD(MONTH,-1,CAST(CRPRDINAUG AS DATETIME)),112) ");
                            query.AppendLine(@" ELSE ");
                            query.AppendLine(@" DATEADD(MONTH,0,EMPLEADOMOVIMIENTOS2.SDFCHBAJA) ");
                            query.AppendLine(@" END ");
                            // The window ends one day before the same day of the month after
                            // CRPRDINAUG; when CRPRDINAUG is the first of a month, that is the
                            // last day of that same month.
                            query.AppendLine(@" AND(CONVERT(CHAR(8),DATEADD(DAY,-1,DATEADD(MONTH,1,CAST(CRPRDINAUG AS DATETIME))),112)) ");
                            query.AppendLine(@" )BASE ");
                            query.AppendLine(@" INNER JOIN RHSECCION on RHSECCION.SECCION=BASE.RHSECCION");
                            // Because these are inner joins, a section is listed only if RHSECCION
                            // has its description and EXTPUESTOSRH2 has a NOMINA = 1 row for one
                            // of its keys in the requested unit.
                            query.AppendLine(@" INNER JOIN EXTPUESTOSRH2 ON EXTPUESTOSRH2.RHKEY=BASE.RHKEY  WHERE EXTPUESTOSRH2.NOMINA=1");
                            query.AppendLine(@" AND EXTPUESTOSRH2.RHUNIDADN='" + EscaparTexto(unidadNegocio) + @"' ");
                        }
                        // The schedule branch builds the same BASE set and lists the HOPCODE
                        // schedules that HORARIOSRH2 and HORARIOSRH link to those keys.
                        if (tipo.Equals("HORARIO"))
                        {
                            query.AppendLine(@" SELECT DISTINCT HOPCODE AS IDD,HORARIOSRH.HOPDESC AS [DESCRIPCION] ");
                            query.AppendLine(@" FROM (SELECT RHKEY,RHSECCION,EMPLEADOMOVIMIENTOS.SDFECHAALT,RHTIPEMP,SDMOTMOVTO,SDFCHBAJA FROM dbo.EMPLEADOMOVIMIENTOS where RHTIPEMP in (01,06) and EMPLEADOMOVIMIENTOS.SDFECHAALT in ");
                            query.AppendLine(@" (SELECT MAX(SDFECHAALT) AS FECHA  FROM dbo.EMPLEADOMOVIMIENTOS WHERE  dbo.EMPLEADOMOVIMIENTOS.IDEMPLE NOT IN (99999) ");
                            query.AppendLine(@" GROUP BY IDEMPLE) ");
                            query.AppendLine(@" UNION ");
                            query.AppendLine(@" SELECT RHKEY,RHSECCION,EMPLEADOMOVIMIENTOS2.SDFECHAALT,RHTIPEMP,SDMOTMOVTO,SDFCHBAJA FROM dbo.EMPLEADOMOVIMIENTOS2 ");
                            query.AppendLine(@" INNER JOIN (SELECT MFANO AS ANO, MFMES AS MES FROM EMPLEADO.MOVFECHAS WHERE MFPERIODO IN (SELECT PERIODO FROM EMPLEADO.NOMINAPERIODOS WHERE PAGADO = 32 AND NOMTIPO = 1)  and NOMTIPO = 1 GROUP BY MFANO,MFMES) CALENDARIO ON CALENDARIO.ANO=SUBSTRING(EMPLEADOMOVIMIENTOS2.SDFECHAALT,1,4) AND CALENDARIO.MES=SUBSTRING(EMPLEADOMOVIMIENTOS2.SDFECHAALT,5,2) ");
                            query.AppendLine(@" left join (select *  from EMPLEADO.EMPNAUGMNO where NIDNOMINA=1 and NOMTIPO = 1 and NOMESTATUS=15)PERIODOS ON PERIODOS.NAUMESNOM=CALENDARIO.MES and PERIODOS.NAUAÑONOM=CALENDARIO.ANO ");
                            query.AppendLine(@" where EMPLEADOMOVIMIENTOS2.RHTIPEMP = 01  and EMPLEADOMOVIMIENTOS2.IDEMPLE NOT IN (99999) ");
                            query.AppendLine(@" AND EMPLEADOMOVIMIENTOS2.SDMOTMOVTO='BM' ");
                            query.AppendLine(@" AND EMPLEADOMOVIMIENTOS2.SDFCHBAJA BETWEEN ");
                            query.AppendLine(@" CASE WHEN DATEPART(DAY,SDFCHBAJA) IN(1,2,3,4) THEN ");
                            query.AppendLine(@" CONVERT(CHAR(8),DATEADD(MONTH,-1,CAST(CRPRDINAUG AS DATETIME)),112) ");
                            query.AppendLine(@" ELSE ");
                            query.AppendLine(@" DATEADD(MONTH,0,EMPLEADOMOVIMIENTOS2.SDFCHBAJA) ");
                            query.AppendLine(@" END ");
                            query.AppendLine(@" AND(CONVERT(CHAR(8),DATEADD(DAY,-1,DATEADD(MONTH,1,CAST(CRPRDINAUG AS DATETIME))),112)) ");
                            query.AppendLine(@" )BASE ");
                            query.AppendLine(@" INNER JOIN HORARIOSRH2 ON HORARIOSRH2.RHKEY=BASE.RHKEY ");
                            query.AppendLine(@" INNER JOIN HORARIOSRH ON HORARIOSRH.SEQCODE = HORARIOSRH2.SEQCODE left join ");
                            query.AppendLine(@" (SELECT MAX(CHECADASDEFASE.IDEMPLE) AS IDEMPLE,CHECADASDEFASE.RHKEY FROM CHECADASDEFASE GROUP BY RHKEY) BASE1 ");
                            query.AppendLine(@" ON BASE1.RHKEY=BASE.RHKEY ");
                            // This branch filters EXTPUESTOSRH2 only on NOMINA = 1; unidadNegocio
                            // is applied only in the department branch.
                            query.AppendLine(@" INNER JOIN EXTPUESTOSRH2 ON EXTPUESTOSRH2.RHKEY=BASE.RHKEY WHERE EXTPUESTOSRH2.NOMINA=1 ");
                        }

                        dtResultado = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        mensajeError = "No se abrio la conexion con la BD.";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "Configure Acceso a base de datos.";
                    error = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                error = true; mensajeError = ex.Message ?? "";
            }

            return dtResultado;
        }

        /// <summary>
        /// Datos de las unidades de negocio
        /// </summary>
        /// <returns></returns>
        public DataTable SELECT_UnidadNegocio(string servidor, string usuario, string pass, string bd)
        {
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtResultado = new DataTable();
            error = false;
            mensajeError = "";

            try
            {
                #region con
                //Consultamos los datos de conexion a la BD de CYTATOR (Da igual cuales, siempre tendran la misma informacion las unidades de negocio)
                con = new SqlConnection();
                // Here the connection data comes from the arguments, not from SELECT_Acceso, and
                // all four values must be non-blank.
                if ((servidor.Trim().Length > 0) && (usuario.Trim().Length > 0) && (pass.Trim().Length > 0) && (bd.Trim().Length > 0))
                {
                    con = ConexionSQL(pass, usuario, bd, servidor);
                    // The two field names become the select list and RHUNIDADNEG becomes the
                    // table; getSelectQueryDataTable joins them as "SELECT fields FROM table
                    // with(nolock)".
                    campoSB.AppendLine(@" RHUNIDADN");
                    campoSB.AppendLine(@", RHUNIDADND ");

                    tablaSB.AppendLine(@" RHUNIDADNEG ");

                    // whereSB was just cleared, so the query has no filter and returns every
                    // business unit.
                    // A failed Open returns null and leaves the driver's message in mensajeError.
                    if (con != null) dtResultado = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                }
                else
                {
                    mensajeError = "Configure Acceso a base de datos.";
                    error = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                error = true; mensajeError = ex.Message ?? "";
            }

            return dtResultado;
        }

        /// <summary>
        /// Selecciona y remplaza los datos sensibles
        /// </summary>
        /// <returns></returns>
        public DataTable SELECT_BaseDatosNominas(string servidor, string usuario, string pass)
        {
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtResultado = new DataTable();
            error = false;
            mensajeError = "";

            try
            {
                #region con
                con = new SqlConnection();
                if ((servidor.Trim().Length > 0) && (usuario.Trim().Length > 0) && (pass.Trim().Length > 0))
                {
                    // The catalog is fixed to INTEGRIS, so the caller supplies only the server,
                    // user and password, and each must be non-blank.
                    con = ConexionSQL(pass, usuario, "INTEGRIS", servidor);
                    campoSB.AppendLine(@" RHBDADD AS [BASE], RHBDSERVER AS [SERVIDOR] ");
                    // REPLACE puts marker text in place of every '&' in the stored password and
                    // every '!' in the stored user, so the returned PASSWORD has no '&' and
                    // USUARIO has no '!'.
                    campoSB.AppendLine(@",REPLACE(RHBDPWD,'&','PassWordSensible') AS [PASSWORD],REPLACE(RHBDUSR,'!','UserSensible') AS [USUARIO]");

                    tablaSB.AppendLine(@" RHBDNEWGLOBAL ");

                    // whereSB carries its own WHERE keyword because getSelectQueryDataTable
                    // appends it as given. Rows are limited to companies whose RHEMPRCODESP is 1
                    // and that have a non-empty RHBDADD.
                    whereSB.AppendLine(@" WHERE RHBDCOMPANY IN (SELECT RHBDCOMPANY FROM RHEMPRESA WHere RHEMPRCODESP in (1))");
                    whereSB.AppendLine(@" AND RHBDADD<>''");
                    
                    // A failed Open returns null and leaves the driver's message in mensajeError.
                    if (con != null) dtResultado = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), whereSB.ToString(), con);
                }
                else
                {
                    mensajeError = "Configure Acceso a base de datos.";
                    error = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                error = true; mensajeError = ex.Message ?? "";
            }

            return dtResultado;
        }

        /// <summary>
        /// Selecciona y remplaza los datos sensibles
        /// </summary>
        /// <returns></returns>
        public DataTable SELECT_BaseDatos_CYTATOR(string servidor, string usuario, string pass)
        {
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();
            query.Clear();

            DataTable dtResultado = new DataTable();
            error = false;
            mensajeError = "";

            try
            {
                #region con
                con = new SqlConnection();
                if ((servidor.Trim().Length > 0) && (usuario.Trim().Length > 0) && (pass.Trim().Length > 0))
                {
                    // The catalog is fixed to RECHUM10 and the table name is fully qualified with
                    // it; the empty where clause returns every NOMBRE in EMPRESAS.
                    con = ConexionSQL(pass, usuario, "RECHUM10", servidor);
                    campoSB.AppendLine(@" NOMBRE ");

                    tablaSB.AppendLine(@" RECHUM10.DBO.EMPRESAS ");

                    if (con != null) dtResultado = getSelectQueryDataTable(tablaSB.ToString(), campoSB.ToString(), "", con);
                }
                else
                {
                    mensajeError = "Configure Acceso a base de datos.";
                    error = true;
                }
                #endregion
            }
            catch (Exception ex)
            {
                error = true; mensajeError = ex.Message ?? "";
            }

            return dtResultado;
        }

        public DataTable getSelectQueryDataTable(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            DataTable dtResultado = new DataTable();
            // The query is built by plain concatenation, so recibeWhere must begin with WHERE or
            // be empty, and every table gets the NOLOCK hint. This local query hides the shared
            // query builder field, so this overload leaves the builder untouched.
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + " with(nolock) " + recibeWhere;

            try
            {
                Command = new SqlCommand(query, recibeConexion);
                Reader = Command.ExecuteReader();
                Reader.Close();

                SqlDataAdapter da2 = new SqlDataAdapter(Command);
                da2.Fill(dtResultado);

                // recibeConexion is closed both here and in finally, so it is closed on return
                // whichever path ran; on failure the caller gets dtResultado as filled so far,
                // with error set.
                error = false;
                if (recibeConexion != null)
                {
                    if (recibeConexion.State == ConnectionState.Open)
                    {
                        recibeConexion.Close();
                    }
                }
                return dtResultado;
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
                return dtResultado;
            }
            finally
            {
                if(recibeConexion != null)
                {
                    if (recibeConexion.State == ConnectionState.Open)
                    {
                        recibeConexion.Close();
                    }    
                }
            }
        }

        /// <summary>
        /// Trae el recordset (Query)
        /// </summary>
        /// <param name="recibeTabla"></param>
        /// <param name="recibeCampos"></param>
        /// <param name="recibeWhere"></param>
        /// <param name="recibeConexion"></param>
        /// <returns></returns>
        public DataTable getQueryDataTable(string recibeTabla, string recibeCampos, string recibeWhere, SqlConnection recibeConexion)
        {
            // Builds the same SELECT text as the four-argument getSelectQueryDataTable but has no
            // close step. The connection stays as the command left it, and the caller must close
            // it.
            DataTable dtResultado = new DataTable();
            string query = "SELECT " + recibeCampos + " FROM " + recibeTabla + " with(nolock) " + recibeWhere;

            try
            {
                Command = new SqlCommand(query, recibeConexion);
                Reader = Command.ExecuteReader();
                Reader.Close();

                SqlDataAdapter da2 = new SqlDataAdapter(Command);
                da2.Fill(dtResultado);

                error = false;
                return dtResultado;
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
                return dtResultado;
            }
        }

        /// <summary>
        /// Trae el recordset (Query)
        /// </summary>
        /// <param name="query"></param>
        /// <param name="recibeConexion"></param>
        /// <returns></returns>
        public DataTable getSelectQueryDataTable(string query, SqlConnection recibeConexion)
        {
            // Runs a complete SQL text as given; the CYTATOR queries above use this overload. Like
            // the four-argument form, it closes the connection on every exit and reports failures
            // only through error and mensajeError.
            DataTable dtResultado = new DataTable();

            try
            {
                Command = new SqlCommand(query, recibeConexion);
                Reader = Command.ExecuteReader();
                Reader.Close();

                SqlDataAdapter da2 = new SqlDataAdapter(Command);
                da2.Fill(dtResultado);

                error = false;
                if (recibeConexion != null)
                {
                    if (recibeConexion.State == ConnectionState.Open)
                    {
                        recibeConexion.Close();
                    }
                }
                return dtResultado;
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
                return dtResultado;
            }
            finally
            {
                if (recibeConexion != null)
                {
                    if (recibeConexion.State == ConnectionState.Open)
                    {
                        recibeConexion.Close();
                    }
                }
            }
        }

        /// <summary>
        /// SELECT, SELECT INFORMATION_SCHEMA
        /// </summary>
        /// <param name="query"></param>
        /// <param name="recibeConexion"></param>
        /// <returns></returns>
        public bool setQuery(string query, SqlConnection recibeConexion)
        {
            // Any row returned counts as an error: the first column of the first row becomes
            // mensajeError. A statement that returns no rows gives false, and one that returns a
            // message row gives true. The connection is left open.
            error = false;

            try
            {
                Command = new SqlCommand(query, recibeConexion);
                Reader = Command.ExecuteReader();
                if (Reader.Read())
                {
                    mensajeError = Reader[0].ToString();
                    error = true;
                }
                Reader.Close();
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }

            return error;
        }

        /// <summary>
        /// Solo usada para insertar y eliminar
        /// </summary>
        /// <param name="query"></param>
        /// <param name="recibeConexion"></param>
        /// <returns></returns>
        private bool setInsertQuery(string query, SqlConnection recibeConexion)
        {
            // Uses the same row-as-error rule as setQuery, then closes whatever connection the
            // shared con field holds, on success and again in finally.
            error = false;

            try
            {
                Command = new SqlCommand(query, recibeConexion);
                Reader = Command.ExecuteReader();
                if (Reader.Read())
                {
                    mensajeError = Reader[0].ToString();
                    error = true;
                }
                Reader.Close();
                if (con != null)
                {
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }
            finally
            {
                if (con != null)
                {
                    if (con.State == ConnectionState.Open)
                    {
                        con.Close();
                    }
                }
            }
            return error;
        }

        private void setDeleteQuery(string query, SqlConnection recibeConexion)
        {

            try
            {
                // error is not reset before the command runs; it becomes false only after the
                // command succeeds. recibeConexion is closed on every exit.
                Command = new SqlCommand(query, recibeConexion);
                Reader = Command.ExecuteReader();
                Reader.Close();
                error = false;
                if (recibeConexion != null)
                {
                    if (recibeConexion.State == ConnectionState.Open)
                    {
                        recibeConexion.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                mensajeError = ex.Message;
                error = true;
            }
            finally
            {
                if (recibeConexion != null)
                {
                    if (recibeConexion.State == ConnectionState.Open)
                    {
                        recibeConexion.Close();
                    }
                }
            }
        }

        /// <summary>
        /// MANEJO DE LAS CONEXION CON LA BD
        /// </summary>
        /// <param name="password"></param>
        /// <param name="usuario"></param>
        /// <param name="bD"></param>
        /// <param name="servidor"></param>
        /// <returns></returns>
        public SqlConnection ConexionSQL(string password, string usuario, string bD, string servidor)
        {
            // The new connection is stored in the shared con field as well as returned, so callers
            // that assign the result to con and helpers that close con act on the same object.
            con = new SqlConnection();

            string cadena = "Password=" + password + ";Persist Security Info=True;User ID=" + usuario + ";Initial Catalog=" + bD + ";Data Source=" + servidor;

            if (cadena.CompareTo("") != 0)
            {
                try
                {
                    con.ConnectionString = cadena;
                    // If Open fails, the method sets error, puts the driver's message in
                    // mensajeError and returns null. On success it sets error to false and returns
                    // the open connection.
                    con.Open();
                    error = false;
                    return con;
                }
                catch (Exception ex)
                {
                    mensajeError = ex.Message;
                    error = true;
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        private static string EscaparTexto(object valor)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example O'Neil becomes O''Neil; Convert.ToString turns null into an empty string.
            return Convert.ToString(valor).Replace("'", "''");
        }

        /// <summary>
        /// Comprueba que la lista solo contenga literales SQL (texto entre comillas o numeros) separados por comas
        /// </summary>
        private static string ValidarListaSQL(string lista)
        {
            // A literal is a single-quoted string, with an optional N prefix and quotes inside
            // written doubled, or a signed integer or decimal such as -3 or 12.5.
            const string literal = @"(?:N?'(?:[^']|'')*'|[+-]?[0-9]+(?:\.[0-9]+)?)";
            // The whole string must be one or more literals separated by commas, with optional
            // whitespace. "'A', 'B''C', 12" passes, while an empty string, "12 OR 1=1" or a bare
            // word fails; null throws the same ArgumentException. A valid list is returned
            // unchanged.
            if (lista == null || !Regex.IsMatch(lista, @"^\s*" + literal + @"(?:\s*,\s*" + literal + @")*\s*\z"))
            {
                throw new ArgumentException("Lista de valores no valida.");
            }
            return lista;
        }
    }
}
