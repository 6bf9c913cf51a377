/*
 * Records a sale sent as an XML document and exposes a second operation that produces a
 * comprobante download address, both as WCF operations. GuardarComprobante reads and checks the
 * root attributes, resolves the NHibernate connection string through LeerNHConfig, and rewrites
 * the ASP.NET session keys. It then binds an NHibernate session, opens a transaction and builds a
 * Venta whose lines get unit conversion from ObtenerCantidadConversion and IVA amounts. The Venta
 * goes through ParametrizarVenta and Save, the transaction is committed, and an XML result string
 * is returned; any exception rolls back and becomes a failure result instead.
 * GuardarParametrosCFDSL repeats the session setup with first-row defaults before calling the
 * sales service.
 */
namespace SuperADMINISTRADOR.Web.Api.Comercio
{
    using System;
    using System.Xml;
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Web;
    using Spring.Context;
    using Spring.Context.Support;

    using VelleLio.Base.Data;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System.Xml.Linq;
    using SuperADMINISTRADOR.Core;
    using System.Collections.Generic;
    using VelleLio.Base.Handlers;
    using System.ServiceModel.Channels;

    /// <summary>
    /// The class has no fields, so every call starts fresh and all shared state lives in the
    /// ASP.NET session and the NHibernate session bound to the current context. Both business
    /// operations read HttpContext.Current.Session, so the host must run with ASP.NET compatibility
    /// and session state turned on; the Allowed mode does not turn it on by itself.
    /// </summary>
    [SilverlightFaultBehavior]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceContract(Namespace = "")]
    public class Comprobante
    {
        /// <summary>
        /// Performs no work and always returns true, so a client can check that the service answers
        /// without touching any database.
        /// </summary>
        [OperationContract]
        public bool TestService()
        {
            return true;
        }

        /// <summary>
        /// Takes the sale as an XML string and always answers with a Result XML string rather than
        /// a fault, because every step runs inside the try block. Success gives IdVenta plus serie
        /// and folio, and failure gives only the exception message. The esFactura attribute selects
        /// between two branches that differ in which attributes are required and in how the client
        /// and billing address are resolved.
        /// </summary>
        [OperationContract]
        public string GuardarComprobante(string comprobante)
        {
            // Each value starts empty or false, so a value read in only one branch, such as the
            // address fields or idUsoCFDI, stays at its default in the other branch.
            XmlDocument xdoc = new XmlDocument();
            string idEmpresa = "";
            string idSucursal = "";
            string idTipoComprobante = "";
            string strSerie = "";
            string serieCliente = "";
            string strBaseDeDatos = "";
            string strUsuario = "";
            string idVendedor = "";
            // Set only from a line's impuestoIncluido attribute inside the detail loop. A line
            // that omits the attribute keeps the value left by the previous line.
            bool boolIntegrado = false;
            bool boolFactura = false;
            bool boolEsCredito = false;
            string idCliente = "";
            string strComentarios = "";
            string formaPago = "";
            string condicionPago = "";
            string rfcEmpresa = "";
            string idCajeroFactura = "";
            string idUsoCFDI = "";
            string rfcCLiente = "";
            string nombreCliente = "";
            string emailCliente = "";
            string direccionEstado = "";
            string direccionEstadoNombre = "";
            string direccionCP = "";
            string direccionCalle = "";
            string direccionNumero = "";
            string direccionCiudad = "";
            string direccionColonia = "";
            string direccionReferencia = "";
            string nombreReceptor = "";
            string codigoPostalReceptor = "";
            string calleReceptor = "";
            string paisReceptor = "";
            string estadoReceptor = "";
            string ciudadReceptor = "";
            // Filled only on the invoice branch from the numeroOden attribute, and used only when
            // esFactura is true.
            Int64 numeroOrden = 0;
            bool entregarPorNuestraCuenta = false;

            try
            {
                // Malformed XML makes LoadXml throw. That exception, like every other one below,
                // reaches the catch block and is returned as the failure message.
                xdoc.LoadXml(comprobante);
                // Each required root attribute must be present or an exception names it. Only
                // presence is checked here; empty values for the key identifiers are rejected
                // further down.
                if (xdoc.DocumentElement.Attributes["idEmpresa"] == null) { throw new Exception("No indicó el atributo idEmpresa"); }
                else { idEmpresa = xdoc.DocumentElement.Attributes["idEmpresa"].Value; }
                if (xdoc.DocumentElement.Attributes["idSucursal"] == null) { throw new Exception("No indicó el atributo idSucursal"); }
                else { idSucursal = xdoc.DocumentElement.Attributes["idSucursal"].Value; }
                if (xdoc.DocumentElement.Attributes["idTipoComprobante"] == null) { throw new Exception("No indicó el atributo idTipoComprobante"); }
                else { idTipoComprobante = xdoc.DocumentElement.Attributes["idTipoComprobante"].Value; }
                if (xdoc.DocumentElement.Attributes["idSerie"] == null) { throw new Exception("No indicó el atributo idSerie"); }
                else { strSerie = xdoc.DocumentElement.Attributes["idSerie"].Value; }
                if (xdoc.DocumentElement.Attributes["baseDeDatos"] == null) { throw new Exception("No indicó el atributo baseDeDatos"); }
                else { strBaseDeDatos = xdoc.DocumentElement.Attributes["baseDeDatos"].Value; }
                if (xdoc.DocumentElement.Attributes["idUsuarioElabora"] == null) { throw new Exception("No indicó el atributo claveUsuario"); }
                else { strUsuario = xdoc.DocumentElement.Attributes["idUsuarioElabora"].Value; }
                if (xdoc.DocumentElement.Attributes["idVendedor"] == null) { throw new Exception("No indicó el atributo idVendedor"); }
                else { idVendedor = xdoc.DocumentElement.Attributes["idVendedor"].Value; }
                // The comentarios attribute must exist but may be empty. Only a non-empty value is
                // Base64-decoded below into the text that ends up in TextoComentario.
                if (xdoc.DocumentElement.Attributes["comentarios"] == null) { throw new Exception("No indicó el atributo comentarios"); }
                else { strComentarios = xdoc.DocumentElement.Attributes["comentarios"].Value; }
                // The name and email are optional and default to empty. The name feeds the
                // non-invoice billing address and the email feeds EmailEcommerce.
                if (xdoc.DocumentElement.Attributes["nombreCliente"] != null) { nombreCliente = xdoc.DocumentElement.Attributes["nombreCliente"].Value; }
                if (xdoc.DocumentElement.Attributes["emailCliente"] != null) { emailCliente = xdoc.DocumentElement.Attributes["emailCliente"].Value; }
                if (!string.IsNullOrEmpty(strComentarios)) { strComentarios = VelleLio.Base.Security.EncryptionHelper.Base64Decode(strComentarios); }

                // Boolean.Parse accepts true or false in any letter case. Any other text throws
                // FormatException, which ends the call with a failure result.
                if (xdoc.DocumentElement.Attributes["credito"] != null) { boolEsCredito = Boolean.Parse(xdoc.DocumentElement.Attributes["credito"].Value); }
                if (xdoc.DocumentElement.Attributes["esFactura"] != null) { boolFactura = Boolean.Parse(xdoc.DocumentElement.Attributes["esFactura"].Value); }
                // For a non-invoice sale, all delivery address parts and rfcEmpresa are optional,
                // but idCliente is mandatory.
                if (!boolFactura)
                {
                    if (xdoc.DocumentElement.Attributes["direccionEstadoID"] != null) { direccionEstado = xdoc.DocumentElement.Attributes["direccionEstadoID"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["direccionEstadoNombre"] != null) { direccionEstadoNombre = xdoc.DocumentElement.Attributes["direccionEstadoNombre"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["direccionCodigoPostal"] != null) { direccionCP = xdoc.DocumentElement.Attributes["direccionCodigoPostal"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["direccionCalle"] != null) { direccionCalle = xdoc.DocumentElement.Attributes["direccionCalle"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["direccionNumero"] != null) { direccionNumero = xdoc.DocumentElement.Attributes["direccionNumero"].Value.ToString(); }                    
                    if (xdoc.DocumentElement.Attributes["direccionCiudad"] != null) { direccionCiudad = xdoc.DocumentElement.Attributes["direccionCiudad"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["direccionColonia"] != null) { direccionColonia = xdoc.DocumentElement.Attributes["direccionColonia"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["direccionReferencia"] != null) { direccionReferencia = xdoc.DocumentElement.Attributes["direccionReferencia"].Value.ToString(); }
                    if (xdoc.DocumentElement.Attributes["rfcEmpresa"] != null) { rfcEmpresa = xdoc.DocumentElement.Attributes["rfcEmpresa"].Value.ToString(); }                   

                    // The customer id is the only required attribute on this branch, and it is
                    // later parsed as an Int32 and used to look up the client's RFC.
                    if (xdoc.DocumentElement.Attributes["idCliente"] == null) { throw new Exception("No indicó el atributo idCliente"); }
                    else { idCliente = xdoc.DocumentElement.Attributes["idCliente"].Value; }
                }
                else
                {
                    // For an invoice, idCliente is optional here. It is still passed to int.Parse
                    // further down, so an absent or empty value ends in a failure result.
                    if (xdoc.DocumentElement.Attributes["idCliente"] != null) { idCliente = xdoc.DocumentElement.Attributes["idCliente"].Value; }
                    if (xdoc.DocumentElement.Attributes["idCondicionPago"] == null) { throw new Exception("No indicó el atributo idCondicionPago"); }
                    else { condicionPago = xdoc.DocumentElement.Attributes["idCondicionPago"].Value; }
                    if (xdoc.DocumentElement.Attributes["idFormaPago"] == null) { throw new Exception("No indicó el atributo idFormaPago"); }
                    else { formaPago = xdoc.DocumentElement.Attributes["idFormaPago"].Value; }                    
                    if (xdoc.DocumentElement.Attributes["idVendedor"] == null) { throw new Exception("No indicó el atributo idVendedor"); }
                    else { idVendedor = xdoc.DocumentElement.Attributes["idVendedor"].Value; }
                    if (xdoc.DocumentElement.Attributes["idUsoCfdi"] == null) { throw new Exception("No indicó el atributo idUsoCfdi"); }
                    else { idUsoCFDI = xdoc.DocumentElement.Attributes["idUsoCfdi"].Value; }

                    // The cashier id becomes the Trabajador of the sale after ParametrizarVenta
                    // has run.
                    if (xdoc.DocumentElement.Attributes["idCajeroFactura"] == null) { throw new Exception("No indicó el atributo idCajeroFactura"); }
                    else { idCajeroFactura = xdoc.DocumentElement.Attributes["idCajeroFactura"].Value; }

                    // Int64.Parse throws on non-numeric text. When the attribute is absent, the
                    // order number stays 0.
                    if (xdoc.DocumentElement.Attributes["numeroOden"] != null) { numeroOrden = Int64.Parse(xdoc.DocumentElement.Attributes["numeroOden"].Value); }
                    if (xdoc.DocumentElement.Attributes["entregarPorNuestraCuenta"] != null) { entregarPorNuestraCuenta = Boolean.Parse(xdoc.DocumentElement.Attributes["entregarPorNuestraCuenta"].Value); }

                    //detectar nodo receptor
                    XmlNode nodeCustomer = xdoc.SelectSingleNode("*[local-name()='Movimiento']/*[local-name()='Receptor']");
                    // The XPath is evaluated from the document node and ignores namespaces, so the
                    // root element must be named Movimiento and must have a Receptor child.
                    // Without that child, an invoice is rejected.
                    if(nodeCustomer != null)
                    {
                        // Only rfc gets an explicit presence check. The other Receptor attributes
                        // are read directly, so a missing one raises an exception whose message
                        // becomes the failure result.
                        if(nodeCustomer.Attributes["rfc"] == null) { throw new Exception("No indicó el atributo rfc del receptor"); }
                        else { rfcCLiente = nodeCustomer.Attributes["rfc"].Value; }
                        nombreReceptor          = nodeCustomer.Attributes["razonSocial"].Value;
                        codigoPostalReceptor    = nodeCustomer.Attributes["codigoPostal"].Value;
                        calleReceptor           = nodeCustomer.Attributes["calle"].Value; 
                        paisReceptor            = nodeCustomer.Attributes["pais"].Value;
                        estadoReceptor          = nodeCustomer.Attributes["estado"].Value;
                        ciudadReceptor          = nodeCustomer.Attributes["ciudad"].Value;
                    }
                    else
                    {
                        throw new Exception("No indicó el nodo Receptor");
                    }

                }

                // Presence was checked during parsing. These checks reject attributes that were
                // given with empty values; idCliente is enforced here only for non-invoice sales.
                if (string.IsNullOrEmpty(idEmpresa)) { throw new Exception("No se indico idEmpresa."); }
                if (string.IsNullOrEmpty(idSucursal)) { throw new Exception("No se indico idSucursal."); }
                if (string.IsNullOrEmpty(idTipoComprobante)) { throw new Exception("No se indico idTipoComprobante."); }
                if (string.IsNullOrEmpty(strSerie)) { throw new Exception("No se indico la serie."); }
                if (string.IsNullOrEmpty(idCliente) && !boolFactura) { throw new Exception("No se indico idCliente."); }
                if (string.IsNullOrEmpty(strUsuario)) { throw new Exception("No se indico idUsuarioElabora."); }
                if (string.IsNullOrEmpty(idVendedor)) { throw new Exception("No se indico idVendedor."); }

                if (string.IsNullOrEmpty(strBaseDeDatos)) { throw new Exception("No se indico la baseDeDatos."); }

                string strCadenaConexion;
                // LeerNHConfig throws when the configuration file for this database name does not
                // exist. It returns an empty string when the file has no connection string
                // property.
                strCadenaConexion = LeerNHConfig(strBaseDeDatos);

                // HttpSessionState.Add overwrites an existing key, so these blocks store the
                // database name and its connection string for the rest of the request.
                if (System.Web.HttpContext.Current.Session["currentDataBase"] == null || !System.Web.HttpContext.Current.Session["currentDataBase"].ToString().Equals(strBaseDeDatos))
                {
                    System.Web.HttpContext.Current.Session.Add("currentDataBase", strBaseDeDatos);
                }
                if (System.Web.HttpContext.Current.Session["cadenaConexion"] == null || !System.Web.HttpContext.Current.Session["cadenaConexion"].ToString().Equals(strBaseDeDatos))
                {
                    System.Web.HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);
                }

                // Spring's context registry supplies the configured service objects by name. The
                // same context is used below for every business service.
                IApplicationContext ctx = ContextRegistry.GetContext();
                var _serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                // These keys are removed and written again so that the session carries this
                // comprobante's user, company and branch, not values left by an earlier call on
                // the same session.
                System.Web.HttpContext.Current.Session.Remove("idUsuario");
                System.Web.HttpContext.Current.Session.Remove("idBaseDatos");
                System.Web.HttpContext.Current.Session.Remove("idEmpresa");
                System.Web.HttpContext.Current.Session.Remove("idSucursal");
                System.Web.HttpContext.Current.Session.Remove("nombreEmpresa");                

                System.Web.HttpContext.Current.Session.Add("idBaseDatos", _serviciosBaseDatos.ObtenerBaseDatosId(strCadenaConexion));
                string idBaseDatos = _serviciosBaseDatos.ObtenerBaseDatosId(strCadenaConexion);
                System.Web.HttpContext.Current.Session.Add("idUsuario", strUsuario);
                System.Web.HttpContext.Current.Session.Add("idEmpresa", idEmpresa);
                System.Web.HttpContext.Current.Session.Add("idSucursal", idSucursal);
                // Int32.Parse runs before the id is concatenated into the query, so a non-numeric
                // user, branch or company id throws FormatException before any SQL is sent.
                System.Web.HttpContext.Current.Session.Add("nombreUsuario", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblusuarios with(nolock) where id = " + Int32.Parse(strUsuario)).ToString());
                System.Web.HttpContext.Current.Session.Add("nombreSucursal", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblsucursales with(nolock) where id = " + Int32.Parse(idSucursal)).ToString());
                System.Web.HttpContext.Current.Session.Add("currentDataBase", strBaseDeDatos);
                System.Web.HttpContext.Current.Session.Add("nombreEmpresa", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblEmpresas with(nolock) where id = " + Int32.Parse(idEmpresa)).ToString());

                // The serie id from the request resolves to its serie text. That text is stored on
                // the sale and also keys the folio lookup.
                serieCliente = _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select serie from tblSeriesFoliosDocumentos where id =" + Int32.Parse(strSerie)).ToString();

                //Inicia la sesion
                NHibernate.Context.CurrentSessionContext.Bind(VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(strBaseDeDatos));
                // The session was bound to the current context on the line above, and this
                // transaction spans every write up to CommitTransactionOn. On failure, the catch
                // block rolls it back using the same database name.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(strBaseDeDatos);

                //Inician los servicios
                IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
                IServiciosUsuario serviciosUsuarios = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");
                IServiciosCliente serviciosClientes = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
                IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
                IServiciosCuentaVenta serviciosCuentaVenta = (IServiciosCuentaVenta)ctx.GetObject("ServiciosCuentaVenta");
                IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                IServiciosImpuestoVentaCompra serviciosImpuesto = (IServiciosImpuestoVentaCompra)ctx.GetObject("ServiciosImpuestoVentaCompra");
                IServiciosArticuloImpuestoAplicable serviciosArticuloImpuestoAplicable = (IServiciosArticuloImpuestoAplicable)ctx.GetObject("ServiciosArticuloImpuestoAplicable");
                VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos sb  = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos) ctx.GetObject("ServiciosBaseDatos");

                // The sale is assembled from parsed values, looked-up names and computed line
                // amounts before it is handed to ParametrizarVenta.
                Venta oVenta = new Venta();
                oVenta.Detalle = new List<VentaDetalle>();

                oVenta.Empresa = new EmpresaDTO() { Id = Int32.Parse(idEmpresa) };
                oVenta.Sucursal = new SucursalDTO() { Id = Int32.Parse(idSucursal) };

                oVenta.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = Int32.Parse(idTipoComprobante) };
                oVenta.IdSerie = int.Parse(strSerie);
                
                oVenta.Serie = serieCliente;
                // The next folio is the last folio for this company, branch, comprobante type and
                // serie plus one. For example, a last folio of 57 makes this sale 58.
                oVenta.Folio = serviciosSerieFolioDocumento.ObtenerUltimoFolio(int.Parse(idEmpresa), int.Parse(idSucursal), int.Parse(idTipoComprobante), serieCliente) + 1;
                oVenta.Estado = true;

                oVenta.Detalle = new List<VentaDetalle>();

                oVenta.FechaEmision = DateTime.Now;
                oVenta.HoraEmision = DateTime.Now;
                oVenta.UsuarioElabora = serviciosUsuarios.obtenerUsuarioClaveNombrePorId(Convert.ToInt32(strUsuario));
                // The elaboration date keeps only year, month and day, so its time part is
                // midnight. The elaboration hour carries the full current time.
                oVenta.UsuarioElaboraFecha = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                oVenta.UsuarioElaboraHora = DateTime.Now;

                // An invoice with idCliente 0 is matched by RFC, unless the RFC equals the fixed
                // value compared here. A non-zero id is used directly. When no client results, the
                // fallback query below is used.
                if (boolFactura)
                {
                    Cliente cliente = null;
                    if (int.Parse(idCliente) == 0)
                    {
                        if(rfcCLiente.ToUpper() != "XAXX010101000")
                            cliente = serviciosClientes.ObtenerClientePorRFC(rfcCLiente);
                    }
                    else
                        cliente = new Cliente() { Id = Int32.Parse(idCliente) };

                    if (cliente != null)
                    {
                        oVenta.Cliente = new ClienteDTO() { Id = cliente.Id };
                    }
                    else
                    {
                        // In SQL, AND binds tighter than OR, so the filter reads as the
                        // RFC-and-"public" pair or any name containing "públic". The first
                        // matching row wins. This query runs on the open transaction, and
                        // Convert.ToInt32 turns a null result into 0.
                        int idClientePublico = Convert.ToInt32(_serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(strBaseDeDatos), "select top 1 id from tblClientes where rfc like '%XAXX010101000%' and nombre  like '%public%' OR nombre like '%públic%'"));
                        oVenta.Cliente = new ClienteDTO() { Id = idClientePublico };
                    }
                }
                else
                {
                    // For a non-invoice sale, the client's RFC comes from the client service.
                    // Copying it into rfcCLiente lets the billing address below fall back to it
                    // when rfcEmpresa is empty.
                    oVenta.Cliente = new ClienteDTO() { Id = Int32.Parse(idCliente), Rfc = serviciosClientes.ObtenerRFCCliente(Int32.Parse(idCliente)) };
                    rfcCLiente = oVenta.Cliente.Rfc;
                }
                //Se obtiene el diverso UtilizaListadePrecio para ver si usa los precios de las listas o los precios del catálogo
                object objDiversoListaDePrecio = sb.ObtenerDiversos(Int32.Parse(idEmpresa), Int32.Parse(idSucursal), "UtilizaListadePrecio", NHibernateHelper.Instance.GetCurrentTransaction(HttpContext.Current.Session["currentDataBase"].ToString()));
                // Price-list taxes are used only when the UtilizaListadePrecio setting exists and
                // converts to true. Convert.ToBoolean throws on text other than true or false.
                bool utilizaListaDePrecio = false;
                if (objDiversoListaDePrecio != null)
                {
                    if (Convert.ToBoolean(objDiversoListaDePrecio.ToString()))
                    {
                        utilizaListaDePrecio = true;
                    }
                }

                // The index path requires the root element to be the document's first node, so
                // there can be no XML declaration or comment before it. Each child of the root's
                // first child is read as one sale line, so Receptor must not be the first child.
                XmlNodeList entriesB = xdoc.ChildNodes[0].ChildNodes[0].ChildNodes;
                int numlineB = 1;
                foreach (XmlNode item in entriesB)
                {
                    VentaDetalle vd = new VentaDetalle();

                    // Both claveArticulo and cantidad are required on every line. Decimal.Parse
                    // uses the server's current culture, so the decimal separator must match that
                    // culture.
                    string claveArticulo = item.Attributes["claveArticulo"].Value;
                    decimal cantidadVendida = Decimal.Parse(item.Attributes["cantidad"].Value);

                    // An idUnidadMedida of 0, or no attribute at all, means the quantity is
                    // already in the article's base unit and no conversion runs.
                    int idUnidadMedida = 0;
                    if (item.Attributes["idUnidadMedida"] != null)
                    {
                        idUnidadMedida = int.Parse(item.Attributes["idUnidadMedida"].Value);
                    }
                    decimal precioBase = 0;
                    if (item.Attributes["impuestoIncluido"] != null)
                    {
                        boolIntegrado = Boolean.Parse(item.Attributes["impuestoIncluido"].Value);
                    }

                    // A precioBase that is absent or empty leaves 0, which triggers the e-commerce
                    // price-list lookup further down.
                    if(item.Attributes["precioBase"] != null)
                    {
                        if(!string.IsNullOrEmpty(item.Attributes["precioBase"].Value))
                        {
                            precioBase = Decimal.Parse(item.Attributes["precioBase"].Value);
                        }
                    }

                    
                    // The article is looked up by clave within the company and branch. Its fields
                    // are copied into an ArticuloDTO so that ObtenerCantidadConversion can read
                    // the conversion factors from vd.Articulo.
                    ArticuloServicio articulo = serviciosArticuloServicio.BuscarArticuloPorEmpresaSucursal(claveArticulo, Int32.Parse(idEmpresa), Int32.Parse(idSucursal), true, false, "");
                    vd.Articulo = new ArticuloDTO() { Id = articulo.Id, Categoria = articulo.Categoria, ClaseArticulo = articulo.ClaseArticulo, Clave = articulo.Clave, CuentaSAInventario = articulo.CuentaSAInventario, CuentaVenta = articulo.CuentaVenta, Empresa = articulo.Empresa, Sucursal = articulo.Sucursal, TipoArticulo = articulo.TipoArticulo, UnidadMedidaUno = articulo.UnidadMedidaUno, Nombre = articulo.Nombre, NombreCorto = articulo.NombreCorto, ValorConversion1 = articulo.ValorConversion1, ValorConversion2 = articulo.ValorConversion2, ValorConversion3 = articulo.ValorConversion3, ValorConversion4 = articulo.ValorConversion4, Conversion1 = articulo.Conversion1, Conversion2 = articulo.Conversion2, Conversion3 = articulo.Conversion3, Conversion4 = articulo.Conversion4, OpcionConversion1 = articulo.OpcionConversion1, OpcionConversion2 = articulo.OpcionConversion2 };

                    // Conversion happens only when the requested unit differs from the base unit.
                    // The matching ConversionN slot is passed to ObtenerCantidadConversion, and
                    // the converted vd.Cantidad1 replaces cantidadVendida. A unit that matches no
                    // slot leaves the quantity unchanged.
                    if (idUnidadMedida > 0)
                    {
                        if (idUnidadMedida != articulo.UnidadMedidaUno.Id)
                        {
                            vd.Cantidad1 = cantidadVendida;
                            if (articulo.Conversion1 != null)
                                if (idUnidadMedida == articulo.Conversion1.Id)
                                {
                                    vd = ObtenerCantidadConversion(vd, 1);
                                }
                            if (articulo.Conversion2 != null)
                                if (idUnidadMedida == articulo.Conversion2.Id)
                                {
                                    vd = ObtenerCantidadConversion(vd, 2);
                                }
                            if (articulo.Conversion3 != null)
                                if (idUnidadMedida == articulo.Conversion3.Id)
                                {
                                    vd = ObtenerCantidadConversion(vd, 3);
                                }
                            if (articulo.Conversion4 != null)
                                if (idUnidadMedida == articulo.Conversion4.Id)
                                {
                                    vd = ObtenerCantidadConversion(vd, 4);
                                }
                            cantidadVendida = vd.Cantidad1;
                        }
                    }

                    ArticuloImpuestoAplicable imp = null;
                    decimal baseProducto = 0;
                    decimal importeIVAProducto = 0;
                    decimal importeProducto = 0;

                    // With no price sent, the first e-commerce price-list entry for the article is
                    // used, or 0 if none exists. The direct cast requires the scalar to come back
                    // boxed as a decimal.
                    if (precioBase == 0)
                        articulo.PrecioBase = (decimal)_serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select isnull((select top 1 det.precio as Precio from tblListaDePrecios l with(nolock) inner join tblMantenimientoDetalleDeListaDePrecio det with(nolock) on det.idListaDePrecio = l.id where isnull(esParaComercioElectronico,0) = 1 and isnull(det.idArticulo,0) =" + articulo.Id + "),0)");
                    else
                        articulo.PrecioBase = precioBase;


                    // A price-list tax applies when price lists are enabled and the article has
                    // one. Otherwise the article's applicable tax for the current date is used.
                    if (utilizaListaDePrecio && articulo.ImpuestoLista.Id > 0)
                    {
                        imp = serviciosArticuloImpuestoAplicable.FindById(articulo.ImpuestoLista.Id);
                    }
                    else
                    {
                        imp = serviciosArticuloServicio.ObtenerArticuloImpuestoAplicable(articulo.Id, DateTime.Now);
                    }

                    // Amounts are computed only when the tax record has a transferred IVA that is
                    // not already included in the catalogue price. In every other case, base, IVA
                    // and total remain 0.
                    if (imp != null)
                    {
                        if (imp.IVATrasladado != null)
                        {
                            // For a price given without tax, 2 units at 100 with a 16 rate give a
                            // base of 200 and IVA of 32. The IVA is then adjusted by
                            // VerificarLimites, giving a total of 232 if unchanged.
                            if (!imp.IVATrasladadoIncluidoPrecio && !boolIntegrado)
                            {
                                baseProducto = cantidadVendida * articulo.PrecioBase;
                                importeIVAProducto = baseProducto * (imp.IVATrasladado.Tasa / 100);
                                importeIVAProducto = serviciosVenta.VerificarLimites(baseProducto, importeIVAProducto, 2, imp.IVATrasladado.Tasa);
                                importeProducto = baseProducto + importeIVAProducto;
                            }
                            else if (!imp.IVATrasladadoIncluidoPrecio && boolIntegrado)
                            {
                                // Tax is removed from a price that includes it before the same
                                // calculation. A price of 116 at a 16 rate becomes 116 / 1.16 =
                                // 100.
                                articulo.PrecioBase = articulo.PrecioBase / (1 + (imp.IVATrasladado.Tasa / 100));
                                baseProducto = cantidadVendida * articulo.PrecioBase;
                                importeIVAProducto = baseProducto * (imp.IVATrasladado.Tasa / 100);
                                importeIVAProducto = serviciosVenta.VerificarLimites(baseProducto, importeIVAProducto, 2, imp.IVATrasladado.Tasa);
                                importeProducto = baseProducto + importeIVAProducto;
                            }
                        }
                    }

                    vd.Descripcion = articulo.Nombre;
                    vd.CodigoBarra = articulo.Clave;
                    vd.UnidadMedida1 = new UnidadMedida() { Id = articulo.UnidadMedidaUno.Id };
                    vd.UnidadMedida1Nombre = articulo.UnidadMedidaUno.Nombre;
                    // The subtotal is rounded to 2 decimals, and the unit price is recomputed as
                    // base divided by quantity, for example 200 / 2 = 100. A quantity of 0 throws
                    // DivideByZeroException.
                    vd.SubTotalCompleto = Math.Round(baseProducto, 2);
                    vd.PrecioBase = Math.Round(baseProducto / cantidadVendida, 2);
                    vd.Total = baseProducto + importeIVAProducto;
                    vd.DescuentoUnidadMedida1 = 0;
                    vd.DescuentoGlobalProrrateado = 0;
                    vd.Subtotal = baseProducto;

                    vd.Impuestos = new List<VentaImpuesto>();
                    // Every line gets exactly one tax entry. Without IVA it carries ImpuestoTipo
                    // 1, rate 0 and an empty name. Because imp is dereferenced here, an article
                    // with no applicable tax record ends the call with a failure result.
                    vd.Impuestos.Add(new VentaImpuesto() { Base = vd.Subtotal, IdImpuesto = 1, Importe = importeIVAProducto, Impuesto = imp.IVATrasladado != null ? serviciosImpuesto.FindById(imp.IVATrasladado.Id).ImpuestoTipo : new ImpuestoTipo() {Id=1 }, ImpuestoId = imp.IVATrasladado != null ? imp.IVATrasladado.Id : 0, IncluidoEnPrecio = false, NombreImpuesto = imp.IVATrasladado != null ? imp.IVATrasladado.Nombre : "", Tasa = imp.IVATrasladado != null ? imp.IVATrasladado.Tasa : 0, Tipo = "G", Detalle = vd });

                    vd.Cantidad1 = cantidadVendida;
                    vd.DescuentoUnidadMedida1 = 0;
                    vd.Total = importeProducto;

                    // The back reference from the line to its sale is set before the line is added
                    // to oVenta.Detalle.
                    vd.Venta = oVenta;

                    oVenta.Detalle.Add(vd);
                    numlineB++;
                }

                //Otros
                oVenta.Otros = new List<VentaOtro>() { new VentaOtro() { Etiqueta = "Otro 1", Tipo = 1, Valor = ""}
                                                            ,new VentaOtro() { Etiqueta = "Otro 2", Tipo = 1, Valor = ""} };
                //Pagos
                if (oVenta.Pagos == null)
                {
                    // The payment list is created if it does not exist yet. Only invoices add a
                    // payment, which takes its condition and method from the root attributes and
                    // falls due today.
                    oVenta.Pagos = new List<VentaPago>();
                }
                if (boolFactura)
                {
                    oVenta.Pagos.Add(new VentaPago() { Venta = oVenta, Condicion = new FormaPago() { Id = int.Parse(condicionPago) }, Metodo = new MetodoPago() { Id = int.Parse(formaPago) }, Importe = oVenta.Total, Vencimiento = DateTime.Today });                    
                }
                
                var vs = serviciosVenta;

                int versionFactura = 0;
                // The currency is the first row of tblMonedas, and the sales account is the first
                // one whose pagoa is 2 for credit sales or 1 otherwise.
                int idCurrency = int.Parse(_serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 id from tblMonedas").ToString());
                string strListaDetalles = "";
                int docRespaldo = 0;
                int docRespaldoSaldoInicial = 0;

                int tipoCuentaVenta = int.Parse(_serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 id from tblcuentasventas where pagoa = " + (boolEsCredito ? "2" : "1")).ToString());
                System.Array[] arrTraslados = vs.ConvertirVentaAfectaEnArray(oVenta.VentaAfecta);
                int folioFinCartaPorte = 0;
                // The CFDI use id travels in this positional argument. It is 0 on the non-invoice
                // branch, where idUsoCFDI stays empty.
                int tipoTasaRetieneIEPSMonedero = !string.IsNullOrEmpty(idUsoCFDI) ? Int32.Parse(idUsoCFDI) : 0;
                // ParametrizarVenta receives the gathered pieces as positional arguments and
                // returns the Venta used from here on. Every property set after this call is set
                // on the returned object, so the argument order must match the service signature
                // exactly.
                oVenta = vs.ParametrizarVenta(0, oVenta.Cliente.Id,
                    (oVenta.ConductoEntrega != null ? oVenta.ConductoEntrega.Id : 0), 0, 0m, 0, "", oVenta.TipoComprobanteVenta.Id,
                    Int32.Parse(idEmpresa), null, oVenta.Folio, idCurrency, oVenta.Serie, int.Parse(idSucursal), "", 0, (oVenta.TipoEntrega != null ? oVenta.TipoEntrega.Id : 0), Int32.Parse(strUsuario), null, DateTime.Now.ToShortDateString(), DateTime.Now.ToString("hh:mm:ss")
                    , vs.ConvertirVentaPagoEnArray(oVenta.Pagos),
                    vs.ConvertirVentaDetalleEnArray(oVenta.Detalle),
                    vs.ConvertirVentaOtroEnArray(oVenta.Otros), false, false, false, "", null, "",
                    null, "", 0, "", null, null, oVenta.TipoPago, 0, new Array[10], 0,
                    (oVenta.Vendedor != null ? oVenta.Vendedor.Id : 0), (oVenta.Trabajador != null ? oVenta.Trabajador.Id : 0), 0, 1, 0, "", null, 0, null, "", "", 0, 0, 0, "", "", "", 0, 0, 0, 0, 0, "", 0, strListaDetalles, 0, false, true, false, 0, 0, 0, "", false, docRespaldo, docRespaldoSaldoInicial, 0, 0,
                    tipoCuentaVenta, "", "", 0, folioFinCartaPorte, 0, 0, "", 
                    arrTraslados, true, "", 0, "", "", true, "", "", false, "", 0, 0,
                    0, false, false, 0, 0, "", "", "", "", "", 0, "", null, "", "", "", 0, "", 1, versionFactura, 0, 0, "",
                    0, false, false, false, false, "", true, 0, 0, 0, true, 0, 0, "", "", 0, 0, true, "", 0, 0, false, 0, "",
                    false, 0, false, 0, false, 0, 0, 0, 0, false, false, "", 0, 0, "", "", "", "", 0, 0, 0, "", 0, tipoTasaRetieneIEPSMonedero, 
                    0, "", false, false, "", false, "", "", 0, null, false, "", 0, 0, 0, "", "", null, 0, false, "",
                    false, 0, "", "", false, false, false, "", "", "", "", 0, false, "", 1, 0, "", 0, "", "", false, false, 0, 0, ""
                );

                // The decoded comments are printed as a global comment, and the sale is flagged as
                // coming from e-commerce.
                oVenta.ImprimirComentarioGlobal = true;
                oVenta.TextoComentario = strComentarios;

                oVenta.DesdeEcommerce = true;

                // For invoices, the cuenta venta type is resolved again through the service. PagoA
                // 2 sets TipoFormaPago 2 and anything else sets 1, and the cashier becomes the
                // Trabajador.
                if (boolFactura)
                {
                    oVenta.NumeroOrdenComercio = numeroOrden;
                    oVenta.EntregarPorNuestraCuenta = entregarPorNuestraCuenta;
                    oVenta.CuentaVenta.PagoA = serviciosCuentaVenta.ObtenerTipoCuentaVenta(oVenta.CuentaVenta.Id);
                    oVenta.TipoFormaPago = oVenta.CuentaVenta.PagoA == 2 ? 2 : 1;
                    oVenta.Trabajador = new UsuarioDTO() { Id = Int32.Parse(idCajeroFactura) };
                    oVenta.EsResguardo = false;

                    int idPaisSAT = 0;
                    int idEstadoSAT = 0;

                    // Country and state are matched by exact name, with single quotes doubled
                    // inside the literal. The isnull wrapper yields 0 when there is no match, and
                    // either 0 rejects the invoice.
                    idPaisSAT = Convert.ToInt32(_serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select isnull((select id from tblPaises where nombre  = '" + paisReceptor.Replace("'", "''") + "'),0)"));
                    idEstadoSAT = Convert.ToInt32(_serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select isnull((select id from tblEstados where nombre  = '" + estadoReceptor.Replace("'", "''") + "'),0)"));
                    if(idPaisSAT == 0 || idEstadoSAT == 0)
                    {
                        throw new Exception("No se encontró un estado o país con la información indicada");
                    }

                    oVenta.DireccionFacturacion = new Direccion() { Rfc = rfcCLiente, Nombre = nombreReceptor, CodigoPostal = codigoPostalReceptor, Calle = calleReceptor, Ciudad = ciudadReceptor, Pais = idPaisSAT, Estado = idEstadoSAT, PaisNombre = paisReceptor, EstadoNombre = estadoReceptor };
                }
                else
                {
                    // The non-invoice address takes rfcEmpresa when present, otherwise the
                    // client's RFC. Country is fixed to id 1, and the state id is parsed or set to
                    // 0. PaisNombre stays empty because paisReceptor is filled only for invoices.
                    oVenta.DireccionFacturacion = new Direccion() { Rfc = string.IsNullOrEmpty(rfcEmpresa) ? rfcCLiente : rfcEmpresa , Nombre = nombreCliente, CodigoPostal = direccionCP, NumeroExterior = direccionNumero, Colonia = direccionColonia, Calle = direccionCalle, Ciudad = direccionCiudad, Pais = 1, Estado = !string.IsNullOrEmpty(direccionEstado) ? int.Parse(direccionEstado) : 0, PaisNombre = paisReceptor, EstadoNombre = direccionEstadoNombre, EntreCalle = direccionReferencia };
                }
                oVenta.DesdeEcommerce = true;
                oVenta.EmailEcommerce = emailCliente;
                // Save treats the sale as credit when PagoA is 2. The returned Venta carries the
                // Id used for the amount update and the reload that follow.
                oVenta = vs.Save(oVenta, false, null, true, oVenta.CuentaVenta.PagoA == 2, true, false);

                // Amounts are recalculated for the saved id and the sale is reloaded while the
                // transaction is still open, so the response reflects the stored serie, folio and
                // id.
                vs.ActualizarImportesPorIds(oVenta.Id.ToString());

                //Para potder actualizar los datos normales en la transaccion
                oVenta = vs.ObtenerVentaPorIdPantalla(oVenta.Id, "", false);


                // The commit comes after the save, the recalculation and the reload. An exception
                // before this point is rolled back by the catch block.
                VelleLio.Base.Data.NHibernateHelper.Instance.CommitTransactionOn(strBaseDeDatos);
                if (!boolFactura)
                {
                    // A non-invoice sale reports serie and folio joined in Message, for example
                    // serie A and folio 58 give A58. An invoice reports the same value in
                    // SerieFolio, placed after IdVenta.
                    return String.Format(@"<Result><Success>true</Success><Message>{0}</Message><IdVenta>{1}</IdVenta></Result>", oVenta.Serie + oVenta.Folio, oVenta.Id);
                }
                else
                {
                    return String.Format(@"<Result><Success>true</Success><IdVenta>{0}</IdVenta><SerieFolio>{1}</SerieFolio></Result>", oVenta.Id, oVenta.Serie + oVenta.Folio);
                }

                
            }
            catch (Exception ex)
            {
                // The rollback can itself fail, for example when the error happened before a
                // transaction was begun. Its exception is swallowed so that the failure result is
                // still returned.
                try
                {
                    VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(strBaseDeDatos);
                }
                catch
                {
                }
                // Only the exception message is sent back, placed as-is inside the Message
                // element.
                return string.Format(@"<Result><Success>false</Success><Message>{0}</Message></Result>", ex.Message.ToString());
            }
        }

        /// <summary>
        /// Sets up the session and NHibernate transaction like GuardarComprobante, but takes user,
        /// company and branch from the first rows of their tables. It then asks the sales service
        /// for the comprobante and returns a download address. There is no try block here, so any
        /// exception reaches the WCF layer.
        /// </summary>
        [OperationContract]
        public string GuardarParametrosCFDSL(long id, string baseDeDatos)
        {
            string strCadenaConexion;
            strCadenaConexion = LeerNHConfig(baseDeDatos);

            if (System.Web.HttpContext.Current.Session["currentDataBase"] == null || !System.Web.HttpContext.Current.Session["currentDataBase"].ToString().Equals(baseDeDatos))
            {
                System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
            }
            if (System.Web.HttpContext.Current.Session["cadenaConexion"] == null || !System.Web.HttpContext.Current.Session["cadenaConexion"].ToString().Equals(baseDeDatos))
            {
                System.Web.HttpContext.Current.Session.Add("cadenaConexion", strCadenaConexion);
            }

            IApplicationContext ctx = ContextRegistry.GetContext();
            var _serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Web.HttpContext.Current.Session.Remove("idUsuario");
            System.Web.HttpContext.Current.Session.Remove("idBaseDatos");
            System.Web.HttpContext.Current.Session.Remove("idEmpresa");
            System.Web.HttpContext.Current.Session.Remove("idSucursal");
            System.Web.HttpContext.Current.Session.Remove("nombreEmpresa");

            System.Web.HttpContext.Current.Session.Add("idBaseDatos", _serviciosBaseDatos.ObtenerBaseDatosId(strCadenaConexion));
            string idBaseDatos = _serviciosBaseDatos.ObtenerBaseDatosId(strCadenaConexion);
            // Each value comes from a top 1 query without ORDER BY, so which row supplies the
            // user, company or branch is up to the database.
            System.Web.HttpContext.Current.Session.Add("idUsuario", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 id from tblusuarios with(nolock)").ToString());
            System.Web.HttpContext.Current.Session.Add("idEmpresa", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 id from tblEmpresas with(nolock)").ToString());
            System.Web.HttpContext.Current.Session.Add("idSucursal", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 id from tblSucursales with(nolock)").ToString());
            System.Web.HttpContext.Current.Session.Add("nombreUsuario", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblusuarios with(nolock)").ToString());
            System.Web.HttpContext.Current.Session.Add("nombreSucursal", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblSucursales with(nolock)").ToString());
            System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
            System.Web.HttpContext.Current.Session.Add("nombreEmpresa", _serviciosBaseDatos.ExecuteScalar(strCadenaConexion, "select top 1 nombre from tblEmpresas with(nolock)").ToString());

            //Inicia la sesion
            NHibernate.Context.CurrentSessionContext.Bind(VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(baseDeDatos));
            // The service calls below run inside this transaction on the database named by
            // baseDeDatos.
            VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(baseDeDatos);

            IServiciosVenta serviciosVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");
            // The result of GuardarParametrosCFDSL, converted to text, is passed to
            // DescargarComprobantesSL, and that call's answer becomes the path part of the
            // returned address.
            var respuestaMetodo = serviciosVenta.GuardarParametrosCFDSL(id, "Emitido");

            string respuesta = serviciosVenta.DescargarComprobantesSL(respuestaMetodo.ToString(), "Emitido", "Venta");

            // The lowercased request URL is cut just before its last occurrence of api/comercio,
            // which keeps scheme, host and any application path. If the text is absent,
            // LastIndexOf gives -1 and Substring throws ArgumentOutOfRangeException.
            var urlPeticion = System.Web.HttpContext.Current.Request.Url.OriginalString.ToLower();

            var index = urlPeticion.LastIndexOf("api/comercio");
            var dominioSistema = urlPeticion.Substring(0, index);

            return dominioSistema + respuesta;
        }

        /// <summary>
        /// Converts vd.Cantidad1 using factor N of the article and records the original quantity in
        /// OtrasConversiones. The caller seeds Cantidad1 with the requested quantity and reads the
        /// converted value back from it.
        /// </summary>
        private VentaDetalle ObtenerCantidadConversion(VentaDetalle vd, int numConversion)
        {
            decimal cantidadConversion = 0;
            string otrasConversiones = "";
            if (vd.Articulo != null)
            {
                // OpcionConversion2 selects multiply or divide for every N. With 3 units and a
                // factor of 12, multiplying gives 36, while dividing gives factor over quantity,
                // 12 / 3 = 4. Both results are rounded to 2 decimals.
                switch (numConversion)
                {
                    case 1:
                        if (vd.Articulo.OpcionConversion2)
                        {
                            cantidadConversion += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion1, 2);
                        }
                        else
                        {
                            // This division uses the quantity as divisor, so a requested quantity
                            // of 0 throws DivideByZeroException.
                            cantidadConversion += Math.Round(vd.Articulo.ValorConversion1 / vd.Cantidad1, 2);
                        }
                        break;
                    case 2:
                        if (vd.Articulo.OpcionConversion2)
                        {
                            cantidadConversion += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion2, 2);
                        }
                        else
                        {
                            cantidadConversion += Math.Round(vd.Articulo.ValorConversion2 / vd.Cantidad1, 2);
                        }
                        break;
                    case 3:
                        if (vd.Articulo.OpcionConversion2)
                        {
                            cantidadConversion += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion3, 2);
                        }
                        else
                        {
                            cantidadConversion += Math.Round(vd.Articulo.ValorConversion3 / vd.Cantidad1, 2);
                        }
                        break;
                    case 4:
                        if (vd.Articulo.OpcionConversion2)
                        {
                            cantidadConversion += Math.Round(vd.Cantidad1 * vd.Articulo.ValorConversion4, 2);
                        }
                        else
                        {
                            cantidadConversion += Math.Round(vd.Articulo.ValorConversion4 / vd.Cantidad1, 2);
                        }
                        break;
                }
                // The label always takes its abbreviation from Conversion1 for every N, so
                // Conversion1 must be non-null whenever this runs. The original quantity is
                // written before Cantidad1 is overwritten.
                otrasConversiones += vd.Cantidad1 + " " + vd.Articulo.Conversion1.Abreviacion + ", ";
                vd.Cantidad1 = cantidadConversion;
                
                if (!string.IsNullOrEmpty(otrasConversiones))
                {
                    // Only one entry is ever appended, so trimming the trailing ", " turns 3 X,
                    // into 3 X.
                    otrasConversiones = otrasConversiones.Substring(0, otrasConversiones.Length - 2);
                }
            }
            // When Articulo is null, the quantity stays unchanged and OtrasConversiones is set to
            // empty.
            vd.OtrasConversiones = otrasConversiones;
            return vd;
            }

        /// <summary>
        /// Returns the NHibernate connection string stored for a database name, or an empty string
        /// when the property is missing. The file is named exactly by strBaseDeDatos, and its whole
        /// content is Base64 text that decodes to the hibernate-configuration XML.
        /// </summary>
        private string LeerNHConfig(string strBaseDeDatos)
        {
            PathSettings settings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            string fileDBN = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Config", strBaseDeDatos); // the app's Config folder (SystemUrl is its address)
            // A missing file stops the caller with FileNotFoundException. In GuardarComprobante
            // that becomes a failure result, and in GuardarParametrosCFDSL it propagates out.
            if (!System.IO.File.Exists(fileDBN))
            {
                throw new System.IO.FileNotFoundException("El archivo de configuración de la base de datos seleccionada no se encuentra, fue eliminado o removido del directorio de configuración del SuperADMINISTRADOR.");
            }
            System.IO.StreamReader s = new System.IO.StreamReader(fileDBN);
            string fileStr = VelleLio.Base.Security.EncryptionHelper.Base64Decode(s.ReadToEnd());
            s.Close();
            s.Dispose();
            XmlDocument newDoc = new XmlDocument();
            newDoc.LoadXml(fileStr);
            // The path ignores XML namespaces through local-name() and selects the session-factory
            // property whose name attribute is connection.connection_string. The element's inner
            // text is the connection string.
            XmlNode conectionStringNode = newDoc.SelectSingleNode("/*[local-name()='hibernate-configuration']/*[local-name()='session-factory']/*[local-name()='property'][@name='connection.connection_string']");
            if (conectionStringNode == null)
            {
                return "";
            }

            return conectionStringNode.InnerText;
        }
    }
}
