/*
 * Reads and maintains the TBLEmpresaOY list of registered companies, and lists Ralvolin companies
 * that could be added to it. Every method clears the shared query builder and replaces the shared
 * connection, and most report failure through the error and mensajeError fields instead of
 * throwing. A caller should therefore read those fields after each await and never run two of
 * these methods at once. Credentials come from one of two places: SELECT_Acceso fills the
 * servidorSQL, usuarioSQL, passSQL and bdSQL fields, or the tenant methods take them from the
 * first row that SELECT_AccesoConexion returns for a database. Each query runs inside Task.Run, so
 * the blocking calls do not run on the calling thread.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Integrador_CYTATOR_a_Nominas.Clases;
using MetroFramework.Controls;

namespace Integrador_CYTATOR_a_Nominas.Clases
{
    internal partial class ClsMetodos
    {
        /// <summary>
        /// Returns the CvePersonal keys stored in TBLEmpresaOY, using the credentials loaded by
        /// SELECT_Acceso. An exception thrown inside the task comes back out at the await and is
        /// caught below, which sets error and the exception message.
        /// </summary>
        public async Task<DataTable> ValidacionEmpresaOY()
        {
            this.query.Clear();
            this.error = false;
            this.mensajeError = "";

            DataTable dtEmpresa = new DataTable();

            try
            {
                this.con = new SqlConnection();

                await Task.Run(() =>
                {
                    dtEmpresa = new DataTable();

                    this.query.Clear();
                    this.error = false;
                    this.mensajeError = "";

                    this.SELECT_Acceso();

                    // All four values must be non-empty after Trim; a server of "  " fails this
                    // check. The method then returns an empty table with error set to true and the
                    // connection message.
                    if ((this.servidorSQL.Trim().Length > 0 && this.usuarioSQL.Trim().Length > 0) && this.passSQL.Trim().Length > 0 && this.bdSQL.Trim().Length > 0)
                    {

                        this.con = this.ConexionSQL(this.passSQL, this.usuarioSQL, this.bdSQL, this.servidorSQL);
                        dtEmpresa = new DataTable();
                        this.query.AppendLine("select CvePersonal from TBLEmpresaOY");
                        dtEmpresa = this.getSelectQueryDataTable(this.query.ToString(), this.con);

                    }
                    else
                    {
                        this.mensajeError = "No se encuentra registrada su conexión \nFavor de comunícate con sistemas de DraleLix";
                        this.error = true;

                    }
                });
            }
            catch (Exception ex)
            {
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }


            return dtEmpresa;

        }

        /// <summary>
        /// Deletes the TBLEmpresaOY row whose CvePersonal equals Id, on a connection built from the
        /// credentials passed in. res becomes true only after setDeleteQuery returns without
        /// throwing. Here the try sits inside the task, so an exception is shown in a message box
        /// and false is returned; error and mensajeError are not reset at the start.
        /// </summary>
        public async Task<bool> Envio_DraleLixRes(string servidor, string usuario, string pass, string BD, string Id)
        {
            bool res = false;
            this.query.Clear();

            await Task.Run(() =>
            {
                try
                {
                    this.con = new SqlConnection();
                    if ((servidor.Trim().Length > 0 && usuario.Trim().Length > 0) && pass.Trim().Length > 0 && BD.Trim().Length > 0)
                    {
                        this.con = this.ConexionSQL(pass, usuario, BD, servidor);

                        this.query.AppendLine("delete from TBLEmpresaOY");
                        // Single quotes are doubled and null becomes empty, so Id A'B gives where
                        // CvePersonal = 'A''B' and null gives where CvePersonal = ''.
                        this.query.AppendLine("where CvePersonal = '" + (Id ?? "").Replace("'", "''") + "'");


                        this.setDeleteQuery(this.query.ToString(), this.con);
                        res = true;


                    }
                    else
                    {
                        this.mensajeError = "No se encuentra registrada su conexión \nFavor de comunícate con sistemas de DraleLix";
                        this.error = true;
                    }



                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            });
            return res;

        }

        /// <summary>
        /// Lists companies from the Companias table of database BD that are linked in Ralvolin with
        /// sync state 4 and have not yet been registered.
        /// </summary>
        public async Task<DataTable> Select_CvePersonalOY(string BD)
        {
            DataTable dt = new DataTable();
            this.query.Clear();
            this.error = false;
            this.mensajeError = "";



            try
            {
                this.con = new SqlConnection();

                await Task.Run(() =>
                {
                    // Same credential check as ValidacionEmpresaOY; if it fails, dt stays empty
                    // and error is set.
                    SELECT_Acceso();
                    if ((this.servidorSQL.Trim().Length > 0 && this.usuarioSQL.Trim().Length > 0) && this.passSQL.Trim().Length > 0 && this.bdSQL.Trim().Length > 0)
                    {
                        this.con = this.ConexionSQL(this.passSQL, this.usuarioSQL, this.bdSQL, this.servidorSQL);
                        // After Use Ralvolin, unqualified names resolve in Ralvolin, and that
                        // includes TBLEmpresaOY in the subquery below. Companias is read from BD
                        // through its three-part name.
                        this.query.AppendLine("Use Ralvolin");
                        this.query.AppendLine("select");
                        // These literal columns give every row the same layout as the two tenant
                        // queries: placeholder zeros and blanks, with Aplicado set to 1.
                        this.query.AppendLine("		c.CveComp as Id, RazonSocial as empresa , c.DesBD as empresabd,");
                        this.query.AppendLine("		RFCEmpresa as rfcempresa, 0 as empleado, '' Metodo, 0  as id_csequencia ,");
                        this.query.AppendLine("		0 as num_serie, 0 as num_folio, '' num_ejercicio, '' as num_periodo ,");
                        this.query.AppendLine("		 1 as Aplicado, '' as mensaje_aplicado from ");
                        // Closing brackets are doubled so the name stays a single identifier, for
                        // example Nom]A becomes [Nom]]A].
                        this.query.AppendLine("		[" + (BD ?? "").Replace("]", "]]") + "].[dbo].Companias c  ");
                        // COLLATE puts both sides of the comparison in one collation; without it,
                        // SQL Server raises a collation conflict when the two columns differ.
                        this.query.AppendLine("		join ralvolin.dbo.empresas e on e.ID_CENTRO_DRALELIX = c.CveComp COLLATE Modern_Spanish_CI_AS");
                        this.query.AppendLine("		join ralvolin.dbo.empresas_tae t on t.emp_numero = e.emp_numero");
                        // A company appears only if its empresas_tae row has
                        // S_SYNC_CENTRO_DRALELIX equal to 4 and an RFC equal to the one in
                        // Companias.
                        this.query.AppendLine("		and t.S_SYNC_CENTRO_DRALELIX = 4");
                        this.query.AppendLine("		and RFCEmpresa COLLATE Modern_Spanish_CI_AS =t.emp_rfc");
                        this.query.AppendLine("where ");
                        // NOT IN returns no rows at all if any CvePersonal in TBLEmpresaOY is
                        // null.
                        this.query.AppendLine("		CveComp not in(select CvePersonal from TBLEmpresaOY) ");
                        // SQL Server ignores trailing spaces when it compares strings, so this
                        // removes RFCs that are empty or only spaces. A null RFC also fails the
                        // test.
                        this.query.AppendLine("		and RFCEmpresa!= ' ' order by DesBD");
                        dt = this.getSelectQueryDataTable(this.query.ToString(), this.con);
                    }
                    else
                    {
                        this.mensajeError = "No se encuentra registrada su conexión \nFavor de comunícate con sistemas de DraleLix";
                        this.error = true;
                    }
                });
            }
            catch (Exception ex)
            {
                // The ?? "" keeps mensajeError a non-null string.
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }


            return dt;
        }

        /// <summary>
        /// Lists all Ralvolin companies with sync state 4 through a tenant's connection, labelling
        /// each one with Master.BaseOrigen as its database.
        /// </summary>
        public async Task<DataTable> Select_EmpresaTenant(string BD)
        {
            DataTable dt = new DataTable();
            this.query.Clear();
            this.error = false;
            this.mensajeError = "";



            try
            {
                this.con = new SqlConnection();

                // SELECT_AccesoConexion looks up the credentials for BD. From row 0, column 0 is
                // passed as the server, column 1 as the user and column 2 as the password.
                dt = await SELECT_AccesoConexion(BD);

                await Task.Run(() =>
                {
                    // If the lookup gives null or no rows, that result is returned as it is and
                    // error stays false.
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        this.con = this.ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());

                        this.query.Clear();
                        this.query.AppendLine("Use Ralvolin");
                        this.query.AppendLine("select");
                        // Master.BaseOrigen is written in as a quoted literal with its quotes
                        // doubled, so every row carries that same value in empresabd.
                        this.query.AppendLine("		e.emp_numero as Id, emp_razon_social as empresa , '" + (Master.BaseOrigen ?? "").Replace("'", "''") + "' as empresabd,");
                        this.query.AppendLine("		e.emp_rfc as rfcempresa, 0 as empleado ,  '' Metodo, 0  as id_csequencia ,");
                        this.query.AppendLine("		0 as num_serie, 0 as num_folio, '' num_ejercicio, '' as num_periodo ,");
                        this.query.AppendLine("		 1 as Aplicado, '' as mensaje_aplicado from ");
                        this.query.AppendLine("		ralvolin.dbo.empresas  e");
                        this.query.AppendLine("		join ralvolin.dbo.empresas_tae t on t.emp_numero = e.emp_numero");
                        this.query.AppendLine("		and t.S_SYNC_CENTRO_DRALELIX = 4");
                        this.query.AppendLine("		and e.emp_rfc =t.emp_rfc");
                        this.query.AppendLine("");

                        dt.Clear();

                        // The credential rows in dt are thrown away, and the query result takes
                        // their place.
                        dt = this.getSelectQueryDataTable(this.query.ToString(), this.con);
                    }



                });
            }
            catch (Exception ex)
            {
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }


            return dt;

        }

        /// <summary>
        /// Lists every TBLEmpresaOY row of the tenant database with the company's database, name
        /// and RFC from Ralvolin. There is no Use statement, so TBLEmpresaOY, Companias and
        /// sab_periodicidad resolve in the database of the connection built for BD.
        /// </summary>
        public async Task<DataTable> Select_EmpresaOYXDBTenantSync(string BD, string nombreBD)
        {
            DataTable dt = new DataTable();
            this.query.Clear();
            this.error = false;
            this.mensajeError = "";

            try
            {
                this.con = new SqlConnection();

                dt = await SELECT_AccesoConexion(BD);

                await Task.Run(() =>
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {

                        // Same credential mapping as Select_EmpresaTenant: column 0 is the server,
                        // column 1 the user, column 2 the password.
                        this.con = this.ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());


                        this.query.Clear();
                        this.query.AppendLine("Select ");
                        // COALESCE with '0' makes a missing joined value show as "0" instead of
                        // null; the literal is text, so text values are not converted to int.
                        this.query.AppendLine("		COALESCE(RTRIM(e.emp_bd), '0') as DesBD");
                        this.query.AppendLine("		,CENTRO_DRALELIX as CvePersonal");
                        // Uses the Ralvolin razón social first and falls back to
                        // Companias.RazonSocial; the result is null only when both are missing.
                        this.query.AppendLine("		,COALESCE(RTRIM(e.emp_razon_social), RTRIM(RazonSocial)) as RazonSocial");
                        this.query.AppendLine("		,COALESCE(RTRIM(e.emp_rfc), '0') as Rfc");
                        this.query.AppendLine("		,Activa from  ");
                        this.query.AppendLine("		TBLEmpresaOY ");
                        // Left outer joins keep every TBLEmpresaOY row even when nothing matches.
                        // A key that matches several sab_periodicidad or empresas rows appears
                        // once for each match.
                        this.query.AppendLine("		left outer join Companias on CveComp = CvePersonal");
                        this.query.AppendLine("		left outer join sab_periodicidad p on CvePersonal = cod_nom_identificador_empleado");
                        this.query.AppendLine("		left outer join ralvolin.dbo.empresas e on ID_CENTRO_DRALELIX =CvePersonal collate Modern_Spanish_CI_AS");
                        this.query.AppendLine("		order by DesBd");

                        dt.Clear();
                        dt = this.getSelectQueryDataTable(this.query.ToString(), this.con);

                    }


                });
            }
            catch (Exception ex)
            {

                // On failure, any rows already loaded stay in dt and are returned together with
                // error set to true.
                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }


            return dt;


        }

        /// <summary>
        /// Lists active Ralvolin companies with sync state 4 that are not yet in the tenant
        /// database's TBLEmpresaOY. Rows have the same column layout as Select_CvePersonalOY, with
        /// empresabd filled from Master.BaseOrigen.
        /// </summary>
        public async Task<DataTable> Select_CvePersonalOYTenant(string BD, string nombreBD)
        {

            DataTable dt = new DataTable();
            this.query.Clear();
            this.error = false;
            this.mensajeError = "";

            try
            {
                this.con = new SqlConnection();

                dt = await SELECT_AccesoConexion(BD);

                await Task.Run(() =>
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Builds the connection from the first credential row, using the same
                        // column order as the other tenant methods.
                        this.con = this.ConexionSQL(dt.Rows[0][2].ToString(), dt.Rows[0][1].ToString(), BD, dt.Rows[0][0].ToString());

                        this.query.Clear();
                        this.query.AppendLine("Use Ralvolin");
                        this.query.AppendLine("select");
                        this.query.AppendLine("		e.emp_numero as Id, emp_razon_social as empresa , '" + (Master.BaseOrigen ?? "").Replace("'", "''") + "' as empresabd,");
                        this.query.AppendLine("		e.emp_rfc as rfcempresa, 0 as empleado ,  '' Metodo, 0  as id_csequencia ,");
                        this.query.AppendLine("		0 as num_serie, 0 as num_folio, '' num_ejercicio, '' as num_periodo ,");
                        this.query.AppendLine("		 1 as Aplicado, '' as mensaje_aplicado from ");
                        this.query.AppendLine("		ralvolin.dbo.empresas e ");
                        this.query.AppendLine("		join ralvolin.dbo.empresas_tae t on t.emp_numero = e.emp_numero");
                        this.query.AppendLine("		and t.S_SYNC_CENTRO_DRALELIX = 4");
                        this.query.AppendLine("		and e.emp_rfc =t.emp_rfc");
                        // After "Use Ralvolin" TBLEmpresaOY is read from the tenant database by name.
                        this.query.AppendLine("where e.emp_numero not in(select CvePersonal from [" + BD.Replace("]", "]]") + "].dbo.TBLEmpresaOY) and e.Activa = 'S'");

                        dt.Clear();
                        // Only rows with e.Activa equal to 'S' are returned. A null CvePersonal in
                        // the tenant table would make NOT IN return no rows.
                        dt = this.getSelectQueryDataTable(this.query.ToString(), this.con);

                    }

                });
            }
            catch (Exception ex)
            {

                this.error = true;
                this.mensajeError = ex.Message ?? "";
            }


            return dt;

        }
    }

}
