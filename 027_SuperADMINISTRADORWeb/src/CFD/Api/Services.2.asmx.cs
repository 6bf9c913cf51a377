/*
 * Registers and applies a unit production for a production plan and a production order, both
 * described by an incoming XML document, through one ASMX web method on the partial Services
 * class. The method reads required attributes from the root element and article lines from the
 * root's first child. It resolves company, branch, user and document-type ids with scalar SQL
 * queries, rewrites the session entries for the requested database, and opens an NHibernate
 * transaction on that database. It then checks the plan's balance, the order's quantity and the
 * link between plan and order, recording any rejection in a flag and a message. Only when no check
 * failed does it save the production, check stock, apply it and commit. Failure paths roll back
 * and reply with a Result element whose Success is false; all of them except a missing plan
 * balance also call EnviarCorreoWebServices.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Xml;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using NHibernate.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.Web.Services.Protocols;


namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Services : System.Web.Services.WebService
    {

        #region Producción Unitaria

        /// <summary>
        /// Session state is enabled because the method both reads and replaces the company, branch,
        /// user and database entries in HttpContext.Current.Session.
        /// </summary>
        [WebMethod(EnableSession =true, Description="Registra y Aplica una Produción Unitaria desde una Orden de Produccion, documentación para implementar: http://203.0.113.10:8883/CFD/Api/Services.asmx")]
        public XmlDocument GuardaryAplicarProduccionParaProduccionUnitaria(XmlDocument doc)
        {
            // These ids come from the session the caller already had, before those entries are
            // removed further down. Only the outer catch uses them, so a failure is reported
            // against the previous company and branch, or against 0 when the session had none.
            int empresa = 0;
            int sucursal = 0;
            if (HttpContext.Current.Session["idEmpresa"] != null)
                empresa = Int32.Parse(HttpContext.Current.Session["idEmpresa"].ToString());
            if (HttpContext.Current.Session["idSucursal"] != null)
                sucursal = Int32.Parse(HttpContext.Current.Session["idSucursal"].ToString());


            // These are declared outside the try so the outer catch can reach them. In particular,
            // baseDeDatos names the database whose transaction that catch rolls back, and it is
            // still empty if the failure happens before its attribute is read.
            string claveEmpresa = "";
            string claveSucursal = "";
            string fecha = "";
            string baseDeDatos = "";
            string claveTipoDocOrigenPlan = "";
            string serieDocOrigenPlan = "";
            string folioDocOrigenPlan = "";
            string claveTipoDocOrigenOrd = "";
            string serieDocOrigenOrd = "";
            string folioDocOrigenOrd = "";
            string claveArticulo = "";
            string cantidad = "";
            string claveUsuario = "";
            // Salida is a single space that starts every failure message built from it; in most of
            // those messages an underscore follows it.
            string Salida = " ";
            string observaciones = "";

            try
            {

                // Each required attribute of the root element is checked for presence first. A
                // missing one throws, and the outer catch turns the exception text into the
                // failure reply. Attribute names are case-sensitive, so a name with different
                // casing counts as missing.
                if (doc.DocumentElement.Attributes["claveEmpresa"] == null)
                {
                    throw new Exception("No indicó el atributo claveEmpresa");
                }
                claveEmpresa = doc.DocumentElement.Attributes["claveEmpresa"].Value;

                if (doc.DocumentElement.Attributes["claveSucursal"] == null)
                {
                    throw new Exception("No indicó el atributo claveSucursal");
                }
                claveSucursal = doc.DocumentElement.Attributes["claveSucursal"].Value;

                if (doc.DocumentElement.Attributes["claveTipoDocumentoOrigenPlan"] == null)
                {
                    throw new Exception("No indicó el atributo claveTipoDocumentoOrigenPlan");
                }
                claveTipoDocOrigenPlan = doc.DocumentElement.Attributes["claveTipoDocumentoOrigenPlan"].Value;

                if (doc.DocumentElement.Attributes["serieDocumentoOrigenPlan"] == null)
                {
                    throw new Exception("No indicó el atributo serieDocumentoOrigenPlan");
                }
                serieDocOrigenPlan = doc.DocumentElement.Attributes["serieDocumentoOrigenPlan"].Value;

                if (doc.DocumentElement.Attributes["folioDocumentoOrigenPlan"] == null)
                {
                    throw new Exception("No indicó el atributo folioDocumentoOrigenPlan");
                }
                folioDocOrigenPlan = doc.DocumentElement.Attributes["folioDocumentoOrigenPlan"].Value;

                if (doc.DocumentElement.Attributes["claveTipoDocumentoOrigenOrden"] == null)
                {
                    throw new Exception("No indicó el atributo claveTipoDocumentoOrigenOrden");
                }
                claveTipoDocOrigenOrd = doc.DocumentElement.Attributes["claveTipoDocumentoOrigenOrden"].Value;

                if (doc.DocumentElement.Attributes["serieDocumentoOrigenOrden"] == null)
                {
                    throw new Exception("No indicó el atributo serieDocumentoOrigenOrden");
                }
                serieDocOrigenOrd = doc.DocumentElement.Attributes["serieDocumentoOrigenOrden"].Value;

                if (doc.DocumentElement.Attributes["folioDocumentoOrigenOrden"] == null)
                {
                    throw new Exception("No indicó el atributo folioDocumentoOrigenOrden");
                }
                folioDocOrigenOrd = doc.DocumentElement.Attributes["folioDocumentoOrigenOrden"].Value;


                if (doc.DocumentElement.Attributes["fecha"] == null)
                {
                    throw new Exception("No indicó el atributo fecha");
                }
                fecha = doc.DocumentElement.Attributes["fecha"].Value;
                

                if (doc.DocumentElement.Attributes["baseDeDatos"] == null)
                {
                    throw new Exception("No indicó el atributo baseDeDatos");
                }
                baseDeDatos = doc.DocumentElement.Attributes["baseDeDatos"].Value;

                if (doc.DocumentElement.Attributes["claveUsuario"] == null)
                {
                    throw new Exception("No indicó el atributo claveUsuario");
                }
                claveUsuario = doc.DocumentElement.Attributes["claveUsuario"].Value;

                // observaciones is optional. When it is absent, the venta object further down
                // falls back to a fixed text.
                if (doc.DocumentElement.Attributes["observaciones"] != null)
                {
                    observaciones = doc.DocumentElement.Attributes["observaciones"].Value;
                }


                // An attribute that is present but empty is rejected here. claveUsuario is not in
                // this list; an empty or non-numeric value fails later in long.Parse with a
                // FormatException, which also ends in the outer catch.
                if (string.IsNullOrEmpty(claveEmpresa))
                {
                    throw new Exception("No se indico la claveEmpresa.");
                }
                if (string.IsNullOrEmpty(claveSucursal))
                    throw new Exception("No se indico la claveSucursal.");
                if (string.IsNullOrEmpty(claveTipoDocOrigenPlan))
                    throw new Exception("No se indico la claveTipoDocumentoOrigenPlan.");
                if (string.IsNullOrEmpty(serieDocOrigenPlan))
                    throw new Exception("No se indico la serieDocumentoOrigenPlan.");
                if (string.IsNullOrEmpty(folioDocOrigenPlan))
                    throw new Exception("No se indico la folioDocumentoOrigenPlan.");
                if (string.IsNullOrEmpty(claveTipoDocOrigenOrd))
                    throw new Exception("No se indico la claveTipoDocumentoOrigenOrden.");
                if (string.IsNullOrEmpty(serieDocOrigenOrd))
                    throw new Exception("No se indico la serieDocumentoOrigenOrden.");
                if (string.IsNullOrEmpty(folioDocOrigenOrd))
                    throw new Exception("No se indico la folioDocumentoOrigenOrden.");
                if (string.IsNullOrEmpty(fecha))
                    throw new Exception("No se indico la fecha.");

                if (string.IsNullOrEmpty(baseDeDatos))
                {
                    throw new Exception("No se indico la baseDeDatos.");
                }

                // Resolves the connection string for the named database through
                // WCF_Recibos.LeerNHConfig. Every raw SQL query below runs against this string.
                string cadenaConexion = SuperADMINISTRADOR.Web.Api.WCF_Recibos.LeerNHConfig(baseDeDatos);

                // The database name is stored in the session only when it differs from the current
                // entry. It is stored again unconditionally a few lines down.
                if ((HttpContext.Current.Session["currentDataBase"] == null || !HttpContext.Current.Session["currentDataBase"].ToString().Equals(baseDeDatos)))
                    HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
                if ((HttpContext.Current.Session["cadenaConexion"] == null || !HttpContext.Current.Session["cadenaConexion"].ToString().Equals(baseDeDatos)))
                    HttpContext.Current.Session.Add("cadenaConexion", cadenaConexion);

                // Services are taken from the Spring.NET application context by object name, so
                // these names must match the container configuration.
                IApplicationContext ctx = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                // These five identity entries are cleared before being refilled for the requested
                // database. Because of this, values from an earlier call on the same session are
                // not left in place if one of the following queries throws.
                HttpContext.Current.Session.Remove("idUsuario");
                HttpContext.Current.Session.Remove("idBaseDatos");
                HttpContext.Current.Session.Remove("idEmpresa");
                HttpContext.Current.Session.Remove("idSucursal");
                HttpContext.Current.Session.Remove("nombreEmpresa");

                HttpContext.Current.Session.Add("idBaseDatos", serviciosBaseDatos.ObtenerBaseDatosId(cadenaConexion));
                string idBaseDatos = serviciosBaseDatos.ObtenerBaseDatosId(cadenaConexion);
                // The user clave is parsed as a long and concatenated into the query, so a
                // non-numeric clave throws before the query runs. The scalar result is cast
                // straight to int.
                int idUsuario = (int)serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select top 1 id from tblUsuarios with(nolock) where clave = " + long.Parse(claveUsuario) + "");
                HttpContext.Current.Session.Add("idUsuario", idUsuario.ToString());
                HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
                HttpContext.Current.Session.Add("nombreEmpresa", serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select top 1 nombre from tblEmpresas with(nolock) where clave = " + long.Parse(claveEmpresa) + "").ToString());

                // Binds an NHibernate session for this database to the current context and opens
                // the transaction. Every return below either commits or rolls back this
                // transaction.
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(baseDeDatos));
                NHibernateHelper.Instance.BeginTransactionOn(baseDeDatos);


                IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

                // The claves of the company, branch and document types are turned into their table
                // ids. The document-type claves are text, so any single quote in them is doubled
                // to keep the value inside the SQL string literal.
                int idEmpresa = (int)serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select id from tblEmpresas with(nolock) where clave = " + long.Parse(claveEmpresa) + "");
                int idSucursal = (int)serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select id from tblSucursales with(nolock) where clave = " + long.Parse(claveSucursal) + "");
                int idTipoDocOrigenPlan = (int)serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select id from tblTiposComprobantesVentas with(nolock) where clave = '" + claveTipoDocOrigenPlan.Replace("'", "''") + "'");
                int idTipoDocOrigenOrd = (int)serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select id from tblTiposComprobantesVentas with(nolock) where clave = '" + claveTipoDocOrigenOrd.Replace("'", "''") + "'");

                // The session is refilled with the ids and names resolved for this request.
                // Session.Add overwrites entries that already exist, such as the idUsuario added
                // above.
                HttpContext.Current.Session.Add("idEmpresa", idEmpresa.ToString());
                HttpContext.Current.Session.Add("idSucursal", idSucursal.ToString());
                HttpContext.Current.Session.Add("idUsuario", idUsuario.ToString());
                HttpContext.Current.Session.Add("nombreSucursal", serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select top 1 nombre from tblSucursales with(nolock) where clave = " + long.Parse(claveSucursal) + "").ToString());
                HttpContext.Current.Session.Add("nombreUsuario", serviciosBaseDatos.ExecuteScalar(cadenaConexion, "select top 1 nombre from tblUsuarios with(nolock) where clave = " + long.Parse(claveUsuario) + "").ToString());

                // Article lines are the children of the root's first child node. Each line needs
                // claveArticulo and cantidad; a missing attribute throws a NullReferenceException,
                // which the outer catch reports. Lines are kept as clave|cantidad strings for the
                // checks below.
                String log = "ClaveArticulo,Cantidad" + Environment.NewLine;
                List<string> articulossolicitados = new List<string>();
                XmlNodeList items = doc.DocumentElement.ChildNodes[0].ChildNodes;
                foreach (XmlNode item in items)
                {
                    claveArticulo = item.Attributes["claveArticulo"].Value;
                    cantidad = item.Attributes["cantidad"].Value;
                    
                    log += String.Format("{0},{1}", claveArticulo, cantidad, Environment.NewLine);
                    articulossolicitados.Add(claveArticulo+"|"+ cantidad);
                  
                }

                // fecha is expected as yyyyMMdd and is rearranged to yyyy-MM-dd before conversion.
                // A value shorter than eight characters makes Substring throw, which lands in the
                // outer catch.
                DateTime dseFecha = System.Convert.ToDateTime(fecha.Substring(0, 4) + "-" + fecha.Substring(4, 2) + "-" + fecha.Substring(6, 2));
                IList<VentaDetalle> vdet = new List<VentaDetalle>();

                SuperADMINISTRADOR.Core.Venta venta = new SuperADMINISTRADOR.Core.Venta();

                // When the observaciones attribute is missing, a fixed text saying the movement
                // was generated by the web service is used instead.
                venta.ObservacionesPedido = doc.DocumentElement.Attributes["observaciones"] != null ? doc.DocumentElement.Attributes["observaciones"].Value : "Movimiento generado en automático por web service";
                venta.Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = idEmpresa };
                venta.Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = idSucursal };
                venta.TipoComprobanteVenta = new SuperADMINISTRADOR.Core.TipoComprobanteVenta { Id = idTipoDocOrigenPlan };

                IServiciosSerieFolioDocumento serviciosSerieFolio = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
                IServiciosProduccionUnitaria serviciosProdUnitaria = (IServiciosProduccionUnitaria)ctx.GetObject("ServiciosProduccionUnitaria");
                IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                // Setting esPosibleConcretarOrden to true marks the request as rejected. In that
                // case nothing is saved, and the branch after the inner catch rolls back and
                // replies with errorPosibleConcretarOrden as the message.
                bool esPosibleConcretarOrden = false;
                string errorPosibleConcretarOrden = "No se puede procesar la Produccion por :";
                string errorDocumentoOrigenExiste = "";
                string errorDocumentoOrigenSaldo = "";
                bool errestataotra = false;
                bool errestataotrasalida = false;
                bool errestataotrafolio = false;
                bool errestataotrafolioorden = false;
                bool errestataotrafolionoexiste = false;

                // Valida que los documentos existan

                long idDocumentoOrigenPlan = 0;
                long idDocumentoOrigenOrden = 0;

                // Returns the plan document's article and balance as one pipe-separated string,
                // looked up by series and folio. The folio text must parse as an Int32; the last
                // argument is passed through as given.
                string strDossaldomov = serviciosProdUnitaria.ObtenerArticuloySaldoPorSerieFolio(
                    idEmpresa,
                    idSucursal,
                    serieDocOrigenPlan,
                    Int32.Parse(folioDocOrigenPlan),
                    "20");

                // An empty result means the plan document or its balance was not found. The method
                // then rolls back and replies at once, without the EnviarCorreoWebServices call
                // made by the other failure paths.
                if (string.IsNullOrEmpty(strDossaldomov))
                {
                    esPosibleConcretarOrden = true; // ya no se va a poder procesar
                    errorPosibleConcretarOrden = "No se encontro alguno de los Documentos indicados no Existe. :";
                    NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);
                    XmlDocument resultado2 = new XmlDocument();
                    resultado2.LoadXml(
                    String.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", errorPosibleConcretarOrden)
                    );
                    return resultado2;

                }
                else
                {
                    // Among the split fields, index 2 is the plan's article clave, and index 12 is
                    // subtracted from index 7 to get the available balance. A string with fewer
                    // than 13 fields throws IndexOutOfRangeException, which the outer catch
                    // handles.
                    string[] dossaldomov = strDossaldomov.Split('|');
                    String campo0 = dossaldomov.GetValue(0).ToString();
                    String campo1 = dossaldomov.GetValue(1).ToString();
                    String claveart = dossaldomov.GetValue(2).ToString();
                    String campo3 = dossaldomov.GetValue(3).ToString();
                    String campo4 = dossaldomov.GetValue(4).ToString();
                    String cantidadart = dossaldomov.GetValue(5).ToString();
                    String campo6 = dossaldomov.GetValue(6).ToString();
                    String cantidadmovio = dossaldomov.GetValue(7).ToString();
                    String campo8 = dossaldomov.GetValue(8).ToString();
                    String campo9 = dossaldomov.GetValue(9).ToString();
                    String campo10 = dossaldomov.GetValue(10).ToString();
                    String campo11 = dossaldomov.GetValue(11).ToString();
                    String importe = dossaldomov.GetValue(12).ToString();

                    decimal articuloselecXMLCANT = 0;
                    String articuloselecXMLCLAVE = "";

                    // Only the first requested line is used, because the loop breaks after it; any
                    // further lines appear in the log but are not produced. With no lines at all,
                    // the clave stays empty and the check below rejects the request.
                    foreach (string valorart in articulossolicitados)
                    {
                        string[] arralunoart = valorart.Split('|');
                        // The quantity is parsed with Decimal.Parse under the current culture. A
                        // non-numeric cantidad throws and is handled by the outer catch.
                        articuloselecXMLCANT = Decimal.Parse(arralunoart.GetValue(1).ToString());
                        articuloselecXMLCLAVE = arralunoart.GetValue(0).ToString();
                        break;
                    }

                    //Comprobar que el articulo que se solicita en el XML se incluya en la orden : claveArticuloReporte
                    if (!string.IsNullOrEmpty(articuloselecXMLCLAVE.Trim()) && !string.IsNullOrEmpty(claveart.Trim()))
                    {
                        // The first requested article must have exactly the same clave as the
                        // plan's article. The comparison is ordinal and case-sensitive, and
                        // neither value is trimmed.
                        if (articuloselecXMLCLAVE != claveart)
                        {
                            errorPosibleConcretarOrden = errorPosibleConcretarOrden + " El Articulo en el XML no corresponde al Articulo en la Orden o Plan de produccion : " + serieDocOrigenPlan + folioDocOrigenPlan;
                            esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                        }
                    }
                    else
                    {
                        // Reached when either clave is empty or only whitespace. The message
                        // quotes the requested quantity, which is 0 when the XML had no lines.
                        errorPosibleConcretarOrden = errorPosibleConcretarOrden + " El Articulo en el XML tiene formato o contenido incorrecto favor de Verificar en este documento : "
                            + serieDocOrigenPlan + folioDocOrigenPlan + " no es suficiente Para producir la cantidad indicada : " + articuloselecXMLCANT.ToString() + "";
                        esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                    }

                    //Comprobar que exista saldo /precio del Articulo que se genero en el Documento(Plan produccion) Origen.
                    if (!string.IsNullOrEmpty(cantidadmovio))
                    {
                        // The balance checks run only when field 7 is non-empty; an empty value
                        // lets the request pass this stage. Fields 5, 7 and 12 must all parse as
                        // decimals, otherwise the outer catch takes over.
                        decimal dossaldomovcantidad = Decimal.Parse(cantidadart);
                        decimal dossaldomovnnmov = Decimal.Parse(cantidadmovio);
                        decimal articuloselecXMLCantidadMenosOrdenes = Decimal.Parse(importe);
                        // The available balance is field 7 minus field 12. For example, 100 and 60
                        // leave 40: a request for 50 is rejected as insufficient, while a request
                        // for exactly 40 passes because the second test is strictly less than. A
                        // balance of 0 or less is rejected whatever quantity was asked.
                        if ((dossaldomovnnmov - articuloselecXMLCantidadMenosOrdenes) <= 0)
                        {
                            errorPosibleConcretarOrden = errorPosibleConcretarOrden + " No hay saldo disponible en este Documento : " + serieDocOrigenPlan + folioDocOrigenPlan;
                            esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                        }
                        else
                        {
                            if ((dossaldomovnnmov - articuloselecXMLCantidadMenosOrdenes) < articuloselecXMLCANT)
                            {
                                errorPosibleConcretarOrden = errorPosibleConcretarOrden + " El saldo este Documento : " + serieDocOrigenPlan + folioDocOrigenPlan + " no es suficiente Para producir la cantidad indicada : " + articuloselecXMLCANT.ToString() + "";
                                esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                            }
                        }
                    }

                    //Obtenemos ID del documento Orden de Origen Plan y del Documento Cabecera
                    object idVentaOrigen = serviciosVenta.BuscarIdVentaPorEmpresaSucursal(
                   idEmpresa,
                   idSucursal,
                   idTipoDocOrigenPlan,
                   serieDocOrigenPlan,
                   Convert.ToInt64(folioDocOrigenPlan),
                   false);
              
                    // The plan document is located by company, branch, type, series and folio. A
                    // null result and an id of 0 are both rejections. These assignments replace,
                    // rather than extend, any message collected so far, so the reply shows only
                    // the latest such failure.
                    if (idVentaOrigen != null)
                    {
                        if (idVentaOrigen.ToString() != "0")
                        {
                            idDocumentoOrigenPlan = Convert.ToInt64(idVentaOrigen.ToString());
                        }
                        else
                        {
                            errorPosibleConcretarOrden = "  No se encontro el Documento Origen Plan:" + serieDocOrigenPlan + folioDocOrigenPlan + "  ";
                            esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden

                        }
                    }
                    else
                    {
                        errorPosibleConcretarOrden = "  Ocurrio un error al cargar el Documento Origen Plan:" + serieDocOrigenPlan + folioDocOrigenPlan + "  ";
                        esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                    }
                    SuperADMINISTRADOR.Core.Venta ventaOriginal = serviciosVenta.ObtenerVentaPorId(idDocumentoOrigenPlan, cadenaConexion);




                    /***************************************Ordend de Origen********************************************/



                    //Verificamos La claveArticuloReporte , tipo sean los mismo que en la Orden o Plan de produccion --
                    //Obtenemos la Cuenta de Inventario de La orden de Produccion
                    int idcuentaproduccion = 0;
                    // The order document is located the same way as the plan, with the same
                    // handling of null and 0 and the same replacement of the message.
                    object idVentaOrigenOrden = serviciosVenta.BuscarIdVentaPorEmpresaSucursal(
                   idEmpresa,
                   idSucursal,
                   idTipoDocOrigenOrd,
                   serieDocOrigenOrd,
                   Convert.ToInt64(folioDocOrigenOrd),
                   false);

                    if (idVentaOrigenOrden != null)
                    {
                        if (idVentaOrigenOrden.ToString() != "0")
                        {
                            idDocumentoOrigenOrden = Convert.ToInt64(idVentaOrigenOrden.ToString());
                        }
                        else
                        {
                            errorPosibleConcretarOrden = "  No se encontro el Documento Origen Orden:" + serieDocOrigenOrd + folioDocOrigenOrd + "  ";
                            esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden

                        }
                    }
                    else
                    {
                        errorPosibleConcretarOrden = "  Ocurrio un error al cargar el Documento Origen Orden:" + serieDocOrigenOrd + folioDocOrigenOrd + "  ";
                        esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                    }

                    SuperADMINISTRADOR.Core.Venta ventaOriginalOrden = serviciosVenta.ObtenerVentaPorId(idDocumentoOrigenOrden, cadenaConexion);
                    // Each order detail whose article clave equals the requested clave supplies
                    // the inventory account and must carry exactly the requested quantity. For
                    // example, an order line of 5 accepts a request of 5 but rejects 4 or 6. When
                    // no detail matches, idcuentaproduccion stays 0 and no quantity check happens.
                    if (ventaOriginalOrden != null)
                    {
                        if (ventaOriginalOrden.Detalle != null)
                        {
                            if (ventaOriginalOrden.Detalle.Count > 0)
                            {
                                foreach (VentaDetalle valorart in ventaOriginalOrden.Detalle)
                                {
                                    if (valorart.Articulo.Clave == articuloselecXMLCLAVE)
                                    {
                                        idcuentaproduccion = valorart.CuentaInventario.Id;
                                        if (valorart.Cantidad1 != articuloselecXMLCANT)
                                        {
                                            esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                                            errorPosibleConcretarOrden = "  La Cantidad en el XML no corresponde a la Cantidad en la Orden :" + serieDocOrigenOrd + folioDocOrigenOrd + "  ";
                                        }
                                    }
                                }
                            }
                        }
                    }







                    //Obtenemos el Folio Siguiente de la Produccion Unitaria
                    int folio = serviciosProdUnitaria.ObtenerFolioSiguienteProduccionUnitaria(idEmpresa, idSucursal);
                    // A next folio of 0 from the service is treated as the first production and
                    // becomes folio 1.
                    if (folio == 0)
                    {
                        folio = 1;
                    }

                    bool isFoundInList = false;

                    // The plan's production orders in the given order series are listed, and the
                    // requested order folio must appear among them. The match compares Clave's
                    // text with the raw folio attribute, so both must be written the same way.
                    List<ConsultaGenerica> lst = serviciosProdUnitaria.ObtenerListadeOrdenesdeProduccionPorSerieFolio(
                            idEmpresa,
                            idSucursal, serieDocOrigenPlan,
                            Int32.Parse(folioDocOrigenPlan),
                            serieDocOrigenOrd);
                    foreach (ConsultaGenerica cg in lst)
                    {
                        if (cg.Clave.ToString() == folioDocOrigenOrd)
                        {
                            isFoundInList = true;
                            break;
                        }
                    }


                    if (isFoundInList == false)
                    {
                        errorPosibleConcretarOrden = "  La Serie y folio de la Orden no corresponde a el Documento Origen Plan:" + serieDocOrigenPlan + folioDocOrigenPlan + "  ";
                        esPosibleConcretarOrden = true; // ya no se va a poder concretar la orden
                    }
                    // The production takes the current date and time rather than the fecha
                    // attribute, and a fixed id of 1 for the vehicle and the finished-product
                    // location. The plan and order folios are parsed to Int32 and stored with
                    // their series.
                    SuperADMINISTRADOR.Core.ProduccionUnitaria produccionUnitaria = new SuperADMINISTRADOR.Core.ProduccionUnitaria
                    {
                        Empresa = new SuperADMINISTRADOR.Core.EmpresaDTO { Id = idEmpresa },
                        Sucursal = new SuperADMINISTRADOR.Core.SucursalDTO { Id = idSucursal },
                        CuentaInventarioProductoTerminado = new CuentaInventario { Id = idcuentaproduccion },
                        Fecha = DateTime.Now,
                        Hora = System.DateTime.Now,
                        Folio = folio,
                        SerieComprobanteGenera = serieDocOrigenPlan,
                        FolioComprobanteGenera = Int32.Parse(folioDocOrigenPlan),
                        SerieOrdendeProduccion = serieDocOrigenOrd,
                        FolioOrdendeProduccion = Int32.Parse(folioDocOrigenOrd),
                        CamionVehiculo = new SuperADMINISTRADOR.Core.Vehiculo { Id = 1 },
                        UbicacionProductoTerminado = new SuperADMINISTRADOR.Core.UbicacionProductoTerminado { Id = 1 },
                        UsuarioElabora = new SuperADMINISTRADOR.Core.UsuarioDTO { Id = idUsuario },
                    };
                    produccionUnitaria.CuentaInventarioProductoTerminado = new CuentaInventario { Id = 1 };

                    // The article is looked up by the requested clave within the company and
                    // branch; the remaining arguments are passed as shown. The production keeps an
                    // ArticuloDTO holding the article's id, clave, name, kit flag and type.
                    SuperADMINISTRADOR.Core.ArticuloServicio articulo = serviciosArticuloServicio.BuscarArticuloPorEmpresaSucursal(articuloselecXMLCLAVE, idEmpresa, idSucursal, true, false, "");
                    produccionUnitaria.ArticuloServicio = new SuperADMINISTRADOR.Core.ArticuloDTO { Id = articulo.Id, Clave = articulo.Clave, Nombre = articulo.Nombre, EsProductoKit = articulo.EsProductoKit, TipoArticulo = articulo.TipoArticulo };

                    IList<ProduccionUnitariaArticulosComponentes> componentesProduccion = new List<ProduccionUnitariaArticulosComponentes>();
                    // One component line is created for each kit entry of the article, copying the
                    // component article, quantity, inventory account and ConceptoES. Every line
                    // also records the requested finished quantity. An article without kit entries
                    // yields an empty component list.
                    foreach (ArticuloKIT kit in articulo.ArticuloKit)
                            {
                                componentesProduccion.Add(new ProduccionUnitariaArticulosComponentes
                                {
                                    ProduccionPertenece = produccionUnitaria,
                                    Articulo = kit.Articulo,
                                    ArticuloPertenece = new ArticuloDTO { Id = articulo.Id, Clave = articulo.Clave, Nombre = articulo.Nombre },
                                    Cantidad = kit.Cantidad,
                                    CuentaInventario = kit.CuentaInventario,
                                    ConceptoES = kit.ConceptoES,
                                    CantidadProductoTerminado = articuloselecXMLCANT
                                });
                            }

                            produccionUnitaria.ComponentesDetalle = componentesProduccion;

                            // No direct or indirect costs are attached, because the cost list is
                            // set to an empty list. Cantidad is the quantity of the first
                            // requested line.
                            produccionUnitaria.CostoDirectoIndirectoDetalle = new List<ProduccionUnitariaCostoDirectoIndirecto>();
                            produccionUnitaria.Cantidad = articuloselecXMLCANT;

                   // resultadopregunta is set before each step to describe that step. When a step
                   // throws, the catch below reports which stage failed together with the
                   // exception text.
                   string resultadopregunta = " ";
                        try
                        {
                                // Nothing is saved when any check failed; execution then goes
                                // straight to the rejection branch after the catch.
                                if (esPosibleConcretarOrden == false)
                                {
                                    resultadopregunta = " No fue posible Registrar( grabar) la Producción: ";
                                    // The Id read after Save is the value used in the stage
                                    // messages and passed to both apply calls.
                                    serviciosProdUnitaria.Save(produccionUnitaria);


                                    resultadopregunta = " No fue posible Calcular Costos y/o Verificar Existencias de la Producción: " + produccionUnitaria.Folio + " con el Id : " + produccionUnitaria.Id + " de la Fecha :" + produccionUnitaria.Fecha.ToString("dd/MM/yyyy");
                                    // Applying with true is the stage described as calculating
                                    // costs and checking stock. The returned object replaces the
                                    // local one, and its ListaArticulosSinExistencia decides the
                                    // next branch.
                                    produccionUnitaria = serviciosProdUnitaria.AplicarProduccionUnitaria(produccionUnitaria.Id, true);
                                    if (produccionUnitaria.ListaArticulosSinExistencia != null)
                                    {
                                        if (produccionUnitaria.ListaArticulosSinExistencia.Count > 0)
                                        {
                                            resultadopregunta += " Articulos sin Existecia suficiente para Aplicar la Produccion : ";
                                            foreach (ArticulosExistenciaParaProduccion art in produccionUnitaria.ListaArticulosSinExistencia)
                                            {
                                                // Each short component adds its clave and its
                                                // required, available and missing quantities,
                                                // formatted with #,###,##0.00. For example, 1234.5
                                                // appears as 1,234.50 under a culture that uses a
                                                // comma for grouping and a dot for decimals.
                                                resultadopregunta += "  " + art.ArticuloClave + ", Se Requiere :" + art.CantidadSalida.ToString("#,###,##0.00") + ", Existencia :" + art.Existencia.ToString("#,###,##0.00") + ", Faltan :" + art.Faltan.ToString("#,###,##0.00") + "";
                                            }
                                       
                                            // The shortage text is passed to
                                            // EnviarCorreoWebServices together with the
                                            // production. The transaction is then rolled back, so
                                            // the production saved above is not committed.
                                            EnviarCorreoWebServices(
                                                idEmpresa,
                                                idSucursal,
                                            "No se pudo generar la  Producción Unitaria, errores en el proceso :",
                                            resultadopregunta,
                                            "soporte@correo.example",
                                            3,
                                            produccionUnitaria);
                                            NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);
                                            XmlDocument resultado2 = new XmlDocument();
                                            resultado2.LoadXml(
                                            String.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", resultadopregunta)
                                            );
                                            return resultado2;
                                        }
                                    }
                                    else
                                    {
                                        // The second apply call, with false, runs only when the
                                        // first call returned no shortage list at all. The object
                                        // it returns supplies the id, folio and
                                        // ClaveArticuloReporte used in the success message.
                                        resultadopregunta = " No fue posible APLICAR la Producción: " + produccionUnitaria.Folio + " con el Id : " + produccionUnitaria.Id + " de la Fecha :" + produccionUnitaria.Fecha.ToString("dd/MM/yyyy");
                                        produccionUnitaria = serviciosProdUnitaria.AplicarProduccionUnitaria(produccionUnitaria.Id, false);

                                    }
                                }
                            

                        }
                        catch (Exception ee)
                        {
                            // Any exception from saving or applying is passed to
                            // EnviarCorreoWebServices along with the production built so far. The
                            // transaction is then rolled back, and the reply joins the stage text
                            // with the exception message.
                            EnviarCorreoWebServices(
                                            idEmpresa,
                                            idSucursal,
                                            "No se pudo generar la  Producción Unitaria, errores en el proceso :",
                                            Salida + "_" + ee.Message.ToString(),
                                            "soporte@correo.example",
                                            3,
                                            produccionUnitaria);

                      NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);
                    XmlDocument resultado2 = new XmlDocument();
                    resultado2.LoadXml(
                    String.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", resultadopregunta + " " + ee.Message.ToString())
                    );
                    return resultado2;
                        }

                            // Reaching this point with no failed check means the production was
                            // saved and applied. The transaction is committed, and the message is
                            // Id:Folio-ClaveArticuloReporte of the returned production.
                            if (esPosibleConcretarOrden == false)
                            {
                                NHibernateHelper.Instance.CommitTransactionOn(baseDeDatos);
                                XmlDocument resultado = new XmlDocument();
                                resultado.LoadXml(
                        String.Format(@"<Result>
                        <Success>true</Success>
                        <Message>{0}</Message>
                    </Result>", produccionUnitaria.Id + ":" + produccionUnitaria.Folio + "-" + produccionUnitaria.ClaveArticuloReporte)
                                );
                                return resultado;
                            }
                            else
                            {
                                // A failed check ends here. The collected message is passed to
                                // EnviarCorreoWebServices, the transaction is rolled back, and the
                                // caller gets Success false with that message.
                                EnviarCorreoWebServices(
                                idEmpresa,
                                idSucursal,
                            "No se pudo generar la  Producción Unitaria, errores en el proceso :",
                            Salida + "_"+ errorPosibleConcretarOrden,
                            "soporte@correo.example",
                            3,
                            produccionUnitaria);
                                NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);
                                XmlDocument resultado = new XmlDocument();
                                resultado.LoadXml(
                                String.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", Salida + "_" + errorPosibleConcretarOrden )
                                );
                                return resultado;
                            }
                }

                }
            catch (Exception ex)
            {
                // The outer catch covers missing or malformed input, failed lookups and parse
                // errors. It reports against the company and branch ids read from the session on
                // entry and passes no production.
                EnviarCorreoWebServices(
                                  empresa,
                                  sucursal,
                              "No se pudo generar la  Producción Unitaria, errores en el proceso :",
                              Salida + "_" + ex.Message.ToString(),
                              "soporte@correo.example",
                              3,null);

                // The rollback uses whatever baseDeDatos holds at this point. The reply puts
                // Salida directly before the exception text, with no underscore between them.
                NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);
                XmlDocument resultado = new XmlDocument();
                resultado.LoadXml(
                String.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", Salida + ex.Message.ToString())
                );
                return resultado;
            }
        }

        #endregion
    }

}
