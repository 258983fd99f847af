/*
 * Builds and runs the T-SQL that sets up the program's databases on a SQL Server. Each public
 * setup method gets script text from a private builder and hands it to EXECUTE_Query, which opens
 * a connection through ClsMetodos and runs the script. A failure shows as a true return, with its
 * text in mensajeError. All builders share one StringBuilder that each clears first, and every
 * EXECUTE_Query call overwrites error and mensajeError, so a caller reads them right after the
 * call it cares about. The system setup creates the database on master before its tables; the
 * payroll setup sends each trigger as its own batch, then creates the tables.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    class ClsBaseDatos
    {
        ///////////////////////////////////////////////////////////
        #region VARIABLES
        StringBuilder query;
        /// <summary>
        /// True means failure, the meaning of every bool returned by this class.
        /// </summary>
        bool error;
        /// <summary>
        /// Text of the last failure, or empty after a success; each EXECUTE_Query call overwrites
        /// it.
        /// </summary>
        public string mensajeError;
        /// <summary>
        /// Both are replaced on every EXECUTE_Query call.
        /// </summary>
        SqlConnection con;
        ClsMetodos metodos;
        #endregion

        //////////////////////////////////////////
        #region CATALOGO DE QUERIES

        /// <summary>
        /// Crear base de datos
        /// </summary>
        public bool CREATE_ALL_DATABASE_Sistema(string servidorSQL, string usuarioSQL, string passSQL)
        {
            error = false;
            mensajeError = "";
            try
            {
                // EXECUTE_Query returns true on failure, so the tables are created only when
                // CREATE DATABASE succeeded. If it fails, its message stays in mensajeError and
                // the return is true. The table step connects to dbChecadorDORRIMEX directly, and
                // its outcome becomes the return through the shared error field.
                if (!EXECUTE_Query(CREATE_DATA_BASE(), servidorSQL, usuarioSQL, passSQL, "master")) // Crea la base de datos en SQL
                {
                    //Creacion de todas las tablas
                    EXECUTE_Query(CREATE_TABLES_dbChecadorDORRIMEX(), servidorSQL, usuarioSQL, passSQL, "dbChecadorDORRIMEX");
                }
            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message ?? "";
            }
            return error;
        }

        /// <summary>
        /// Crear triggers y tablas en la base de datos de nominas
        /// </summary>
        public bool CREATE_ALL_DATABASE_CONTPAQiNominas(string servidorSQL, string usuarioSQL, string passSQL, string bdSQL)
        {
            error = false;
            mensajeError = "";
            try
            {
                // CREATE TRIGGER must start its own batch, so each trigger is sent alone. EXECUTE_Query
                // resets error and mensajeError on each call, so a trigger failure is kept here.
                bool errorTriggers = false;
                string mensajeTriggers = "";
                // The trigger script ends each batch with AppendLine("GO"), and AppendLine uses
                // Environment.NewLine, so splitting on "GO" plus that newline gives one string per
                // trigger; here that is two pieces, and RemoveEmptyEntries drops any empty piece.
                foreach (string trigger in CREATE_TRIGGERS_CONTPAQiNominas().Split(new[] { "GO" + Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
                {
                    // Only the first failing trigger's message is kept; later failures are
                    // ignored, and a failure does not stop the next trigger from being sent.
                    if (EXECUTE_Query(trigger, servidorSQL, usuarioSQL, passSQL, bdSQL) && !errorTriggers)
                    {
                        errorTriggers = true;
                        mensajeTriggers = mensajeError;
                    }
                }

                //Creacion de todas las tablas
                EXECUTE_Query(CREATE_TABLES_CONTPAQiNominas(), servidorSQL, usuarioSQL, passSQL, bdSQL);
                if (errorTriggers)
                {
                    error = true;
                    mensajeError = mensajeTriggers;
                }
            }
            catch (Exception e)
            {
                error = true;
                mensajeError = e.Message ?? "";
            }
            return error;
        }

        /// <summary>
        /// EJECUTA EL QUERY QUE SE LE PROPORCIONA
        /// </summary>
        public bool EXECUTE_Query(string queryBD, string servidorSQL, string usuarioSQL, string passSQL, string bdSQL)
        {
            // Clearing the shared buffer does not touch queryBD, which is already a separate
            // string built before the call.
            query.Clear();
            error = false;
            mensajeError = "";
            try
            {
                // A blank server, user, password or database name skips the connection and gives
                // the same message as a failed connection; a null one throws on Trim and is
                // reported with the exception text.
                con = new SqlConnection();
                metodos = new ClsMetodos();
                //Manda a llamar la conexion principal
                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    con = metodos.ConexionSQL(passSQL, usuarioSQL, bdSQL, servidorSQL);
                    // The query runs only on a non-null, open connection; any other result is
                    // reported as a connection failure.
                    if (con != null && con.State == ConnectionState.Open)
                    {
                        //Manda a ejecutar el query 
                        error = metodos.setQuery(queryBD, con);
                        // setQuery's result is read with the same true-means-failure meaning, and
                        // its message is copied only on failure.
                        if (error)
                        {
                            mensajeError = metodos.mensajeError;
                        }
                    }
                    else
                    {
                        mensajeError = "Error, No se ha podido conectar al SQL";
                        error = true;
                    }
                }
                else
                {
                    mensajeError = "Error, No se ha podido conectar al SQL";
                    error = true;
                }
            }
            catch (Exception ex)
            {
                error = true;
                mensajeError = ex.Message ?? "";
            }
            return error;
        }

        //BASE SISTEMA
        private string CREATE_TABLES_dbChecadorDORRIMEX()
        {
            query.Clear();
            // Sent as one batch after CREATE DATABASE succeeded; CREATE TABLE and ALTER TABLE can
            // share a batch, unlike CREATE TRIGGER.
            query.AppendLine("CREATE TABLE [dbo].[tbCAT_Configuracion](");
            query.AppendLine("	[idConfig] [int] IDENTITY(1,1) NOT NULL,");
            query.AppendLine("	[idEmpresaCYTATOR] [int] NOT NULL,");
            query.AppendLine("	[EmpresaOTMGID] [varchar](50) NULL,");
            query.AppendLine("	[Activo] [char](1) NULL,");
            query.AppendLine("	[HoraInicioOperaciones] [varchar](5) NULL,");
            query.AppendLine("	[FechaAlta] [datetime] NULL,");
            query.AppendLine(") ON [PRIMARY]");
            query.AppendLine("");
            // Rows inserted without FechaAlta get the server's current date and time.
            query.AppendLine("ALTER TABLE [dbo].[tbCAT_Configuracion] ADD  DEFAULT (getdate()) FOR [FechaAlta];");
            query.AppendLine("");
            query.AppendLine("CREATE TABLE [dbo].[tbCAT_Conexion](");
            query.AppendLine("	[idConexion] [int] IDENTITY(1,1) NOT NULL,");
            query.AppendLine("	[idEmpresaCYTATOR] [int] NOT NULL,");
            query.AppendLine("	[idSistemaExterno] [int] NOT NULL,");
            query.AppendLine("	[idEmpresaOTMSIIExterno] [int] NOT NULL,");
            query.AppendLine("	[idEmpresaCYTATORSistemaOrigen] [int] NOT NULL,");
            query.AppendLine("	[EmpresaOTMGID] [varchar](50) NULL,");
            query.AppendLine("	[Compania_Nomina] [varchar](50) NULL,");
            query.AppendLine("	[Activo] [char](1) NULL,");
            query.AppendLine("	[FechaAlta] [datetime] NULL,");
            query.AppendLine(") ON [PRIMARY]");
            query.AppendLine("");
            query.AppendLine("ALTER TABLE [dbo].[tbCAT_Conexion] ADD  DEFAULT (getdate()) FOR [FechaAlta];");
            query.AppendLine("");
            query.AppendLine("CREATE TABLE [dbo].[tbCAT_InformacionEmpresa](");
            query.AppendLine("	[idInformacionEmpresa] [int] IDENTITY(1,1) NOT NULL,");
            query.AppendLine("	[idClienteCYTATOR] [int] NULL,");
            // SQL Server UNIQUE constraints count NULL as a value, so at most one row may leave
            // each of these two columns NULL.
            query.AppendLine("	[NombreClienteUsado] [varchar](50) NULL UNIQUE,");
            query.AppendLine("	[ClienteGIDUsado] [varchar](50) NULL UNIQUE,");
            query.AppendLine("	[ClientePorDefecto] [char](1) NULL,");
            query.AppendLine("	[ClienteSeleccionado] [char](1) NULL,");
            query.AppendLine("	[Activo] [char](1) NULL");
            query.AppendLine(") ON [PRIMARY]");
            query.AppendLine("");
            // The integer default 0 is stored in the char(1) columns as '0'.
            query.AppendLine("ALTER TABLE [dbo].[tbCAT_InformacionEmpresa] ADD  DEFAULT ((0)) FOR [ClientePorDefecto];");
            query.AppendLine("");
            query.AppendLine("ALTER TABLE [dbo].[tbCAT_InformacionEmpresa] ADD  DEFAULT ((0)) FOR [ClienteSeleccionado];");
            query.AppendLine("");
            return query.ToString();
        }

        //DATABASE NOMINA
        private string CREATE_TABLES_CONTPAQiNominas()
        {
            query.Clear();
            // Runs after the triggers in CREATE_ALL_DATABASE_CONTPAQiNominas, inside the payroll
            // database named by bdSQL.
            query.AppendLine("CREATE TABLE [dbo].[INTEGRADOR_SalarioDetalle](");
            query.AppendLine("	[idSalarioDetalle] [int] IDENTITY(1,1) NOT NULL,");
            query.AppendLine("	[idSalario] [int] NULL,");
            query.AppendLine("	[Conceptos] [varchar](50) NULL,");
            query.AppendLine(") ON [PRIMARY]");
            query.AppendLine("");
            // The foreign key needs INTEGRADOR_Salario with key idSalario to exist already in that
            // database; the second trigger also writes to that table.
            query.AppendLine("ALTER TABLE [dbo].[INTEGRADOR_SalarioDetalle]  WITH CHECK ADD FOREIGN KEY([idSalario]) REFERENCES [dbo].[INTEGRADOR_Salario] ([idSalario]);");
            return query.ToString();
        }

        //DATABASE NOMINA
        private string CREATE_TRIGGERS_CONTPAQiNominas()
        {
            query.Clear();
            // Fires after rows are added to nom10002. INSERTED holds every row of the triggering
            // statement, so a multi-row insert is judged as one set.
            query.AppendLine("CREATE TRIGGER [dbo].[InsertaClaveConcepto]");
            query.AppendLine("   ON [dbo].[nom10002] ");
            query.AppendLine("   AFTER INSERT");

            query.AppendLine("AS ");
            query.AppendLine("BEGIN ");
            query.AppendLine("	SET NOCOUNT ON;");
            // If no inserted concept with invConcep '1' is in tabConceptosvar yet, their keys are
            // copied there. Otherwise the freshly inserted rows with invConcep '1' are deleted
            // from nom10002.
            query.AppendLine("	IF NOT EXISTS (");
            query.AppendLine("		SELECT ");
            query.AppendLine("			i.[CveConcep] ");
            query.AppendLine("		FROM ");
            query.AppendLine("			[dbo].[tabConceptosvar] c");
            query.AppendLine("			INNER JOIN INSERTED i ");
            query.AppendLine("			ON c.CveConcep = i.[CveConcep]");
            query.AppendLine("		WHERE");
            query.AppendLine("			i.[invConcep]='1')");
            query.AppendLine("		BEGIN");
            query.AppendLine("			INSERT INTO ");
            query.AppendLine("				[dbo].[tabConceptosvar]");
            query.AppendLine("			SELECT ");
            query.AppendLine("				i.[CveConcep]");
            query.AppendLine("			FROM INSERTED i");
            query.AppendLine("			WHERE i.CveConcep=CveConcep");
            query.AppendLine("				AND");
            query.AppendLine("				i.[invConcep]='1'");
            query.AppendLine("		END");
            query.AppendLine("	ELSE");
            query.AppendLine("	BEGIN");
            query.AppendLine("		DELETE FROM ");
            query.AppendLine("			nom10002 ");
            query.AppendLine("		WHERE ");
            query.AppendLine("			idnoi10002 in");
            query.AppendLine("			(SELECT ");
            query.AppendLine("				idnoi10002");
            query.AppendLine("			FROM ");
            query.AppendLine("				INSERTED");
            query.AppendLine("			WHERE");
            query.AppendLine("				[invConcep]='1'");
            query.AppendLine("			)");
            query.AppendLine("	END");
            query.AppendLine("END;");
            // Batch separator that the caller splits on; it is not sent to the server.
            query.AppendLine("GO");
            query.AppendLine("create TRIGGER [dbo].[InsertarActualizarListaPreciosSOCIOS]");
            query.AppendLine("	ON [dbo].[nom10002] ");
            // Also fires on UPDATE, so edits to a concept's name or invConcep flag reach
            // INTEGRADOR_Salario.
            query.AppendLine("	AFTER INSERT,UPDATE");
            query.AppendLine("AS");
            query.AppendLine("BEGIN");
            query.AppendLine("	SET NOCOUNT ON;");
            // The branch is chosen once for the whole statement: if any row with invConcep 1 has
            // no INTEGRADOR_Salario row, only the insert runs and no existing rows are updated.
            query.AppendLine("		if exists (");
            query.AppendLine("			select ");
            query.AppendLine("				i.idnoi10002 ");
            query.AppendLine("			from ");
            query.AppendLine("				INSERTED i ");
            query.AppendLine("				left join INTEGRADOR_Salario s ");
            query.AppendLine("				on i.CveConcep=s.idSalario ");
            query.AppendLine("			where ");
            query.AppendLine("				s.idSalario is null and ");
            query.AppendLine("				i.invConcep=1)");
            query.AppendLine("		begin");
            query.AppendLine("			insert into INTEGRADOR_Salario");
            // Values are positional, so they must match INTEGRADOR_Salario's column order: concept
            // key, name, '1', '1', current date, null, 'P', 0.00, 0, null.
            query.AppendLine("			select");
            query.AppendLine("				  i.[CveConcep]");
            query.AppendLine("				  ,i.[NomConcep]");
            query.AppendLine("				  ,'1'");
            query.AppendLine("				  ,'1'");
            query.AppendLine("				  ,GETDATE()");
            query.AppendLine("				  ,null");
            query.AppendLine("				  ,'P'");
            query.AppendLine("				  ,0.00 ");
            query.AppendLine("				  ,0");
            query.AppendLine("				  ,null");
            query.AppendLine("			from ");
            query.AppendLine("				INSERTED i");
            // Only the concepts not listed yet, and active, are added.
            query.AppendLine("				left join INTEGRADOR_Salario s ");
            query.AppendLine("				on i.CveConcep=s.idSalario ");
            query.AppendLine("			where ");
            query.AppendLine("				s.idSalario is null and ");
            query.AppendLine("				i.invConcep=1");
            query.AppendLine("		end");
            query.AppendLine("		else");
            query.AppendLine("		begin");
            query.AppendLine("			");
            query.AppendLine("			UPDATE");
            query.AppendLine("				INTEGRADOR_Salario");
            query.AppendLine("			SET");
            query.AppendLine("				  [Descripcion]=B.[NomConcep]");
            // For example, an update that sets invConcep to 0 on a listed concept takes this
            // branch and marks its row Activo '0'.
            query.AppendLine("				  ,[Activo]=case when B.[invConcep]=1 then '1' else '0' end");
            query.AppendLine("			FROM");
            query.AppendLine("				INSERTED B ");
            query.AppendLine("			WHERE");
            // Matches each listed salary row to the inserted or updated concept with the same key.
            query.AppendLine("				idSalario=CveConcep");
            query.AppendLine("		end");

            // No GO follows the last trigger, so the split leaves it as the final piece, with no
            // separator after it.
            query.AppendLine("END;");
            return query.ToString();
        }

        //BASE SISTEMA
        public string CREATE_DATA_BASE()
        {
            query.Clear();
            // Fails if dbChecadorDORRIMEX already exists, which then stops the table step.
            query.AppendLine("CREATE DATABASE dbChecadorDORRIMEX;");
            // Switches the rest of the batch to the new database.
            query.AppendLine("USE dbChecadorDORRIMEX;");
            return query.ToString();
        }
        #endregion

        public ClsBaseDatos()
        {
            // The buffer must exist before any method runs, since EXECUTE_Query and every builder
            // clear it.
            query = new StringBuilder();
            error = false;
            mensajeError = "";
        }
    }
}
