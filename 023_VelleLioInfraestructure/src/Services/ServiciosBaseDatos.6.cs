/*
 * Provides the database services behind IServiciosBaseDatos: ad hoc queries against Access files
 * over ODBC and against SQL Server, thin pass-throughs to the injected data object, and the setup
 * of new databases. Setting up a database touches four things: the catalog file
 * Config/BaseDatosCreadas.config, where each database is a BdNueva node inside a named BdGrupo; a
 * per-database NHibernate config file whose whole text is Base64-encoded; a tblBaseDatos table
 * holding a tick-based id and a status bit; and a folder tree keyed by that id, then by company,
 * branch and series. ObtenerBaseDatosId creates and fills tblBaseDatos on first use, so the folder
 * builders also work on a database that lacks it. CrearBaseDatosXML and EliminarBaseDatosXML add
 * and remove the catalog entry and config file as a pair, and removal relies on the child order
 * that CrearNodoBaseDatos writes.
 */
namespace VelleLio.Infraestructure.Services
{
    #region Using Directives
    #region using .Net Framework
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Web.Hosting;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Data.Odbc;
    using log4net;
    #endregion

    #region using VelleLio
    using VelleLio.Base.Security;
    using VelleLio.Base.Utils;
    using VelleLio.Base.Handlers;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Infraestructure.Core;
    #endregion
    #endregion
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        /// <summary>
        /// Session state shared by the methods here: ObtenerClaveMaximaCliente reads its connection
        /// string, and CrearBaseDatosXML reads its assembly description to name the NHibernate
        /// mapping assembly.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Opens an ODBC connection to the Access .mdb file at rutaBD and returns the first column
        /// of the first row, or null when the query returns no rows. The 900000 timeout is in
        /// seconds, so long imports are not cut off early.
        /// </summary>
        public object ExecuteScalarAccess(string rutaBD, string query)
        {
            object obj = null;
            using (OdbcConnection con = new OdbcConnection(
                @"Driver={Microsoft Access Driver (*.mdb)};Dbq=" + rutaBD + @";Uid=Admin;Pwd=;"))
            {
                OdbcCommand command = new OdbcCommand(query, con);
                command.CommandType = CommandType.Text;
                command.CommandTimeout = 900000;
                con.Open();
                obj = command.ExecuteScalar();
                command.Dispose();
                con.Close();
            }
            return obj;
        }

        /// <summary>
        /// Runs the query against the Access file at rutaBD and loads the whole reader into a new
        /// DataTable named "tabla", so the caller gets the rows with the columns the query
        /// produced.
        /// </summary>
        public DataTable ObtenerDataTableAccess(string rutaBD, string query)
        {
            DataTable dt = new DataTable("tabla");
            OdbcConnection con = new OdbcConnection(
                @"Driver={Microsoft Access Driver (*.mdb)};Dbq=" + rutaBD + @";Uid=Admin;Pwd=;");

            OdbcCommand SC = new OdbcCommand(@query, con);
            SC.CommandTimeout = 900000;
            con.Open();
            dt.Load(SC.ExecuteReader());
            SC.Dispose();
            con.Close();

            return dt;
        }

        /// <summary>
        /// Opens its own SQL Server connection from the connection string, runs the text command
        /// and returns the first column of the first row, or null if there are no rows. The using
        /// block releases the connection even when the query throws.
        /// </summary>
        public object ExecuteScalar(string conn, string SQLQuery)
        {
            object obj = null;
            using (SqlConnection sqlcon = new SqlConnection(conn))
            {
                SqlCommand command = new SqlCommand(SQLQuery, sqlcon);
                command.CommandType = CommandType.Text;
                command.CommandTimeout = 900000;
                sqlcon.Open();
                obj = command.ExecuteScalar();
                command.Dispose();
                sqlcon.Close();
            }
            return obj;
        }

        /// <summary>
        /// Runs the scalar query on the connection that belongs to sqlTrans and enlists the command
        /// in it. The caller owns that connection and decides whether to commit or roll back, so
        /// this method neither opens nor closes anything.
        /// </summary>
        public object ExecuteScalar(SqlTransaction sqlTrans, string SQLQuery)
        {
            object obj = null;
            SqlCommand command = sqlTrans.Connection.CreateCommand();
            command.Transaction = sqlTrans;
            command.CommandText = SQLQuery;
            command.CommandTimeout = 900000;
            obj = command.ExecuteScalar();
            command.Dispose();
            return obj;
        }

