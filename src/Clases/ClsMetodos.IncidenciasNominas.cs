/*
 * Reads pending incidence rows from a company's payroll database, writes incidence amounts back
 * into its movement table nom10011, and records one incidence in the local table
 * tbl_cytatorAnticipos. Every method follows the same path: it resets the shared query builders
 * and the error and mensajeError fields, looks up connection data, opens a connection through
 * ConexionSQL, builds SQL text in the shared query builder, and runs it with
 * getSelectQueryDataTable or setInsertQuery. Failures are not thrown to the caller. They set error
 * and mensajeError and leave an empty table or a true return value. Values pasted into SQL pass
 * through escaparTextoSQL when quoted or numeroSQL when unquoted. Because the builders, connection
 * and error fields are instance state, one instance should run one of these calls at a time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {
        // Obtener las incidencias del CONTPAQi, dada las claves
        public DataTable SELECT_IncidenciasNom10022(string unidadNegocio)
        {
            // Resetting the shared builders and error fields at entry keeps text or a failure from
            // an earlier call on this instance out of this call.
            query.Clear();
            //Limpiando variables de tablas, campos y condiciones.
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();

            con = new SqlConnection();
            // This table stays empty when the access lookup or the connection fails, so callers
            // must read error and mensajeError to tell a failure from a query that found no rows.
            DataTable tablaDatos = new DataTable();

            //Variable de error en nulo
            error = false;
            //Variable de error
            mensajeError = "";

            //Variables
            formatoFechaSQL = "";

            try
            {
                //Obtener acceso al CONTPAQi
                DataTable tablaAccesoCONTPAQinominas = SELECT_AccesoCONTPAQiNominas(unidadNegocio);

                // The builders are cleared again after the access lookup, so the query below
                // starts empty whatever that call did with the shared builders.
                query.Clear();

                //Limpiando variables de tablas, campos y condiciones.
                tablaSB.Clear();
                campoSB.Clear();
                whereSB.Clear();

                //Si la tabla tiene algun registro....
                if (tablaAccesoCONTPAQinominas != null && tablaAccesoCONTPAQinominas.Rows.Count > 0)
                {
                    // Only the first row of the access table is used, read by position: column 1
                    // is the server, 2 the user, 3 the password and 0 the database. Reordering
                    // that table's columns would pass the wrong values to ConexionSQL.
                    servidorCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][1].ToString();
                    usuarioCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][2].ToString();
                    passCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][3].ToString();
                    bdCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][0].ToString();


                    //Creando objeto de conexion
                    con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);

                    //Si el objeto de conexion estab abierto....
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        //Query SELECT
                        query.AppendLine($"SELECT INC.tiFolio as ID,PE.CCODIGOEMPLEADO CLAVE " +
                                         $",CONVERT(CHAR(10),INC.DFECHA,103) AS 'FECHA_MOVIMIENTO' ");
                        // INCIDENCIA is text of the form amount|payroll type id. The amount is
                        // cast to NUMERIC(8,2), so values above 999999.99 make the query fail.
                        // When the target period's name contains 'Semanal', the amount is also
                        // multiplied by 100, so a weekly 2359.57 is sent as 235957.00 followed by
                        // '|' and the type id.
                        query.AppendLine($",CASE WHEN CLA.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"	CONVERT(VARCHAR(20),ROUND(CONVERT(NUMERIC(8,2),INC.CIMPORTEFIJOFLOAT),2)*100)+'|'+CONVERT(CHAR(1),NIC.CTIPONOMINA__ID,103)  " +
                                         $"	ELSE CONVERT(VARCHAR(20),ROUND(CONVERT(NUMERIC(8,2),INC.CIMPORTEFIJOFLOAT),2))+'|'+CONVERT(CHAR(1),NIC.CTIPONOMINA__ID,103)  " +
                                         $"END AS 'INCIDENCIA' ");
                        // TIPO_INCIDENCIA depends on the target period CLA and the origin period
                        // PG. Weekly into weekly gives a running number per employee, ordered by
                        // origin start date and then target period id, so three rows give 1, 2, 3.
                        // Monthly origin into weekly gives the NOM10031 month, or null when no
                        // month matches. Into monthly, it gives 1 for a weekly origin and 0
                        // otherwise. Other period names give null.
                        query.AppendLine($",CASE WHEN CLA.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"	CASE WHEN PG.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"		ROW_NUMBER()over(partition by pe.cCodigoEmpleado order by pg.CFECHAINICIOPAGO,ICA.CIDPERIODO) " +
                                         $"		ELSE MESES.CMES " +
                                         $"		END " +
                                         $"	WHEN CLA.CNOMBREPERIODO LIKE '%Mensual%' THEN " +
                                         $"		CASE WHEN PG.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"			1 " +
                                         $"		ELSE 0 " +
                                         $"		END " +
                                         $"END 'TIPO_INCIDENCIA' ");
                        // This is the end-of-payment date of the period the row belongs to, as
                        // dd/mm/yyyy text (style 103).
                        query.AppendLine($",CONVERT(CHAR(10),ICA.CFECHAFINPAGO,103) as 'FECHA_DIFERENCIA_NOMINA' ");
                        // Each nom10026A row is tied to its nom10026 source by origin period,
                        // employee and concept. CLA is the row's own period and PG the origin
                        // period. The LEFT JOIN keeps rows whose origin start date has no NOM10031
                        // entry.
                        query.AppendLine($"FROM nom10026A ICA " +
                                         $"JOIN nom10001 CLA ON ICA.CIDPERIODO=CLA.CIDPERIODO " +
                                         $"JOIN nom10026 INC ON ICA.CIDPERIODOORIGEN=INC.TIIDPERIODO AND ICA.CIDEMPLEADO=INC.TIIDEMPLEADO AND INC.CIDCONCEPTO=ICA.CIDCONCEPTO " +
                                         $"join nom10021 NIC on nic.CIDCONCEPTONOMINA=ICA.CIDCONCEPTO " +
                                         $"join nom10001 PG on pg.CIDPERIODO=INC.TIIDPERIODO " +
                                         $"join nom10009 pe on pe.CIDEMPLEADO=INC.TIIDEMPLEADO " +
                                         $"LEFT OUTER JOIN NOM10031 MESES ON MESES.CFECHAMESPOL= pg.CFECHAINICIOPAGO ");
                        // Only rows whose SYNC is still null and whose ctipoFVFT is 1 are
                        // returned. There is no unit, period, date or employee filter here, unlike
                        // SELECT_Movtos_IncidenciasNom10010.
                        query.AppendLine($"WHERE ICA.SYNC IS NULL AND ica.ctipoFVFT=1 ");

                        // The query runs on the connection opened just above; its result replaces
                        // the empty table only on this path.
                        tablaDatos = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        //Si no esta abierta la conexion da el error el siguiente mensaje:
                        mensajeError = "Error abriendo la conexion con el Servidor.";
                        error = true;
                    }

                }
                else
                {
                    //Si la tabla no tiene informacion....
                    mensajeError = "Error Obtener Información de la base de datos.";
                    error = true;

                }
            }
            catch (System.Exception ex)
            {
                error = true;
                // The exception is not rethrown. Its message goes to mensajeError, and the caller
                // receives the table as it stood, normally the empty one created at entry.
                mensajeError = (ex.Message == null) ? "" : ex.Message;
            }

            return tablaDatos;
        }

        //Metodo Insertar registros en la base de datos de CONTPAQi
        public bool INSERT_Movtos_IncidenciasNom10010(string unidadNegocio,string IDPeriodo,string codigoEmpleado, string fechaMovto, string incidencias)
        {
            // Writes the incidences of one employee, period and date into nom10011 as a single
            // batch. It returns the error flag, so true means failure. The incidencias string is
            // expected as comma-separated amount|concept pairs.
            query.Clear();
            //Limpiando variables de tablas, campos y condiciones.
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();

            //Creando la conexion
            con = new SqlConnection();

            //Variable de error en nulo
            error = false;
            //Variable de error
            mensajeError = "";

            formatoFechaSQL = "";

            try
            {
                //Obtener acceso al CONTPAQi
                DataTable tablaAccesoCONTPAQinominas = SELECT_AccesoCONTPAQiNominas(unidadNegocio);

                query.Clear();
                //Limpiando variables de tablas, campos y condiciones.
                tablaSB.Clear();
                campoSB.Clear();
                whereSB.Clear();

                //Si la tabla tiene algun registro....
                if (tablaAccesoCONTPAQinominas != null && tablaAccesoCONTPAQinominas.Rows.Count > 0)
                {
                    servidorCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][1].ToString();
                    usuarioCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][2].ToString();
                    passCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][3].ToString();
                    bdCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][0].ToString();

                    //Obtener todas las incidencias de este empleado, esperando registros como:
                    //[INCIDENCIA]|[IDINCIDENCIA],
                    //[INCIDENCIA]|[IDINCIDENCIA],
                    //[INCIDENCIA]|[IDINCIDENCIA],
                    // INGRESO:2359.57|10011,
                    string[] incidenciasArray = incidencias.Split(',');
                    // This collects the VALUES tuples and stays empty when no element of
                    // incidencias has the amount|concept form.
                    string QUERY_INSERCIONINCIDENCIAS = "";
                    if (incidenciasArray.Length > 0 )
                    {
                        //Creando objeto de conexion
                        con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);
                        
                        //Si el objeto de conexion estab abierto....
                        if (con != null && con.State == ConnectionState.Open)
                        {
                            //Formato de la fecha para insertar las incidencias
                            formatoFechaSQL = getObtenerFormatoFecha("");

                            // IDPeriodo and codigoEmpleado are pasted unquoted into the SQL and
                            // into a variable name. numeroSQL throws FormatException for
                            // non-numeric text, and the catch below turns that into error = true
                            // before anything is sent.
                            IDPeriodo = numeroSQL(IDPeriodo);
                            codigoEmpleado = numeroSQL(codigoEmpleado);

                            // The values that every tuple of the INSERT shares are declared first:
                            // the date, period and employee of the movement; the rest take 0 or ''.
                            query.AppendLine($"DECLARE @CFECHA{IDPeriodo}{codigoEmpleado} DATETIME='{Convert.ToDateTime(fechaMovto).ToString(formatoFechaSQL)}',@CIDPERIODO INT={IDPeriodo},@CIDEMPLEADO INT={codigoEmpleado} ");
                            query.AppendLine($",@CIDTIPOMOVIMIENTO INT=0,@CIDUSUARIO INT=0,@CIDEQUIPO INT=0,@CHORAREQ VARCHAR(10)='',@CLECTOR VARCHAR(10)='' ");
                            query.AppendLine($",@CHORAREAL VARCHAR(10)='',@CIDTIPOORIGEN INT=0,@CIDEIMSS INT=0,@CIDTIPOCONSULTA INT=0,@CWEBORIGEN INT=0,@CTIPOCALCULO INT=0 ");
                            // The INSERT below runs only when no nom10011 row exists for this
                            // period, employee and date. Once any movement exists for that key, no
                            // new concept is added by this method, and later calls change amounts
                            // only through the UPDATE blocks.
                            query.AppendLine($"IF NOT EXISTS(SELECT * FROM nom10011 WHERE CIDPERIODO={IDPeriodo} AND CIDEMPLEADO={codigoEmpleado} AND CFECHA='{Convert.ToDateTime(fechaMovto).ToString(formatoFechaSQL)}') ");
                            query.AppendLine($"INSERT INTO [dbo].[nom10011] ([CFECHA],[CIDPERIODO],[CIDEMPLEADO] ");
                            query.AppendLine($",[CIDCONCEPTO],[CIDTIPOMOVIMIENTO] ");
                            query.AppendLine($",[CIDUSUARIO],[CFECHAMOVIMIENTOMOVIL] ");
                            query.AppendLine($",[CIDEQUIPO],[CHORAREQ],[CLECTOR] ");
                            query.AppendLine($",[CHORAREAL],[CIDTIPOORIGEN] ");
                            query.AppendLine($",[CIDEIMSS],[CIDTIPOCONSULTA] ");
                            query.AppendLine($",[CWEBORIGEN] ");
                            query.AppendLine($",[cIMPORTE],[cTIPOCALCULO]) ");
                            query.AppendLine($"VALUES ");

                            // Each pair becomes one VALUES tuple: the part after '|' is
                            // CIDCONCEPTO and the part before is cIMPORTE. For example,
                            // 2359.57|10011 stores concept 10011 with amount 2359.57, and the
                            // movement date is also written to CFECHAMOVIMIENTOMOVIL.
                            foreach (string incSplit in incidenciasArray)
                            {
                                //Obteniendo el split del incidenicasArray
                                string[] incidenciasInsertSplit = incSplit.Split('|');

                                // Elements without exactly one '|', such as an empty string, are
                                // skipped here and in the UPDATE loop, so both loops see the same
                                // pairs.
                                if(incidenciasInsertSplit.Length==2)
                                {
                                    // Both parts go into the SQL unquoted. A non-numeric amount or
                                    // concept throws, which drops the whole batch because nothing
                                    // is sent until the end.
                                    incidenciasInsertSplit[0] = numeroSQL(incidenciasInsertSplit[0]);
                                    incidenciasInsertSplit[1] = numeroSQL(incidenciasInsertSplit[1]);
                                    // The first tuple has no leading comma and each later one is
                                    // prefixed with one, giving a list like (…),(…),(…).
                                    QUERY_INSERCIONINCIDENCIAS += QUERY_INSERCIONINCIDENCIAS != ""
                                        ? $",(@CFECHA{IDPeriodo}{codigoEmpleado},@CIDPERIODO,@CIDEMPLEADO,{incidenciasInsertSplit[1]},@CIDTIPOMOVIMIENTO " +
                                          $",@CIDUSUARIO,'{Convert.ToDateTime(fechaMovto).ToString(formatoFechaSQL)}',@CIDEQUIPO,@CHORAREQ,@CLECTOR " +
                                          $",@CHORAREAL,@CIDTIPOORIGEN,@CIDEIMSS,@CIDTIPOCONSULTA,@CWEBORIGEN,{incidenciasInsertSplit[0]},@CTIPOCALCULO)"
                                        : $"(@CFECHA{IDPeriodo}{codigoEmpleado},@CIDPERIODO,@CIDEMPLEADO,{incidenciasInsertSplit[1]},@CIDTIPOMOVIMIENTO " +
                                          $",@CIDUSUARIO,'{Convert.ToDateTime(fechaMovto).ToString(formatoFechaSQL)}',@CIDEQUIPO,@CHORAREQ,@CLECTOR " +
                                          $",@CHORAREAL,@CIDTIPOORIGEN,@CIDEIMSS,@CIDTIPOCONSULTA,@CWEBORIGEN,{incidenciasInsertSplit[0]},@CTIPOCALCULO)";
                                }
                            }

                            // All tuples are appended after VALUES, so they are inserted by a
                            // single INSERT statement guarded by the IF NOT EXISTS above.
                            query.AppendLine(QUERY_INSERCIONINCIDENCIAS);
                            query.AppendLine($"");
                            // A second pass over the same pairs updates cIMPORTE wherever a row
                            // with this period, employee, date and concept exists. On a first call
                            // it rewrites the amounts just inserted, and on later calls it is the
                            // only way the amounts change.
                            foreach (string incSplit in incidenciasArray)
                            {
                                //Obteniendo el split del incidenicasArray.
                                string[] incidenciasInsertSplit = incSplit.Split('|');

                                if (incidenciasInsertSplit.Length == 2)
                                {
                                    incidenciasInsertSplit[0] = numeroSQL(incidenciasInsertSplit[0]);
                                    incidenciasInsertSplit[1] = numeroSQL(incidenciasInsertSplit[1]);
                                    // The date is compared through the same formatted literal used
                                    // in the INSERT, so both steps match the same CFECHA value.
                                    query.AppendLine($"IF EXISTS(SELECT * FROM nom10011 WHERE CIDPERIODO={IDPeriodo} AND CIDEMPLEADO={codigoEmpleado} AND CFECHA='{Convert.ToDateTime(fechaMovto).ToString(formatoFechaSQL)}' AND CIDCONCEPTO={incidenciasInsertSplit[1]}) ");
                                    query.AppendLine($"BEGIN ");
                                    query.AppendLine($"UPDATE nom10011 ");
                                    query.AppendLine($"SET cIMPORTE={incidenciasInsertSplit[0]} ");
                                    query.AppendLine($"FROM nom10011 ");
                                    query.AppendLine($"WHERE 1=1 ");
                                    query.AppendLine($"AND CIDPERIODO={IDPeriodo} ");
                                    query.AppendLine($"AND CIDEMPLEADO={codigoEmpleado} ");
                                    query.AppendLine($"AND CFECHA='{Convert.ToDateTime(fechaMovto).ToString(formatoFechaSQL)}' ");
                                    query.AppendLine($"AND CIDCONCEPTO={incidenciasInsertSplit[1]} END ");
                                }
                            }

                            if (query.ToString().Length > 0)
                            {
                                // The DECLARE, the conditional INSERT and every UPDATE go to the
                                // server as one batch, which keeps the @ variables in scope for
                                // all the tuples.
                                setInsertQuery(query.ToString(), con);
                            }

                        }
                        else
                        {
                            //Si no esta abierta la conexion da el error el siguiente mensaje:
                            mensajeError = "Error abriendo la conexion con el Servidor.";
                            error = true;
                        }
                    }

                   
                }
                else
                {
                    //Si la tabla no tiene informacion....
                    mensajeError = "Error Obtener Información de la base de datos.";
                    error = true;

                }



            }
            catch (System.Exception ex)
            {
                error = true;
                mensajeError = (ex.Message == null) ? "" : ex.Message;
            }

            // True means some step above failed or threw, and mensajeError holds the reason.
            return error;
        }


        // Obtener el id del periodo que esta actualmente ABIERTO.
        public DataTable SELECT_IDPeriodoCONTPAQiNominas(string unidadNegocio,string nombrePeriodo,string numeroPeriodo)
        {
            // Looks up the id of the nom10001 period whose status is 'ABIERTO' and whose name and
            // number match the arguments. The result has one ID_PERIODO column and may hold zero
            // rows or several.
            query.Clear();
            //Limpiando variables de tablas, campos y condiciones.
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();

            DataTable tablaDatos = new DataTable();

            //Conexion
            con = new SqlConnection();

            //Variable de error en nulo
            error = false;
            //Variable de error
            mensajeError = "";

            try
            {

                //Obtener acceso al CONTPAQi
                DataTable tablaAccesoCONTPAQinominas = SELECT_AccesoCONTPAQiNominas(unidadNegocio);

                query.Clear();

                //Limpiando variables de tablas, campos y condiciones.
                tablaSB.Clear();
                campoSB.Clear();
                whereSB.Clear();

                //Si la tabla tiene algun registro....
                if (tablaAccesoCONTPAQinominas != null && tablaAccesoCONTPAQinominas.Rows.Count > 0)
                {
                    servidorCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][1].ToString();
                    usuarioCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][2].ToString();
                    passCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][3].ToString();
                    bdCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][0].ToString();

                    //Creando objeto de conexion
                    con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);

                    //Si el objeto de conexion estab abierto....
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        //Query SELECT
                        query.AppendLine($"");
                        query.AppendLine($"SELECT CIDPERIODO ");
                        query.AppendLine($"as ID_PERIODO");
                        query.AppendLine($"FROM nom10001 ");
                        query.AppendLine($"WHERE ");
                        query.AppendLine($"CSTATUSPERIODO='ABIERTO' ");
                        // Name and number are compared as text. escaparTextoSQL doubles any quote,
                        // so a value containing ' stays inside its literal.
                        query.AppendLine($" AND CNOMBREPERIODO='{escaparTextoSQL(nombrePeriodo)}' ");
                        query.AppendLine($" AND CNUMEROPERIODO='{escaparTextoSQL(numeroPeriodo)}' ");
                        query.AppendLine($"");

                        tablaDatos = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        //Si no esta abierta la conexion da el error el siguiente mensaje:
                        mensajeError = "Error abriendo la conexion con el Servidor.";
                        error = true;
                    }

                }
                else
                {
                    //Si la tabla no tiene informacion....
                    mensajeError = "Error Obtener Información de la base de datos.";
                    error = true;

                }
            }
            catch (System.Exception ex)
            {
                error = true;
                mensajeError = (ex.Message == null) ? "" : ex.Message;
            }

            return tablaDatos;
        }


        /// Metodo para insertar o actualizar[UPDATE] incidencias en la tabla 'tbl_CYTATORIngresoIncidencias'.
        public DataTable INSERT_UPDATE_Movtos_IncidenciasTemporales(string clave, string fechaIncidencia, string periodo, string incidencia, string[] datosIncidenciaINSERT)
        {   

            // Stores one incidence in the local table tbl_cytatorAnticipos unless a row with the
            // same idIncidencia, date and period is already there. The outcome is reported only
            // through error and mensajeError; the returned table is the empty one created below.
            query.Clear();
            //Variable de error en nulo
            error = false;
            //Variable de error
            mensajeError = "";

            formatoFechaSQL = "";

            DataTable tablaDatos = new DataTable();

            try
            {
                con = new SqlConnection();
                SELECT_Acceso();

                // Connection data comes from servidorSQL, usuarioSQL, passSQL and bdSQL after
                // SELECT_Acceso. If any of them is blank or whitespace only, nothing is sent and
                // error is set.
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                    // Each date string is parsed with Convert.ToDateTime in the current culture
                    // and rewritten with this format. Text that does not parse throws and ends in
                    // the catch.
                    formatoFechaSQL = getObtenerFormatoFecha("");

                    //Insercion temporal de todas las incidencias
                    // periodo is the period's name, so it is compared as text, as @ID_PERIODO stores it.
                    query.AppendLine($"IF NOT EXISTS(SELECT * FROM tbl_cytatorAnticipos WHERE idIncidencia={numeroSQL(clave)} AND fecha='{Convert.ToDateTime(fechaIncidencia).ToString(formatoFechaSQL)}' AND idPeriodo='{escaparTextoSQL(periodo)}') ");
                    query.AppendLine($"BEGIN ");
                    query.AppendLine($"DECLARE @TIPO_INCIDENCIA VARCHAR(100) ");
                    query.AppendLine($"DECLARE @ID_INCIDENCIA VARCHAR(30) ");
                    query.AppendLine($"SET @TIPO_INCIDENCIA='{escaparTextoSQL(incidencia)}' ");
                    query.AppendLine($"DECLARE @FECHA DATETIME,@ID_PERIODO VARCHAR(30) ");
                    // clave has already passed numeroSQL in the existence check above, so only
                    // numeric keys get this far, but it is stored as text in a VARCHAR(30)
                    // variable.
                    query.AppendLine($"SET @ID_INCIDENCIA='{escaparTextoSQL(clave)}' ");
                    query.AppendLine($"SET @FECHA='{Convert.ToDateTime(fechaIncidencia).ToString(formatoFechaSQL)}' ");
                    query.AppendLine($"SET @ID_PERIODO='{escaparTextoSQL(periodo)}' ");
                    query.AppendLine($"");
                    // datosIncidenciaINSERT must have at least eight elements. Element 0 must be
                    // numeric and elements 4 and 6 must be parseable dates. A shorter array or a
                    // bad value throws before the batch is sent.
                    query.AppendLine($"INSERT INTO tbl_cytatorAnticipos (idIncidencia ");
                    query.AppendLine($",fecha,idPeriodo ");
                    query.AppendLine($",tipo_incidencia,tipo_movimiento,proveedor ");
                    query.AppendLine($",codigo_empleado ");
                    query.AppendLine($",apellido_paterno,apellido_materno ");
                    query.AppendLine($",nombres,area ");
                    query.AppendLine($",puesto,tipoNomina ");
                    query.AppendLine($",TipoPagoNomina,importe ");
                    query.AppendLine($",codigo_empresa) VALUES ");
                    // Every row stored here gets the fixed texts 'Dispersión' and 'CP' after the
                    // incidence type.
                    query.AppendLine($"(@ID_INCIDENCIA,@FECHA,@ID_PERIODO,@TIPO_INCIDENCIA,'Dispersión','CP' ");
                    query.AppendLine($",{numeroSQL(datosIncidenciaINSERT[0])} ");
                    query.AppendLine($",'{escaparTextoSQL(datosIncidenciaINSERT[1])}' ");
                    query.AppendLine($",'{escaparTextoSQL(datosIncidenciaINSERT[2])}' ");
                    query.AppendLine($",'{escaparTextoSQL(datosIncidenciaINSERT[3])}' ");
                    query.AppendLine($",'{Convert.ToDateTime(datosIncidenciaINSERT[4]).ToString(formatoFechaSQL)}' ");
                    query.AppendLine($",'{escaparTextoSQL(datosIncidenciaINSERT[5])}' ");
                    query.AppendLine($",'{Convert.ToDateTime(datosIncidenciaINSERT[6]).ToString(formatoFechaSQL)}' ");
                    // The incidence carries no amount or company here: importe 0, codigo_empresa ''.
                    query.AppendLine($",'{escaparTextoSQL(datosIncidenciaINSERT[7])}',0,'') END ");
                    // The whole IF NOT EXISTS … END block is sent as one batch, so calling this
                    // twice with the same clave, date and period inserts a single row.
                    setInsertQuery(query.ToString(), con);
                }
                else
                {
                    mensajeError = "Error Obtener Información de la base de datos.";
                    error = true;
                }

            }
            catch (System.Exception ex)
            {
                error = true;
                mensajeError = (ex.Message == null) ? "" : ex.Message;
            }

            return tablaDatos;
        }



        //-----------------------------------------------------------------------------------------------------------------------------
        //Metodo para hacer SELECT de las incidencias(anticipos) en la Nomina de cada Empresa por cada Unidad de negocio o FormaPago;
        public DataTable SELECT_Movtos_IncidenciasNom10010(string unidadNegocio, string periodo, string fechaI, string fechaF, DataTable dtClavesEmpleados,string nombrePeriodo,string numeroPeriodo)
        {
            // Lists pending incidences with employee, company and address data, limited to one
            // target period, a movement date range and a set of employee codes. It returns an
            // empty table and sets error on failure.
            query.Clear();
            //Limpiando variables de tablas, campos y condiciones.
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();

            DataTable tablaDatos = new DataTable();

            //Conexion
            con = new SqlConnection();

            //Variable de error en nulo
            error = false;
            //Variable de error
            mensajeError = "";

            // This becomes the comma-separated, quoted list of employee codes for the IN filter at
            // the end of the query.
            string clavesEmpleados = "";
            formatoFechaSQL = "";

            try
            {

                //Obtener acceso al CONTPAQi
                DataTable tablaAccesoCONTPAQinominas = SELECT_AccesoCONTPAQiNominas(unidadNegocio);

                query.Clear();

                //Limpiando variables de tablas, campos y condiciones.
                tablaSB.Clear();
                campoSB.Clear();
                whereSB.Clear();

                //Si la tabla tiene algun registro....
                if (tablaAccesoCONTPAQinominas != null && tablaAccesoCONTPAQinominas.Rows.Count > 0)
                {
                    servidorCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][1].ToString();
                    usuarioCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][2].ToString();
                    passCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][3].ToString();
                    bdCONTPAQiNominas = tablaAccesoCONTPAQinominas.Rows[0][0].ToString();

                    //Creando objeto de conexion
                    con = ConexionSQL(passCONTPAQiNominas, usuarioCONTPAQiNominas, bdCONTPAQiNominas, servidorCONTPAQiNominas);

                    //Si el objeto de conexion estab abierto....
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        //Obteniendo formato de de la fecha
                        formatoFechaSQL = getObtenerFormatoFecha("");

                        //De la tabla de clavesEmpleados obtener sus ids para crear el filtro :
                        foreach (DataRow drClaves in dtClavesEmpleados.Rows)
                        {
                            // Each code is read from column index 1 of dtClavesEmpleados, so rows
                            // with codes 001 and 015 give '001','015'. A null table throws here
                            // and ends in the catch.
                            clavesEmpleados += (clavesEmpleados != "") ? $",'{escaparTextoSQL(drClaves[1])}'" : $"'{escaparTextoSQL(drClaves[1])}'";
                        }

                        //Query SELECT
                        query.AppendLine($"");
                        query.AppendLine($"--CABECERA DE LOS NOMBRES DE LA SELECT");
                        query.AppendLine($"SELECT PE.cCodigoEmpleado as CLAVE ");
                        query.AppendLine($"	  ,RH.CRAZONSOCIAL AS EMPRESA " +
                                         $"	  ,CLA.CNOMBREPERIODO AS NOMBRE_PERIODO ");
                        query.AppendLine($"	  ,'' AS NUM_CUENTA " +
                                         $"	  ,'CP' AS FORMA_PAGO ");
                        // The address is joined with SQL +, so under SQL Server's default null
                        // handling a null in any part, such as an empty interior number, makes the
                        // whole DIRECCION_REDWELDEVAN null.
                        query.AppendLine($"	  ,PE.CNOMBRECALLE + ' #'+PE.CNUMEROEXTERIOR+' '+ ");
                        query.AppendLine($"	   PE.CNUMEROINTERIOR+' INTERIOR, '+PE.CNOMBRECOLONIA +', '+ ");
                        query.AppendLine($"	   PE.CNOMBREMUNICIPIO+', '+ " +
                                         $"	   PE.CNOMBREESTADO+' C.P. '+PE.CCODIGOPOSTAL  AS DIRECCION_REDWELDEVAN ");
                        query.AppendLine($"	  ,PE.CAPELLIDOPATERNO as PATERNO " +
                                         $"	  ,PE.CAPELLIDOMATERNO as MATERNO " +
                                         $"	  ,PE.CNOMBRE as NOMBRES ");
                        // Unlike SELECT_IncidenciasNom10022, the amount here is never multiplied
                        // by 100 for weekly periods; a value of 2359.57 stays 2359.57.
                        query.AppendLine($"	  ,CONVERT(VARCHAR(20),ROUND(CONVERT(NUMERIC(8,2),INC.CIMPORTEFIJOFLOAT),2))+'|'+CONVERT(CHAR(1),NIC.CTIPONOMINA__ID,103) AS 'INCIDENCIA' ");
                        query.AppendLine($"	  ,CONVERT(CHAR(10),INC.DFECHA,103) AS 'FECHA_MOVIMIENTO' ");
                        // TIPO_INCIDENCIA follows the same weekly and monthly rules as in
                        // SELECT_IncidenciasNom10022.
                        query.AppendLine($"	  ,CASE WHEN CLA.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"		CASE WHEN PG.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"			ROW_NUMBER()over(partition by pe.cCodigoEmpleado order by pg.CFECHAINICIOPAGO,ICA.CIDPERIODO) " +
                                         $"			ELSE MESES.CMES " +
                                         $"			END " +
                                         $"		WHEN CLA.CNOMBREPERIODO LIKE '%Mensual%' THEN " +
                                         $"			CASE WHEN PG.CNOMBREPERIODO LIKE '%Semanal%' THEN " +
                                         $"				1 " +
                                         $"			ELSE 0 " +
                                         $"			END " +
                                         $"	   END 'TIPO_INCIDENCIA' ");
                        query.AppendLine($"	  ,CONVERT(CHAR(10),ICA.CFECHAFINPAGO,103) as 'FECHA_DIFERENCIA_NOMINA' ");
                        query.AppendLine($"FROM nom10026A ICA ");
                        query.AppendLine("");
                        query.AppendLine($"JOIN nom10001 CLA ON ICA.CIDPERIODO=CLA.CIDPERIODO " +
                                         $"JOIN nom10026 INC ON ICA.CIDPERIODOORIGEN=INC.TIIDPERIODO AND ICA.CIDEMPLEADO=INC.TIIDEMPLEADO AND INC.CIDCONCEPTO=ICA.CIDCONCEPTO ");
                        query.AppendLine($"join nom10021 NIC on nic.CIDCONCEPTONOMINA=ICA.CIDCONCEPTO " +
                                         $"join nom10001 PG on pg.CIDPERIODO=INC.TIIDPERIODO ");
                        query.AppendLine("");
                        query.AppendLine($"join nom10009 pe on pe.CIDEMPLEADO=INC.TIIDEMPLEADO " +
                                         $"LEFT OUTER JOIN NOM10031 MESES ON MESES.CFECHAMESPOL= pg.CFECHAINICIOPAGO ");
                        // This is an inner join, so rows whose period company has no rh40054 entry
                        // are left out, and EMPRESA comes from that entry.
                        query.AppendLine($"JOIN rh40054 RH on RH.CIDEMPRESA = cla.CIDEMPRESA ");
                        query.AppendLine($"WHERE ICA.SYNC IS NULL AND ica.ctipoFVFT=1 ");
                        // Rows are kept only for the target period with this exact name and
                        // number, in addition to the pending-row filter shared with
                        // SELECT_IncidenciasNom10022.
                        query.AppendLine($" AND CLA.CNOMBREPERIODO='{escaparTextoSQL(nombrePeriodo)}' " +
                                         $" AND CLA.CNUMEROPERIODO='{escaparTextoSQL(numeroPeriodo)}' ");
                        // BETWEEN includes both ends. fechaI and fechaF are parsed in the current
                        // culture and rewritten with formatoFechaSQL.
                        query.AppendLine($" AND INC.DFECHA BETWEEN '{Convert.ToDateTime(fechaI).ToString(formatoFechaSQL)}' AND '{Convert.ToDateTime(fechaF).ToString(formatoFechaSQL)}' ");
                        // Only employees whose code is in the list built from dtClavesEmpleados
                        // are returned.
                        query.AppendLine($" AND PE.cCodigoEmpleado IN ({clavesEmpleados})");


                        tablaDatos = getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        //Si no esta abierta la conexion da el error el siguiente mensaje:
                        mensajeError = "Error abriendo la conexion con el Servidor.";
                        error = true;
                    }

                }
                else
                {
                    //Si la tabla no tiene informacion....
                    mensajeError = "Error Obtener Información de la base de datos.";
                    error = true;

                }
            }
            catch (System.Exception ex)
            {
                error = true;
                mensajeError = (ex.Message == null) ? "" : ex.Message;
            }

            return tablaDatos;
        }

        // Duplica las comillas simples de un valor de texto que se concatena entre comillas en una consulta.
        private static string escaparTextoSQL(object valor)
        {
            // Convert.ToString gives an empty string for null, and the ?? covers any remaining
            // null. Each quote is doubled, so O'Brien becomes O''Brien inside the surrounding
            // quotes.
            return (Convert.ToString(valor) ?? "").Replace("'", "''");
        }

        // Comprueba que un valor que se concatena sin comillas en una consulta sea un numero.
        private static string numeroSQL(string valor)
        {
            decimal numero;
            // Optional sign, one decimal point and surrounding spaces are accepted with an
            // invariant culture. For example, 2359.57 and -3 pass, while 2359,57, 1,000 and 1e3
            // throw FormatException, as does null.
            if (valor == null || !decimal.TryParse(valor, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out numero))
            {
                throw new FormatException("Valor numérico no válido.");
            }
            // The original text is returned, not the parsed number, so any accepted leading or
            // trailing spaces stay in the SQL.
            return valor;
        }

    }
}
