/*
 * Reads and writes SQL Server data for an integration with a payroll system. It checks stored
 * license rows against the company's RFC, manages the license table, pulls pending employee
 * movements for a date range, and stores or reads one connection-settings row in the integrator's
 * own database. The public methods share one pattern: clear the shared query builder, reset the
 * status fields, get connection details, open a connection through ConexionSQL, build SQL text
 * with quoted values passed through EscaparValorSQL, and run it with a query helper. Results come
 * back as return values or in dtLicencias. Most methods report failures through error and
 * mensajeError instead of throwing, so callers must read those fields after each call. The
 * builders, connection and status fields are instance state, so one instance should not run two of
 * these methods at once.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    internal partial class ClsMetodos
    {
        /// <summary>
        /// Reused by every method, and each call replaces it with what ConexionSQL returns. It
        /// therefore holds whichever database the last method opened, either master or a company
        /// database.
        /// </summary>
        SqlConnection con;
        SqlCommand Command;
        SqlDataReader Reader;
        ClsAdministradorINI objini;

        //Variables StringBuilders
        System.Text.StringBuilder tablaSB = new System.Text.StringBuilder();
        System.Text.StringBuilder campoSB = new System.Text.StringBuilder();
        System.Text.StringBuilder whereSB = new System.Text.StringBuilder();
        System.Text.StringBuilder contenidoSB = new System.Text.StringBuilder();
        /// <summary>
        /// Shared builder for the SQL text of every method. Each method clears it before appending
        /// so text from an earlier call never reaches the next query. Concurrent calls on one
        /// instance would mix their text.
        /// </summary>
        System.Text.StringBuilder query = new System.Text.StringBuilder();

        /// <summary>
        /// Status pair that callers read after each call. Most methods set error to false and
        /// mensajeError to empty at the start, and fill both on failure instead of throwing.
        /// </summary>
        public bool error;
        public string mensajeError;
        string servidorSQL, usuarioSQL, passSQL, bdSQL;
        string servidorCYTATOR, usuarioCYTATOR, passCYTATOR, bdCYTATOR;
        string servidorCONTPAQiNominas, usuarioCONTPAQiNominas, passCONTPAQiNominas, bdCONTPAQiNominas;
        /// <summary>
        /// Taken from column 4 of the access row in VALIDATE_Licencia. It selects the row in
        /// master..Sistema and appears in the license error messages.
        /// </summary>
        string nombreCONTPAQiNominas;
        /// <summary>
        /// Format used to write fechaI and fechaF into the movements query. It is reset to empty
        /// and fetched again on every call to the movements method.
        /// </summary>
        string formatoFechaSQL;
        /// <summary>
        /// Output of SELECT_Licencia. It is replaced by an empty table on every call and is filled
        /// only by option S, with the active license rows.
        /// </summary>
        public DataTable dtLicencias = new DataTable();

        sku_4._ec x = new sku_4._ec();
        /// <summary>
        /// Recreated on each VALIDATE_Licencia call. After the loop, its estatusLicencia reflects
        /// the last license row checked.
        /// </summary>
        ClsLicencia licSystem;
        /// <summary>
        /// Comprueba que el sistema sea válido
        /// </summary>
        /// <param name="unidadNegocio">Es la ruta de la carpeta que se encontrará el archivo de licencia o el .exe</param>
        /// <returns>Un valor bool para saber si la licencia es correcta o no</returns>
        public bool VALIDATE_Licencia(string unidadNegocio)
        {
            query.Clear();
            licSystem = new ClsLicencia();
            con = new SqlConnection();
            bool estadoLicencia = false;
            this.mensajeError = "";
            this.error = false;

            try
            {
                // Only row 0 of the access table is read. Column 0 is the database, 1 the server,
                // 2 the user, 3 the password and 4 the company name.
                DataTable dtAcceso = this.SELECT_AccesoCONTPAQiNominas(unidadNegocio);

                if (dtAcceso != null && dtAcceso.Rows.Count > 0)
                {
                    //Se asigna el acceso para conectarse con CONTPAQi® Nóminas
                    this.servidorCONTPAQiNominas = dtAcceso.Rows[0][1].ToString();
                    this.usuarioCONTPAQiNominas = dtAcceso.Rows[0][2].ToString();
                    this.passCONTPAQiNominas = dtAcceso.Rows[0][3].ToString();
                    this.bdCONTPAQiNominas = dtAcceso.Rows[0][0].ToString();
                    this.nombreCONTPAQiNominas = dtAcceso.Rows[0][4].ToString();

                    // Connects to master first to read the company's RFC from master..Sistema,
                    // which the license check below needs.
                    con = this.ConexionSQL(this.passCONTPAQiNominas, this.usuarioCONTPAQiNominas, @"Master", this.servidorCONTPAQiNominas);

                    if (con != null && con.State == ConnectionState.Open)
                    {
                        //Obtenemos el RFC de la empresa
                        this.query.Clear();
                        this.query.AppendLine(@"SELECT ");
                        this.query.AppendLine(@"	RFCEmpresa ");
                        this.query.AppendLine(@"FROM ");
                        this.query.AppendLine(@"	master..Sistema ");
                        this.query.AppendLine(@"WHERE ");
                        this.query.AppendLine($@"	NombreEmpresa = '{this.EscaparValorSQL(this.nombreCONTPAQiNominas)}'");

                        // If this lookup returns no row, or the company connection below does not
                        // open, the method returns false with error still false and no message
                        // set.
                        DataTable dtRFC = this.getSelectQueryDataTable(this.query.ToString(), con);

                        if (dtRFC != null && dtRFC.Rows.Count > 0)
                        {
                            string rfc = dtRFC.Rows[0][0].ToString();
                            //Establecemos la conexión con la base de la empresa
                            con = ConexionSQL(this.passCONTPAQiNominas, this.usuarioCONTPAQiNominas, this.bdCONTPAQiNominas, this.servidorCONTPAQiNominas);

                            if (con != null && con.State == ConnectionState.Open)
                            {
                                //obtenemos los datos de la licencia
                                query.Clear();
                                query.AppendLine(@"SELECT ");
                                query.AppendLine(@"	* ");
                                query.AppendLine(@"FROM ");
                                query.AppendLine(@"	[MINT].SOFTWARE_INFORMACION_LICENCIA ");
                                // Only rows with active_flag 'A' are checked. Column 1 of each row
                                // is the license text, ID_LICENCIA in the table that
                                // SELECT_Licencia creates.
                                query.AppendLine(@"WHERE active_flag = 'A' ");

                                DataTable data = this.getSelectQueryDataTable(this.query.ToString(), con);

                                if (data != null && data.Rows.Count > 0)
                                {
                                    foreach (DataRow dataRow in data.Rows)
                                    {
                                        //Comprobamos la licencia
                                        if (!licSystem.VALIDATE_Licencia(dataRow[1].ToString(), @"MINT", rfc))
                                        {
                                            if (licSystem.estatusLicencia.Equals(@"Expirada"))
                                            {
                                                estadoLicencia = true;
                                                break;
                                            }
                                        }
                                    }

                                    // estatusLicencia here is whatever the last checked row left.
                                    // The error is raised only when no row ended the loop early
                                    // and that final status is NoValida.
                                    if (!estadoLicencia && licSystem.estatusLicencia.Equals(@"NoValida"))
                                    {
                                        this.mensajeError = @"El sistema no se encuentra habilitado para su uso en la empresa: "+ nombreCONTPAQiNominas +@"¡¡Verifica, por favor!!";
                                        this.error = true;
                                    }
                                }
                                else
                                {
                                    // Having no active license rows at all gets the same message
                                    // as a license that is not valid.
                                    this.mensajeError = @"El sistema no se encuentra habilitado para su uso en la empresa: " + nombreCONTPAQiNominas + @"¡¡Verifica, por favor!!";
                                    this.error = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.mensajeError = @"No se pudo establecer la conexión con el SQL Server de CONTPAQi® Nóminas.";
                        this.error = true;
                    }
                }
                else
                {
                    this.mensajeError = @"No se encontró la configuración para CONTPAQi® Nóminas.";
                    this.error = true;
                }
            }
            catch (Exception ex)
            {
                // Any exception ends here with error set and the exception's message. This
                // includes an access row with fewer than five columns. The current estadoLicencia
                // is still returned.
                this.error = true;
                this.mensajeError = ex.Message??"";
            }

            // This is true only in the Expirada branch above and false on every other path, so
            // callers must also read error to tell a refusal from a failure.
            return estadoLicencia;
        }

        /// <summary>
        /// Obtienes el RFC de la empresa seleccionada
        /// </summary>
        /// <param name="datosAcceso">Array que contiene la información de acceso a la base de datos (Servidor, Usuario, Password, Base de Datos)</param>
        /// <param name="nombreEmpresa">String que contiene el nombre de la empresa seleccionada</param>
        /// <returns>Texto que contiene el RFC de la empresa indicada</returns>
        public string SELECT_RFCEmpresaCONTPAQiNominas(string[] datosAcceso, string nombreEmpresa)
        {
            query.Clear();
            con = new SqlConnection();
            // Only error is reset here. mensajeError keeps whatever an earlier call left unless a
            // failure below replaces it.
            error = false;
            string valor = "";
            DataTable dt = new DataTable();

            // All four access values must be non-blank: index 0 is the server, 1 the user, 2 the
            // password and 3 the database, as the ConexionSQL call shows. There is no try block,
            // so a null element or an array shorter than four throws to the caller.
            if (datosAcceso[0].Trim().Length > 0 && datosAcceso[1].Trim().Length > 0 && datosAcceso[2].Trim().Length > 0 && datosAcceso[3].Trim().Length > 0)
            {
                //Se realiza la conexión utilizando la base de datos Master
                con = ConexionSQL(datosAcceso[2], datosAcceso[1], @"Master", datosAcceso[0]);

                // Only null is tested here, not the connection state as in VALIDATE_Licencia.
                if (con != null)
                {
                    query.Clear();
                    query.AppendLine(@"SELECT ");
                    query.AppendLine(@"	RFCEmpresa ");
                    query.AppendLine(@"FROM ");
                    query.AppendLine(@"	master..Sistema ");
                    query.AppendLine(@"WHERE ");
                    query.AppendLine($@"	NombreEmpresa = '{this.EscaparValorSQL(nombreEmpresa)}'");

                    dt = getSelectQueryDataTable(query.ToString(), con);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Takes the RFC of the first matching row. With no match the result stays
                        // an empty string and error stays false.
                        valor = dt.Rows[0][0].ToString();
                    }
                }
            }
            else
            {
                this.mensajeError = @"No se encontró la configuración para CONTPAQi® Nóminas.";
                this.error = true;
            }

            return valor;
        }

        /// <summary>
        /// Selecciona la licencia del sistema en la empresa CONTPAQi® Nóminas seleccionada
        /// </summary>
        /// <param name="licencia">Texto que contiene la licencia</param>
        /// <param name="opcion">S -> Obtiene la licencia activa; A -> Inserta la licencia; U -> Actualiza la licencia indicada</param>
        /// <param name="IDLicencia">Número entero que contiene el ID de la licencia</param>
        /// <param name="datosAcceso">Array que contiene la información de acceso a la base de datos (Servidor, Usuario, Password, Base de Datos)</param>
        /// <returns>Verdadero -> Si entro en un error; Falso -> Si todo salió bien</returns>
        public bool SELECT_Licencia(string licencia, string opcion, string IDLicencia,string[] datosAcceso)
        {
            query.Clear();
            con = new SqlConnection();
            error = false;
            dtLicencias = new DataTable();

            // Uses the same four-value check as the RFC lookup, but this connection goes to the
            // company database in datosAcceso[3] because the license table is stored there.
            if (datosAcceso[0].Trim().Length > 0 && datosAcceso[1].Trim().Length > 0 && datosAcceso[2].Trim().Length > 0 && datosAcceso[3].Trim().Length > 0)
            {
                //Se realiza la conexión con la base de datos de la empresa
                con = ConexionSQL(datosAcceso[2], datosAcceso[1], datosAcceso[3], datosAcceso[0]);

                if (con != null)
                {
                    //Creamos la tabla
                    query.Clear();
                    // Creates the license table on first use so every option below can rely on it,
                    // and the OBJECT_ID guard makes repeated calls harmless. VALIDATE_Licencia
                    // reads column 1 as the license text because of the column order here.
                    query.AppendLine(@"IF OBJECT_ID('MINT.SOFTWARE_INFORMACION_LICENCIA') IS NULL");
                    query.AppendLine(@"	BEGIN");
                    query.AppendLine(@"		CREATE TABLE MINT.SOFTWARE_INFORMACION_LICENCIA(");
                    query.AppendLine(@"			id INT IDENTITY(1,1) PRIMARY KEY NOT NULL, ");
                    query.AppendLine(@"			ID_LICENCIA VARCHAR(MAX) NOT NULL, ");
                    query.AppendLine(@"			DESCRIPCION_LICENCIA VARCHAR(200), ");
                    query.AppendLine(@"			VERSION_LICENCIA VARCHAR(10),");
                    query.AppendLine(@"			active_flag varchar(1)");
                    query.AppendLine(@"		)");
                    query.AppendLine(@"	END");

                    this.setQuery(query.ToString(), con);

                    // error was reset at the start, so only the calls made since then can have set
                    // it. A failed table creation skips every option.
                    if (!error)
                    {
                        switch (opcion)
                        {
                            // Option S leaves its result in dtLicencias, so the caller reads that
                            // field rather than the return value.
                            case @"S":
                                //Obtiene datos de la licencia activa
                                query.Clear();
                                query.AppendLine(@"SELECT ");
                                query.AppendLine(@"	* ");
                                query.AppendLine(@"FROM ");
                                query.AppendLine(@"	[MINT].SOFTWARE_INFORMACION_LICENCIA ");
                                query.AppendLine(@"WHERE active_flag = 'A' ");

                                dtLicencias = getSelectQueryDataTable(query.ToString(), con);
                                break;
                            // Option A adds a new active row and leaves existing active rows
                            // unchanged. Several rows can therefore carry active_flag 'A', and
                            // VALIDATE_Licencia checks all of them.
                            case @"A":
                                //Inserta la licencia
                                query.Clear();
                                query.AppendLine(@"INSERT INTO MINT.SOFTWARE_INFORMACION_LICENCIA ");
                                query.AppendLine(@"	(ID_LICENCIA, active_flag) ");
                                query.AppendLine(@"VALUES ");
                                query.AppendLine($@"	('{this.EscaparValorSQL(licencia)}', 'A')");

                                setInsertQuery(query.ToString(), con);
                                break;
                            // Option U reactivates the row whose id equals IDLicencia and replaces
                            // its license text. The id is written as a quoted string, which SQL
                            // Server converts to compare with the integer column, and an id that
                            // matches no row changes nothing. Any option other than S, A or U runs
                            // only the table creation.
                            case @"U":
                                //Actualiza la licencia indicada
                                query.Clear();
                                query.AppendLine(@"UPDATE MINT.SOFTWARE_INFORMACION_LICENCIA ");
                                query.AppendLine(@"SET ACTIVE_FLAG = 'A', ");
                                query.AppendLine($@"	ID_LICENCIA = '{this.EscaparValorSQL(licencia)}'");
                                query.AppendLine(@"WHERE ");
                                query.AppendLine($@"	ID = '{this.EscaparValorSQL(IDLicencia)}'");

                                setInsertQuery(query.ToString(), con);
                                break;
                        }
                    }
                    else
                    {
                        if (con != null && con.State == ConnectionState.Open)
                        {
                            con.Close();
                        }
                    }

                }

                // Closes the company connection on every path where it is still open. The state
                // test keeps this from closing it a second time after the branch above.
                if (con != null && con.State == ConnectionState.Open)
                {
                    con.Close();
                }
            }
            else
            {
                this.mensajeError = @"No se encontró la configuración para CONTPAQi® Nóminas.";
                this.error = true;
            }
            
            // Returns true on failure and false on success, which is the opposite sense of
            // VALIDATE_Licencia's result.
            return error;
        }

        /// <summary>
        /// Obtiene los movimientos de incidencias, vacaciones e incapacidades de los empleados indicados
        /// </summary>
        /// <param name="dtClavesEmpleados">Tabla que contiene las claves de los empleados </param>
        /// <param name="unidadNegocio">Es la ruta de la carpeta contenedora de unidadNegocio.ini que tiene la información de todas las empresas</param>
        /// <param name="fechaI">Fecha inicial</param>
        /// <param name="fechaF">Fecha final</param>
        /// <returns>Tabla con los movimientos obtenidos</returns>
        public DataTable SELECT_Movtos_IncidenciasVacacionesIncapacidadCONTPAQiNominas(DataTable dtClavesEmpleados, string unidadNegocio, DateTime fechaI, DateTime fechaF)
        {
            query.Clear();
            tablaSB.Clear();
            campoSB.Clear();
            whereSB.Clear();

            DataTable dt = new DataTable();
            con = new SqlConnection();
            error = false;
            this.mensajeError = "";
            string in_claveEmpleados = "";
            this.formatoFechaSQL = "";

            try
            {
                // The access row has the same column layout as in VALIDATE_Licencia, but only
                // columns 0 to 3 are read because the company name is not needed.
                DataTable dtAcceso = this.SELECT_AccesoCONTPAQiNominas(unidadNegocio);

                // The builders are cleared again after the access lookup because that call belongs
                // to this class and shares these builder fields.
                query.Clear();
                tablaSB.Clear();
                campoSB.Clear();
                whereSB.Clear();

                if (dtAcceso != null && dtAcceso.Rows.Count > 0)
                {
                    this.servidorCONTPAQiNominas = dtAcceso.Rows[0][1].ToString();
                    this.usuarioCONTPAQiNominas = dtAcceso.Rows[0][2].ToString();
                    this.passCONTPAQiNominas = dtAcceso.Rows[0][3].ToString();
                    this.bdCONTPAQiNominas = dtAcceso.Rows[0][0].ToString();

                    // Connects straight to the company database, which holds the movement and
                    // employee tables queried below.
                    con = this.ConexionSQL(this.passCONTPAQiNominas, this.usuarioCONTPAQiNominas, this.bdCONTPAQiNominas, this.servidorCONTPAQiNominas);

                    if (con != null && con.State == ConnectionState.Open)
                    {
                        // The format is fetched once per call and used for both date bounds.
                        this.formatoFechaSQL = this.getObtenerFormatoFecha("");

                        // Builds the IN list from column 1 of each employee row, quoting and
                        // escaping each key. For keys 001 and A'7 the list becomes '001', 'A''7',
                        // and an empty table leaves the list empty.
                        foreach (DataRow dr in dtClavesEmpleados.Rows)
                        {
                            if (in_claveEmpleados != "")
                            {
                                in_claveEmpleados += ", "+($@"'{this.EscaparValorSQL(dr[1].ToString())}'");
                            }
                            else
                            {
                                in_claveEmpleados += ($@"'{this.EscaparValorSQL(dr[1].ToString())}'");
                            }
                        }

                        // Every row carries the fixed labels VACACIONES and INCIDENTES MANUALES,
                        // with CTYPE returned alongside. A null CCANTIDAD1 comes back as -1, and
                        // crazon is cast to at most 500 characters.
                        query.AppendLine($@"SELECT ");
                        query.AppendLine($@"	'VACACIONES' AS  TipoMovimiento, ");
                        query.AppendLine($@"	'INCIDENTES MANUALES' AS NombreCuentaRetorno, ");
                        query.AppendLine($@"	EMP.CCODIGOEMPLEADO, EMP.CRAZONSOCIAL, EMP.CRFC, EMP.CCURP, ");
                        query.AppendLine($@"	CAST(MOV.DFECHAMOVIMIENTO AS Date) AS DFECHAMOVIMIENTO, ");
                        query.AppendLine($@"	ISNULL(MOV.CCANTIDAD1, -1) AS CCANTIDAD, ");
                        query.AppendLine($@"	CAST(MOV.crazon AS VARCHAR(500)) AS crazon, ");
                        query.AppendLine($@"	MOV.CTYPE, MOV.CRECNUMBER, MOV.CRECNUMBER_DETALLE, MOV.GUIDEMPLEADO ");
                        query.AppendLine($@"FROM ");
                        query.AppendLine($@"	dbo.TMOVEmpDatosAdicionales(NOLOCK) AS MOV ");
                        query.AppendLine($@"		INNER JOIN dbo.TEmpEmpleados(NOLOCK) AS EMP ");
                        query.AppendLine($@"			ON(EMP.GUIDEMPLEADO = MOV.GUIDEMPLEADO) ");
                        query.AppendLine($@"WHERE ");
                        // Keeps only rows with CAFECTA = 1 and no DFECHAAFECTACION. Both date
                        // bounds are inclusive and compared after casting to date, so a movement
                        // at 18:30 on the fechaF day is included.
                        query.AppendLine($@"	MOV.CAFECTA = 1 ");
                        query.AppendLine($@"	AND MOV.DFECHAAFECTACION IS NULL ");
                        query.AppendLine($@"	AND CAST(MOV.[DFECHAMOVIMIENTO] AS Date) >= '{fechaI.ToString(this.formatoFechaSQL)}' AND  CAST(MOV.[DFECHAMOVIMIENTO] AS Date) <= '{fechaF.ToString(this.formatoFechaSQL)}' ");
                        query.AppendLine($@"	AND EMP.CCODIGOEMPLEADO IN ({in_claveEmpleados})");

                        // The helper's table is returned as is. On the configuration or connection
                        // failures below, the empty table created at the start is returned with
                        // error set.
                        dt = this.getSelectQueryDataTable(query.ToString(), con);
                    }
                    else
                    {
                        this.mensajeError = @"No se pudo establecer la conexión con el SQL Server de CONTPAQi® Nóminas.";
                        this.error = true;
                    }
                }
                else
                {
                    this.mensajeError = @"No se encontró la configuración para CONTPAQi® Nóminas.";
                    this.error = true;
                }
            }
            catch (Exception ex)
            {
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }

            return dt;
        }

        /// <summary>
        /// Inserta en SQL Server la configuración de conexión entre las bases de datos.
        /// </summary>
        /// <param name="informacion">Información obtenida de la consola del Integrador</param>
        /// <returns>Verdadero -> Si entro en un error; Falso -> Si todo salió bien</returns>
        public bool INSERT_Configuracion(string[] informacion)
        {
            query.Clear();
            error = false;
            this.mensajeError = "";
            
            try
            {
                con = new SqlConnection();
                // The four connection fields are checked only after SELECT_Acceso runs. If any of
                // them is null, Trim throws and the catch records the message.
                this.SELECT_Acceso();
                
                if (servidorSQL.Trim().Length > 0  && usuarioSQL.Trim().Length > 0  && passSQL.Trim().Length > 0  && bdSQL.Trim().Length > 0)
                {
                    //Realizamos la conexión
                    con = this.ConexionSQL(this.passSQL, this.usuarioSQL, this.bdSQL, this.servidorSQL);

                    // Keeps a single settings row: it inserts when the table is empty, and
                    // otherwise the UPDATE, which has no WHERE, overwrites every row. informacion
                    // needs at least eight entries: 0 to 3 are the payroll server, user, password
                    // and database, and 4 to 7 are the integrator's own. A shorter array throws
                    // inside the try and is reported through error.
                    query.AppendLine(@"IF NOT EXISTS(SELECT * FROM [CYTATOR_Nominas].[ConfiguracionIntegracion])");
                    query.AppendLine(@"	INSERT INTO [CYTATOR_Nominas].[ConfiguracionIntegracion](");
                    query.AppendLine(@"		CnnCNomServidor, ");
                    query.AppendLine(@"		CnnCNomUsuario, ");
                    query.AppendLine(@"		CnnCNomPassword, ");
                    query.AppendLine(@"		CnnCNomBaseDatos, ");
                    query.AppendLine(@"		CnnServidor, ");
                    query.AppendLine(@"		CnnUsuario, ");
                    query.AppendLine(@"		CnnPassword, ");
                    query.AppendLine(@"		CnnBaseDatos");
                    query.AppendLine(@"	) VALUES(");
                    query.AppendLine($@"		'{this.EscaparValorSQL(informacion[0])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[1])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[2])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[3])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[4])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[5])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[6])}' ");
                    query.AppendLine($@"		, '{this.EscaparValorSQL(informacion[7])}')");
                    query.AppendLine(@"ELSE");
                    query.AppendLine(@"	UPDATE [CYTATOR_Nominas].[ConfiguracionIntegracion] SET");
                    query.AppendLine($@"		CnnCNomServidor = '{this.EscaparValorSQL(informacion[0])}' ");
                    query.AppendLine($@"		, CnnCNomUsuario = '{this.EscaparValorSQL(informacion[1])}' ");
                    query.AppendLine($@"		, CnnCNomPassword = '{this.EscaparValorSQL(informacion[2])}' ");
                    query.AppendLine($@"		, CnnCNomBaseDatos = '{this.EscaparValorSQL(informacion[3])}' ");
                    query.AppendLine($@"		, CnnServidor = '{this.EscaparValorSQL(informacion[4])}' ");
                    query.AppendLine($@"		, CnnUsuario = '{this.EscaparValorSQL(informacion[5])}' ");
                    query.AppendLine($@"		, CnnPassword = '{this.EscaparValorSQL(informacion[6])}' ");
                    query.AppendLine($@"		, CnnBaseDatos = '{this.EscaparValorSQL(informacion[7])}' ");
                    // error was reset at the start, so the value returned below reflects only this
                    // run.
                    setInsertQuery(query.ToString(), this.con);
                }
                else
                {
                    this.mensajeError = $"No se encontró la configuración para CONTPAQi® Nóminas.";
                    this.error = true;
                }
            }
            catch (Exception ex)
            {
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }

            return error;
        }

        /// <summary>
        /// Obtenemos la información de configuración de la base de datos SQL Server.
        /// </summary>
        /// <returns>Tabla con la información obtenida</returns>
        public DataTable SELECT_Configuracion()
        {
            query.Clear();
            error = false;
            this.mensajeError = "";

            DataTable dt = new DataTable();

            try
            {
                con = new SqlConnection();
                this.SELECT_Acceso();

                if (servidorSQL.Trim().Length > 0 && usuarioSQL.Trim().Length > 0 && passSQL.Trim().Length > 0 && bdSQL.Trim().Length > 0)
                {
                    //Realizamos la conexión
                    con = this.ConexionSQL(this.passSQL, this.usuarioSQL, this.bdSQL, this.servidorSQL);
                    
                    // The column order matches the informacion indexes of INSERT_Configuracion, so
                    // each column of a row read here maps to the same position in that array.
                    query.AppendLine($@"SELECT ");
                    query.AppendLine($@"	CnnCNomServidor, ");
                    query.AppendLine($@"	CnnCNomUsuario, ");
                    query.AppendLine($@"	CnnCNomPassword, ");
                    query.AppendLine($@"	CnnCNomBaseDatos, ");
                    query.AppendLine($@"	CnnServidor, ");
                    query.AppendLine($@"	CnnUsuario, ");
                    query.AppendLine($@"	CnnPassword, ");
                    query.AppendLine($@"	CnnBaseDatos ");
                    query.AppendLine($@"FROM ");
                    query.AppendLine($@"	[CYTATOR_Nominas].[ConfiguracionIntegracion]");
                    
                    dt = this.getSelectQueryDataTable(query.ToString(), this.con);
                }
                else
                {
                    this.mensajeError = $"No se encontró la configuración para CONTPAQi® Nóminas.";
                    this.error = true;
                }
            }
            catch (Exception ex)
            {
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }

            // Returns an empty table when the settings are missing or an exception occurs. Check
            // error to tell that case apart from a settings table with no rows.
            return dt;
        }

        /// <summary>
        /// Duplica las comillas simples para usar el valor dentro de una cadena SQL
        /// </summary>
        /// <param name="valor">Texto a escapar</param>
        /// <returns>Texto escapado</returns>
        private string EscaparValorSQL(string valor)
        {
            // Only single quotes change, so A'7 becomes A''7 and the value stays inside its
            // surrounding quotes. Null is returned as null, which string interpolation writes as
            // nothing, giving '' in the SQL.
            return valor == null ? valor : valor.Replace("'", "''");
        }
    }
}