        /// <summary>
        /// Runs the whole query text as one batch inside its own transaction, so a catalog import
        /// either lands completely or, on a SqlException, is rolled back. The rethrown Exception
        /// carries only the SQL error message.
        /// </summary>
        public void ImportarCatalogo(string conn, string query)
        {
            using (SqlConnection sqlcon = new SqlConnection(conn))
            {
                sqlcon.Open();
                // The transaction has to be started after Open and attached to the command before
                // execution, or SQL Server rejects a command on a connection that has a pending
                // local transaction.
                SqlTransaction sqlTrans = sqlcon.BeginTransaction();
                SqlCommand command = sqlcon.CreateCommand();
                command.Connection = sqlcon;
                command.CommandType = CommandType.Text;
                command.CommandTimeout = 900000;
                command.CommandText = query;
                command.Transaction = sqlTrans;
                try
                {
                    command.ExecuteNonQuery();
                }
                catch (SqlException ex)
                {
                    sqlTrans.Rollback();
                    throw new Exception(ex.Message);
                }
                // Commit is reached only if ExecuteNonQuery did not throw.
                sqlTrans.Commit();
            }

        }
        #region Constructores
        /// <summary>
        /// Stores the data object that almost every method here delegates to. It also fixes path to
        /// the catalog file under the application base directory, which ListaBasesDatos later reads
        /// and transforms.
        /// </summary>
        public ServiciosBaseDatos(IBaseDatosDAO dao)
        {
            this._DAO = dao;
            path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/BaseDatosCreadas.config";
        }
        #endregion

        /// <summary>
        /// Passes straight to the data object. It returns the company, branch and document ids
        /// through the out parameters and runs inside trans when one is given.
        /// </summary>
        public void ObtenerDatosXMLComprobanteInterfaz(int tipo, string conn, long idDoc, string serie, long numApro, int anoApro, string rfcEmisor, out int iEmpresa, out int iSucursal, out int idocto, SqlTransaction trans = null)
        {
            _DAO.ObtenerDatosXMLComprobanteInterfaz(tipo, conn, idDoc, serie, numApro, anoApro, rfcEmisor, out iEmpresa, out iSucursal, out idocto, trans);
        }

        /// <summary>
        /// Uses the connection string held by the session manager rather than taking one as a
        /// parameter, so it always works on the database of the current session.
        /// </summary>
        public int ObtenerClaveMaximaCliente()
        {
            return _DAO.ObtenerClaveMaximaCliente(sm.cadenaConexion.ToString());
        }

        /// <summary>
        /// Builds the list of known databases: it prepares the catalog file at path, runs it
        /// through the XSLT from Stylesheet() into an in-memory UTF-8 stream, and parses the result
        /// back into an XmlDocument for the caller.
        /// </summary>
        public XmlDocument ListaBasesDatos()
        {

            CrearBaseDatosCreadasXml(path);

            MemoryStream ms = new MemoryStream();

            XmlTextWriter tw = new XmlTextWriter(ms, System.Text.Encoding.UTF8);

            Stylesheet().Transform(path, tw);

            XmlDocument doc = new XmlDocument();



            // The transform leaves the stream position at the end of the written output; rewinding
            // to 0 lets Load read the document from its beginning.
            ms.Seek(0, SeekOrigin.Begin);

            doc.Load(ms);

            return doc;
        }

