/*
 * Checks whether keys for employees, departments, positions, payroll periods, dated periods,
 * shifts and employee types exist in a SQL Server database, and also tests login values and reads
 * a date format. Each existence check clears the class's shared query builder, writes a
 * parameterized SELECT, runs it on the connection it is given and returns whether the reader had
 * any row. The reader is closed before returning, while the connection stays open and stays with
 * the caller. Because every check refills the same builder, two checks must not run at the same
 * time on one instance. The employee check and existeDeptoUnidadNegocio keep only rows of the
 * business unit chosen through dbo.Para1 settings.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    partial class ClsMetodos
    {
        /// <summary>
        /// Opens a connection from the four values and closes it at once, returning true only when
        /// it reached the Open state. On success mensajeError is cleared; on any exception it holds
        /// the exception text behind a fixed prefix, so callers read it after a false result.
        /// </summary>
        public bool TEST_Connection(string servidor, string catalogo, string usuario, string pass)
        {
            bool conectado = false;

            try
            {
                string data = "Data Source=" + servidor + ";Initial Catalog=" + catalogo + ";Persist Security Info=True; User ID=" + usuario + ";Password=" + pass;
                SqlConnection con = new SqlConnection(data);
                con.Open();

                // Open either succeeds or throws, so getting past it normally leads into this
                // branch.
                if (con != null && con.State == ConnectionState.Open)
                {
                    conectado = true;
                    mensajeError = "";
                    con.Close();
                }
            }

            catch (Exception e)
            {
                conectado = false;
                mensajeError = "Conexión lala: " + e.Message;
            }

            return conectado;
        }

        /// <summary>
        /// With a non-empty argument, the comma-separated fields 3, 2, 0 and 1 go to ConexionSQL in
        /// that order, and the result replaces the class's con field. With null or "" the current
        /// con is used. Fewer than four fields throws IndexOutOfRangeException.
        /// </summary>
        public string getObtenerFormatoFecha(string Con = "")
        {
            string formatoFecha = "";
            if (!string.IsNullOrEmpty(Con))
            {
                string[] valores = Con.Split(',');
                con = ConexionSQL(valores[3], valores[2], valores[0], valores[1]);
            }

            // Reads DT.DATEFORMAT from the first matching row. The language filter 'dmy', message
            // number 103 and the charset name equal to DB_NAME() are all fixed in the text.
            SqlCommand cmd = new SqlCommand("SELECT DT.DATEFORMAT FROM master.dbo.syslanguages L , master.dbo.syscharsets C , master.dbo.sysdatetimeformats DT WHERE L.cid = C.id AND DT.langid = L.Langid AND DT.Msgnum=103 AND L.dateformat = 'dmy' AND C.name=DB_NAME()", con);
            // The reader is opened before the try, so an error while running the query reaches the
            // caller instead of returning "".
            SqlDataReader dr = cmd.ExecuteReader();

            try
            {
                if (dr.Read())
                {
                    if (dr[0] != DBNull.Value)
                    {
                        formatoFecha += dr[0].ToString();
                    }
                }
                dr.Close();
                // Maps the short code to a pattern: for example "ymd" becomes "YYYY/MM/DD". Any
                // other value, including "" when no row or a NULL was read, is returned unchanged.
                if (formatoFecha == "dmy")
                {
                    formatoFecha = "DD/MM/YYYY";
                }
                else if (formatoFecha == "mdy")
                {
                    formatoFecha = "MM/DD/YYYY";
                } else if (formatoFecha == "ymd")
                {
                    formatoFecha = "YYYY/MM/DD";
                }
            }
            catch (Exception)
            {
                formatoFecha = "";
            }

            return formatoFecha;
        }

        /// <summary>
        /// The subquery picks the IdNegocio whose DESCRIPCION (when setting RFCPUC is 1) or RFC
        /// equals the UNIDADNEGOCIO setting. Because it is compared with =, SQL Server raises an
        /// error if more than one business matches.
        /// </summary>
        public bool existeEmpleadoSQL(SqlConnection conexion, string clave)
        {
            // Clearing drops the text left by the previous check that used the shared builder.
            query.Clear();
            bool existe = true;

            query.AppendLine("select idEmpleado from tEmpleados TE");
            query.AppendLine("Where IdNegocio = (select IdNegocio from tnegocios Where");
            query.AppendLine("(CASE");
            query.AppendLine("WHEN dbo.Para1('NOMINAS.CONFIG.RFCPUC') = 1 THEN DESCRIPCION");
            query.AppendLine("ELSE RFC");
            query.AppendLine("END) = dbo.para1('NOMINAS.CONFIG.UNIDADNEGOCIO')) and TE.ClaveEmpleado=@ClaveEmpleado");

            SqlCommand cmd = new SqlCommand(query.ToString(), conexion);
            // A null key is sent as DBNull. Under SQL Server's default null handling,
            // ClaveEmpleado = NULL matches nothing, so the result is false.
            cmd.Parameters.Add("@ClaveEmpleado", SqlDbType.VarChar).Value = (object)clave ?? DBNull.Value;
            SqlDataReader dr = cmd.ExecuteReader();

            // One matching row is enough: duplicates of the key still give true.
            if (!dr.HasRows)
            {
                existe = false;
            }

            dr.Close();
            return existe;
        }

        /// <summary>
        /// Builds a five-column table in memory only, with an Int32 first column and four string
        /// columns. Each Rows.Add supplies values in column order. The two rows differ only in
        /// NumeroEmpleado ("Departamento" and "Puesto"), each with CveEmpresa 0 and "Interfaz" in
        /// Columna3.
        /// </summary>
        public DataTable SELECT_TEmpleadoSync()
        {
            DataTable tDepartamento = new DataTable();
            DataColumn column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "CveEmpresa";
            tDepartamento.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "NumeroEmpleado";
            tDepartamento.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "Columna3";
            tDepartamento.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "Empresa";
            tDepartamento.Columns.Add(column);
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "Columna5";
            tDepartamento.Columns.Add(column);


            tDepartamento.Rows.Add(0, "Departamento", "Interfaz", "", "");
            tDepartamento.Rows.Add(0, "Puesto", "Interfaz", "", "");
            return tDepartamento;
        }

        /// <summary>
        /// Checks the key across all business units. existeDeptoUnidadNegocio limits the check to
        /// the configured unit.
        /// </summary>
        public bool existeDepto(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();
            query.AppendLine("select iddepartamento ");
            query.AppendLine("from tdepartamentos ");
            query.AppendLine("where claveDepartamento=@claveDepartamento");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            // SQL Server's = on character data ignores trailing spaces, so "A" and "A  " find the
            // same departments.
            cmd.Parameters.Add("@claveDepartamento", SqlDbType.Char).Value = clave;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();
            return existe;
        }

        /// <summary>
        /// Works like existeDepto but joins tNegocios and keeps only departments whose business
        /// matches the same RFCPUC/UNIDADNEGOCIO rule as the employee check. As a join, several
        /// matching businesses give more rows instead of an error.
        /// </summary>
        public bool existeDeptoUnidadNegocio(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();
            query.AppendLine("select idDepartamento ");
            query.AppendLine("from tDepartamentos , tNegocios ");
            query.AppendLine("where tDepartamentos.IDNegocio=tnegocios.IDnegocio  and ");
            // DESCRIPCION is cast to varchar(max), so a long description is not cut to 30
            // characters and both CASE branches compare as text against the configured value.
            query.AppendLine("(CASE  WHEN dbo.Para1('NOMINAS.CONFIG.RFCPUC') = 1 THEN  cast(DESCRIPCION as varchar(max))   ELSE RFC  END) =dbo.para1('NOMINAS.CONFIG.UNIDADNEGOCIO')  and  claveDepartamento=@claveDepartamento");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@claveDepartamento", SqlDbType.Char).Value = clave;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();
            return existe;
        }

        /// <summary>
        /// Returns true when at least one row of wPuestos has the given ClavePuesto.
        /// </summary>
        public bool existePuesto(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();

            query.AppendLine("select idpuesto ");
            query.AppendLine("from wPuestos ");
            query.AppendLine("where ClavePuesto=@ClavePuesto");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@ClavePuesto", SqlDbType.Char).Value = clave;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();
            return existe;
        }

        /// <summary>
        /// The key is compared with ClaveTiempoExtraPeriodoN, not with the period id.
        /// </summary>
        public bool existePeriodo(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();

            query.AppendLine("select idperiodonomina ");
            query.AppendLine("from tPeriodoNomina ");
            query.AppendLine("where ClaveTiempoExtraPeriodoN=@ClaveTiempoExtraPeriodoN");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@ClaveTiempoExtraPeriodoN", SqlDbType.Char).Value = clave;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();

            return existe;
        }

        /// <summary>
        /// All three values must match the same tPeriodo row. semana and ejercicio arrive as text
        /// bound to Int parameters and are converted when the command runs; text that is not an
        /// integer makes the call throw.
        /// </summary>
        public bool existeFecha(SqlConnection con, string clave, string semana, string ejercicio)
        {
            bool existe = true;
            query.Clear();
            query.AppendLine("select idperiodo ");
            query.AppendLine("from tPeriodo ");
            query.AppendLine("where PeriodoN=@PeriodoN and NumeroSemana=@NumeroSemana and Ejercicio=@Ejercicio");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@PeriodoN", SqlDbType.Char).Value = clave;
            cmd.Parameters.Add("@NumeroSemana", SqlDbType.Int).Value = semana;
            cmd.Parameters.Add("@Ejercicio", SqlDbType.Int).Value = ejercicio;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();

            return existe;
        }

        /// <summary>
        /// Returns true when any row of tTurnos has the given ClaveTurno, with no business-unit
        /// filter.
        /// </summary>
        public bool existeTurno(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();
            query.AppendLine("select idTurno ");
            query.AppendLine("from tTurnos ");
            query.AppendLine("where ClaveTurno=@ClaveTurno ");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@ClaveTurno", SqlDbType.Char).Value = clave;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();
            return existe;
        }

        /// <summary>
        /// Returns true when any row of tTipoEmpleado has the given claveTipoEmpleado, across all
        /// business units.
        /// </summary>
        public bool existeTipo(SqlConnection con, string clave)
        {
            bool existe = true;
            query.Clear();

            query.AppendLine("select idTipoEmpleado ");
            query.AppendLine("from tTipoEmpleado ");
            query.AppendLine("where claveTipoEmpleado=@claveTipoEmpleado");
            SqlCommand cmd = new SqlCommand(query.ToString(), con);
            cmd.Parameters.Add("@claveTipoEmpleado", SqlDbType.Char).Value = clave;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {

                existe = true;
            }
            else
                existe = false;
            dr.Close();

            return existe;
        }
    }
};
