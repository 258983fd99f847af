/*
 * Copies one employee from a source database, reached with connection data in the caller's array,
 * into the prlempleado table of the database configured through SELECT_Acceso. Both public methods
 * work on a thread-pool thread in the same order: load the settings, then run one batch on the
 * source connection. That batch returns the employee's columns and also writes prlempdep and edico
 * there. They then close it, point con at the configured database, and insert or update depending
 * on what existeEmpleadoSQL returns. ConsultarEmpleadoOrigen binds the batch's parameters and
 * fills the table that both methods read by column position. The methods share the query, con,
 * formatoFechaSQL, mensajeError and error fields, so calls must not overlap.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Integrador_CYTATOR_a_Nominas.Clases {
    internal partial class ClsMetodos {
        #region Metodos para insertar y actualizar datos en empleados de nominas
        /// <summary>
        /// Inserts the employee when the source has an active row for it and existeEmpleadoSQL
        /// returns false. Entries 0 to 3 of the array are the source server, user, password and
        /// database. Entries 4 to 6 are query keys and entry 7 is a date format, so the array needs
        /// at least eight entries; a shorter one throws inside the try and yields false. The result
        /// is also true when nothing is inserted because no source row exists or the employee is
        /// already there.
        /// </summary>
        public async Task<bool> InsertarEmpleadosNominas(string[] arregloInformacion) {
            // query is a shared builder; clearing it before the worker starts drops any SQL text
            // left by an earlier call, so the batch below begins empty.
            query.Clear();
            // The lambda's bool becomes the task's result, so isInserted is read only after every
            // branch and the finally block have run.
            return await Task.Run(() => {
                bool isInserted = true;
                DataTable dtEmpleado = new DataTable();
                
                try {
                    // Loads servidorCYTATOR, usuarioCYTATOR, passCYTATOR and bdCYTATOR. If any
                    // of them is null, Trim throws, and the catch below reports it.
                    SELECT_Acceso();
                    // Only when all four configured settings hold non-blank text is any connection
                    // opened; otherwise the else branch sets the error fields without touching
                    // either database.
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0) {
                        
                        // The arguments follow the same order as the configured connection below
                        // (password, user, database, server), taken from entries 2, 1, 3 and 0.
                        con = ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);
                        // This first statement is the only one in the batch that returns rows, so
                        // it alone fills dtEmpleado: thirty columns, several repeated, from active
                        // edico rows with employee number @pEmpleado. It does not filter by
                        // location, so a number present in several locations yields several rows,
                        // and only the first is used. Column positions, not names, drive the
                        // parameter mapping below.
                        query.AppendLine("select edic_loccod, edic_numemp, edic_nomemp, edic_nomemp, edic_numemp, edic_locnum, edic_locnum, edic_locnum, " +
                                         "edic_locnum, edic_locnum, edic_locnum, edic_locnum, edic_locnum, edic_locmon, edic_locdat, edic_rotatl, " +
                                         "edic_loccod, edic_locnum, edic_loccod, edic_loccod, edic_loccod, edic_locmon, edic_locmon, edic_locmon, " +
                                         "edic_locdat, edic_locdat, edic_locdat, edic_locmon, edic_locnum, edic_locmon " +
                                         "from edico where edic_stsemp = '1' and edic_numemp = @pEmpleado");
                        // The statements from here on run in the same command after the first
                        // select; they assign T-SQL variables and write to the source database,
                        // but add no rows to dtEmpleado.
                        query.AppendLine("SET ansi_warnings off");
                        query.AppendLine("SET ANSI_NULLS ON");
                        query.AppendLine("declare @mesg varchar(254)");
                        // The variables the batch assigns; @n1 is the employee's key in its location.
                        query.AppendLine("declare @n1 varchar(254)=@pEmpleadoLoc,@n7 varchar(254),@n8 varchar(254),@n9 varchar(254),@n13 varchar(254),@n14 varchar(254),@n15 varchar(254),@n17 varchar(254),@n18 varchar(254),@n20 varchar(254)");
                        query.AppendLine("declare @n21 varchar(254),@n22 varchar(254),@n25 varchar(254),@n30 varchar(254),@n31 varchar(254),@n33 varchar(254),@n36 varchar(254),@n37 varchar(254),@n39 varchar(254)");
                        // The month and year come from the database server's clock, not the
                        // client's.
                        query.AppendLine("		DECLARE @MesProceso tinyint");
                        query.AppendLine("		SELECT  @MesProceso =  convert( tinyint, datepart(m, getdate()))");
                        query.AppendLine("		DECLARE @AnioProceso smallint");
                        query.AppendLine("		SELECT  @AnioProceso =  convert( smallint, datepart(yy, getdate()))");
                        query.AppendLine("        declare @salariobase money");
                        query.AppendLine("		select      @salariobase = edic_saldia");
                        query.AppendLine("		               from edi_empdiasal");
                        query.AppendLine("		               where edic_loccod =  @pLocalidad");
                        query.AppendLine("		               and	edic_numemp = @pEmpleadoLoc");
                        // These comparisons are textual: month 3 becomes '3 ' in char(2), which
                        // equals a stored '3' because trailing spaces are ignored, but does not
                        // equal '03'.
                        query.AppendLine("		               and	edic_empano = convert(char(4),@AnioProceso)");
                        query.AppendLine("		               and	edic_empmes = convert(char(2),@MesProceso)");
                        // The not exists keeps only the row with the highest edic_dtemes for the
                        // location, employee and whole year. Because the month filter also
                        // applies, @salariobase stays NULL when that latest row belongs to another
                        // month or when no row exists.
                        query.AppendLine("		               and not exists (select edic_loccod from edi_empdiasal a1 where a1.edic_loccod = edi_empdiasal.edic_loccod and  a1.edic_numemp = edi_empdiasal.edic_numemp and a1.edic_empano = edi_empdiasal.edic_empano and a1.edic_dtemes > edi_empdiasal.edic_dtemes)");
                        query.AppendLine("declare @newcode char(30)");
                        query.AppendLine("set @newcode=@n1");
                        // Makes sure the source prlempdep holds a row for this location with
                        // prlemppa 0 and prlemsap equal to @newcode, the char(30) copy of
                        // @pEmpleadoLoc; the check keeps repeated runs from adding duplicates.
                        query.AppendLine("if not exists(select * from prlempdep (nolock) where prlempdep.prlemplc = @pLocalidad and prlemppa = 0 and prlemsap = @newcode)");
                        query.AppendLine("begin");
                        query.AppendLine("  insert into prlempdep (prlemplc,prlemppa,prlemsap)");
                        query.AppendLine("  values (@pLocalidad,0,@newcode)");
                        query.AppendLine("end");
                        // Assigns the variables from the active edico row for @pLocalidad and
                        // @pEmpleadoLoc; when no row matches, they keep their earlier values,
                        // which are NULL except @n1.
                        query.AppendLine("select @n7=E.edic_nomemp,");
                        query.AppendLine("@n8=E.edic_depcod,");
                        query.AppendLine("@n9=E.edic_obrcod,");
                        query.AppendLine("@n13=E.edic_pueesp,");
                        // Since the WHERE keeps only status '1', @n14 is '1' whenever this select
                        // sets it.
                        query.AppendLine("@n14=case E.edic_stsemp when '1' then '1' else '0' end,");
                        query.AppendLine("@n15=@salariobase,");
                        query.AppendLine("@n17=E.edic_locdat,");
                        query.AppendLine("@n18=isnull(prlemppa,0),");
                        query.AppendLine("@n20=case E.edic_tipsal when 'X' then '1' else '0' end,");
                        query.AppendLine("@n21=E.edic_tipsal,");
                        query.AppendLine("@n22=E.edic_salvar,");
                        query.AppendLine("@n25=E.edic_sexemp,");
                        query.AppendLine("@n30=@newcode,");
                        query.AppendLine("@n31=@newcode,");
                        query.AppendLine("@n33=E.edic_topdia,");
                        // Falls back to the month's base salary: an edic_salmon of 0, a negative
                        // value or NULL gives @salariobase, which may itself be NULL, while 250.5
                        // stays 250.5.
                        query.AppendLine("@n36=case when convert(decimal(16,5),E.edic_salmon) <=0 OR E.edic_salmon IS NULL THEN @salariobase ELSE E.edic_salmon END,");
                        query.AppendLine("@n37=E.edic_sueint,");
                        query.AppendLine("@n39='X'");
                        query.AppendLine("from edico E(nolock)");
                        query.AppendLine("where E.edic_loccod=@pLocalidad and E.edic_numemp=@pEmpleadoLoc and isnull(E.edic_stsemp,'0')='1'");
                        // @@rowcount reflects the assigning select just before, so this edico
                        // update runs only when the active employee was found in @pLocalidad, and
                        // it writes back the edic_tipsal value just read.
                        query.AppendLine("if @@rowcount>0");
                        query.AppendLine("begin");
                        query.AppendLine("  update edico set edic_tipsal=@n21");
                        query.AppendLine("  where edic_loccod=@pLocalidad and edic_numemp=@pEmpleadoLoc ");
                        query.AppendLine("end");
                        // formatoFechaSQL comes from entry 7 and is used later to format the two
                        // date values sent to prlempleado.
                        formatoFechaSQL = arregloInformacion[7];
                        // Binds @pEmpleado, @pLocalidad and @pEmpleadoLoc from entries 4, 5 and 6
                        // and runs the whole batch on the source connection.
                        dtEmpleado = ConsultarEmpleadoOrigen(query.ToString(), con, arregloInformacion);
                        
                        // An empty table means no active employee with that number: nothing is
                        // written to prlempleado and the method still returns true.
                        if ((dtEmpleado != null) && (dtEmpleado.Rows.Count > 0)) {
                            // The source connection is closed before con points to the payroll
                            // database, which the finally block closes.
                            con.Close();
                            // These arguments are the fields SELECT_Acceso filled, so the
                            // existence check and the insert both go to the configured database.
                            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                            // The insert runs only when existeEmpleadoSQL returns false for entry
                            // 6, the same key bound to @pEmpleadoLoc; otherwise the method ends
                            // with true and prlempleado is left as it is.
                            if (existeEmpleadoSQL(con, arregloInformacion[6]) == false) {
                            
                                query.Clear();
                                // The 48 target columns are listed in the order of @n1 to @n48;
                                // adding or removing one means renumbering every later parameter
                                // and changing the loop bound below.
                                query.AppendLine("insert into prlempleado ");
                                query.AppendLine("( ");
                                query.AppendLine("prlempnum,");
                                query.AppendLine("prlempnom,");
                                query.AppendLine("prlempape,");
                                query.AppendLine("prlempnrc,");
                                query.AppendLine("prlplcsap,");
                                query.AppendLine("prlordsap,");
                                query.AppendLine("prlcosto,");
                                query.AppendLine("prlccnom,");
                                query.AppendLine("prlnumemp,");
                                query.AppendLine("prleobra,");
                                query.AppendLine("prleactivo,");
                                query.AppendLine("prleimporte,");
                                query.AppendLine("prlefchalt,");
                                query.AppendLine("prlbloc,");
                                query.AppendLine("prlblocmot,");
                                query.AppendLine("prlstatsap,");
                                query.AppendLine("prlpern,");
                                query.AppendLine("prldpto,");
                                query.AppendLine("prlclavepi,");
                                query.AppendLine("prlclavembp,");
                                query.AppendLine("prlnivimporte,");
                                query.AppendLine("prltkn,");
                                query.AppendLine("merpago,");
                                query.AppendLine("prlturnosap,");
                                query.AppendLine("prlturnom,");
                                query.AppendLine("merpagov,");
                                query.AppendLine("prlempsexo,");
                                query.AppendLine("merpagoc,");
                                query.AppendLine("factvaca,");
                                query.AppendLine("prlempplc,");
                                query.AppendLine("prlconst,");
                                query.AppendLine("prljordiaria,");
                                query.AppendLine("prljorprom,");
                                query.AppendLine("prlimsert,");
                                query.AppendLine("prltipcon,");
                                query.AppendLine("cuentapp,");
                                query.AppendLine("prltipsal,");
                                query.AppendLine("porcpp,");
                                query.AppendLine("prlfecing,");
                                query.AppendLine("prlfecsap,");
                                query.AppendLine("prlsalario,");
                                query.AppendLine("prltopsal,");
                                query.AppendLine("prlcartilla,");
                                query.AppendLine("prlrotatl,");
                                query.AppendLine("prldiasalimss,");
                                query.AppendLine("prlclavesp,");
                                query.AppendLine("prlestatus, ");
                                query.AppendLine("prlmotbaja) ");
                                query.AppendLine("values (@n1,@n2,@n3,@n4,@n5,@n6,@n7,@n8,@n9,@n10,@n11,@n12,@n13,@n14,@n15,@n16,@n17,@n18,@n19,@n20," +
                                    " @n21,@n22,@n23,@n24,@n25,@n26,@n27,@n28,@n29,@n30,@n31,@n32,@n33,@n34,@n35,@n36,@n37,@n38,@n39,@n40,@n41,@n42," +
                                    " @n43,@n44,@n45,@n46,@n47,@n48)");

                                SqlCommand cmd = new SqlCommand(query.ToString(), con);
                                // Parameters map to row positions with an offset. @n1 to @n5 take
                                // columns 0 to 4, column 5 is skipped, @n6 to @n26 take columns 6
                                // to 26, and @n28 takes column 27. For example, @n5 gets column 4,
                                // edic_numemp, and @n9 gets column 9, edic_locnum. Columns 28 and
                                // 29 are not used.
                                cmd.Parameters.Add("@n1", SqlDbType.Char).Value = dtEmpleado.Rows[0][0];
                                cmd.Parameters.Add("@n2", SqlDbType.Char).Value = dtEmpleado.Rows[0][1];
                                cmd.Parameters.Add("@n3", SqlDbType.Char).Value = dtEmpleado.Rows[0][2];
                                cmd.Parameters.Add("@n4", SqlDbType.Char).Value = dtEmpleado.Rows[0][3];
                                cmd.Parameters.Add("@n5", SqlDbType.Char).Value = dtEmpleado.Rows[0][4];
                                cmd.Parameters.Add("@n6", SqlDbType.Char).Value = dtEmpleado.Rows[0][6];
                                cmd.Parameters.Add("@n7", SqlDbType.Char).Value = dtEmpleado.Rows[0][7];
                                cmd.Parameters.Add("@n8", SqlDbType.Char).Value = dtEmpleado.Rows[0][8];
                                cmd.Parameters.Add("@n9", SqlDbType.Char).Value = dtEmpleado.Rows[0][9];
                                cmd.Parameters.Add("@n10", SqlDbType.Char).Value = dtEmpleado.Rows[0][10];
                                cmd.Parameters.Add("@n11", SqlDbType.Char).Value = dtEmpleado.Rows[0][11];
                                cmd.Parameters.Add("@n12", SqlDbType.Char).Value = dtEmpleado.Rows[0][12];
                                cmd.Parameters.Add("@n13", SqlDbType.Decimal).Value = dtEmpleado.Rows[0][13];
                                // Convert.ToDateTime throws when column 14 is DBNull, which sends
                                // the call to the catch. Otherwise the date travels as text in the
                                // entry-7 format, so that pattern has to be one SQL Server can
                                // read back as a date.
                                cmd.Parameters.Add("@n14", SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0][14]).ToString(formatoFechaSQL);
                                cmd.Parameters.Add("@n15", SqlDbType.Bit).Value = dtEmpleado.Rows[0][15];
                                cmd.Parameters.Add("@n16", SqlDbType.Char).Value = dtEmpleado.Rows[0][16];
                                cmd.Parameters.Add("@n17", SqlDbType.Char).Value = dtEmpleado.Rows[0][17];
                                cmd.Parameters.Add("@n18", SqlDbType.Char).Value = dtEmpleado.Rows[0][18];
                                cmd.Parameters.Add("@n19", SqlDbType.Char).Value = dtEmpleado.Rows[0][19];
                                cmd.Parameters.Add("@n20", SqlDbType.Decimal).Value = dtEmpleado.Rows[0][20];
                                cmd.Parameters.Add("@n21", SqlDbType.Decimal).Value = dtEmpleado.Rows[0][21];
                                cmd.Parameters.Add("@n22", SqlDbType.Money).Value = dtEmpleado.Rows[0][22];
                                cmd.Parameters.Add("@n23", SqlDbType.Char).Value = dtEmpleado.Rows[0][23];
                                // Same conversion as @n14, applied to column 24; a NULL there also
                                // abandons the insert before it runs.
                                cmd.Parameters.Add("@n24", SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0][24]).ToString(formatoFechaSQL);
                                cmd.Parameters.Add("@n25", SqlDbType.Char).Value = dtEmpleado.Rows[0][25];
                                cmd.Parameters.Add("@n26", SqlDbType.Decimal).Value = dtEmpleado.Rows[0][26];
                                // @n27 (prlempsexo) is the constant 1 rather than a value from the
                                // source row.
                                cmd.Parameters.Add("@n27", SqlDbType.Decimal).Value = 1;
                                cmd.Parameters.Add("@n28", SqlDbType.Char).Value = dtEmpleado.Rows[0][27];
                                // The source row has no value for the columns after the 28th: they are stored as NULL.
                                for (int n = 29; n <= 48; n++) cmd.Parameters.Add("@n" + n, SqlDbType.Char).Value = DBNull.Value;
                                // Executes the single-row insert; a constraint or conversion error
                                // here reaches the catch and the result becomes false.
                                cmd.ExecuteNonQuery();
                                con.Close();
                            }
                        }
                    } else {
                        // Missing settings make this method return false, as in the update method.
                        mensajeError = "Verifique que los datos esten completos para la conexion a base de datos.\nRevise la información en la opción de configuraciones.";
                        // error and mensajeError are shared fields for the caller; they are set
                        // only in this branch, not when an exception is caught.
                        error = true;
                        isInserted = false;
                    }
                    
                } catch (Exception ex) {
                    // Failures from either database, the array or the date conversions end here.
                    // The message is shown from the worker thread and the method returns false,
                    // while mensajeError and error stay as they were.
                    MessageBox.Show(ex.Message);
                    isInserted = false;
                } finally {
                    // Closes whichever connection con holds when the failure happened: the source
                    // one if it came before the switch, the configured one after it.
                    if (con != null && con.State == ConnectionState.Open)
                        con.Close();
                }
                return isInserted;
            });
        }
        /// <summary>
        /// Metodo para actualizar informacion de cytator
        /// </summary>
        /// <param name="arregloInformacion"> Arreglo de informacion: [0] Servidor  [1] Usuario  [2] Password  [3] DB  [4] Empleado  [5] Localidad CYTATOR</param>
        public async Task<bool> ActualizarEmpleadosNominas(string[] arregloInformacion) {
            // Updates prlempleado when the source has an active row and existeEmpleadoSQL returns
            // true. It takes the same array as the insert method, including entries 6 and 7, which
            // go beyond those in the summary. The worker writes isUpdated through the closure, and
            // the method returns it after the await; the result is also true when nothing is
            // updated.
            bool isUpdated = true;
            DataTable dtEmpleado = new DataTable();
            query.Clear();
            // The settings check, source batch and connection switch match the insert method; only
            // the statement sent to the configured database differs.
            await Task.Run(() => {
                try {
                    SELECT_Acceso();
                    if (servidorCYTATOR.Trim().Length > 0 && usuarioCYTATOR.Trim().Length > 0 && passCYTATOR.Trim().Length > 0 && bdCYTATOR.Trim().Length > 0) {
                        con = ConexionSQL(arregloInformacion[2], arregloInformacion[1], arregloInformacion[3], arregloInformacion[0]);
                        // As in the insert, only this first select fills dtEmpleado, without
                        // filtering by location, and the statements after it write prlempdep and
                        // edico in the source database.
                        query.AppendLine("select edic_loccod, edic_numemp, edic_nomemp, edic_nomemp, edic_numemp, edic_locnum, edic_locnum, edic_locnum, " +
                                         "edic_locnum, edic_locnum, edic_locnum, edic_locnum, edic_locnum, edic_locmon, edic_locdat, edic_rotatl, " +
                                         "edic_loccod, edic_locnum, edic_loccod, edic_loccod, edic_loccod, edic_locmon, edic_locmon, edic_locmon, " +
                                         "edic_locdat, edic_locdat, edic_locdat, edic_locmon, edic_locnum, edic_locmon " +
                                         "from edico where edic_stsemp = '1' and edic_numemp = @pEmpleado");
                        query.AppendLine("SET ansi_warnings off");
                        query.AppendLine("SET ANSI_NULLS ON");
                        query.AppendLine("declare @mesg varchar(254)");
                        // The variables the batch assigns; @n1 is the employee's key in its location.
                        query.AppendLine("declare @n1 varchar(254)=@pEmpleadoLoc,@n7 varchar(254),@n8 varchar(254),@n9 varchar(254),@n13 varchar(254),@n14 varchar(254),@n15 varchar(254),@n17 varchar(254),@n18 varchar(254),@n20 varchar(254)");
                        query.AppendLine("declare @n21 varchar(254),@n22 varchar(254),@n25 varchar(254),@n30 varchar(254),@n31 varchar(254),@n33 varchar(254),@n36 varchar(254),@n37 varchar(254),@n39 varchar(254)");
                        query.AppendLine("		DECLARE @MesProceso tinyint");
                        query.AppendLine("		SELECT  @MesProceso =  convert( tinyint, datepart(m, getdate()))");
                        query.AppendLine("		DECLARE @AnioProceso smallint");
                        query.AppendLine("		SELECT  @AnioProceso =  convert( smallint, datepart(yy, getdate()))");
                        query.AppendLine("        declare @salariobase money");
                        query.AppendLine("		select      @salariobase = edic_saldia");
                        query.AppendLine("		               from edi_empdiasal");
                        query.AppendLine("		               where edic_loccod =  @pLocalidad");
                        query.AppendLine("		               and	edic_numemp = @pEmpleadoLoc");
                        query.AppendLine("		               and	edic_empano = convert(char(4),@AnioProceso)");
                        // Month 3 converts to '3 ', matching a stored '3' but not '03'; without a
                        // matching row @salariobase stays NULL.
                        query.AppendLine("		               and	edic_empmes = convert(char(2),@MesProceso)");
                        query.AppendLine("		               and not exists (select edic_loccod from edi_empdiasal a1 where a1.edic_loccod = edi_empdiasal.edic_loccod and  a1.edic_numemp = edi_empdiasal.edic_numemp and a1.edic_empano = edi_empdiasal.edic_empano and a1.edic_dtemes > edi_empdiasal.edic_dtemes)");
                        query.AppendLine("declare @newcode char(30)");
                        query.AppendLine("set @newcode=@n1");
                        // The existence check keeps repeated updates from adding duplicate
                        // prlempdep rows for the same location and code.
                        query.AppendLine("if not exists(select * from prlempdep (nolock) where prlempdep.prlemplc = @pLocalidad and prlemppa = 0 and prlemsap = @newcode)");
                        query.AppendLine("begin");
                        query.AppendLine("  insert into prlempdep (prlemplc,prlemppa,prlemsap)");
                        query.AppendLine("  values (@pLocalidad,0,@newcode)");
                        query.AppendLine("end");
                        query.AppendLine("select @n7=E.edic_nomemp,");
                        query.AppendLine("@n8=E.edic_depcod,");
                        query.AppendLine("@n9=E.edic_obrcod,");
                        query.AppendLine("@n13=E.edic_pueesp,");
                        query.AppendLine("@n14=case E.edic_stsemp when '1' then '1' else '0' end,");
                        query.AppendLine("@n15=@salariobase,");
                        query.AppendLine("@n17=E.edic_locdat,");
                        query.AppendLine("@n18=isnull(prlemppa,0),");
                        query.AppendLine("@n20=case E.edic_tipsal when 'X' then '1' else '0' end,");
                        query.AppendLine("@n21=E.edic_tipsal,");
                        query.AppendLine("@n22=E.edic_salvar,");
                        query.AppendLine("@n25=E.edic_sexemp,");
                        query.AppendLine("@n30=@newcode,");
                        query.AppendLine("@n31=@newcode,");
                        query.AppendLine("@n33=E.edic_topdia,");
                        // edic_salmon of 0, negative or NULL is replaced by @salariobase; any
                        // positive value is kept.
                        query.AppendLine("@n36=case when convert(decimal(16,5),E.edic_salmon) <=0 OR E.edic_salmon IS NULL THEN @salariobase ELSE E.edic_salmon END,");
                        query.AppendLine("@n37=E.edic_sueint,");
                        query.AppendLine("@n39='X'");
                        query.AppendLine("from edico E(nolock)");
                        query.AppendLine("where E.edic_loccod=@pLocalidad and E.edic_numemp=@pEmpleadoLoc and isnull(E.edic_stsemp,'0')='1'");
                        query.AppendLine("if @@rowcount>0");
                        query.AppendLine("begin");
                        query.AppendLine("  update edico set edic_tipsal=@n21");
                        query.AppendLine("  where edic_loccod=@pLocalidad and edic_numemp=@pEmpleadoLoc ");
                        query.AppendLine("end");
                        // The entry-7 format is applied to @n14 and @n24 below.
                        formatoFechaSQL = arregloInformacion[7];
                        dtEmpleado = ConsultarEmpleadoOrigen(query.ToString(), con, arregloInformacion);

                        // With no active source row, nothing is updated and isUpdated stays true.
                        if ((dtEmpleado != null) && (dtEmpleado.Rows.Count > 0)) {
                            con.Close();
                            con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                            // The update runs only when existeEmpleadoSQL returns true for entry
                            // 6, so an employee absent from prlempleado is not created by this
                            // method.
                            if (existeEmpleadoSQL(con, arregloInformacion[6])) {
                                query.Clear();

                                // @n1 to @n28 overwrite their columns outright, with NULL when the
                                // bound value is DBNull. @n29 to @n46 are wrapped in ISNULL, so a
                                // column changes only when its parameter carries a value.
                                query.AppendLine("UPDATE [prlempleado] SET    ");
                                query.AppendLine("prlempnum = @n1 ,");
                                query.AppendLine("prlempnom = @n2 ,");
                                query.AppendLine("prlempape = @n3 ,");
                                query.AppendLine("prlempnrc = @n4 ,");
                                query.AppendLine("prlplcsap = @n5 ,");
                                query.AppendLine("prlordsap = @n6 ,  ");
                                query.AppendLine("prlcosto = @n7 ,");
                                query.AppendLine("prlccnom = @n8 ,");
                                query.AppendLine("prlnumemp = @n9 ,");
                                query.AppendLine("prleobra = @n10 ,");
                                query.AppendLine("prleactivo = @n11 ,");
                                query.AppendLine("prleimporte = @n12 ,");
                                query.AppendLine("prlefchalt = @n13 ,");
                                query.AppendLine("prlbloc = @n14 ,");
                                query.AppendLine("prlblocmot = @n15 ,");
                                query.AppendLine("prlstatsap = @n16 ,");
                                query.AppendLine("prlpern = @n17 ,  ");
                                query.AppendLine("prldpto = @n18 ,");
                                query.AppendLine("prlclavepi = @n19 ,");
                                query.AppendLine("prlclavembp = @n20 ,");
                                query.AppendLine("prlnivimporte = @n21 ,");
                                query.AppendLine("prltkn = @n22 ,");
                                query.AppendLine("merpago = @n23 ,");
                                query.AppendLine("prlturnosap = @n24 ,");
                                query.AppendLine("prlturnom = @n25 ,  ");
                                query.AppendLine("merpagov = @n26 ,");
                                query.AppendLine("prlempsexo = @n27 ,");
                                query.AppendLine("merpagoc = @n28 ,");
                                query.AppendLine("factvaca = ISNULL(@n29, factvaca) ,");
                                query.AppendLine("prlempplc = ISNULL(@n30, prlempplc) ,");
                                query.AppendLine("prlconst = ISNULL(@n31, prlconst) ,");
                                query.AppendLine("prljordiaria = ISNULL(@n32, prljordiaria) ,  ");
                                query.AppendLine("prljorprom = ISNULL(@n33, prljorprom) ,");
                                query.AppendLine("prlimsert = ISNULL(@n34, prlimsert) ,");
                                query.AppendLine("prltipcon = ISNULL(@n35, prltipcon) ,");
                                query.AppendLine("cuentapp = ISNULL(@n36, cuentapp) ,");
                                query.AppendLine("prltipsal = ISNULL(@n37, prltipsal) ,");
                                query.AppendLine("porcpp = ISNULL(@n38, porcpp) ,  ");
                                query.AppendLine("prlfecing = ISNULL(@n39, prlfecing) ,");
                                query.AppendLine("prlfecsap = ISNULL(@n40, prlfecsap) ,");
                                query.AppendLine("prlsalario = ISNULL(@n41, prlsalario) ,");
                                query.AppendLine("prltopsal = ISNULL(@n42, prltopsal) ,");
                                query.AppendLine("prlcartilla = ISNULL(@n43, prlcartilla) ,");
                                query.AppendLine("prlrotatl = ISNULL(@n44, prlrotatl) ,  ");
                                query.AppendLine("prldiasalimss = ISNULL(@n45, prldiasalimss) ,");
                                query.AppendLine("prlclavesp = ISNULL(@n46, prlclavesp) ");
                                query.AppendLine("    ");
                                // Rows are matched by prlnumemp and prlplcsap, which are also
                                // written with the same @n9 and @n5, so the key pair keeps its
                                // value. Every row with that pair is updated. The pair comes from
                                // source columns 9 and 4, not from entry 6, which the existence
                                // check used.
                                query.AppendLine("WHERE prlnumemp=@n9 AND prlplcsap=@n5;");
                                query.AppendLine("    ");
                                query.AppendLine("SELECT TOP 1 @n47 = prlempcns ");
                                query.AppendLine("FROM [prlempleado]  ");
                                query.AppendLine("WHERE prlnumemp=@n9 AND prlplcsap=@n5; ");
                                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(query.ToString(), con);
                                // Same position mapping as the insert: columns 0 to 4 go to @n1 to
                                // @n5, column 5 is skipped, columns 6 to 26 go to @n6 to @n26,
                                // column 27 goes to @n28, and @n27 is fixed at 1.
                                cmd.Parameters.Add("@n1", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][0];
                                cmd.Parameters.Add("@n2", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][1];
                                cmd.Parameters.Add("@n3", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][2];
                                cmd.Parameters.Add("@n4", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][3];
                                cmd.Parameters.Add("@n5", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][4];
                                cmd.Parameters.Add("@n6", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][6];
                                cmd.Parameters.Add("@n7", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][7];
                                cmd.Parameters.Add("@n8", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][8];
                                cmd.Parameters.Add("@n9", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][9];
                                cmd.Parameters.Add("@n10", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][10];
                                cmd.Parameters.Add("@n11", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][11];
                                cmd.Parameters.Add("@n12", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][12];
                                cmd.Parameters.Add("@n13", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0][13];
                                // A NULL in column 14, or in column 24 below, throws in
                                // Convert.ToDateTime and abandons the update before it executes.
                                cmd.Parameters.Add("@n14", System.Data.SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0][14]).ToString(formatoFechaSQL);
                                cmd.Parameters.Add("@n15", System.Data.SqlDbType.Bit).Value = dtEmpleado.Rows[0][15];
                                cmd.Parameters.Add("@n16", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][16];
                                cmd.Parameters.Add("@n17", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][17];
                                cmd.Parameters.Add("@n18", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][18];
                                cmd.Parameters.Add("@n19", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][19];
                                cmd.Parameters.Add("@n20", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0][20];
                                cmd.Parameters.Add("@n21", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0][21];
                                cmd.Parameters.Add("@n22", System.Data.SqlDbType.Money).Value = dtEmpleado.Rows[0][22];
                                cmd.Parameters.Add("@n23", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][23];
                                cmd.Parameters.Add("@n24", System.Data.SqlDbType.Date).Value = Convert.ToDateTime(dtEmpleado.Rows[0][24]).ToString(formatoFechaSQL);
                                cmd.Parameters.Add("@n25", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][25];
                                cmd.Parameters.Add("@n26", System.Data.SqlDbType.Decimal).Value = dtEmpleado.Rows[0][26];
                                cmd.Parameters.Add("@n27", System.Data.SqlDbType.Decimal).Value = 1;
                                cmd.Parameters.Add("@n28", System.Data.SqlDbType.Char).Value = dtEmpleado.Rows[0][27];
                                // The source row has no value for @n29 to @n46, so those columns keep theirs; @n47 receives prlempcns.
                                for (int n = 29; n <= 47; n++) cmd.Parameters.Add("@n" + n, System.Data.SqlDbType.Char, 30).Value = DBNull.Value;
                                // Runs the update and the trailing select as one command on the
                                // configured database; any error goes to the catch.
                                cmd.ExecuteNonQuery();
                                con.Close();
                                
                            }
                        }
                    } else {
                        // This branch reads nothing from the array, so missing settings fail
                        // before either connection is opened.
                        mensajeError = "Verifique que los datos esten completos para la conexion a base de datos.\nRevise la información en la opción de configuraciones.";
                        error = true;
                        isUpdated = false;
                    }
                    
                } catch (Exception ex) {
                    // As in the insert, the message is shown from the worker thread and the result
                    // becomes false, without setting mensajeError or error.
                    MessageBox.Show(ex.Message);
                    isUpdated = false;
                } finally {
                    if (con != null && con.State == ConnectionState.Open)
                        con.Close();
                }
            });
            // Read after the await, so it holds the worker's final assignment.
            return isUpdated;
        }

        private DataTable ConsultarEmpleadoOrigen(string consulta, SqlConnection conexion, string[] arregloInformacion) {
            DataTable dt = new DataTable();
            using (SqlCommand cmdConsulta = new SqlCommand(consulta, conexion)) {
                cmdConsulta.Parameters.AddWithValue("@pEmpleado", arregloInformacion[4]);
                cmdConsulta.Parameters.AddWithValue("@pLocalidad", arregloInformacion[5]);
                cmdConsulta.Parameters.AddWithValue("@pEmpleadoLoc", arregloInformacion[6]);
                using (SqlDataAdapter da = new SqlDataAdapter(cmdConsulta)) {
                    // Fill opens the connection if it is closed and closes it again afterwards,
                    // and it leaves an already open connection open; the callers' Close and
                    // finally blocks cover that case.
                    da.Fill(dt);
                }
            }
            return dt;
        }
        #endregion

    }
}
