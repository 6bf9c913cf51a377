/*
 * Receives a sales order as an XML document, reads its header elements and a detail list, and
 * checks that the required header values are present. It then points the web session at the
 * database named by baseDeDatos and turns the text keys into numeric ids with scalar queries on
 * that database's connection string. Next it binds an NHibernate session, opens a transaction,
 * builds a Venta with one VentaDetalle per detail record, and either saves it as new or updates an
 * existing order. Any exception rolls the transaction back. Every outcome is returned as a Result
 * XML document with Success and Message, so callers never receive a thrown error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Xml;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public partial class Services : System.Web.Services.WebService
    {
        /// <summary>
        /// EnableSession is required because the method reads and writes many Session keys. For
        /// example, the ids stored below exist only while this session is alive.
        /// </summary>
        [WebMethod(Description = "Registra y/o Actualzia un Pedidos de Ventas documentación para implementar: http://203.0.113.14:8883/CFD/Api/Services.asmx", EnableSession = true)]
        public XmlDocument GuardarActualizarPedido(XmlDocument doc)
        {
            String claveEmpresa = "";
            String claveSucursal = "";
            String tipoComprobante = "";
            String serieComprobante = "";
            String folioComprobante = "";
            // The default "0" means a request with no idPedido element creates a new order. Any
            // other value goes down the load-and-update path further on.
            String idPedido = "0";
            String vendedor = "";
            String cliente = "";
            String nombreCliente = "";
            String Comentarios = "";
            String fecha = "";
            // Declared outside the try so the catch block can roll back on it. If the failure
            // happens before the baseDeDatos element is read, the rollback receives this initial
            // value.
            String baseDeDatos = "";
            String claveUsuario = "";

            Int32 longCont = 0; // se usa para incrementar el indice de busquada


            try
            {
                // SE VALIDA QUE EL ARCHIVO XML SE HAYA ENVIADO CON DATOS
                XmlNodeList xmlnList;
                // Both lists start as the root's children. xmlnListB is replaced only when a
                // ListaDetalle element is found, so without one the detail loop walks the header
                // elements instead.
                XmlNodeList xmlnListB;
                xmlnList = doc.DocumentElement.ChildNodes;
                xmlnListB = doc.DocumentElement.ChildNodes;

                int resultado = xmlnList.Count;
                // A root element with no children fails at once, and the caller gets Success false
                // with this message.
                if (resultado.Equals(0))
                {
                    throw new Exception("No indicó ningun nodo en el Archivo ");
                }

                // SE CREAN VARIABLES PARA PODER VERIFICAR QUE LOS ELEMENTOS NECESARIOS VENGAN LLENOS 
                Boolean ClaveEmpresaT = false;
                // Each flag turns true when its element appears and passes its own check. The
                // blocks after the loop read these flags to pick the error message, and the flags
                // are tested in a fixed order.
                Boolean ClaveSucursalT = false;
                Boolean TipoComprobanteT = false;
                Boolean FolioT = false;
                Boolean FechaT = false;
                Boolean ClaveClienteT = false;
                Boolean bdT = false;
                Boolean UsuarioT = false;
                Boolean Series = false;
                Boolean Foli = false;
                Boolean Comen = false;
                Boolean Venden = false;
                Boolean Deta = false;


                //Leer cada elemento del nodo XML para obtener los datos
                foreach (XmlNode childrenNode in xmlnList)
                {
                    // Assigning InnerText on an XmlElement replaces all of that element's children
                    // with a single text node. This strips single quotes from every element, and
                    // it also flattens ListaDetalle's nested content into one text node holding
                    // all of its descendants' text.
                    childrenNode.InnerText = childrenNode.InnerText.Replace("'", "");
                    if (childrenNode.Name == "claveEmpresa")
                    {
                        // Double quotes are removed from every value before it is checked. A
                        // company key passes only when it is non-empty and not "0" after trimming.
                        claveEmpresa = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (claveEmpresa.Trim() != "0" && !string.IsNullOrEmpty(claveEmpresa.Trim()))
                        {
                            ClaveEmpresaT = true;
                        }

                    }
                    if (childrenNode.Name == "claveSucursal")
                    {
                        claveSucursal = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (claveSucursal.Trim() != "0" && !string.IsNullOrEmpty(claveSucursal.Trim()))
                        {
                            ClaveSucursalT = true;
                        }

                    }
                    if (childrenNode.Name == "tipoComprobante")
                    {
                        tipoComprobante = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        // The voucher type must be non-empty and accepted by IsNumeric, because it
                        // is used later as a lookup key.
                        if (!string.IsNullOrEmpty(tipoComprobante.Trim()))
                        {
                            if (IsNumeric(tipoComprobante.Trim()))
                                TipoComprobanteT = true;
                        }
                    }
                    if (childrenNode.Name == "serieComprobante")
                    {
                        serieComprobante = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (!string.IsNullOrEmpty(serieComprobante.Trim()))
                        {
                            Series = true;
                        }
                    }
                    if (childrenNode.Name == "folioComprobante")
                    {
                        folioComprobante = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (!string.IsNullOrEmpty(folioComprobante.Trim()))
                        {
                            if (IsNumeric(folioComprobante.Trim()))
                                Foli = true;
                        }
                    }
                    if (childrenNode.Name == "idPedido")
                    {
                        idPedido = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (!string.IsNullOrEmpty(idPedido.Trim()))
                        {
                            if (IsNumeric(folioComprobante.Trim()))
                                FolioT = true;
                        }
                    }
                    // The presence of the fecha element is enough to set its flag. Its format is
                    // only checked when the date is built later, where Substring and int.Parse
                    // throw on bad input.
                    if (childrenNode.Name == "fecha")
                    {
                        fecha = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        FechaT = true;
                    }
                    if (childrenNode.Name == "vendedor")
                    {
                        vendedor = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (cliente.Trim() != "0" && !string.IsNullOrEmpty(vendedor.Trim()))
                        {
                            if (IsNumeric(vendedor.Trim()))
                                Venden = true;
                        }


                    }
                    
                    if (childrenNode.Name == "cliente")
                    {
                        cliente = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (cliente.Trim() != "0" && !string.IsNullOrEmpty(cliente.Trim()))
                        {
                            if (IsNumeric(cliente.Trim()))
                                ClaveClienteT = true;
                        }
                    }
                    // A non-empty nombreCliente also sets ClaveClienteT, so the client flag can
                    // pass with no cliente element at all. The empty-cliente check further down
                    // still rejects that case.
                    if (childrenNode.Name == "nombreCliente")
                    {
                        nombreCliente = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (!string.IsNullOrEmpty(nombreCliente.Trim()))
                        {
                            ClaveClienteT = true;
                        }
                    }
                    // baseDeDatos and claveUsuario set their flags on presence alone, even when
                    // empty. For example, <baseDeDatos></baseDeDatos> passes here but is rejected
                    // by the empty-value checks below.
                    if (childrenNode.Name == "baseDeDatos")
                    {
                        baseDeDatos = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        bdT = true;
                    }
                    if (childrenNode.Name == "claveUsuario")
                    {
                        claveUsuario = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        UsuarioT = true;
                    }
                    if (childrenNode.Name == "comentarios")
                    {
                        Comentarios = childrenNode.InnerText.Replace("\"", "").Replace("\"", "");
                        if (!string.IsNullOrEmpty(Comentarios.Trim()))
                        {
                            Comen = true;
                        }
                    }

                    if (childrenNode.Name == "ListaDetalle")
                    {
                        // Because of the InnerText rewrite above, this list normally holds one
                        // text node. Deta becomes true whenever ListaDetalle has any content.
                        xmlnListB = childrenNode.ChildNodes;

                        if (xmlnListB.Count > 0)
                        {
                            Deta = true;
                        }
                    }


                }

                // SE VALIDAN LOS NODOS COMO VIENEN INADECUADAMENTE PARA GENERAR MENSAJES APROPIADOS
                if ((!ClaveEmpresaT) || (!ClaveSucursalT) || (TipoComprobanteT == false) || (FechaT == false) || (ClaveClienteT == false) || (bdT == false) || (UsuarioT == false))
                {
                    // Checks run in sequence and the first one that fails throws. For example, a
                    // document missing both claveEmpresa and fecha reports only claveEmpresa.
                    if (!ClaveEmpresaT)
                    {
                        throw new Exception("No indicó el nodo claveEmpresa o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (!UsuarioT)
                    {
                        throw new Exception("No indicó el nodo claveUsuario o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (!bdT)
                    {
                        throw new Exception("No indicó el nodo baseDeDatos o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (FechaT == false)
                    {
                        throw new Exception("No indicó el nodo fecha o el Valor Capturado en la propiedad no es Valido");
                    }

                    if (TipoComprobanteT == false)
                    {
                        throw new Exception("No indicó el nodo tipoComprobante o el Valor Capturado en la propiedad no es Valido");
                    }

                    if (ClaveSucursalT == false)
                    {
                        throw new Exception("No indicó el nodo claveSucursal o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (!ClaveClienteT)
                    {
                        throw new Exception("No indicó el nodo cliente o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (!Series)
                    {
                        throw new Exception("No indicó el nodo SerieComprobante o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (!Foli)
                    {
                        throw new Exception("No indicó el nodo FolioComprobante o el Valor Capturado en la propiedad no es Valido");
                    }
                    if (!Venden)
                    {
                        throw new Exception("No indicó el nodo Vendedor o el Valor Capturado en la propiedad no es Valido");
                    }
                }

                // SE VALIDAN LOS ELEMENTOS NECESARIOS SI VIENEN VACIOS 

                if (string.IsNullOrEmpty(claveEmpresa))
                {
                    // The second round of checks tests the raw strings, which catches elements
                    // that are present but empty and were accepted by presence alone.
                    throw new Exception("No se indico la claveEmpresa o el Valor Capturado en la propiedad no es Valido.");
                }

                if (string.IsNullOrEmpty(claveSucursal))
                {
                    throw new Exception("No se indico la claveSucursal o el Valor Capturado en la propiedad no es Valido.");
                }

                // cliente must be non-empty here even if nombreCliente satisfied the client flag,
                // because the later id lookup uses cliente.
                if (string.IsNullOrEmpty(cliente))
                {
                    throw new Exception("No se indico la claveCliente o el Valor Capturado en la propiedad no es Valido.");
                }

                if (string.IsNullOrEmpty(fecha))
                {
                    throw new Exception("No se indico la fecha o el Valor Capturado en la propiedad no es Valido.");
                }

                // This is the only check that rejects an empty baseDeDatos element, since its flag
                // is set on presence.
                if (string.IsNullOrEmpty(baseDeDatos))
                {
                    throw new Exception("No se indico la baseDeDatos o el Valor Capturado en la propiedad no es Valido.");
                }

                // SE OBTIENE LA CADENA DE CONEXION DE LA BASE DE DATOS SELECCIONADA
                String nhConfigDestino = SuperADMINISTRADOR.Web.Api.WCF_Recibos.LeerNHConfig(baseDeDatos);

                // SE VALIDA QUE LA CADENA DE CONEXION ESTE REFERIDA EN SESSION
                if (System.Web.HttpContext.Current.Session["currentDataBase"] == null || !System.Web.HttpContext.Current.Session["currentDataBase"].ToString().Equals(baseDeDatos))
                {
                    // The session records which database this call works on, keyed by the
                    // baseDeDatos name.
                    System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
                }

                if (System.Web.HttpContext.Current.Session["cadenaConexion"] == null || !System.Web.HttpContext.Current.Session["cadenaConexion"].ToString().Equals(baseDeDatos))
                {
                    System.Web.HttpContext.Current.Session.Add("cadenaConexion", nhConfigDestino);
                }

                // SE REFERENCIAN LOS SERVICIOS PARA CONSULTA CON LA CADENA DE CONEXION
                IApplicationContext contextConsulta = ContextRegistry.GetContext();
                // Services are fetched by name from the Spring application context. The same
                // context later supplies ServiciosVenta and ServiciosSerieFolioDocumento.
                IServiciosBaseDatos serviciosBaseDatosConsulta = (IServiciosBaseDatos)contextConsulta.GetObject("ServiciosBaseDatos");
                // Identity keys left by an earlier call in the same session are cleared first, so
                // values for another company or user cannot survive. They are added again below
                // from this request's data.
                System.Web.HttpContext.Current.Session.Remove("idUsuario");
                System.Web.HttpContext.Current.Session.Remove("idBaseDatos");
                System.Web.HttpContext.Current.Session.Remove("idEmpresa");
                System.Web.HttpContext.Current.Session.Remove("idSucursal");
                System.Web.HttpContext.Current.Session.Remove("nombreEmpresa");

                // The database id is looked up from the connection string that LeerNHConfig
                // resolved for baseDeDatos.
                System.Web.HttpContext.Current.Session.Add("idBaseDatos", serviciosBaseDatosConsulta.ObtenerBaseDatosId(nhConfigDestino));
                // SE OBTIENE EL ID DE LA BASE DE DATOS
                string idBaseDatos = serviciosBaseDatosConsulta.ObtenerBaseDatosId(nhConfigDestino);
                // SE OBTIENE EL DE USUARIO CON LA CADENA DE CONEXION
                Int32 idUsuario = (int)serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select top 1 id from tblUsuarios with(nolock) where clave = '" + claveUsuario + "'");

                // The (int) cast on the ExecuteScalar result throws for any result that is not a
                // boxed Int32, such as null. The request then ends in the catch block with that
                // exception's message.
                System.Web.HttpContext.Current.Session.Add("idUsuario", idUsuario.ToString());
                System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
                // ToString() is called on the scalar result, so a result of null throws here and
                // the request rolls back.
                System.Web.HttpContext.Current.Session.Add("nombreEmpresa", serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select top 1 nombre from tblEmpresas with(nolock) where clave = '" + claveEmpresa + "'").ToString());

                // The NHibernate session for baseDeDatos is bound to the current session context
                // and a transaction is begun on it. The commit after saving and the rollback in
                // the catch block both use the same baseDeDatos key.
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(baseDeDatos));
                NHibernateHelper.Instance.BeginTransactionOn(baseDeDatos);

                // con la cadena de conexion destino se inicializan los servicios necesario
                IServiciosVenta serviciosVenta = (IServiciosVenta)contextConsulta.GetObject("ServiciosVenta");
                IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)contextConsulta.GetObject("ServiciosSerieFolioDocumento");

                // se obtienen los datos correspondientes a el id de Empresa, Sucursal, TipocomprobanteVenta, Usuario y Cliente
                Int32 idEmpresa = (int)serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select id from tblEmpresas with(nolock) where clave = '" + claveEmpresa + "'");
                Int32 idSucursal = (int)serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select id from tblSucursales with(nolock) where idEmpresa = " + idEmpresa + " and clave = '" + claveSucursal + "'");
                Int32 idTipoComprobanteVenta = (int)serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select id from tblTiposComprobantesVentas with(nolock) where clave = '" + tipoComprobante + "'");
                Int32 idVendedor = (int)serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select top 1 id from tblUsuarios with(nolock) where clave = '" + vendedor + "'");
                Int32 idCliente = (int)serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select top 1 id from tblClientes with(nolock) where clave = '" + cliente + "'");

                // The ids are stored as strings. idUsuario is written again here with the same
                // value as before.
                System.Web.HttpContext.Current.Session.Add("idEmpresa", idEmpresa.ToString());
                System.Web.HttpContext.Current.Session.Add("idSucursal", idSucursal.ToString());
                System.Web.HttpContext.Current.Session.Add("idUsuario", idUsuario.ToString());
                System.Web.HttpContext.Current.Session.Add("nombreSucursal", serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select top 1 nombre from tblSucursales with(nolock) where  idEmpresa = " + idEmpresa + " and  clave = '" + claveSucursal + "'").ToString());
                System.Web.HttpContext.Current.Session.Add("nombreUsuario", serviciosBaseDatosConsulta.ExecuteScalar(nhConfigDestino, "select top 1 nombre from tblUsuarios with(nolock) where clave = '" + claveUsuario + "'").ToString());

                List<VentaDetalle> detalle = new List<VentaDetalle>();


                XmlNodeList CadenaDetalle1;
                CadenaDetalle1 = xmlnListB;

                string art = "";
                string cant = "";
                string tipoimpu = "";
                string PrecioDeVenta = "";
                // Numero is the offset from i to the next field of the current record, and it
                // steps through 1, 3, 5 and 7. no is the starting index of the token scan.
                int Numero = 1;
                int no = 0;

                foreach (XmlNode childrenNode in CadenaDetalle1)
                {
                    // Every double quote becomes a comma before splitting, so quoted fields end up
                    // at odd offsets. For example, text "A1""2""G""10.5" splits into nine tokens,
                    // with A1, 2, G and 10.5 at indexes 1, 3, 5 and 7.
                    String aInicial = childrenNode.InnerText.ToString().Replace("\"", ",").Replace("\"", "");

                    string[] valoresaInicial1 = aInicial.Split(',');
                    // Each pass reads article, quantity, tax code and price at i+1, i+3, i+5 and
                    // i+7, then sets i to i+7 before the loop adds 1. Tracing the nine-token
                    // example: i=0 reads one record, i becomes 8, and 8 < 8 ends the loop. A
                    // second record would start at i=8, reading indexes 9, 11, 13 and 15.
                    for (int i = no; i < valoresaInicial1.Length - 1; i = i + 1)
                    {
                        // SE OBTIENEN LOS DATOS PARA INSERTAR EL DETALLE
                        art = valoresaInicial1.GetValue(i + Numero).ToString();
                        Numero = Numero + 2;
                        cant = valoresaInicial1.GetValue(i + Numero).ToString();
                        Numero = Numero + 2;
                        tipoimpu = valoresaInicial1.GetValue(i + Numero).ToString();
                        Numero = Numero + 2;
                        PrecioDeVenta = valoresaInicial1.GetValue(i + Numero).ToString();
                        i = i + Numero;
                        Numero = 1;

                        // A new VentaDetalle is made for each record, and the parsed amounts
                        // default to 0.
                        decimal PrecioDeVentaNotNullable = 0;
                        decimal cantidadNotNullable = 0;
                        VentaDetalle vendet = new VentaDetalle();
                        // se obtiene el producto y sus datos necesarios con la cadena de conexion
                        string sqlArticulos = " select top 1 art.id,art.nombre, uni.id, uni.clave, uni.nombre, isnull( art.idImpuestoLista,0), isnull(aia.id,0), isnull(aia.clave,0), isnull(aia.nombre,'') ,  isnull(ivc.clave,0), isnull(ivc.nombre,''),isnull(ivc.tasa,0) from tblArticulos art with(nolock)  inner join tblUnidadesMedida uni with(nolock) on uni.id = art.idUnidadMedidaUno left join tblArticuloImpuestosAplicables aia with(nolock)  on aia.id = art.idImpuestoLista left join tblImpuestosVentasCompras ivc on ivc.id = aia.IdIVATrasladado where art.clave = '" + art + "' ";
                        String sql1 = "";
                        // The query returns one row with the article, its first unit of measure,
                        // its applicable tax list and that list's VAT rate. The isnull defaults
                        // give an article with no tax setup zero or empty values instead of nulls.
                        object resul = serviciosBaseDatosConsulta.ObtenerDataTable(nhConfigDestino, sqlArticulos);
                        // When the result is null, the detail keeps no article or amounts but
                        // still receives a tax entry and is added to the list.
                        if (resul != null)
                        {
                            DataTable dt = new DataTable();
                            DataRow row;
                            dt = (DataTable)resul;
                            // DataRowCollection throws IndexOutOfRangeException when the table has
                            // no rows. An unknown article key therefore rolls back the whole
                            // order.
                            row = dt.Rows[0];

                            string[] valoresaInicial2 = row.ToString().Split(',');
                            //EXTRAS : se obtienen los datos del articulo y se asignan en las variables
                            int idArticulo = int.Parse(dt.Rows[0][0].ToString());
                            string nombrearticulo = dt.Rows[0][1].ToString();
                            int idunidad = int.Parse(dt.Rows[0][2].ToString());
                            int claveunidad = int.Parse(dt.Rows[0][3].ToString());
                            string nombreunidad = dt.Rows[0][4].ToString();
                            int idimcmp = int.Parse(dt.Rows[0][5].ToString());
                            int claveimcmp = int.Parse(dt.Rows[0][7].ToString());
                            string nombreimcmp = dt.Rows[0][8].ToString();
                            int claveiva = int.Parse(dt.Rows[0][9].ToString());
                            string nombre = dt.Rows[0][10].ToString();
                            decimal impuesto = decimal.Parse(dt.Rows[0][11].ToString());


                            // TryParse uses the current culture and leaves 0 on failure. An
                            // unreadable price or quantity therefore yields a zero line instead of
                            // an error.
                            decimal.TryParse(PrecioDeVenta, out PrecioDeVentaNotNullable);
                            vendet.PrecioBase = PrecioDeVentaNotNullable;
                            decimal.TryParse(cant, out cantidadNotNullable);
                            vendet.Cantidad1 = cantidadNotNullable;

                            // se crea un objeto articulo con la informacion obtenida
                            vendet.Articulo = new ArticuloDTO
                            {
                                Id = idArticulo,
                                Clave = art,
                                Nombre = nombrearticulo,
                                UnidadMedidaUno = new UnidadMedida
                                {
                                    Id = idunidad,
                                    Clave = claveunidad,
                                    Nombre = nombreunidad
                                },
                                ImpuestoLista = new ArticuloImpuestoAplicable
                                {
                                    Id = idimcmp,
                                    Clave = claveimcmp,
                                    Nombre = nombreimcmp
                                }
                            };

                            // EXTRAS: se mapea informacion en el detalle de venta
                            vendet.Descripcion = vendet.Articulo.Nombre;
                            vendet.DescripcionAdicional = vendet.Articulo.Nombre;
                            vendet.UnidadMedida1 = vendet.Articulo.UnidadMedidaUno;
                            // The rate is used directly as a multiplier. For example, quantity 2
                            // at price 10.5 with rate 0.16 gives subtotal 21, VAT 3.36 and total
                            // 24.36.
                            vendet.Subtotal = vendet.Cantidad1 * vendet.PrecioBase;
                            vendet.ImporteIvaDetalle = vendet.Subtotal * impuesto;
                            vendet.Total = vendet.Subtotal + vendet.ImporteIvaDetalle;
                        }

                        // se crea un objeto impuesto usando una conversion del tipo obtenido
                        int tipoimpuesto = 0;
                        // The text tax code from the detail maps to a numeric IdImpuesto.
                        // Unrecognized codes fall to the same id as "G".
                        switch (tipoimpu)
                        {
                            case "G":
                                tipoimpuesto = 1;
                                break;
                            case "GI":
                                tipoimpuesto = 8;
                                break;
                            case "T":
                                tipoimpuesto = 9;
                                break;
                            case "E":
                                tipoimpuesto = 10;
                                break;
                            case "GIIM":
                                tipoimpuesto = 11;
                                break;
                            case "GIIP":
                                tipoimpuesto = 12;
                                break;
                            case "GIID":
                                tipoimpuesto = 13;
                                break;
                            case "GNIB":
                                tipoimpuesto = 2;
                                break;
                            default:
                                tipoimpuesto = 1;
                                break;
                        }

                        // Each line carries exactly one tax entry, with Importe 0 and the raw code
                        // kept in Tipo.
                        vendet.Impuestos = new List<VentaImpuesto>();
                        vendet.Impuestos.Add(new VentaImpuesto
                        {
                            IdImpuesto = tipoimpuesto,
                            Importe = 0,
                            Tipo = tipoimpu


                        });
                        // se agrega el detalle a la lista
                        detalle.Add(vendet);
                    }
                }


                //EXTRAS: se mapea los datos obtenidos en el objeto principal

                DateTime fechayHora = Convert.ToDateTime(fecha.Substring(0, 4) + "-" + fecha.Substring(4, 2) + "-" + fecha.Substring(6, 2));

                // The date built just above takes characters 0-3, 4-5 and 6-7 of fecha as year,
                // month and day. fecha must therefore be at least eight characters in yyyyMMdd
                // form, or Substring throws.
                Venta entity = new Venta();

                // The comment text comes from an observaciones attribute on the root element when
                // one is present. Otherwise a fixed text is used.
                entity.TextoComentario = doc.DocumentElement.Attributes["observaciones"] != null ? doc.DocumentElement.Attributes["observaciones"].Value : "Movimiento generado en automático por web service";
               
                // Only the literal "0" skips this block. A value like "00" parses to 0 and is then
                // treated as a new order, and non-numeric text makes long.Parse throw.
                if (idPedido != "0")
                {
                    entity.Id = long.Parse(idPedido);
                    if (entity.Id != 0)
                    {
                        // The stored order replaces the new object, and its detail is cleared so
                        // the lines built from this request take its place on update.
                        entity = serviciosVenta.ObtenerVentaPorId(entity.Id, nhConfigDestino);
                        entity.Detalle = null;

                        // An order that the service reports as already used is refused, and the
                        // transaction is rolled back in the catch block.
                        if (serviciosVenta.VerificarDocumnentoUtilizadoWebServices(entity.Id))
                        {
                            throw new Exception("El Pedido ya fue Utilizado, no puede ser Modificado");
                        }
                    }
                }




                // Related records are attached as objects carrying only their ids, which were
                // resolved earlier.
                entity.Empresa = new EmpresaDTO
                {
                    Id = idEmpresa
                };

                entity.Sucursal = new SucursalDTO
                {
                    Id = idSucursal,

                };

                entity.TipoComprobanteVenta = new TipoComprobanteVenta
                {
                    Id = idTipoComprobanteVenta
                };

                entity.Serie = serieComprobante;

                // A new order gets its folio from the service for this company, branch, voucher
                // type and series. An update uses folioComprobante from the request, which must
                // parse as a long.
                if (entity.Id == 0)
                {
                    entity.Folio = serviciosVenta.ObtenerFolioPedidosWebServices(idEmpresa, idSucursal, idTipoComprobanteVenta, serieComprobante);
                }
                else
                {
                    entity.Folio = long.Parse(folioComprobante);
                }

                entity.FechaEmision = fechayHora;
                // The whole fecha string must parse as an int, so any characters after the eight
                // date digits make this throw.
                entity.FechaEmisionEntero = int.Parse(fecha);

                // Year and month are taken from the emission date, not from the server clock. The
                // hour and the elaboration fields below do use DateTime.Now.
                entity.Anio = entity.FechaEmision.Value.Year;
                entity.Mes = entity.FechaEmision.Value.Month;
                entity.HoraEmision = DateTime.Now;

                entity.Cliente = new ClienteDTO
                {
                    Id = idCliente
                };

                entity.Vendedor = new UsuarioDTO
                {
                    Id = idVendedor
                };

                entity.UsuarioElabora = new UsuarioDTO
                {
                    Id = idUsuario
                };

                entity.UsuarioElaboraFecha = DateTime.Now;
                entity.UsuarioElaboraHora = DateTime.Now;
                entity.TotalIvaTrasladado = 0;

                entity.Detalle = detalle;

                int objects = 0;
                // Each line points back to the order, and Partida numbers the lines from 0 in list
                // order. For example, three detail records get 0, 1 and 2.
                foreach (VentaDetalle ventadet in entity.Detalle)
                {
                    ventadet.Venta = entity;
                    ventadet.Venta.UsuarioElabora = new UsuarioDTO { Id = idUsuario };
                    ventadet.Partida = objects;
                    objects = objects + 1;
                }

                // se guarda o actualiza en base a el id igual a 0
                if (entity.Id == 0)
                {
                    SerieFolioDocumento sfd = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoConsulta(entity.Empresa.Id, entity.Sucursal.Id, entity.TipoComprobanteVenta.Id, entity.Serie);
                    int sfdv = 0;
                    if (sfd != null)
                    {
                        sfdv = sfd.Id;
                    }
                    // Id 0 selects Save, and any loaded order selects Update. Both run inside the
                    // transaction opened earlier.
                    serviciosVenta.Save(entity);
                }
                else
                {
                    serviciosVenta.Update(entity);
                }

                // SE GUARDA, SE REALIZA UN COMIT Y SE GENERA EL DOCUMENTO XML DE RESPUESTA
                NHibernateHelper.Instance.CommitTransactionOn(baseDeDatos);

                // A successful response puts the id and folio between pipes. For example, Id 125
                // and Folio 40 give "|125|40", so splitting on '|' leaves an empty first element.
                XmlDocument result = new XmlDocument();
                result.LoadXml(string.Format(@"<Result>
                        <Success>true</Success>
                        <Message>|{0}|{1}</Message>
                    </Result>", entity.Id, entity.Folio));

                return result;
            }
            catch (Exception ex)
            {
                // SE REVIERTE LA TRANSACCION SI HUBO UN ERROR
                NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);

                // This runs after the rollback. The exception's message becomes the Message text
                // of a Success false result.
                XmlDocument result = new XmlDocument();
                result.LoadXml(string.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", ex.Message.ToString()));

                return result;
            }

        }
    }
}
