/*
 * Provides database-level services: clearing temporary folders, pushing progress to the browser
 * over a socket, reading the XML list of registered databases, and running sale-document and
 * accounting queries. Most public methods forward to _DAO with either a connection string or a
 * SqlTransaction the caller already opened, so writes join the caller's unit of work. A few
 * methods build SqlCommands themselves on a passed transaction or on the one NHibernateHelper
 * holds for a named database, and must run while it is open. _DAO, sm and _tituloActividadSocket
 * come from other parts of the class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Utils;
using System.IO;
using System.Data.OleDb;
using System.Web;
using System.Web.UI;
using System.Data.Odbc;

using VelleLio.Base;
using VelleLio.Base.Data;
using NHibernate.Criterion;
using NHibernate;
using VelleLio.Base.Security;
using VelleLio.Base.Sockets;
using VelleLio.Base.View;
using System.Diagnostics.Eventing.Reader;
using System.Xml.Xsl;

namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosBaseDatos : IServiciosBaseDatos
    {
        #region Metodos Privados




        /// <summary>
        /// Empties two fixed folders under the application base directory. One try covers both, so
        /// an exception while cleaning the first also skips the second, and nothing is reported.
        /// </summary>
        private void EliminarCarpetasTemporales()
        {
            try
            {
                String rutaTemporales = AppDomain.CurrentDomain.BaseDirectory + @"Reports\DocumentosEmitidos";
                LimpiarDirectorio(rutaTemporales);
                rutaTemporales = AppDomain.CurrentDomain.BaseDirectory + @"CFD\Temp";
                LimpiarDirectorio(rutaTemporales);
            }
            catch { }
        }
        /// <summary>
        /// The folder itself is kept: subdirectories are deleted recursively first, then files. A
        /// missing folder is a no-op, and the Exists checks skip entries that disappeared between
        /// listing and deleting.
        /// </summary>
        private void LimpiarDirectorio(String rutaTemporales)
        {
            if (Directory.Exists(rutaTemporales))
            {
                var Directorios = Directory.GetDirectories(rutaTemporales);
                foreach (var itemD in Directorios)
                {
                    if (Directory.Exists(itemD))
                    {
                        Directory.Delete(itemD, true);
                    }
                }
                var Files = Directory.GetFiles(rutaTemporales);
                foreach (var itemD in Files)
                {
                    if (File.Exists(itemD))
                    {
                        // The suffix test is case-sensitive, and only names ending exactly in
                        // "thumb.db" survive.
                        if (!itemD.EndsWith("thumb.db"))
                        {
                            File.Delete(itemD);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Outside a web request HttpContext.Current is null and the message is silently dropped.
        /// Otherwise the JSON payload is routed by the current session id. The title is read from
        /// _tituloActividadSocket at send time, so the client sees whatever value that field holds
        /// then.
        /// </summary>
        private void EnviarMensajeCliente(int IdUsuario, String nombreBaseDatos, String Mensaje, int Porcentage)
        {
            if (HttpContext.Current != null)
            {
                var socketMessage = new SocketMessage
                {
                    IdUsuario = IdUsuario,
                    Message = Mensaje,
                    Porcentage = Porcentage,
                    NombreBaseDatos = nombreBaseDatos,
                    TituloActividad = _tituloActividadSocket
                };
                CFSocketServer.EscribirSocket(JsonManager.ConvertObjectToJSON(socketMessage, ""), HttpContext.Current.Session.SessionID);
            }
            
        }

        /// <summary>
        /// Rebuilds a BD document with its BdGrupo elements sorted by NombreGrupo, and each group's
        /// BaseDatos/BdNueva entries sorted by nombreEmpresa and copied as they are. Only
        /// NombreGrupo and BaseDatos are written for each group, so any other child of BdGrupo is
        /// dropped. The stylesheet is compiled again on every call.
        /// </summary>
        private XslCompiledTransform Stylesheet()
        {
            string xsl = @"<xsl:stylesheet xmlns:xsl=""http://www.w3.org/1999/XSL/Transform"" version=""1.0""><xsl:template match=""BD""><BD><xsl:apply-templates select=""BdGrupo""><xsl:sort select=""NombreGrupo"" order=""ascending""/></xsl:apply-templates></BD></xsl:template><xsl:template match=""BdGrupo""><BdGrupo><NombreGrupo><xsl:value-of select=""NombreGrupo""/></NombreGrupo><BaseDatos><xsl:apply-templates select=""BaseDatos/BdNueva""><xsl:sort select=""nombreEmpresa"" order=""ascending""/></xsl:apply-templates></BaseDatos></BdGrupo></xsl:template><xsl:template match=""BaseDatos/BdNueva""><xsl:copy-of select=""."" /></xsl:template></xsl:stylesheet>";
            XmlReader reader = XmlReader.Create(new StringReader(xsl));
            XslCompiledTransform compiledtransform = new XslCompiledTransform();
            compiledtransform.Load(reader);
            return compiledtransform;
        }

        /// <summary>
        /// Writes an empty BD root only when no file exists at the path, so an existing list is not
        /// overwritten.
        /// </summary>
        private void CrearBaseDatosCreadasXml(String pathBaseDatos)
        {
            if (!File.Exists(pathBaseDatos))
            {
                var doc = new XmlDocument();
                doc.InnerXml = @"<?xml version=""1.0"" encoding=""utf-8""?><BD></BD>";
                doc.Save(pathBaseDatos);
            }
        }

        /// <summary>
        /// Keeps anything created today and removes older items. For example, at 10:00 a folder
        /// created at 23:59 the previous day is deleted, while one created at 00:01 today is kept.
        /// The root guard is an exact, case-sensitive match on "c:\" and "c:" only.
        /// </summary>
        private void LimpiarCarpeta(string rootFolder)
        {
            if (rootFolder != @"c:\" && rootFolder != @"c:")
            {
                //obtiene solo la fecha de hoy
                DateTime hoy = Tools.ConvertirFechaSinHora(DateTime.Now);

                // This listing sits outside any try, so a missing rootFolder throws to the caller.
                // Failures on individual deletes are swallowed, so one locked item does not stop
                // the rest.
                string[] folders = Directory.GetDirectories(rootFolder);

                //verifica todas la carpetas localizadas en ese directorio raiz
                foreach (string folder in folders)
                {
                    DateTime CreationTime = Directory.GetCreationTime(folder);
                    if (CreationTime < hoy)
                    {
                        try
                        {
                            Directory.Delete(folder, true);
                        }
                        catch { }
                    }
                }
                string[] files = Directory.GetFiles(rootFolder);

                //verifica todos los archivos localizados en ese directorio raiz
                foreach (string file in files)
                {
                    DateTime CreationTime = File.GetCreationTime(file);
                    if (CreationTime < hoy)
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch { }
                    }
                }
            }
        }
        #endregion

        #region METODOS
        /// <summary>
        /// Header inserts run on the caller's transaction, so they commit or roll back together
        /// with the detail rows written in the same transaction.
        /// </summary>
        public void InsertarCabeceraMovimientoCXC(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            _DAO.InsertarCabeceraMovimientoCXC(idemp, idSuc, anio, mes, idTipoPoliza, clave, fecha, trans);
        }
        public void InsertarCabeceraMovimientoTesoreria(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            _DAO.InsertarCabeceraMovimientoTesoreria(idemp, idSuc, anio, mes, idTipoPoliza, clave, fecha, trans);
        }

        /// <summary>
        /// Overwrites the series' last folio with the given value rather than incrementing it.
        /// </summary>
        public void ActualizarUltimoFolioEmitido(int idSerie, long folio, SqlTransaction sql)
        {
            ExecuteNonQuery("update tblSeriesFoliosDocumentos set ultimoFolio = " + folio + " where id = " + idSerie, sql);
        }

        public void InsertarCabeceraMovimientoCXP(int idemp, int idSuc, int anio, int mes, int idTipoPoliza, int clave, string fecha, SqlTransaction trans)
        {
            _DAO.InsertarCabeceraMovimientoCXP(idemp, idSuc, anio, mes, idTipoPoliza, clave, fecha, trans);
        }

        public int EjecutarAccionTablaPorQuery(SqlTransaction conexion, string query)
        {
            return _DAO.EjecutarAccionTablaPorQuery(conexion, query);
        }

        public DateTime? BuscarFechaEmisionVentaPorEmpresaSucursal(SqlTransaction trans, int idEmp, int idSuc, int idTipoDoc, String serie, long folio)
        {
            String query = String.Format(@"select top 1
                        fechaEmision
                      from tblDocumentosVentasEmitidos doc with(nolock) where 
                      isnull(doc.esCambioCuentaVenta,0) = 0 and doc.idEmpresa = {0} and doc.idSucursal = {1} and doc.serie {2} and doc.folio = {3} {4} and (select SUM(isnull(d.total,0)) from tblDocumentosVentasEmitidosDetalle d with(nolock) where d.idDocumentoVentaEmitido = doc.id) >= 0 ",
                        idEmp, idSuc, (String.IsNullOrEmpty(serie) ? "is null" : " = @serie"), folio, (idTipoDoc > 0 ? " and doc.idDocumentoVenta = " + idTipoDoc : ""));

            SqlCommand Comm = new SqlCommand();
            Comm = trans.Connection.CreateCommand();
            // The timeout is in seconds, so 900000 is about 10.4 days.
            Comm.CommandTimeout = 900000;
            Comm.Transaction = trans;
            Comm.CommandText = query;
            if (!String.IsNullOrEmpty(serie))
            {
                Comm.Parameters.AddWithValue("@serie", serie);
            }

            object resultado = Comm.ExecuteScalar();

            // ExecuteScalar returns null only when no row came back, which is mapped to a null
            // date.
            if (resultado != null)
            {
                return (DateTime)resultado;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the matching document id, or 0 when nothing matches. A nonzero
        /// tipoComprobanteTipo filters on the joined document type's clave; for example, 3 appends
        /// " and tct.clave = 3 ". Sign is checked on totalComprobante instead of summing detail
        /// rows.
        /// </summary>
        public long BuscarIdVentaPorEmpresaSucursal(SqlTransaction trans, int idEmp, int idSuc, int idTipoDoc, String serie, long folio, int tipoComprobanteTipo)
        {
            var tipoComprobante = tipoComprobanteTipo == 0 ? "" : String.Format(" and tct.clave = {0} ", tipoComprobanteTipo);

            String query = String.Format(@"select top 1
                        doc.id
                      from tblDocumentosVentasEmitidos doc with(nolock)
                      inner join tblTiposComprobantesVentas as tc with(nolock) on tc.id = doc.idDocumentoVenta
                      inner join tblTiposDocumentos as tct with(nolock) on tct.id  = tc.idComprobanteTipo
                      where  isnull(doc.esCambioCuentaVenta,0) = 0
                      and doc.idEmpresa = {0} 
                      --and doc.idSucursal = {1} 
                      and doc.serie {2} and doc.folio = {3} {4} 
                      and doc.totalComprobante >= 0 {5}",
                        idEmp, idSuc, (String.IsNullOrEmpty(serie) ? "is null" : " = @serie"), folio, (idTipoDoc > 0 ? " and doc.idDocumentoVenta = " + idTipoDoc : ""), tipoComprobante);

            SqlCommand Comm = new SqlCommand();
            Comm = trans.Connection.CreateCommand();
            Comm.CommandTimeout = 900000;
            Comm.Transaction = trans;
            Comm.CommandText = query;
            if (!String.IsNullOrEmpty(serie))
            {
                Comm.Parameters.AddWithValue("@serie", serie);
            }

            object resultado = Comm.ExecuteScalar();

            if (resultado != null)
            {
                return (long)resultado;
            }
            else
            {
                return 0;
            }
        }
        public Decimal ObtenerFieldArticuloCosteo(SqlTransaction trans, string query)
        {
            return _DAO.ObtenerFieldArticuloCosteo(trans, query);
        }
        /// <summary>
        /// These three readers behave identically: each runs the caller's query text through
        /// _DAO.ObtenerDataTable on the given transaction.
        /// </summary>
        public DataTable ObtenerArticuloEnListaPrecio(SqlTransaction trans, string query)
        {
            return _DAO.ObtenerDataTable(trans, query);
        }

        public DataTable ObtenerDetalleEnListaPrecio(SqlTransaction trans, string query)
        {
            return _DAO.ObtenerDataTable(trans, query);
        }

        public DataTable ObtenerDiario(SqlTransaction trans, string query)
        {
            return _DAO.ObtenerDataTable(trans, query);
        }

        public String ObtenerIdUsuarioConPermisoSucursales(string empresas, string sucursales, SqlTransaction trans, string conn)
        {
            return _DAO.ObtenerIdUsuarioConPermisoSucursales(empresas, sucursales, trans, conn);
        }

        /// <summary>
        /// The detail inserters pass positional string parameters and the caller's transaction to
        /// _DAO, and return its Int64 result unchanged.
        /// </summary>
        public Int64 InsertarDetalleMovimientoCXC(List<String> parametros, SqlTransaction trans)
        {
            var result = _DAO.InsertarDetalleMovimientoCXC(parametros, trans);
            return result;
        }

        public Int64 InsertarDetalleMovimientoCXCAbono(List<String> parametros, SqlTransaction trans)
        {
            var result = _DAO.InsertarDetalleMovimientoCXCAbono(parametros, trans);
            return result;
        }

        public Int64 InsertarDetalleMovimientoCXPCargo(List<String> parametros, SqlTransaction trans)
        {
            return _DAO.InsertarDetalleMovimientoCXPCargo(parametros, trans);
        }

        public Int64 InsertarDetalleMovimientoCXPAbono(List<String> parametros, SqlTransaction trans)
        {
            return _DAO.InsertarDetalleMovimientoCXPAbono(parametros, trans);
        }

        public Int64 InsertarDetalleMovimientoCXPCargoTeso(List<String> parametros, SqlTransaction trans)
        {
            return _DAO.InsertarDetalleMovimientoCXPCargoTeso(parametros, trans);
        }

        public Int64 InsertarDetalleMovimientoTesoreriaEgreso(List<String> parametros, SqlTransaction trans)
        {
            return _DAO.InsertarDetalleMovimientoTesoreriaEgreso(parametros, trans);
        }

        /// <summary>
        /// The overloads below take either a connection string or an already open transaction and
        /// forward to the matching _DAO overload.
        /// </summary>
        public DataTable ObtenerDataTable(string conn, string query)
        {
            return _DAO.ObtenerDataTable(conn, query);
        }

        public DataSet ObtenerDataSet(string conn, string query)
        {
            return _DAO.ObtenerDataSet(conn, query);
        }

        public DataSet ObtenerDataSet(SqlTransaction sqlTrans, string query)
        {
            return _DAO.ObtenerDataSet(sqlTrans, query);
        }

        public DataTable ObtenerDataTable(SqlTransaction sqlTrans, string query)
        {
            return _DAO.ObtenerDataTable(sqlTrans, query);
        }

        /// <summary>
        /// Runs on the transaction NHibernateHelper holds for currentDB and, unlike the lookups
        /// above, ignores company and branch, matching on serie and folio alone. Both a missing row
        /// and a NULL tipoCambio yield 0.
        /// </summary>
        public decimal ObtenerTipoCambioPorComprobanteSerieFolio(string serie, long folio, string currentDB)
        {

            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            SqlCommand comand = trans.Connection.CreateCommand();
            comand.Transaction = trans;
            if (string.IsNullOrEmpty(serie))
            {
                comand.CommandText = "select top 1 tipoCambio from tblDocumentosVentasEmitidos with(nolock) where serie is null and folio =" + folio;
            }
            else
            {
                comand.CommandText = "select top 1 tipoCambio from tblDocumentosVentasEmitidos with(nolock) where serie = @serie and folio =" + folio;
                comand.Parameters.AddWithValue("@serie", serie);
            }
            var resultado = comand.ExecuteScalar();

            if (resultado == DBNull.Value || resultado == null)
            {
                return new decimal(0);
            }
            else
            {
                return (decimal)resultado;
            }
            
        }

        /// <summary>
        /// Removes every tblCFD row for the document on currentDB's current transaction, so calling
        /// it before InsertarCBBtablaCFD leaves a single row for that document.
        /// </summary>
        public void EliminarCBBTablaCFD(long idVenta, string currentDB)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            SqlCommand comand = trans.Connection.CreateCommand();
            comand.Transaction = trans;
          
            comand.CommandText = "Delete tblCFD where idDocumento = " + idVenta;
            comand.ExecuteNonQuery();
            
        }
        /// <summary>
        /// Inserts one tblCFD row for a CBB voucher with fixed flag and status values. Text fields
        /// are bound as parameters, with null replaced by an empty string. Format arguments 4 to 8
        /// are not referenced by the format string, because those columns take parameters. Dates
        /// use the pattern yyyyMMdd HH:mm:ss, and a missing fechaCancelacion writes NULL.
        /// </summary>
        public void InsertarCBBtablaCFD(long idVenta, DateTime fechaEmision, DateTime? fechaCancelacion, string serie, long folio, decimal total, decimal iva, string emiNombre, string emiRfc, string receNombre, string receRfc, string strMetodoPago, string currentDB)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(currentDB);
            SqlCommand comand = trans.Connection.CreateCommand();

            StringBuilder st = new StringBuilder();
            
            st.Append("Insert Into tblCFD WITH (ROWLOCK) (idDocumento, fecha,serie, folio,tipoComprobante,metodoPago,emisorNombre,emisorRFC,receptorNombre,receptorRFC,totalImporte,cfdEnviado,rutaArchivo,nombreArchivo,noAprobacion,anoAprobacion,cadenaOriginalValida,certificadoValido,contenidoBasicoValido,encabezadoValido,codificacionValida,estructuraValida,fechaCertificadoValida,serieFolioValido,totalImporteIva,esquema, fechaCancelacion, estatus, estatusComentario) ");
            // An empty serie writes a NULL literal, but a null serie uses @serie, which is bound
            // to "", so the two cases store different values.
            st.Append(String.Format(" VALUES({0}, '{1}',{2},{3},1,@metodoPago,@emisorNombre,@emisorRFC,@receptorNombre,@receptorRFC,{9},1,'','CBB',0,0,1,1,1,1,1,1,1,1,{10},90,{11},3,'comprobante CBB');", idVenta,fechaEmision.ToString("yyyyMMdd HH:mm:ss"), serie == "" ? "null" : "@serie" , folio, strMetodoPago, emiNombre, emiRfc, receNombre, receRfc, total.ToString(), iva.ToString(),fechaCancelacion.HasValue ? "'" + fechaCancelacion.Value.ToString("yyyyMMdd HH:mm:ss") + "'" : "null"   ));

            // SqlClient refuses to run a command on a connection with an open local transaction
            // unless the command is enlisted in it.
            comand.Transaction = trans;
            comand.CommandText = st.ToString();
            comand.Parameters.AddWithValue("@serie", serie ?? "");
            comand.Parameters.AddWithValue("@metodoPago", strMetodoPago ?? "");
            comand.Parameters.AddWithValue("@emisorNombre", emiNombre ?? "");
            comand.Parameters.AddWithValue("@emisorRFC", emiRfc ?? "");
            comand.Parameters.AddWithValue("@receptorNombre", receNombre ?? "");
            comand.Parameters.AddWithValue("@receptorRFC", receRfc ?? "");
            comand.ExecuteNonQuery();
        }
        /// <summary>
        /// Walks every BdNueva entry of every BdGrupo and maps each child element onto the
        /// same-named BaseDatos property by reflection. It then decodes the Base64 login and
        /// password and reads the database's id through a connection string. The id is compared as
        /// text; for example, idBaseDatos 42 matches "42". When config is given, factoryConfigPath
        /// must also equal it. Returns the first match, or null.
        /// </summary>
        public BaseDatos ObtenerBaseDatosXId(long idBaseDatos, string config = "")
        {
            BaseDatos baseDato = null;

            XmlNodeList gruposBasesDatos = ListaBasesDatos().GetElementsByTagName("BdGrupo");
            foreach (XmlNode itemGrupo in gruposBasesDatos)
            {
                XmlNodeList bases = itemGrupo.SelectNodes("./BaseDatos/BdNueva");
                foreach (XmlNode itemBase in bases)
                {
                    BaseDatos baseDatos = new BaseDatos();
                    foreach (XmlNode item in itemBase.ChildNodes)
                    {
                        // Mapping errors from ChangeType occur outside the try below and
                        // propagate, whereas failures while reading the id are swallowed and the
                        // entry is skipped.
                        Type TipoPropiedad = Tools.ObtenerTipoPropiedad(item.Name, baseDatos);
                        Tools.SetearValorPropiedad(item.Name, baseDatos, Convert.ChangeType(item.InnerText, TipoPropiedad));
                    }

                    baseDatos.Servidor = baseDatos.servidor;
                    baseDatos.NombreBaseDatos = baseDatos.nombre;
                    baseDatos.Login = EncryptionHelper.Base64Decode(baseDatos.login); 
                    baseDatos.Password = EncryptionHelper.Base64Decode(baseDatos.password);
                    baseDatos.esServidorSQL = true;
                    try{
                        string id = ObtenerBaseDatosId(CrearCadenaConexion(baseDatos));

                        if (!string.IsNullOrEmpty(config) )
                        {
                            if (id == idBaseDatos.ToString() && baseDatos.factoryConfigPath == config)
                            {
                                return baseDatos;
                            }                            
                        }
                        else
                        {
                            if (id == idBaseDatos.ToString())
                            {
                                return baseDatos;
                            }
                        }
                    }catch(Exception){}
                }
            }
            return baseDato;
        }

        /// <summary>
        /// Uses the same XML mapping as ObtenerBaseDatosXId but keeps every entry, storing its id
        /// in BaseDatosId. The id lookup has no try here, so one failing database makes the whole
        /// call throw.
        /// </summary>
        public List<BaseDatos> ObtenerListaBasesDatos()
        {
            XmlNodeList gruposBasesDatos = ListaBasesDatos().GetElementsByTagName("BdGrupo");
            List<BaseDatos> lista = new List<BaseDatos>();
            foreach (XmlNode itemGrupo in gruposBasesDatos)
            {
                XmlNodeList bases = itemGrupo.SelectNodes("./BaseDatos/BdNueva");

                foreach (XmlNode itemBase in bases)
                {
                    BaseDatos baseDatos = new BaseDatos();
                    foreach (XmlNode item in itemBase.ChildNodes)
                    {
                        Type TipoPropiedad = Tools.ObtenerTipoPropiedad(item.Name, baseDatos);
                        Tools.SetearValorPropiedad(item.Name, baseDatos, Convert.ChangeType(item.InnerText, TipoPropiedad));
                    }

                    baseDatos.Servidor = baseDatos.servidor;
                    baseDatos.NombreBaseDatos = baseDatos.nombre;
                    baseDatos.Login = EncryptionHelper.Base64Decode(baseDatos.login); 
                    baseDatos.Password = EncryptionHelper.Base64Decode(baseDatos.password);
                    baseDatos.esServidorSQL = true;
                    baseDatos.BaseDatosId = ObtenerBaseDatosId(CrearCadenaConexion(baseDatos));
                    lista.Add(baseDatos);                                        
                }
            }
            return lista;   
        }

        /// <summary>
        /// Runs one batch that acts only when the nombre of the first tblEmpresas row equals a
        /// fixed company name. It then remaps idCuentaVenta by idDocumentoVenta: 9, 12 and 13
        /// become 7, 8 becomes 6, and 1 becomes 8. It uses sm.cadenaConexion with no transaction.
        /// </summary>
        public void CorregirCuentasVentaAlveria()
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("IF (select top 1 nombre from tblEmpresas with(nolock)) = 'ALVERIA, S.A. DE C.V.' BEGIN ");
            sql.Append("  update tblDocumentosVentasEmitidos set idCuentaVenta = 7 where idDocumentoVenta in (9,12,13); ");
            sql.Append("  update tblDocumentosVentasEmitidos set idCuentaVenta = 6 where idDocumentoVenta in (8); ");
            sql.Append("  update tblDocumentosVentasEmitidos set idCuentaVenta = 8 where idDocumentoVenta in (1); ");
            sql.Append("END");

            ExecuteNonQuery(sm.cadenaConexion, sql.ToString(), (SqlTransaction)null);
		}

        public int ObtenerMinutosSesionUsuario(string conn)
		{
			return _DAO.ObtenerMinutosSesionUsuario(conn);
		}

		public void GuardarActualizarMinutosSesionUsuario(string conn, int minutos)
		{
			_DAO.GuardarActualizarMinutosSesionUsuario(conn, minutos);
		}

        /// <summary>
        /// Key-value settings are read and written through _DAO against the database named by conn.
        /// </summary>
        public string ConfigGet(string conn, string llave){
            return _DAO.ConfigGet(conn, llave);
        }

        public void ConfigPut(string conn, string llave, string valor)
        {
            _DAO.ConfigPut(conn, llave, valor);
        }

        public int ObtenerDiasRecordarContrasena(string conn)
		{
			return _DAO.ObtenerDiasRecordarContrasena(conn);
		}

		public void GuardarActualizarDiasRecordarContrasena(string conn, int dias)
		{
			_DAO.GuardarActualizarDiasRecordarContrasena(conn, dias);
		}

        public void ActualizarSaldosMensuales(string conn)
		{
            _DAO.ActualizarSaldosMensuales(conn);
		}
		
		public void RepararCuentasContables(string conn, int idEmpresa = 0)
		{
            _DAO.RepararCuentasContables(conn, idEmpresa);
		}

        public void ActualizaTotalesVentas(string conn)
		{
            _DAO.ActualizaTotalesVentas(conn);
        }

        public void RepararCentrosICG(string conn)
        {
            _DAO.RepararCentrosICG(conn);
        }

        public void RepararLineas(string conn)
        {
            _DAO.RepararLineas(conn);
        }

        public void RepararActivosFijos(string conn)
        {
            _DAO.RepararActivosFijos(conn);
        }


		public void ActualizarTicketIdFactura(long idTicket, long idFactura, SqlTransaction sqlTrans)
		{
			_DAO.ActualizarTicketIdFactura(idTicket, idFactura, sqlTrans);
		}

        public List<EstructuraCentroCosto> ObtenerEstructuraCentroCosto(string conn){
            return _DAO.ObtenerEstructuraCentroCosto(conn);
        }

        public List<EstructuraLineaArticulo> ObtenerEstructuraLineas(string conn)
        {
            return _DAO.ObtenerEstructuraLineas(conn);
        }

        public List<EstructuraCuentaContable> ObtenerEstrucutrasCuentaContable(string conn)
        {
            return _DAO.ObtenerEstrucutrasCuentaContable(conn);
        }

        public List<EstructuraActivoFijo> ObtenerEstrucutrasEstructuraActivoFijo(string conn)
        {
            return _DAO.ObtenerEstrucutrasActivoFijo(conn);
        }

        public List<TipoPolizaImportacion> ObtenerTiposPoliza(string conn)
        {
            return _DAO.ObtenerTiposPoliza(conn);
        }

        /// <summary>
        /// Session helpers identify a session by user id together with appComputerId.
        /// </summary>
        public bool ExisteSesionSQL(int id, string appComputerId, string conn){
            return _DAO.ExisteSesionSQL(id, appComputerId, conn);
        }

        public void ActualizarHoraFinSesion(DateTime fecha, int idUsuario, string appComputerId, string conn)
        {
            _DAO.ActualizarHoraFinSesion(fecha, idUsuario, appComputerId, conn);
        }

        public void EliminarSesionesCaducas(string conn)
        {
            _DAO.EliminarSesionesCaducas(conn);
        }

        public string ObtenerMensajeSesionSQL(int id, string appComputerId, string conn){
            return _DAO.ObtenerMensajeSesionSQL(id, appComputerId, conn);
        }

        /// <summary>
        /// Lists every drive the OS reports. Label, format and sizes are filled only for ready
        /// drives, so an empty removable drive appears with just its name and type.
        /// AvailableFreeSpace respects the current user's quota, while TotalFreeSpace counts all
        /// free bytes on the volume.
        /// </summary>
        public List<UnidaddeAlmacenamiento> ObtenerEspacioLibreEnDisco()
        {
            var listaUnidades = new List<UnidaddeAlmacenamiento>();
            DriveInfo[] allDrives = DriveInfo.GetDrives();
            foreach (DriveInfo d in allDrives)
            {
                UnidaddeAlmacenamiento aux = new UnidaddeAlmacenamiento();
                aux.Nombre = d.Name;
                aux.TipoUnidad = d.DriveType + "";
                if (d.IsReady == true)
                {
                    aux.EtiquetadeVolumen = d.VolumeLabel;
                    aux.Formato = d.DriveFormat;
                    aux.EspacioLibreUsuarioActual = d.AvailableFreeSpace;
                    aux.EspacioLibreTotal =  d.TotalFreeSpace;
                    aux.EspacioTotal = d.TotalSize;
                    
                }

                listaUnidades.Add(aux);
            }
            return listaUnidades;
        }

        public void LimpiarMensajeUsuarioSQL(int id, string appComputerId, string conn)
        {
            _DAO.LimpiarMensajeUsuarioSQL(id, appComputerId, conn);
        }

        /// <summary>
        /// Sets noPermiteProducir on one sale document within the caller's transaction.
        /// </summary>
        public void ActualizarEstadoProduccionComprobante(long idFactura, int estado, SqlTransaction sqlTrans)
        {
            ExecuteNonQuery(String.Format(" update tblDocumentosVentasEmitidos set noPermiteProducir = {0} where id = {1}; ",
                estado, idFactura), sqlTrans);
        }

        /// <summary>
        /// The SA helpers forward balance queries to _DAO. estado defaults to the text "1,6" and
        /// sucursalClave to 0, and empty centros and date strings are passed on unchanged.
        /// </summary>
        public Decimal SACargoAbono(int tipo, string cuentas, string mes, int anio, int empresaClave, String estado = "1,6", int sucursalClave = 0, String centros = "", string fechaInicio = "", string fechaFin = "")
		{
			return _DAO.SACargoAbono(tipo, cuentas, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
		}

		public Decimal SASaldoAcum(string cuentas, int mes, int anio, int empresaClave, String estado = "1,6", int sucursalClave = 0, String centros = "", string fechaInicio = "", string fechaFin = "")
		{
			return _DAO.SASaldoAcum(cuentas, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
		}

		public Decimal SASaldoMes(string cuentas, int mes, int anio, int empresaClave, String estado = "1,6", int sucursalClave = 0, String centros = "", string fechaInicio = "", string fechaFin = "")
		{
			return _DAO.SASaldoMes(cuentas, mes, anio, empresaClave, estado, sucursalClave, centros, fechaInicio, fechaFin);
		}

		public String SANombre(string cuentas, int empresaClave)
		{
			return _DAO.SANombre(cuentas, empresaClave);
		}

		/// <summary>
		/// The presupuesto variants take no estado or date range, and pass their boolean flag
		/// through as is.
		/// </summary>
		public Decimal SASaldoAcumPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, String centros = "", bool incuirPresupReclasificado = false)
		{
			return _DAO.SASaldoAcumPresupuesto(cuentas, mes,anio,empresaClave, sucursalClave, centros, incuirPresupReclasificado);
		}

		public Decimal SASaldoMesPresupuesto(string cuentas, int mes, int anio, int empresaClave, int sucursalClave = 0, String centros = "", bool incuirPresupReclasificado = false)
		{
			return _DAO.SASaldoMesPresupuesto(cuentas, mes, anio, empresaClave, sucursalClave, centros, incuirPresupReclasificado);
		}


        #endregion
    }
}
