/*
 * Writes contract types and employee rows into the CYTATOR database through two asynchronous
 * methods. Both follow one path: clear the shared query builder, run the work on a thread-pool
 * task, call SELECT_Acceso, require non-blank server, user, password and database values, and
 * connect with ConexionSQL. Each record is then inserted when its existence check returns false,
 * or updated otherwise. Exceptions are shown in a message box and leave the result false, while
 * blank settings set mensajeError and error instead. The con and query members are shared with the
 * rest of the partial class, so each statement rebuilds query from a cleared state.
 */
#region

using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Windows.Forms;

#endregion

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    internal partial class ClsMetodos
    {
        #region Tipo
        /// <summary>
        /// Inserts or updates one contract type keyed by Clave and returns true only when that
        /// statement ran without throwing.
        /// </summary>
        public async Task<bool> AgregarTipo(string Clave, string Desc)
        {
            // Captured by the task lambda and read only after the await, so it holds whatever the
            // background work last set.
            var res = false;
            SqlCommand MyQuery;

            query.Clear();
            // Awaiting Task.Run keeps the database calls off the calling thread; the method
            // resumes only after the whole lambda, including its finally, has finished.
            await Task.Run(() =>
            {
                try
                {
                    // SELECT SERVIDOR DE ORIGEN CYTATOR
                    SELECT_Acceso();

                    // All four values must have non-space characters; a null one throws at Trim,
                    // which the outer catch turns into a message box and a false result.
                    if ((servidorCYTATOR.Trim().Length > 0) && (usuarioCYTATOR.Trim().Length > 0) && (passCYTATOR.Trim().Length > 0) && (bdCYTATOR.Trim().Length > 0))
                    {
                        con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                        try
                        {
                            
                            // existeTipo decides between the two branches on the same connection,
                            // so a repeated Clave updates the existing row instead of inserting a
                            // second one.
                            if (existeTipo(con, Clave) == false)
                            {
                                query.Clear();
                                query.AppendLine("INSERT INTO TIPO_CONTRATO");
                                query.AppendLine("(");
                                query.AppendLine("CVE_TIPO, TIP_CONTRA, INFO_NOMINA, GENERA_RECIBO, TIPO_INCIDENCIA, TIPO_FINIQ, DIAS_ANUAL_T_DEF");
                                query.AppendLine(") VALUES (");
                                // Only the key and description come from the caller; every new
                                // type gets the same fixed values for INFO_NOMINA, GENERA_RECIBO,
                                // TIPO_INCIDENCIA, TIPO_FINIQ and DIAS_ANUAL_T_DEF.
                                query.AppendLine("@Clave, @Desc, '3', 'S', 'N', 'N', 0 )");

                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@Clave", SqlDbType.Char).Value = Clave;
                                MyQuery.Parameters.Add("@Desc", SqlDbType.Char).Value = Desc;
                                MyQuery.ExecuteNonQuery();
                            }
                            else
                            {
                                // An existing type keeps all its other columns; only TIP_CONTRA is
                                // rewritten, so a second call with key "A" and a new description
                                // changes just that text.
                                query.Clear();
                                query.AppendLine("UPDATE TIPO_CONTRATO");
                                query.AppendLine("SET TIP_CONTRA=@Desc");
                                query.AppendLine("WHERE CVE_TIPO=@Clave");

                                MyQuery = new SqlCommand(query.ToString(), con);
                                MyQuery.Parameters.Add("@Desc", SqlDbType.Char).Value = Desc;
                                MyQuery.Parameters.Add("@Clave", SqlDbType.Char).Value = Clave;
                                MyQuery.ExecuteNonQuery();
                            }
                            
                            // Reached only when existeTipo and the statement both ran without
                            // throwing; the number of affected rows is not checked.
                            res = true;
                        }
                        catch (Exception ex)
                        {
                            // Any failure from existeTipo or the command lands here, res stays
                            // false, and the finally below still runs.
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            // Si la conexión sigue abierta la cerramos.
                            if (con != null)
                            {
                                if (con.State == ConnectionState.Open)
                                    con.Close();
                            }
                        }

                    }
                    else
                    {
                        // No exception is raised on this path, so the method returns false with
                        // only these two members changed.
                        mensajeError =
                            "Favor de configurar el acceso a CYTATOR, una vez guardado los datos aceptar para obtener la información";
                        error = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            });
            return res;
        }
        #endregion

        #region Empleado

        /// <summary>
        /// Imports every row of dt as an employee: new keys are inserted with the full column set,
        /// existing keys have three columns refreshed, and true is returned only when the whole
        /// table went through without an exception.
        /// </summary>
        public async Task<bool> ImportarEmpleado(DataTable dt)
        {
            var res = false;
            DataTable dtEmpleado = dt;
            SqlCommand MyQuery;

            query.Clear();
            await Task.Run(() =>
            {
                try
                {
                    // SELECT SERVIDOR DE ORIGEN CYTATOR
                    SELECT_Acceso();

                    if ((servidorCYTATOR.Trim().Length > 0) && (usuarioCYTATOR.Trim().Length > 0) && (passCYTATOR.Trim().Length > 0) && (bdCYTATOR.Trim().Length > 0))
                    {
                        con = ConexionSQL(passCYTATOR, usuarioCYTATOR, bdCYTATOR, servidorCYTATOR);
                        // A null or zero-row table writes nothing and leaves res false, so a false
                        // result can also mean there was nothing to import.
                        if (dtEmpleado != null && dtEmpleado.Rows.Count > 0)
                        {
                            try
                            {
                                // Rows are written in table order on one connection with no
                                // transaction, so an exception in a later row leaves earlier rows
                                // stored and skips all rows after it.
                                foreach (DataRow item in dtEmpleado.Rows)
                                {
                                    // The existence check gets column 0 as it stands, while both
                                    // statements below send it uppercased.
                                    if (existeEmpleado(con, item[0].ToString()) == false)
                                    {
                                        // A new employee whose column 14 text is "0" is skipped
                                        // without error; existing employees reach the update
                                        // branch whatever column 14 holds.
                                        if (item[14].ToString().ToUpper() != "0")
                                        {
                                            query.Clear();
                                            query.AppendLine("INSERT INTO DATOS_EMPLEADO");
                                            query.AppendLine("(");
                                            query.AppendLine("CLAVE, CVE_TIPO, HRS_DIA, RFC, IMSS, FECHA_ALTA, FAM_AGUINALDO,");
                                            query.AppendLine("DIR_CALLE,");
                                            query.AppendLine("DIR_NUM_INT,");
                                            query.AppendLine("DIR_NUM_EXT,");
                                            query.AppendLine("DIR_COL,");
                                            query.AppendLine("DIR_DELEGACION,");
                                            query.AppendLine("DIR_CIUDAD,");
                                            query.AppendLine("DIR_ESTADO,");
                                            query.AppendLine("DIR_PAIS,");
                                            query.AppendLine("DIR_CODIGO_POSTAL,");
                                            query.AppendLine("DIR_TELEFONO,");
                                            query.AppendLine("TIPO_CTA,");
                                            query.AppendLine("BANCO,");
                                            query.AppendLine("CTA_BANCARIA,");
                                            query.AppendLine("CVE_BANCO, SALARIO_DIARIO, SALARIO_INT, SDI_IMSS, MONTO_RETENER_MES, FECHA_BAJA, RECONOCIMIENTO, MOTIVO_BAJA");

                                            query.AppendLine(") VALUES (");
                                            query.AppendLine("@CLAVE, @CVE_TIPO, @HRS_DIA, @RFC, @IMSS, @FECHA_ALTA,@FAM_AGUINALDO,");
                                            query.AppendLine("@DIR_CALLE,");
                                            query.AppendLine("@DIR_NUM_INT,");
                                            query.AppendLine("@DIR_NUM_EXT,");
                                            query.AppendLine("@DIR_COL,");
                                            query.AppendLine("@DIR_DELEGACION,");
                                            query.AppendLine("@DIR_CIUDAD,");
                                            query.AppendLine("@DIR_ESTADO,");
                                            query.AppendLine("@DIR_PAIS,");
                                            query.AppendLine("@DIR_CODIGO_POSTAL,");
                                            query.AppendLine("@DIR_TELEFONO,");
                                            query.AppendLine("@TIPO_CTA,");
                                            query.AppendLine("@BANCO,");
                                            query.AppendLine("@CTA_BANCARIA,");
                                            query.AppendLine("@CVE_BANCO, @SALARIO_DIARIO, @SALARIO_INT ,@SDI_IMSS,@MONTO_RETENER_MES,@FECHA_BAJA,@RECONOCIMIENTO, @MOTIVO_BAJA )");

                                            MyQuery = new SqlCommand(query.ToString(), con);
                                            // Column 0 is the employee key for both insert and
                                            // update, uppercased so "ab12" is stored as "AB12".
                                            MyQuery.Parameters.Add("@CLAVE", SqlDbType.Char).Value = item[0].ToString().ToUpper();
                                            long claveNumerica;
                                            // A numeric type key is rewritten in its plain long
                                            // form, so "007" becomes "7" and " 12 " becomes "12";
                                            // non-numeric text such as "ab" is sent uppercased as
                                            // "AB".
                                            if (long.TryParse(item[1].ToString().ToUpper(), out claveNumerica))
                                                MyQuery.Parameters.Add("@CVE_TIPO", SqlDbType.Char).Value = claveNumerica.ToString();
                                            else
                                                MyQuery.Parameters.Add("@CVE_TIPO", SqlDbType.Char).Value = item[1].ToString().ToUpper();
                                            // Text columns are converted with ToString and
                                            // uppercased, so a DBNull cell is sent as an empty
                                            // string rather than NULL.
                                            MyQuery.Parameters.Add("@HRS_DIA", SqlDbType.Char).Value = item[5].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@RFC", SqlDbType.Char).Value = item[3].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@IMSS", SqlDbType.Char).Value = item[4].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_CALLE", SqlDbType.Char).Value = item[6].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_NUM_INT", SqlDbType.Char).Value = item[7].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_NUM_EXT", SqlDbType.Char).Value = item[9].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_COL", SqlDbType.Char).Value = item[10].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_DELEGACION", SqlDbType.Char).Value = item[11].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_CIUDAD", SqlDbType.Char).Value = item[12].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_ESTADO", SqlDbType.Char).Value = item[13].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@DIR_PAIS", SqlDbType.Decimal).Value = item[14].ToString().ToUpper();
                                            // Column 28 chooses the form of the hire date: "DMy"
                                            // yields the current culture's short date string, and
                                            // any other value the date itself, so the Date
                                            // parameter never reparses month-first text in a
                                            // day-first culture.
                                            if (item[28].ToString() == "DMy")
                                                MyQuery.Parameters.Add("@FECHA_ALTA", SqlDbType.Date).Value =
                                                    Convert.ToDateTime(item[15].ToString()).ToShortDateString();
                                            else
                                                MyQuery.Parameters.Add("@FECHA_ALTA", SqlDbType.Date).Value =
                                                    Convert.ToDateTime(item[15].ToString());

                                            // The cell object is passed as it is here, so its type
                                            // comes from the DataTable column, a DBNull cell
                                            // becomes SQL NULL, and a value that cannot convert to
                                            // the parameter type throws at ExecuteNonQuery.
                                            MyQuery.Parameters.Add("@FAM_AGUINALDO", SqlDbType.Bit).Value = item[16];
                                            MyQuery.Parameters.Add("@DIR_CODIGO_POSTAL", SqlDbType.Char).Value = item[17];
                                            MyQuery.Parameters.Add("@DIR_TELEFONO", SqlDbType.Char).Value = item[18].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@TIPO_CTA", SqlDbType.Char).Value = item[19].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@BANCO", SqlDbType.Char).Value = item[20].ToString().ToUpper();
                                            MyQuery.Parameters.Add("@CTA_BANCARIA", SqlDbType.Decimal).Value = item[21];
                                            MyQuery.Parameters.Add("@CVE_BANCO", SqlDbType.Decimal).Value = item[22];
                                            // Passed unconverted like the other raw cells, so its
                                            // value type depends on how the table was filled.
                                            MyQuery.Parameters.Add("@SALARIO_DIARIO", SqlDbType.Money).Value = item[23];
                                            MyQuery.Parameters.Add("@SALARIO_INT", SqlDbType.Char).Value = item[24].ToString().ToUpper();
                                            // SDI_IMSS reads column 25 under the same column-28
                                            // switch as the hire date; both go through
                                            // Convert.ToDateTime in the current culture, and text
                                            // it cannot parse throws FormatException before the
                                            // insert, ending the import at that row.
                                            if (item[28].ToString() == "DMy")
                                                MyQuery.Parameters.Add("@SDI_IMSS", SqlDbType.Date).Value =
                                                    Convert.ToDateTime(item[25].ToString()).ToShortDateString();
                                            else
                                                MyQuery.Parameters.Add("@SDI_IMSS", SqlDbType.Date).Value =
                                                    Convert.ToDateTime(item[25].ToString());

                                            MyQuery.Parameters.Add("@MONTO_RETENER_MES", SqlDbType.Char).Value = item[26];
                                            MyQuery.Parameters.Add("@FECHA_BAJA", SqlDbType.Decimal).Value = item[27];
                                            // Every inserted employee gets the constant 1 here;
                                            // this column is not read from the table.
                                            MyQuery.Parameters.Add("@RECONOCIMIENTO", SqlDbType.Decimal).Value = 1;
                                            MyQuery.Parameters.Add("@MOTIVO_BAJA", SqlDbType.VarChar).Value = item[29];

                                            // Runs once per new employee; no rows-affected count
                                            // is checked.
                                            MyQuery.ExecuteNonQuery();
                                        }
                                    }
                                    else
                                    {
                                        // Existing employees only get DIR_PAIS, BANCO and
                                        // DIR_ESTADO refreshed from columns 14, 20 and 13; every
                                        // other imported value is ignored for them.
                                        query.Clear();
                                        query.AppendLine("UPDATE DATOS_EMPLEADO");
                                        query.AppendLine("SET DIR_PAIS=@DIR_PAIS,");
                                        query.AppendLine("BANCO=@BANCO,");
                                        query.AppendLine("DIR_ESTADO=@DIR_ESTADO");
                                        query.AppendLine("WHERE CLAVE=@CLAVE");
                                        MyQuery = new SqlCommand(query.ToString(), con);
                                        MyQuery.Parameters.Add("@DIR_PAIS", SqlDbType.Decimal).Value = item[14].ToString().ToUpper();
                                        MyQuery.Parameters.Add("@BANCO", SqlDbType.Char).Value = item[20].ToString().ToUpper();
                                        MyQuery.Parameters.Add("@DIR_ESTADO", SqlDbType.Char).Value = item[13].ToString().ToUpper();
                                        MyQuery.Parameters.Add("@CLAVE", SqlDbType.Char).Value = item[0].ToString().ToUpper();
                                        MyQuery.ExecuteNonQuery();
                                    }
                                }

                                // Set after the loop, so true covers inserted, updated and
                                // column-14-skipped rows alike, and any exception in one row
                                // leaves it false.
                                res = true;
                            }
                            catch (Exception ex)
                            {
                                // A failure in any row lands here after earlier rows are already
                                // written, and the finally below still runs.
                                MessageBox.Show(ex.Message);
                            }
                            finally
                            {
                                // Si la conexión sigue abierta la cerramos.
                                if (con != null)
                                {
                                    if (con.State == ConnectionState.Open)
                                        con.Close();
                                }
                            }

                        }
                    }
                    else
                    {
                        // Set instead of showing a message box, leaving the method to return
                        // false.
                        mensajeError =
                            "Favor de configurar el acceso a CYTATOR, una vez guardado los datos aceptar para obtener la información";
                        error = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            });
            // Read after the awaited task completes, so it reflects the full import or the first
            // failure.
            return res;
        }
        #endregion
    }
}
