/*
 * Exposes SOAP web methods that email a digital tax receipt to its receiver and return catalog
 * data for a chosen database as XML fragments. Most of them reset the shared errores field, store
 * the database name in the HTTP session under currentDataBase, begin an NHibernate transaction and
 * bind its session, resolve a service by name from the Spring context, and append elements to a
 * StringBuilder. On success the session is unbound and committed if its transaction is still
 * active. Exceptions are logged under a logger named after the request URL and become messages in
 * errores, which GenerarResultado returns together with the fragment.
 */
using System;
using System.IO;
using System.Web;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Web.Services;
using System.Web.Services.Protocols;
using log4net;
using NHibernate;
using NHibernate.Context;
using VelleLio.Base.Utils;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.CFD;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Documento : System.Web.Services.WebService
    {
        /// <summary>
        /// Envia un documento en formato XML a una cuenta de Correo Electrónico, el cuál se seleccionó como Receptor del Comprobante.
        /// </summary>
        /// <param name="CFD"></param>
        [WebMethod(EnableSession = true, Description = "Envia un Comprobante Fiscal Digital a una cuenta de Correo Electrónico.")]
        public XmlDocument EnviarCFD(XmlDocument CFD)
        {
            // Failures inside this block are caught below and turned into entries of errores, so
            // the method hands them back in its result instead of throwing to the SOAP caller; the
            // result is built by GenerarResultado after the finally block runs.
            try
            {
                #region Agregando lista de errores
                // Unlike the catalog methods below, which replace the list with a new one, this
                // keeps an existing errores list and creates one only when it is null.
                if (errores == null) { errores = new List<string>(); }
                #endregion

                // Runs on the incoming document before the Receptor is read, and any exception it
                // raises is handled by the catch blocks below.
                this.ParametrizarConsultarCFD(CFD, true);

                #region Sección XML - Información del Receptor
                // local-name() matches elements whatever their namespace or prefix, so a Receptor
                // child of a root Comprobante element is found whether or not the document
                // declares a namespace.
                String strNodeComprobante = "*[local-name()='Comprobante']/*[local-name()='Receptor']";
                this.xmlNode = CFD.SelectSingleNode(strNodeComprobante);

                // When no Receptor element exists, the address is not read here.
                if (xmlNode != null)
                {
                    // A missing correoElectronico attribute yields an empty string, which leads to
                    // the exception in the else branch.
                    xmlAttribute = (XmlAttribute)xmlNode.Attributes.GetNamedItem("correoElectronico");
                    strRecCorreoElectronico = xmlAttribute != null ? xmlAttribute.Value.Trim() : string.Empty;
                }

                // Only a non-empty trimmed address reaches EnviarCorreoElectronicoCFD; an address
                // of only spaces trims to empty and falls to the else branch.
                if (!string.IsNullOrEmpty(strRecCorreoElectronico))
                {
                    //Enviar el Comprobante...
                    this.EnviarCorreoElectronicoCFD(strRecCorreoElectronico, true);
                }
                else
                {
                    // Thrown as VelleLioException so its own catch handles it, which rolls back
                    // the transaction on strDb and reports this exact message to the caller.
                    throw new VelleLioException("Debe de indicarse una dirección de Correo Electrónico a la cuál se enviará el Comprobante Fiscal Digital.");
                }
                #endregion
            }
            catch (CFDException e)
            {
                // CFDException messages are reported word for word, with no rollback.
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add(e.Message);
                #endregion
            }
            catch (VelleLioException e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                // Only this exception type rolls back the transaction on strDb; the session itself
                // is closed in finally for every outcome.
                NHibernateHelper.Instance.RollbackTransactionOn(this.strDb);
                #region Agregando Excepción a lista...
                errores.Add(e.Message);
                #endregion
            }
            catch (ValidaXSDException e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add(e.Message);
                #endregion
            }
            catch (FileNotFoundException e)
            {
                // The message of a missing file is passed through as it is.
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                errores.Add(e.Message);
            }
            catch (Exception e)
            {
                // Any other exception is logged in full, but the caller only gets a fixed message,
                // so the details must be looked up in the log.
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al enviar el Comprobante Fiscal Digital al Receptor. Comuníquese con el Administrador del Sistema.");
                #endregion
            }
            finally
            {
                // Runs on success and failure alike: the received XML is logged at Info level and
                // the session on strDb is closed.
                LogManager.GetLogger(Context.Request.Url.ToString()).Info(CFD.OuterXml);
                NHibernateHelper.Instance.CloseSessionOn(this.strDb);
            }

            // Unlike the catalog methods, this passes warnings and sends no content fragment.
            return this.GenerarResultado(errores, warnings, string.Empty, string.Empty, string.Empty);
        }
        /// <summary>
        /// Obtiene información de las Bases de Datos que han sido creadas en el SuperADMINISTRADOR.
        /// </summary>
        [WebMethod(Description = "Obtiene información de las Bases de Datos que han sido creadas en el SuperADMINISTRADOR.")]
        public XmlDocument ObtenerListaBaseDatos(string strTest)
        {
            // Gathers one Database element per database; it stays empty when the lookup fails, so
            // the result then carries only the error.
            StringBuilder strOmEmpresas = new StringBuilder();
            try
            {
                #region Agregando lista de errores
                errores = new List<string>();
                #endregion

                // No NHibernate session is opened here; the database list comes from the service
                // registered in the Spring context as ServiciosBaseDatos.
                var context = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosDa = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

                // Each BdNueva element needs nombreEmpresa and factoryConfigPath descendants; if
                // one is missing, SelectSingleNode returns null, InnerText throws, and the generic
                // catch reports the error.
                xmlNodeList = serviciosDa.ListaBasesDatos().GetElementsByTagName("BdNueva");

                foreach (XmlNode node in xmlNodeList)
                {
                    // For a BdNueva with nombreEmpresa Demo and factoryConfigPath demo.xml the
                    // fragment is <Database name='Demo' value='demo.xml' />, with both values
                    // concatenated as read.
                    strOmEmpresas.Append("<Database name='" + node.SelectSingleNode(".//nombreEmpresa").InnerText + "' "
                        + "value='" + node.SelectSingleNode(".//factoryConfigPath").InnerText + "' />");
                }
            }
            catch (Exception e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al cargar la lista de Bases de Datos.");
                #endregion
            }

            return this.GenerarResultado(errores, null, string.Empty, string.Empty, strOmEmpresas.ToString());
        }
        /// <summary>
        /// Obtiene información de las Empresas/Sucursales de una Base de Datos que ha sido creada en el SuperADMINISTRADOR.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Obtiene información de las Empresas/Sucursales de una Base de Datos que ha sido creada en el SuperADMINISTRADOR.")]
        public XmlDocument ObtenerListaEmpresas(string strBaseDatos)
        {
            // Builds nested Company elements, each holding the Branch elements of its branches.
            StringBuilder strOmEmpresas = new StringBuilder();
            try
            {
                #region Agregando lista de errores
                errores = new List<string>();
                #endregion

                #region Abriendo una sesión para el NHibernate...
                // Session.Add overwrites an existing key, so the HTTP session keeps the database
                // of the latest request.
                HttpContext.Current.Session.Add("currentDataBase", strBaseDatos);
                // The transaction is begun and the session bound to CurrentSessionContext before
                // any service is called, so code that asks the factory for its current session
                // gets this one.
                NHibernateHelper.Instance.BeginTransactionOn(strBaseDatos);
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strBaseDatos));
                #endregion

                var context = ContextRegistry.GetContext();
                IServiciosEmpresa serviciosEm = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

                // Each item is cast to EmpresaDTO and each of its Sucursales to SucursalDTO; an
                // item of another type makes the cast throw, and the generic catch reports it.
                IList lista = serviciosEm.ObtenerEmpresasConSucursales();
                foreach (var obj in lista)
                {
                    EmpresaDTO dto = (EmpresaDTO)obj;
                    // Names pass through XText, whose string form escapes characters such as & and
                    // <, so Clave 1, Nombre A & B and Id 10 give <Company name='1 - A &amp; B'
                    // value='10'>; Clave and Id are written as they are.
                    strOmEmpresas.Append("<Company name='" + dto.Clave + " - " + new XText(dto.Nombre) + "' value='" + dto.Id + "'>");
                    foreach (var oxObj in dto.Sucursales)
                    {
                        SucursalDTO sucursal = (SucursalDTO)oxObj;
                        strOmEmpresas.Append("<Branch name='" + sucursal.Clave + " - " + new XText(sucursal.Nombre) + "' value='" + sucursal.Id + "' />");
                    }
                    // Closes the Company element after all of its branches have been appended.
                    strOmEmpresas.Append("</Company>");
                }

                #region Cerrando sesion del NHibernate...
                // Unbind removes the session bound for this factory and returns it; its
                // transaction is committed only while still active, so one already ended is not
                // committed again.
                ISession ses = CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strBaseDatos).SessionFactory);
                if (ses.Transaction.IsActive) {
                    NHibernateHelper.Instance.CommitTransactionOn(strBaseDatos);
                }
                #endregion
            }
            catch (FileNotFoundException e)
            {
                // A missing file is reported as a missing configuration file for the selected
                // database rather than as a generic error.
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                errores.Add("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }
            catch (Exception e)
            {
                // Other exceptions are logged and reported with a fixed message.
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al cargar la lista de Empresas.");
                #endregion
            }

            return this.GenerarResultado(errores, null, string.Empty, string.Empty, strOmEmpresas.ToString());
        }
        /// <summary>
        /// Obtiene información de los Documentos que pueden ser generados en el SuperADMINISTRADOR.
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Obtiene información de los Documentos que pueden ser generados en el SuperADMINISTRADOR.")]
        public XmlDocument ObtenerListaDocumentos(string strBaseDatos)
        {
            // Same session handling as ObtenerListaEmpresas, but the fragment holds one Document
            // element per sale receipt type.
            StringBuilder strOmEmpresas = new StringBuilder();
            try
            {
                #region Agregando lista de errores
                errores = new List<string>();
                #endregion

                #region Abriendo una sesión para el NHibernate...
                HttpContext.Current.Session.Add("currentDataBase", strBaseDatos);
                NHibernateHelper.Instance.BeginTransactionOn(strBaseDatos);
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strBaseDatos));
                #endregion

                var context = ContextRegistry.GetContext();
                IServiciosTipoComprobanteVenta serviciosTC = (IServiciosTipoComprobanteVenta)context.GetObject("ServiciosTipoComprobanteVenta");

                // FindAll returns every TipoComprobanteVenta; for Clave FAC, Nombre Factura and Id
                // 3 the element is <Document name='FAC - Factura' value='3' />.
                IList<TipoComprobanteVenta> lista = serviciosTC.FindAll();
                foreach (var obj in lista)
                { strOmEmpresas.Append("<Document name='" + obj.Clave + " - " + obj.Nombre + "' value='" + obj.Id + "' />"); }

                #region Cerrando sesion del NHibernate...
                ISession ses = CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strBaseDatos).SessionFactory);
                if (ses.Transaction.IsActive) { NHibernateHelper.Instance.CommitTransactionOn(strBaseDatos); }
                #endregion
            }
            catch (FileNotFoundException e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                errores.Add("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }
            catch (Exception e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al cargar la lista de Documentos.");
                #endregion
            }

            return this.GenerarResultado(errores, null, string.Empty, string.Empty, strOmEmpresas.ToString());
        }


        /// <summary>
        /// Obtiene los comprobantes pendientes por imprimir de un usuario
        /// </summary>
        [WebMethod(EnableSession = true, Description = "Obtiene los comprobantes pendientes por imprimir de un usuario")]
        public XmlDocument ObtenerComprobantesPendientes(
            string strBaseDatos, 
            string usuario, 
            string noImprimir = "", 
            string soloImprimir = "", 
            string esMatriz = "0", 
            string esTicket = "0", 
            string tipoTicketera = "0", 
            string esSalidaVenta = "0",
            string fechaBusqueda = "",
            string formatoImpresion = "")
        {
            // Builds one Comprobante element per pending row; esMatriz, esTicket, tipoTicketera,
            // esSalidaVenta and formatoImpresion are not interpreted here and are only echoed into
            // each element.
            StringBuilder strOmEmpresas = new StringBuilder();
            try
            {
                #region Agregando lista de errores
                errores = new List<string>();
                #endregion

                #region Abriendo una sesión para el NHibernate...
                HttpContext.Current.Session.Add("currentDataBase", strBaseDatos);
                NHibernateHelper.Instance.BeginTransactionOn(strBaseDatos);
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strBaseDatos));
                #endregion

                var context = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

                // This transaction is passed to ObtenerDataTable, and the name of its connection's
                // database decides how noImprimir is applied.
                SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(strBaseDatos);

                // where fills the @@Where placeholder and stays empty when neither list is given,
                // so no filter on tc.clave is applied.
                string where = "";
                if (!string.IsNullOrEmpty(noImprimir))
                {
                    // noImprimir normally excludes the listed types, but when the connection's
                    // database has this one name the same list includes them instead.
                    if (transaction.Connection.Database == "CYVANO")
                        where = " and tc.clave in (" + ListaValoresSql(noImprimir) + ") ";
                    else
                        where = " and tc.clave not in (" + ListaValoresSql(noImprimir) + ") ";
                    
                }

                // soloImprimir replaces any filter built from noImprimir rather than adding to it:
                // with noImprimir FAC and soloImprimir NC the result is only " and tc.clave in
                // ('NC') ".
                if (!string.IsNullOrEmpty(soloImprimir))
                {
                    where = " and tc.clave in (" + ListaValoresSql(soloImprimir) + ") ";
                }

                var fecha = fechaBusqueda;

                // Without fechaBusqueda the server's current local date is used, formatted as
                // yyyyMMdd.
                if(string.IsNullOrEmpty(fecha))
                    fecha = DateTime.Now.ToString("yyyyMMdd");

               // The query text is read from a file under the application's base directory, so
               // this method depends on Scripts\Ventas\ObtenerComprobantesPendientes.sql being
               // deployed there.
               string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + 
                        @"Scripts\Ventas\ObtenerComprobantesPendientes.sql";

               String sqlQuery = Tools.LeerArchivo(filePath);
               // Placeholders are replaced as plain text; fecha and usuario have their single
               // quotes doubled first, while where goes in as built because ListaValoresSql
               // already escaped its values. A null usuario makes EscaparValorSql return null, and
               // String.Replace with a null value removes @@Usuario.
               sqlQuery = sqlQuery
                            .Replace("@@Fecha", EscaparValorSql(fecha))
                            .Replace("@@Usuario", EscaparValorSql(usuario))
                            .Replace("@@Where", where);

                DataTable dt = null;
                // A failure here is rethrown with the database name added, then caught by the
                // outer generic catch, so the caller still sees only the fixed message while the
                // log keeps the detail.
                try
                {
                    dt = serviciosBaseDatos.ObtenerDataTable(transaction, sqlQuery);
                }
                catch (Exception e)
                {
                    throw new Exception("Error al obtener el Data Table línea 882 Documento.asmx: " + e.Message + "\n StrBaseDatos = " + strBaseDatos);
                }

                List<long> ids = new List<long>();
                // Columns are read by position: 0 serie, 1 folio, 2 date, 3 company key, 4 branch
                // key, 5 document key, 6 receipt id, so the query file must keep this order.
                foreach (DataRow row in dt.Rows)
                {
                    var serie = "";
                    // Only the text null suppresses the serie attribute; a database NULL converts
                    // to an empty string and gives serie=''.
                    if (row[0].ToString() != "null")
                    {
                        serie = " serie = '" + row[0].ToString() + "' ";
                    }

                    ids.Add(Convert.ToInt64(row[6]));
                    // Convert.ToDateTime throws for a NULL or a non-date in column 2, which sends
                    // control to the generic catch and drops the whole list.
                    var fecha_solicitud = Convert.ToDateTime(row[2]);
                    // For serie A, folio 15, keys 1, 2 and 3, id 99 and default flags, this writes
                    // <Comprobante serie = 'A' folio='15' fecha='yyyy-MM-dd' claveEmpresa='1'
                    // claveSucursal='2' claveDocto='3' baseDeDatos='…' idComp='99' esMatriz='0'
                    // esTicket='0' tipoTicketera='0' esSalidaVenta='0' formatoImpresion='' />,
                    // with the date in that format.
                    strOmEmpresas.Append(string.Format("<Comprobante {0} folio='{1}' fecha='{2}' claveEmpresa='{3}' claveSucursal='{4}' claveDocto='{5}' baseDeDatos='" + strBaseDatos  + "' idComp='{6}' esMatriz='{7}' esTicket='{8}' tipoTicketera='{9}' esSalidaVenta='{10}' formatoImpresion='{11}' /> ", serie, row[1], fecha_solicitud.ToString("yyyy-MM-dd"), row[3], row[4], row[5], row[6], esMatriz, esTicket, tipoTicketera, esSalidaVenta, formatoImpresion));
                }


                #region Cerrando sesion del NHibernate...
                ISession ses = CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strBaseDatos).SessionFactory);
                if (ses.Transaction.IsActive) { NHibernateHelper.Instance.CommitTransactionOn(strBaseDatos); }
                #endregion
            }
            catch (FileNotFoundException e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                errores.Add("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }
            catch (Exception e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al cargar la lista de Empresas.");
                #endregion
            }

            return this.GenerarResultado(errores, null, string.Empty, string.Empty, strOmEmpresas.ToString());
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b; null is returned as null.
        /// </summary>
        private static string EscaparValorSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Turns a comma-separated list into quoted SQL literals: " 'FAC', NC " becomes 'FAC','NC',
        /// because spaces and then surrounding quotes are trimmed before escaping. Empty items, as
        /// in "A,,", become ''. A null list throws, so callers test it with IsNullOrEmpty first.
        /// </summary>
        private static string ListaValoresSql(string lista)
        {
            List<string> valores = new List<string>();
            foreach (string valor in lista.Split(','))
            {
                string limpio = valor.Trim().Trim('\'');
                valores.Add("'" + EscaparValorSql(limpio) + "'");
            }
            return string.Join(",", valores.ToArray());
        }

       /// <summary>
       /// Lists the series of one company, branch and document type named by attributes of a
       /// Comprobante request element.
       /// </summary>
       [WebMethod(EnableSession = true, Description = "Obtiene las Series disponibles dadas de alta en el Menú: Ventas - Series y Folios de Comprobantes de Ventas.")]
        public XmlDocument ObtenerListaSeries(XmlDocument ConsultaSerie)
        {
            StringBuilder strOmEmpresas = new StringBuilder();
            IServiciosSerieFolioDocumento serviciosSeriesFolios = null;
            IList<SerieFolioDocumento> lista = new List<SerieFolioDocumento>();
            // Local variable, separate from the strDb field that EnviarCFD uses; it holds the
            // database named in the request.
            string strDb = "";

            try
            {
                #region Agregando lista de errores
                errores = new List<string>();
                #endregion

                // The XPath Comprobante matches only a root element of that name with no
                // namespace; a missing node or attribute raises a NullReferenceException and a
                // non-numeric key a FormatException, and both are reported through the generic
                // catch.
                XmlNode nodo = ConsultaSerie.SelectSingleNode("Comprobante");
                int claveEmpresa = Convert.ToInt32(nodo.Attributes["claveEmpresa"].Value);
                int claveSucursal = Convert.ToInt32(nodo.Attributes["claveSucursal"].Value);
                int claveDocto = Convert.ToInt32(nodo.Attributes["claveDocto"].Value);
                strDb = nodo.Attributes["baseDeDatos"].Value;

                #region Abriendo una sesión para el NHibernate...
                HttpContext.Current.Session.Add("currentDataBase", strDb);
                NHibernateHelper.Instance.BeginTransactionOn(strDb);
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
                #endregion

                var context = ContextRegistry.GetContext();
                serviciosSeriesFolios = (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
                lista = serviciosSeriesFolios.ObtenerSeriesxEmpSucDo(claveEmpresa, claveSucursal, claveDocto);

                foreach (SerieFolioDocumento obj in lista)
                {
                    // Each series becomes <Serie name='{Nombre}' value='{Serie}' />, so Nombre
                    // Facturas with Serie A gives name='Facturas' value='A'.
                    strOmEmpresas.Append(String.Format("<Serie name='{0}' value='{1}' />", obj.Nombre, obj.Serie));
                }


                #region Cerrando sesion del NHibernate...
                ISession ses = CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);
                if (ses.Transaction.IsActive)
                {
                    NHibernateHelper.Instance.CommitTransactionOn(strDb);
                }
                #endregion
            }
            catch (FileNotFoundException e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                errores.Add("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }
            catch (Exception e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al cargar la lista de Documentos.");
                #endregion
            }

            return this.GenerarResultado(errores, null, string.Empty, string.Empty, strOmEmpresas.ToString());
        }


       /// <summary>
       /// Suggests the next folio for a company, branch, document type and series read from a
       /// Comprobante request element, using the same parsing and session handling as
       /// ObtenerListaSeries.
       /// </summary>
       [WebMethod(EnableSession = true, Description = "Obtiene el Folio Sugerido, el mas alto emitido mas uno.")]
        public XmlDocument ObtenerFolioSugerido(XmlDocument ConsultaFolioSugerido)
        {
            StringBuilder strOmEmpresas = new StringBuilder();
            IServiciosSerieFolioDocumento serviciosSeriesFolios = null;
            string serie;

            string strDb = "";

            try
            {
                #region Agregando lista de errores
                errores = new List<string>();
                #endregion

                XmlNode nodo = ConsultaFolioSugerido.SelectSingleNode("Comprobante");
                int claveEmpresa = Convert.ToInt32(nodo.Attributes["claveEmpresa"].Value);
                int claveSucursal = Convert.ToInt32(nodo.Attributes["claveSucursal"].Value);
                int claveDocto = Convert.ToInt32(nodo.Attributes["claveDocto"].Value);
                // serie is taken as a string and passed to ObtenerUltimoFolio as it is.
                serie = nodo.Attributes["serie"].Value;
                strDb = nodo.Attributes["baseDeDatos"].Value;

                #region Abriendo una sesión para el NHibernate...
                HttpContext.Current.Session.Add("currentDataBase", strDb);
                NHibernateHelper.Instance.BeginTransactionOn(strDb);
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
                #endregion

                var context = ContextRegistry.GetContext();
                serviciosSeriesFolios = (IServiciosSerieFolioDocumento)context.GetObject("ServiciosSerieFolioDocumento");
                // One more than the highest folio issued: if ObtenerUltimoFolio returns 120, the
                // suggestion is 121.
                long folioSugerido= serviciosSeriesFolios.ObtenerUltimoFolio(claveEmpresa, claveSucursal, claveDocto,serie) + 1;

               
                    // The same number fills both attributes, inside double quotes, giving
                    // <FolioSugerido name="121" value="121" />.
                    strOmEmpresas.Append(String.Format("<FolioSugerido name=\"{0}\" value=\"{1}\" />",
                        folioSugerido, folioSugerido));
                

                #region Cerrando sesion del NHibernate...
                ISession ses = CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);
                if (ses.Transaction.IsActive)
                {
                    NHibernateHelper.Instance.CommitTransactionOn(strDb);
                }
                #endregion
            }
            catch (FileNotFoundException e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                errores.Add("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }
            catch (Exception e)
            {
                LogManager.GetLogger(Context.Request.Url.ToString()).Error(e);
                #region Agregando Excepción a lista...
                errores.Add("Ha ocurrido un error al cargar la lista de Documentos.");
                #endregion
            }

            return this.GenerarResultado(errores, null, string.Empty, string.Empty, strOmEmpresas.ToString());
        }
       /// <summary>
       /// Returns a constant text without touching the session or any database, so a client can
       /// check that the service answers.
       /// </summary>
       [WebMethod]
       public string ProbarConexion() { return "Hola Mundo!"; }
    }
}