        /// <summary>
        /// Deletes a company, branch or related record inside the caller's transaction. Disponible,
        /// PuestoDesempena and Usuario use the script EliminaRelacionesAnormales.sql from the base
        /// directory, and every other entity uses EliminaRelaciones.sql. The script text and the
        /// mapped table name go to the data object. Any failure is rethrown as a plain Exception
        /// with only the message, so the caller can roll back sqlTrans.
        /// </summary>
        public void EliminarEmpresaSucursal(int id, SqlTransaction sqlTrans, string entidad)
        {
            try
            {
                string archivo = "";
                if (entidad == "Disponible" || entidad == "PuestoDesempena" || entidad == "Usuario")
                {
                    archivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"EliminaRelacionesAnormales.sql";
                }
                else
                {
                    archivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"EliminaRelaciones.sql";
                }
                string SQLQuery = LeerArchivo(archivo);

                // Turns the entity name into its table name, for example "Sucursal" becomes
                // "tblSucursales". PuestoDesempena and any unlisted name pass through unchanged,
                // and the data object receives them as given.
                switch (entidad)
                {
                    case "Empresa":
                        entidad = "tblEmpresas";
                        break;
                    case "Sucursal":
                        entidad = "tblSucursales";
                        break;
                    case "Disponible":
                        entidad = "tblDisponibles";
                        break;
                    case "AreaEmpresa":
                        entidad = "tblAreasEmpresa";
                        break;
                    case "Usuario":
                        entidad = "tblUsuarios";
                        break;
                    default:
                        break;
                }
                _DAO.EliminarEmpresaSucursal(id, SQLQuery, sqlTrans, entidad);
                // Only a company deletion runs the second stage. It comes after the data object
                // call because the rows it removes become orphans only once their parent rows are
                // gone.
                if (entidad == "tblEmpresas")
                {
                    // SEGUNDO SE ELIMINA EL RESTO DE LA DATA
                    string eliminacionMasiva = @" delete tbldocumentosventasemitidosdetalleimpuestos where idDocumentoVentaEmitidoDetalle not in(select id from tblDocumentosVentasEmitidosDetalle with(nolock))
                               delete tblFolios where idSerieFolioDocumento not in(select id from tblSeriesFoliosDocumentos with(nolock))
                               delete tblcsds where idSerieFolioDocumento not in(select id from tblSeriesFoliosDocumentos with(nolock))
                               delete tblUsuarioSucursales where idSucursal not in(select id from tblsucursales with(nolock))
                               delete tblArticulosHistoricosPreciosVentas where idArticulo not in(select id from tblarticulos with(nolock))
                               delete tbldocumentosventasemitidospagos where idDocumentoVentaEmitido not in(select id from tblDocumentosVentasEmitidos with(nolock))
                               delete tblMovimientosCXCDetalle where idVenta is not null and idventa not in(select id from tblDocumentosVentasEmitidos with(nolock))";
                    // Runs the orphan cleanup in the same transaction, so it commits or rolls back
                    // together with the main deletion.
                    ExecuteNonQuery(eliminacionMasiva, sqlTrans);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public DataTable ObtenerPagares(string Conexion, string where, string orderBy, string fInicio, string fFin)
        {
            DataTable dt = _DAO.ObtenerPagares(Conexion, where, orderBy, fInicio, fFin);
            return dt;
        }

        public DataTable EmpresasExistentes(string conexion)
        {
            DataTable dt = _DAO.EmpresasExistentes(conexion);
            return dt;
        }

        public DataTable SucursalesExistentes(string conexion, string empresa)
        {
            DataTable dt = _DAO.SucursalesExistentes(conexion, empresa);
            return dt;
        }

        public DataTable ObtenerUsuarios(string cadenaconexion)
        {
            // isnull turns a missing clave into 0. Because the column has no alias, callers have
            // to read it by position, not by name.
            DataTable dt = this._DAO.ObtenerDataTable(cadenaconexion, @"select id, isnull(clave,0), nombre from tblUsuariosCajas with(nolock) ");
            return dt;
        }

        public DataTable ObtenerUsuario(string conexion, string empresa, string sucursal)
        {
            DataTable dt = _DAO.ObtenerUsuario(conexion, empresa, sucursal);
            return dt;
        }

        public DataTable ObtenerDeudores(string Conexion, int id)
        {
            DataTable dt = _DAO.ObtenerDeudores(Conexion, id);
            return dt;
        }

        public DataTable ObtenerAvales(string Conexion, int id)
        {
            DataTable dt = _DAO.ObtenerAvales(Conexion, id);
            return dt;
        }

        public bool ExisteBaseDatos(BaseDatos entity)
        {

            return _DAO.ExisteBaseDatos(entity);
        }


        public void EliminarBaseDatos(BaseDatos entity)
        {
            _DAO.EliminarBaseDatos(entity);
        }

        public bool VerificarAccesoServidor(BaseDatos entity)
        {
            return _DAO.VerificarAccesoServidor(entity);
        }

        public void CrearBaseDatos(BaseDatos entity)
        {
            _DAO.CrearBaseDatos(entity);
        }

        public void CrearTablas(BaseDatos entity, string ruta)
        {
            _DAO.CrearTablas(entity, ruta);
        }

        public void CrearVersion(BaseDatos entity)
        {
            _DAO.CrearVersion(entity);
        }

        /// <summary>
        /// Returns the company and branch ids of a document as {empresa, sucursal}, parsed from the
        /// first two columns of the first row. The DAO must return at least one row whose values
        /// parse as int, or this method throws.
        /// </summary>
        public int[] ObtenerEmpresaSucursalPorIdDocumento(string conn, long idDoc, SqlTransaction sqlTrans)
        {
            int[] result = new int[2];
            DataTable dt = _DAO.ObtenerEmpresaSucursalPorIdDocumento(conn, idDoc, sqlTrans);
            result[0] = int.Parse(dt.Rows[0].ItemArray[0].ToString());
            result[1] = int.Parse(dt.Rows[0].ItemArray[1].ToString());
            return result;
        }

        /// <summary>
        /// Builds the series folder, RaizServidor\empresa\sucursal\serie\, and fills its Cedulas
        /// and Logotipos folders from the company level and its CBB and certificates folders from
        /// the branch level. For example, empresa 3, sucursal 2 and serie 5 give ...\3\2\5\. With
        /// iSucursal at 0 or below, only the root and company folders are created. With iSerie at 0
        /// or below, the chain stops at the branch folder.
        /// </summary>
        public void CrearBaseDatosCarpetasSeries(string conn, BaseDatos entity, int iEmpresa, int iSucursal, int iSerie, bool overwrite = false, SqlTransaction sqlTrans = null)
        {

            // The folder root is keyed by the id stored in tblBaseDatos, not by the database name.
            // ObtenerBaseDatosId creates that id first if the table is missing.
            string baseDatos = ObtenerBaseDatosId(_DAO.CrearConexionBaseDatos(entity));
            string root = AppDomain.CurrentDomain.BaseDirectory.ToString();
            PathSettings paths = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string RaizServidor = root + paths.RutaRaiz + baseDatos + @"\";
            if (!Directory.Exists(RaizServidor))
            {
                Directory.CreateDirectory(RaizServidor);
            }
            if (!Directory.Exists(RaizServidor + iEmpresa + @"\"))
            {
                Directory.CreateDirectory(RaizServidor + iEmpresa + @"\");
            }
            if (iSucursal > 0)
            {
                if (!Directory.Exists(RaizServidor + iEmpresa + @"\" + iSucursal + @"\"))
                {
                    Directory.CreateDirectory(RaizServidor + iEmpresa + @"\" + iSucursal + @"\");
                }
                if (iSerie > 0)
                {
                    if (!Directory.Exists(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + iSerie + @"\"))
                    {
                        Directory.CreateDirectory(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + iSerie + @"\");
                    }
                    string path = RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + iSerie + @"\";
                    string empresa = RaizServidor + iEmpresa + @"\";
                    string sucursal = RaizServidor + iEmpresa + @"\" + iSucursal + @"\";
                    if (!Directory.Exists(path + @"\Cedulas\"))
                    {
                        Directory.CreateDirectory(path + @"\Cedulas\");
                    }
                    // The company-level Cedulas folder is the source and the series folder the
                    // destination. The overwrite flag is passed on to Tools.UpdateDirectory, and
                    // nothing is handed over if the source folder is missing.
                    if (Directory.Exists(empresa + @"Cedulas\"))
                    {
                        Tools.UpdateDirectory(empresa + @"Cedulas\", path + @"\Cedulas\", overwrite);
                    }

                    if (!Directory.Exists(path + @"\Logotipos\"))
                    {
                        Directory.CreateDirectory(path + @"\Logotipos\");
                    }
                    if (Directory.Exists(empresa + @"Logotipos\"))
                    {
                        Tools.UpdateDirectory(empresa + @"Logotipos\", path + @"\Logotipos\", overwrite);
                    }

                    if (!Directory.Exists(path + paths.RutaCBB))
                    {

                        Directory.CreateDirectory(path + paths.RutaCBB);
                    }
                    // CBB and certificate files come from the branch folder rather than the
                    // company folder, because those paths are configured per branch under
                    // paths.RutaCBB and paths.RutaCertificados.
                    if (Directory.Exists(sucursal + paths.RutaCBB))
                    {
                        Tools.UpdateDirectory(sucursal + paths.RutaCBB, path + paths.RutaCBB, overwrite);
                    }
                    if (!Directory.Exists(path + paths.RutaCertificados))
                    {
                        Directory.CreateDirectory(path + paths.RutaCertificados);
                    }
                    if (Directory.Exists(sucursal + paths.RutaCertificados))
                    {
                        Tools.UpdateDirectory(sucursal + paths.RutaCertificados, path + paths.RutaCertificados, overwrite);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the company folder and, when iSucursal is above 0, the branch folder together
        /// with its CBB, CFD, warehouse and certificate subfolders. Every path is passed through
        /// Tools.RutaLocal before it is checked and created. Existing folders are left alone, so
        /// calling this again for the same company and branch is harmless.
        /// </summary>
        public void CrearBaseDatosCarpetas(string conn, BaseDatos entity, int iEmpresa, int iSucursal, bool overwrite = false, SqlTransaction sqlTrans = null)
        {

            string baseDatos = ObtenerBaseDatosId(_DAO.CrearConexionBaseDatos(entity));
            string root = AppDomain.CurrentDomain.BaseDirectory.ToString();
            PathSettings paths = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string RaizServidor = root + paths.RutaRaiz + baseDatos + @"\";
            if (!Directory.Exists(Tools.RutaLocal(RaizServidor)))
            {
                Directory.CreateDirectory(Tools.RutaLocal(RaizServidor));
            }
            if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\")))
            {
                Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\"));
            }

            if (iSucursal > 0)
            {

                if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\")))
                {
                    Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\"));
                }
                if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + paths.RutaCBB)))
                {
                    Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + paths.RutaCBB));
                }
                if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\CFD\")))
                {
                    Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\CFD\"));

                }
                if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + paths.RutaAlmacen)))
                {
                    Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + paths.RutaAlmacen));

                }
                if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + paths.RutaCertificados)))
                {
                    Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\" + iSucursal + @"\" + paths.RutaCertificados));

                }
            }
            // ReporteMensual gets the contents of the application's CFD\ReporteMensual\ folder
            // only when the folder is first created. An existing folder is not refreshed, even
            // with overwrite set.
            if (!Directory.Exists(Tools.RutaLocal(RaizServidor + iEmpresa + @"\ReporteMensual\")))
            {

                Directory.CreateDirectory(Tools.RutaLocal(RaizServidor + iEmpresa + @"\ReporteMensual\"));
                Tools.UpdateDirectory(root + @"CFD\ReporteMensual\", RaizServidor + iEmpresa + @"\ReporteMensual\", overwrite);
            }
        }

        /// <summary>
        /// Ensures the configured root exists, then builds folders for each row the data object
        /// returns. Column 0 must hold the company id and column 1 the branch id, both parsable as
        /// int.
        /// </summary>
        public void ObtenerSucursalesBaseDatos(BaseDatos entity, string conn, bool overwrite = false)
        {
            PathSettings paths = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string root = AppDomain.CurrentDomain.BaseDirectory.ToString();
            DataTable dt = _DAO.ObtenerSucursalesBaseDatos(entity, conn);
            if (!Directory.Exists(root + paths.RutaRaiz))
            {
                Directory.CreateDirectory(root + paths.RutaRaiz);
            }
            foreach (DataRow item in dt.Rows)
            {
                CrearBaseDatosCarpetas(conn, entity, int.Parse(item[0].ToString()), int.Parse(item[1].ToString()), overwrite);
            }
        }

        /// <summary>
        /// Same loop as ObtenerSucursalesBaseDatos, but over series rows. Columns 0, 1 and 2 are
        /// the company, branch and series ids, and each row's series folder receives that company's
        /// logos and cédulas.
        /// </summary>
        public void MoverLogosyCedulasEmpresaToSerieFolio(BaseDatos entity, string conn, bool overwrite = false)
        {
            PathSettings paths = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string root = AppDomain.CurrentDomain.BaseDirectory.ToString();
            DataTable dt = _DAO.ObtenerSeriesBaseDatos(entity, conn, 1);
            if (!Directory.Exists(root + paths.RutaRaiz))
            {
                Directory.CreateDirectory(root + paths.RutaRaiz);
            }
            foreach (DataRow item in dt.Rows)
            {
                CrearBaseDatosCarpetasSeries(conn, entity, int.Parse(item[0].ToString()), int.Parse(item[1].ToString()), int.Parse(item[2].ToString()), overwrite);
            }
        }

        public void CambiarBaseDatosId(string conn, string id)
        {
            _DAO.CambiarBaseDatosId(conn, id);
        }

        public void GuardarBaseDatosId(BaseDatos entity)
        {
            var conn = _DAO.CrearConexionBaseDatos(entity);
            GuardarBaseDatosId(conn);
        }

        /// <summary>
        /// Creates tblBaseDatos if it is missing, then hands a freshly generated id to the data
        /// object to store. Each call makes a new id, so a second call stores another value instead
        /// of reusing the first.
        /// </summary>
        public void GuardarBaseDatosId(string conn)
        {
            if (!_DAO.ExisteTabla(conn, "tblBaseDatos"))
            {
                _DAO.ExecuteNonQuery(conn, "CREATE TABLE [dbo].[tblBaseDatos]([idBaseDatos] [varchar](30) NOT NULL,[statusBaseDatos] [bit] NULL)");
            }
            string baseDatosId = GenerarBaseDatosId();
            _DAO.GuardarBaseDatosId(baseDatosId, conn);
        }

        /// <summary>
        /// Stores today's date, as a short date in the current culture and Base64-encoded, in
        /// inicioOperaciones. The UPDATE has no WHERE clause, so every row in tblEmpresas gets the
        /// same value.
        /// </summary>
        public void PonerFechaInicioOperaciones(BaseDatos entity)
        {
            var conn = _DAO.CrearConexionBaseDatos(entity);
            string fecha = DateTime.Now.ToShortDateString();
            string fechaEncriptada = EncryptionHelper.Base64Encode(fecha);
            _DAO.ExecuteNonQuery(conn, string.Format("UPDATE tblEmpresas set inicioOperaciones = '{0}'", fechaEncriptada));
        }

        /// <summary>
        /// Clears the connection pool first, then makes sure tblBaseDatos exists. When it is
        /// missing, GuardarBaseDatosId creates it and stores a new id. After that the status bit of
        /// every row is set to estado. Update failures are logged, not thrown.
        /// </summary>
        public void CambiarEstadoBaseDatos(string conn, int estado)
        {
            _DAO.LimpiarPoolConexiones();
            if (!_DAO.ExisteTabla(conn, "tblBaseDatos"))
            {
                GuardarBaseDatosId(conn);
            }

            try
            {
                _DAO.ExecuteNonQuery(conn, string.Format("UPDATE tblBaseDatos set statusBaseDatos = {0}", estado));
            }
            catch (Exception ex)
            {
                // The logger is named after the current request URL, so this handler relies on
                // HttpContext.Current being set.
                var log = LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString());
                log.Error(ex);
            }

        }

        public void LimpiarPoolConexiones()
        {
            _DAO.LimpiarPoolConexiones();
        }

        /// <summary>
        /// Returns the status stored in tblBaseDatos and creates the table first if needed. An
        /// empty status is read as true. Any exception, including a non-string value that fails the
        /// string cast, also yields true. Other values are parsed with bool.Parse, which accepts
        /// "True" or "False" in any letter case.
        /// </summary>
        public bool EstadoBaseDatos(string conn)
        {

            try
            {

                if (!_DAO.ExisteTabla(conn, "tblBaseDatos"))
                {
                    _DAO.LimpiarPoolConexiones();
                    _DAO.ExecuteNonQuery(conn, "CREATE TABLE [dbo].[tblBaseDatos]([idBaseDatos] [varchar](30) NOT NULL,[statusBaseDatos] [bit] NULL)");
                }
                var obj = _DAO.EstadoBaseDatos(conn);
                if (((string)obj) == "")
                {
                    return true;
                }
                return bool.Parse(obj.ToString());
            }
            catch (Exception)
            {

                return true;
            }
        }

        /// <summary>
        /// Returns the id stored in tblBaseDatos. On first use it creates the table and fills it
        /// through the BaseDatos overload of GuardarBaseDatosId. That overload rebuilds a
        /// connection from the entity; by then the table exists, so it only inserts a new id before
        /// the read.
        /// </summary>
        public string ObtenerBaseDatosId(string conn)
        {
            if (!_DAO.ExisteTabla(conn, "tblBaseDatos"))
            {
                _DAO.LimpiarPoolConexiones();
                _DAO.ExecuteNonQuery(conn, "CREATE TABLE [dbo].[tblBaseDatos]([idBaseDatos] [varchar](30) NOT NULL,[statusBaseDatos] [bit] NULL)");
                GuardarBaseDatosId(ObtenerBaseDatosEntidad(conn));
            }

            return _DAO.ObtenerBaseDatosId(conn);
        }

        /// <summary>
        /// The id is DateTime.Now.Ticks as decimal text. Ticks is a long, so the id has at most 19
        /// digits and fits the varchar(30) column. Two calls within the same tick produce the same
        /// id.
        /// </summary>
        public string GenerarBaseDatosId()
        {
            return DateTime.Now.Ticks.ToString();
        }

        /// <summary>
        /// Adds the database to the catalog file and writes its NHibernate config file. When conn
        /// is not empty, it also builds the branch and series folder trees. Login and password are
        /// Base64-encoded on the entity while the catalog node is written and are decoded back
        /// afterwards, so the caller ends up with plain values again.
        /// </summary>
        public void CrearBaseDatosXML(BaseDatos entity, string conn = "")
        {
            entity.Login = EncryptionHelper.Base64Encode(entity.Login);
            entity.Password = EncryptionHelper.Base64Encode(entity.Password);
            string path1 = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/BaseDatosCreadas.config";
            XmlDocument doc = new XmlDocument();
            doc.Load(path1);
            // XPathLiteral quotes the group name, so a name containing apostrophes still produces
            // a valid predicate. If the group exists, the new node is appended to its first
            // BaseDatos child. Otherwise a new BdGrupo with NombreGrupo and BaseDatos is appended
            // under the /BD root.
            XmlNodeList nodeList = doc.SelectNodes("//BdGrupo[NombreGrupo=" + XPathLiteral(entity.Grupo) + "]");
            XmlNode node;
            if (nodeList.Count > 0)
            {
                node = nodeList.Item(0).SelectSingleNode("./BaseDatos");
                node.AppendChild(CrearNodoBaseDatos(doc, entity));
            }
            else
            {
                node = doc.SelectSingleNode("/BD");
                XmlElement grupo = doc.CreateElement("BdGrupo");
                AgregarElemento(grupo, "NombreGrupo", entity.Grupo);
                XmlElement baseDatosNodo = doc.CreateElement("BaseDatos");
                baseDatosNodo.AppendChild(CrearNodoBaseDatos(doc, entity));
                grupo.AppendChild(baseDatosNodo);
                node.AppendChild(grupo);
            }

            doc.Save(path1);
            entity.Login = EncryptionHelper.Base64Decode(entity.Login);
            entity.Password = EncryptionHelper.Base64Decode(entity.Password);
            // The mapping assembly name is this description plus ".Core". When the session gives
            // no description, "SuperADMINISTRADOR" is used instead.
            string Assembly = sm.AssemblyDescription;
            if (string.IsNullOrEmpty(Assembly))
            {
                Assembly = "SuperADMINISTRADOR";
            }
            // The file name, ServidorWithoutSlash_NombreBaseDatos.config, matches the
            // factoryConfigPath written by CrearNodoBaseDatos and the file that
            // EliminarBaseDatosXML deletes.
            StreamWriter sw = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/" + entity.ServidorWithoutSlash + "_" + entity.NombreBaseDatos + ".config");
            // The whole hibernate-configuration text is Base64-encoded before it is written.
            // Server, database, connection string and assembly name are escaped with
            // SecurityElement.Escape, so characters such as & or < cannot break the XML once it is
            // decoded.
            string ConfigFile2Count = EncryptionHelper.Base64Encode(
            @"<?xml version=""1.0"" encoding=""utf-8""?>"
            + @"<hibernate-configuration xmlns=""urn:nhibernate-configuration-2.2"">"
            + @"<!-- ISessionFactory instance -->"
            + @"<session-factory name=""" + System.Security.SecurityElement.Escape(entity.Servidor + "_" + entity.NombreBaseDatos) + @""">"
            + @"<!-- properties -->"
            + @"<property name=""connection.provider"">NHibernate.Connection.DriverConnectionProvider</property>"
              + @"<property name=""connection.driver_class"">NHibernate.Driver.SqlClientDriver</property>"
              + @"<property name=""connection.connection_string"">" + System.Security.SecurityElement.Escape(CrearCadenaConexion(entity)) + "</property>"
              + @"<property name=""show_sql"">false</property>"
              + @"<property name=""dialect"">NHibernate.Dialect.MsSql2008Dialect</property>"
              + @"<property name=""use_outer_join"">true</property>"
              + @"<property name=""proxyfactory.factory_class"">NHibernate.ByteCode.Castle.ProxyFactoryFactory, NHibernate.ByteCode.Castle</property>"
            + @"<property name=""current_session_context_class"">web</property>"
         + @"<mapping assembly=""" + System.Security.SecurityElement.Escape(Assembly + ".Core") + @""" />"
            + @"</session-factory>"
         + @"</hibernate-configuration>"
         );
            sw.Write(ConfigFile2Count);
            sw.Close();
            entity.Login = EncryptionHelper.Base64Encode(entity.Login);
            entity.Password = EncryptionHelper.Base64Encode(entity.Password);
            entity.Login = EncryptionHelper.Base64Decode(entity.Login);
            entity.Password = EncryptionHelper.Base64Decode(entity.Password);
            if (conn != "")
            {
                ObtenerSucursalesBaseDatos(entity, conn);
                MoverLogosyCedulasEmpresaToSerieFolio(entity, conn);
            }
        }

        /// <summary>
        /// Removes every BdNueva in the entity's group whose name and server match, and removes the
        /// group once it is empty. It then drops the database's shortcut entry and deletes its
        /// NHibernate config file.
        /// </summary>
        public void EliminarBaseDatosXML(BaseDatos entity)
        {
            string path1 = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/BaseDatosCreadas.config";
            XmlDocument doc = new XmlDocument();
            doc.Load(path1);
            XmlNodeList nodeList = doc.SelectNodes("//BdGrupo[NombreGrupo=" + XPathLiteral(entity.Grupo) + "]/BaseDatos/BdNueva");

            #region Retire en este xml el nodo con el indice
            foreach (XmlNode Nodo in nodeList)
            {
                // Child 2 is nombre and child 5 is servidor, by the order in which
                // CrearNodoBaseDatos appends them. Changing that order breaks this match.
                if (Nodo.ChildNodes[2].InnerText.Equals(entity.NombreBaseDatos) && Nodo.ChildNodes[5].InnerText.Equals(entity.Servidor))
                {
                    Nodo.ParentNode.RemoveChild(Nodo);
                }
            }

            #endregion Retire en este xml el nodo con el indice
            // Counts the group's BdNueva nodes again after the removals. A group left with none is
            // taken out of /BD, so the catalog keeps no empty groups.
            int i = doc.SelectNodes("//BdGrupo[NombreGrupo=" + XPathLiteral(entity.Grupo) + "]/BaseDatos/BdNueva").Count;
            if (i.Equals(0))
            {
                XmlNode node = doc.SelectSingleNode("//BdGrupo[NombreGrupo=" + XPathLiteral(entity.Grupo) + "]");
                doc.SelectSingleNode("/BD").RemoveChild(node);
            }

            doc.Save(path1);



            #region Elimino accesos directos que tenga la base a eliminar
            // Any failure while editing AccesosDirectos.config, such as a missing file, is
            // ignored, so the config file is still deleted afterwards.
            try
            {
                string Path = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/AccesosDirectos.config";
                XmlDocument doc1 = new XmlDocument();
                doc1.Load(Path);
                XmlNode nodo = doc1.SelectSingleNode("//Accesos/BaseDatos[NombreBD=" + XPathLiteral(entity.NombreBaseDatos) + "]");
                if (nodo != null)
                {
                    doc1.SelectSingleNode("//Accesos").RemoveChild(nodo);
                }
                doc1.Save(Path);
            }
            catch (Exception) { }

            #endregion Elimino accesos directos que tenga la base a eliminar

            string pathConfiguracion = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Config/" + entity.ServidorWithoutSlash + "_" + entity.NombreBaseDatos + ".config";
            if (File.Exists(pathConfiguracion))
            {
                File.Delete(pathConfiguracion);
            }
        }

        public string ObtenerClaveAccesoUsuario(int idUsuario, string cadenaConexion)
        {
            return _DAO.ObtenerClaveAccesoUsuario(idUsuario, cadenaConexion);
        }

        public bool ConsultarUsuarioCorporativo(int idUsuario, string cadenaConexion)
        {
            return _DAO.ConsultarUsuarioCorporativo(idUsuario, cadenaConexion);
        }

        /// <summary>
        /// Returns one TablaSistema per base table, in name order and without sysdiagrams, with the
        /// name of its primary key constraint, or an empty string for a table without a primary
        /// key. With an empty connection string, what ObtenerDataSet does decides the target.
        /// </summary>
        public IList<TablaSistema> BuscarTablas(string connectionString = "")
        {
            IList<TablaSistema> lista = new List<TablaSistema>();
            DataSet ds = new DataSet();
            ds = ObtenerDataSet(
                connectionString,
                "SELECT  ist.table_name AS Name" +
                               "    ,isnull((select top 1 CONSTRAINT_NAME from INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE OBJECTPROPERTY(OBJECT_ID(constraint_name), 'IsPrimaryKey') = 1 and TABLE_NAME = ist.table_name),'') as CONSTRAINT_NAME " +
                               "FROM    INFORMATION_SCHEMA.Tables ist WHERE   ist.TABLE_TYPE='BASE TABLE'   AND " +
                               "ist.table_name <> 'sysdiagrams'  order by ist.table_name");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    TablaSistema campo = new TablaSistema();
                    LlenarObjeto(dr, campo);
                    lista.Add(campo);
                }
            }
            return lista;
        }

        /// <summary>
        /// Returns one row per column across all tables and views, ordered by table and column.
        /// IsPrimaryKey is a count of primary-key usages of that column, so it is 0 for ordinary
        /// columns.
        /// </summary>
        public DataTable ObtenerColumnasTodasTablas(string Conn)
        {
            DataTable dt = new DataTable("Columns");
            dt = ObtenerDataTable(
                Conn,
                "SELECT" +
                        "	isc.COLUMN_NAME, " +
                        "	isc.DATA_TYPE, " +
                        "	isc.IS_NULLABLE, " +
                        "	(SELECT count(column_name) as IsPrimaryKey FROM    INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE OBJECTPROPERTY(OBJECT_ID(constraint_name), 'IsPrimaryKey') = 1 AND  " +
            "table_name = isc.TABLE_NAME and column_name = isc.COLUMN_NAME) as  IsPrimaryKey, " +
                        "	isc.CHARACTER_MAXIMUM_LENGTH," +
                        "	isc.NUMERIC_PRECISION," +
                        "	isc.NUMERIC_SCALE, isc.TABLE_NAME" +
                        " FROM" +
                        "	information_schema.columns as isc" +
                        " order by isc.TABLE_NAME, isc.COLUMN_NAME "
                       );
            return dt;
        }

        private void LlenarObjeto(DataRow dr, TablaSistema obj)
        {
            // The query names the column Name. The lookup by "name" still finds it, because
            // DataRow column lookup falls back to a case-insensitive match.
            obj.Nombre = dr["name"].ToString();
            obj.ConstraintName = dr["CONSTRAINT_NAME"].ToString();
        }

        /// <summary>
        /// Builds an XPath string literal for any input, since XPath 1.0 has no escape character.
        /// For example, abc gives 'abc', O'Brien gives "O'Brien", and a'b"c gives
        /// concat('a',"'",'b"c'). A null input becomes ''.
        /// </summary>
        private static string XPathLiteral(string valor)
        {
            if (valor == null)
            {
                valor = "";
            }
            if (!valor.Contains("'"))
            {
                return "'" + valor + "'";
            }
            if (!valor.Contains("\""))
            {
                return "\"" + valor + "\"";
            }
            return "concat('" + valor.Replace("'", "',\"'\",'") + "')";
        }

        /// <summary>
        /// Appends a child element with the given text. A null value becomes empty text, so no
        /// element is left without content.
        /// </summary>
        private static void AgregarElemento(XmlNode padre, string nombre, string valor)
        {
            XmlElement elemento = padre.OwnerDocument.CreateElement(nombre);
            elemento.InnerText = valor ?? "";
            padre.AppendChild(elemento);
        }

        /// <summary>
        /// Builds one catalog entry. The children must stay in this order, because
        /// EliminarBaseDatosXML finds nombre at index 2 and servidor at index 5. sessionFactory and
        /// factoryConfigPath repeat the names used for the NHibernate config file: one with the
        /// server as given, the other with ServidorWithoutSlash.
        /// </summary>
        private static XmlElement CrearNodoBaseDatos(XmlDocument doc, BaseDatos entity)
        {
            XmlElement bdNueva = doc.CreateElement("BdNueva");
            AgregarElemento(bdNueva, "imagen", "SuperADMINISTRADOR_logo.png");
            AgregarElemento(bdNueva, "nombreEmpresa", entity.Empresa);
            AgregarElemento(bdNueva, "nombre", entity.NombreBaseDatos);
            AgregarElemento(bdNueva, "login", entity.Login);
            AgregarElemento(bdNueva, "password", entity.Password);
            AgregarElemento(bdNueva, "servidor", entity.Servidor);
            AgregarElemento(bdNueva, "sessionFactory", entity.Servidor + "_" + entity.NombreBaseDatos);
            AgregarElemento(bdNueva, "factoryConfigPath", entity.ServidorWithoutSlash + "_" + entity.NombreBaseDatos + ".config");
            AgregarElemento(bdNueva, "transaccional", "true");
            AgregarElemento(bdNueva, "rutaBase", AppDomain.CurrentDomain.BaseDirectory.ToString());
            return bdNueva;
        }
    }
}
