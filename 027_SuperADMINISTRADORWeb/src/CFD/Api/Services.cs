/*
 * Records an inventory transfer between two warehouses from an XML request and answers with an XML
 * Result element. The web method reads and checks attributes on the root element and resolves the
 * named database's connection string. It refills the ASP.NET session with user, company and branch
 * values, looking up numeric ids by key through scalar SQL built with LiteralSql. It then opens an
 * NHibernate session and transaction for that database and builds a Venta with one detail per
 * matched article, priced at the origin warehouse's cost. It saves the Venta, records the
 * inventory movement and commits; the failure paths send a notice mail, roll back and return
 * Success false.
 */
namespace SuperADMINISTRADOR.Web.CFD.Api
{
    using VelleLio.Base.Data;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Xml;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Services;
    using System.Web.Script.Services;
    using Spring.Context;
    using Spring.Context.Support;
    using NHibernate.Context;
    using HtmlAgilityPack;

    public partial class Services : System.Web.Services.WebService
    {
        /// <summary>
        /// EnableSession is required because the method both reads and rewrites Session keys;
        /// without it HttpContext.Current.Session would be unavailable.
        /// </summary>
        [WebMethod(Description = "Registra un Traspaso, documentación para implementar: http://203.0.113.10:8883/CFD/Api/Services.asmx", EnableSession = true)]
        public XmlDocument GenerarGuardarTraspaso(XmlDocument doc)
        {
            // These ids come from whatever an earlier call left in the same session, or stay 0,
            // and are only used by the catch block to address the failure mail, because the
            // session keys are removed further down.
            int idEmpresaEx = 0; int idSucursalEx = 0;
            if (System.Web.HttpContext.Current.Session["idEmpresa"] != null) { idEmpresaEx = Int32.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()); }
            if (System.Web.HttpContext.Current.Session["idSucursal"] != null) { idSucursalEx = Int32.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()); }

            string claveEmpresa = "";
            string claveSucursal = "";
            string fecha = "";
            string baseDeDatos = "";
            string claveTipoDocumentoOrigen = "";
            string serieDocumentoOrigen = "";
            string claveUsuario = "";
            string claveAlmacenOrigen = "";
            string claveAlmacenDestino = "";
            string observaciones = "";
            // A single space that prefixes every error message sent in the mail and in the failure
            // response.
            string extraStr = " ";
            try
            {
                // Each required root attribute must exist or an exception with a readable message
                // is thrown, which the catch turns into the Message of a Success false result;
                // observaciones is the only optional one.
                if (doc.DocumentElement.Attributes["claveEmpresa"] == null) { throw new Exception("No indicó el atributo claveEmpresa"); } else { claveEmpresa = doc.DocumentElement.Attributes["claveEmpresa"].Value; }
                if (doc.DocumentElement.Attributes["claveSucursal"] == null) { throw new Exception("No indicó el atributo claveSucursal"); } else { claveSucursal = doc.DocumentElement.Attributes["claveSucursal"].Value; }
                if (doc.DocumentElement.Attributes["claveTipoDocumentoOrigen"] == null) { throw new Exception("No indicó el atributo claveTipoDocumentoOrigen"); } else { claveTipoDocumentoOrigen = doc.DocumentElement.Attributes["claveTipoDocumentoOrigen"].Value; }
                if (doc.DocumentElement.Attributes["serieDocumentoOrigen"] == null) { throw new Exception("No indicó el atributo serieDocumentoOrigen"); } else { serieDocumentoOrigen = doc.DocumentElement.Attributes["serieDocumentoOrigen"].Value; }
                if (doc.DocumentElement.Attributes["fecha"] == null) { throw new Exception("No indicó el atributo fecha"); } else { fecha = doc.DocumentElement.Attributes["fecha"].Value; }
                if (doc.DocumentElement.Attributes["claveAlmacenOrigen"] == null) { throw new Exception("No indicó el atributo claveAlmacenOrigen"); } else { claveAlmacenOrigen = doc.DocumentElement.Attributes["claveAlmacenOrigen"].Value; }
                if (doc.DocumentElement.Attributes["claveAlmacenDestino"] == null) { throw new Exception("No indicó el atributo claveAlmacenDestino"); } else { claveAlmacenDestino = doc.DocumentElement.Attributes["claveAlmacenDestino"].Value; }
                if (doc.DocumentElement.Attributes["baseDeDatos"] == null) { throw new Exception("No indicó el atributo baseDeDatos"); } else { baseDeDatos = doc.DocumentElement.Attributes["baseDeDatos"].Value; }
                if (doc.DocumentElement.Attributes["claveUsuario"] == null) { throw new Exception("No indicó el atributo claveUsuario"); } else { claveUsuario = doc.DocumentElement.Attributes["claveUsuario"].Value; }
                if (doc.DocumentElement.Attributes["observaciones"] != null) { observaciones = doc.DocumentElement.Attributes["observaciones"].Value; }
                // A second pass rejects attributes that are present but empty. claveAlmacenOrigen,
                // claveAlmacenDestino and claveUsuario are not checked here, so an empty value for
                // them reaches the key lookups below.
                if (String.IsNullOrEmpty(claveEmpresa)) { throw new Exception("No se indico la claveEmpresa."); }
                if (String.IsNullOrEmpty(claveSucursal)) { throw new Exception("No se indico la claveSucursal."); }
                if (String.IsNullOrEmpty(claveTipoDocumentoOrigen)) { throw new Exception("No se indico la claveTipoDocumentoOrigen."); }
                if (String.IsNullOrEmpty(serieDocumentoOrigen)) { throw new Exception("No se indico la serieDocumentoOrigen."); }
                if (String.IsNullOrEmpty(fecha)) { throw new Exception("No se indico la fecha."); }
                if (String.IsNullOrEmpty(baseDeDatos)) { throw new Exception("No se indico la baseDeDatos."); }

                // Connection string is resolved from the database name sent by the caller, and the
                // same name later selects the NHibernate session and transaction.
                string connectionString = SuperADMINISTRADOR.Web.Api.WCF_Recibos.LeerNHConfig(baseDeDatos);
                // HttpSessionState.Add overwrites an existing key, so this only refreshes
                // currentDataBase when the caller switches database.
                if (System.Web.HttpContext.Current.Session["currentDataBase"] == null || !System.Web.HttpContext.Current.Session["currentDataBase"].ToString().Equals(baseDeDatos))
                {
                    System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
                }
                if (System.Web.HttpContext.Current.Session["cadenaConexion"] == null || !System.Web.HttpContext.Current.Session["cadenaConexion"].ToString().Equals(baseDeDatos))
                {
                    System.Web.HttpContext.Current.Session.Add("cadenaConexion", connectionString);
                }
          

                // Services are fetched from the Spring context by object name and cast to their
                // interfaces; a wrong name or type throws and ends in the catch.
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");

                // Identity keys are cleared before the lookups so that values from a previous call
                // in the same session do not linger; they are added again below once the new ids
                // are known.
                System.Web.HttpContext.Current.Session.Remove("idUsuario");
                System.Web.HttpContext.Current.Session.Remove("idBaseDatos");
                System.Web.HttpContext.Current.Session.Remove("idEmpresa");
                System.Web.HttpContext.Current.Session.Remove("idSucursal");
                System.Web.HttpContext.Current.Session.Remove("nombreEmpresa");
                System.Web.HttpContext.Current.Session.Add("idBaseDatos", serviciosBaseDatos.ObtenerBaseDatosId(connectionString));

                string baseDatosId = serviciosBaseDatos.ObtenerBaseDatosId(connectionString);
                // The user id is taken from the first row whose clave matches; the cast to int
                // assumes the query returns a value.
                int idUsuario = (int)serviciosBaseDatos.ExecuteScalar(connectionString, "select top 1 id from tblUsuarios with(nolock) where clave = " + LiteralSql(claveUsuario));
                System.Web.HttpContext.Current.Session.Add("idUsuario", idUsuario.ToString());
                System.Web.HttpContext.Current.Session.Add("currentDataBase", baseDeDatos);
                System.Web.HttpContext.Current.Session.Add("nombreEmpresa", ((object)serviciosBaseDatos.ExecuteScalar(connectionString, "select top 1 nombre from tblEmpresas with(nolock) where clave = " + LiteralSql(claveEmpresa))).ToString());

                // The NHibernate session for this database is bound to the current context and a
                // transaction is opened before any service call that saves; the commit or a
                // rollback below ends it.
                CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(baseDeDatos));
                NHibernateHelper.Instance.BeginTransactionOn(baseDeDatos);

                IServiciosVenta Servicios = (IServiciosVenta)contexto.GetObject("ServiciosVenta");

                // Each key is turned into its numeric id or name by a separate scalar query; the
                // casts assume exactly the requested column type comes back.
                int idEmpresa = (int)serviciosBaseDatos.ExecuteScalar(connectionString, "select id from tblEmpresas with(nolock) where clave = " + LiteralSql(claveEmpresa));
                int idSucursal = (int)serviciosBaseDatos.ExecuteScalar(connectionString, "select id from tblSucursales with(nolock) where clave = " + LiteralSql(claveSucursal));
                int idTipoComprobanteVenta = (int)serviciosBaseDatos.ExecuteScalar(connectionString, "select id from tblTiposComprobantesVentas with(nolock) where clave = " + LiteralSql(claveTipoDocumentoOrigen) + " ");
                int idCuentaInventarioOrigen = (int)serviciosBaseDatos.ExecuteScalar(connectionString, "select id from tblCuentasInventario with(nolock) where clave = " + LiteralSql(claveAlmacenOrigen) + " ");
                int idCuentaInventarioDestino = (int)serviciosBaseDatos.ExecuteScalar(connectionString, "select id from tblCuentasInventario with(nolock) where clave = " + LiteralSql(claveAlmacenDestino) + " ");
                string nombreCuentaInventarioOrigen = (string)serviciosBaseDatos.ExecuteScalar(connectionString, "select nombre from tblCuentasInventario with(nolock) where clave = " + LiteralSql(claveAlmacenOrigen) + " ");
                string nombreCuentaInventarioDestino = (string)serviciosBaseDatos.ExecuteScalar(connectionString, "select nombre from tblCuentasInventario with(nolock) where clave = " + LiteralSql(claveAlmacenDestino) + " ");

                // From here the session holds the company, branch and user resolved for this
                // request, plus their display names.
                System.Web.HttpContext.Current.Session.Add("idEmpresa", idEmpresa.ToString());
                System.Web.HttpContext.Current.Session.Add("idSucursal", idSucursal.ToString());
                System.Web.HttpContext.Current.Session.Add("idUsuario", idUsuario.ToString());
                System.Web.HttpContext.Current.Session.Add("nombreSucursal", ((object)serviciosBaseDatos.ExecuteScalar(connectionString, "select top 1 nombre from tblSucursales with(nolock) where clave = " + LiteralSql(claveSucursal))).ToString());
                System.Web.HttpContext.Current.Session.Add("nombreUsuario", ((object)serviciosBaseDatos.ExecuteScalar(connectionString, "select top 1 nombre from tblUsuarios with(nolock) where clave = " + LiteralSql(claveUsuario))).ToString());

                string articulosLog = "ClaveArticulo,Cantidad" + Environment.NewLine;
                // Articles are kept as "clave|cantidad" strings and split again when the detail
                // lines are built.
                var articulos = new List<string>();
                // Article nodes are the children of the root's first child, and each one must
                // carry claveArticulo and cantidad attributes or the access throws into the catch.
                var conceptoNodeList = doc.DocumentElement.ChildNodes[0].ChildNodes;
                foreach (XmlNode conceptoNodo in conceptoNodeList)
                {
                    string claveArticulo = conceptoNodo.Attributes["claveArticulo"].Value;
                    string cantidad = conceptoNodo.Attributes["cantidad"].Value;

                    articulosLog += string.Format("{0},{1}", claveArticulo, cantidad, Environment.NewLine);
                    articulos.Add(claveArticulo + "|" + cantidad);
                }

                // fecha is read as eight digits: year from the first four, month from the next
                // two, day from the last two. A shorter string makes Substring throw.
                DateTime fechaDate = Convert.ToDateTime(fecha.Substring(0, 4) + "-" + fecha.Substring(4, 2) + "-" + fecha.Substring(6, 2));

                IList<VentaDetalle> detalle = new List<VentaDetalle>();
                var venta = new Core.Venta();
                // With no observaciones attribute a fixed default text is stored.
                venta.ObservacionesPedido = doc.DocumentElement.Attributes["observaciones"] != null ? doc.DocumentElement.Attributes["observaciones"].Value : "Movimiento generado en automático por web service";
                venta.Empresa = new EmpresaDTO { Id = idEmpresa };
                venta.Sucursal = new SucursalDTO { Id = idSucursal };
                venta.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = idTipoComprobanteVenta };
                /* serie y folio */
                IServiciosSerieFolioDocumento ServiciosSerieFolio = (IServiciosSerieFolioDocumento)contexto.GetObject("ServiciosSerieFolioDocumento");
                IServiciosArticuloServicio ServiciosArticuloServicio = (IServiciosArticuloServicio)contexto.GetObject("ServiciosArticuloServicio");
                IServiciosArticuloCosteo ServiciosArticuloCosteo = (IServiciosArticuloCosteo)contexto.GetObject("ServiciosArticuloCosteo");
                IServiciosTipoComprobanteVenta ServiciosTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)contexto.GetObject("ServiciosTipoComprobanteVenta");

                string mensajeRetorno = "";
                string formatoCantidad = "";
                bool generaContabilidad=false;
                bool cancelado = false;
                bool canceladoConEgreso = false;
                bool imprimirComprobanteFiscal = false;
                bool imprimirConceptoAlterno = false;
                bool canceladoConEgresoPadre = false;
                SerieFolioDocumento serieFolioDocumento = null;
                string conceptoAlterno = "";
                venta.Id = 0;
                int idSerieFolio;
                bool esElectronico;
                bool requiereAutorizacion;
                int cantidadDigitos;
                // Only the returned folio is used below; the new document takes the next one, so a
                // last folio of 41 gives 42 for that company, branch, type and series.
                long folio = ServiciosSerieFolio.ObtenerUltimoFolio(idEmpresa, idSucursal, idTipoComprobanteVenta, serieDocumentoOrigen, out idSerieFolio, out canceladoConEgresoPadre, out esElectronico, out requiereAutorizacion, out cancelado, out canceladoConEgreso, out generaContabilidad, out mensajeRetorno, out imprimirComprobanteFiscal, out serieFolioDocumento, out formatoCantidad, out cantidadDigitos, out imprimirConceptoAlterno, out conceptoAlterno, false);
                venta.Folio = folio + 1;
                venta.Serie = serieDocumentoOrigen;
                venta.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = idTipoComprobanteVenta };
                // Transfer stays inside the same company and branch; only the origin and
                // destination inventory accounts differ.
                venta.SucursalTraspaso = venta.Sucursal;
                venta.EmpresaTraspaso = venta.Empresa;
                venta.FechaEmision = fechaDate;
                venta.IdCuentaInventarioOrigen = idCuentaInventarioOrigen;
                venta.IdCuentaInventarioDestino = idCuentaInventarioDestino;
                venta.NombreCuentaInventarioOrigen = nombreCuentaInventarioOrigen;
                venta.NombreCuentaInventarioDestino = nombreCuentaInventarioDestino;
                // Year and month follow the emission date from the request, while the hour and the
                // elaboration stamps below use the server clock.
                venta.Anio = venta.FechaEmision.Value.Year;
                venta.Mes = venta.FechaEmision.Value.Month;
                venta.HoraEmision = DateTime.Now;
                venta.UsuarioElabora = new UsuarioDTO { Id = idUsuario };
                venta.UsuarioElaboraFecha = DateTime.Now;
                venta.UsuarioElaboraHora = DateTime.Now;
                             
                IList<VentaDetalle> detalleList = new List<VentaDetalle>();
                foreach (string concepto in articulos)
                {
                    bool concep = false;
                    VentaDetalle detalleDto = new VentaDetalle();
                    String[] substrings = concepto.Split('|');
                    decimal cantidad = 0;
                    string clave = "";
                    // decimal.Parse uses the current culture and throws on non-numeric text. A
                    // quantity of zero or less leaves concep false, so that line is dropped.
                    cantidad = decimal.Parse(substrings.GetValue(1).ToString());
                    if (cantidad > 0)
                    {
                        clave = substrings.GetValue(0).ToString().Trim();
                        // Article key is trimmed before lookup; an unknown key also leaves concep
                        // false and the line is skipped without error.
                        ArticuloServicio articuloServicio = ServiciosArticuloServicio.ObtenerArticuloServicioPorClave(venta.Empresa.Id, venta.Sucursal.Id, clave);
                        if (articuloServicio != null)
                        {
                            detalleDto.Articulo = new ArticuloDTO() { Id = articuloServicio.Id, Nombre = articuloServicio.Nombre, NombreCorto = articuloServicio.NombreCorto, UnidadMedidaUno = articuloServicio.UnidadMedidaUno };

                            detalleDto.UnidadMedida1 = articuloServicio.UnidadMedidaUno;
                            detalleDto.Descripcion = articuloServicio.Nombre;

                            detalleDto.Cantidad1 = cantidad;
                            decimal Precio;
                            // Line price is the final cost of the article in the origin warehouse,
                            // so a cost of 12.50 with quantity 4 gives a subtotal of 50.00.
                            Precio = ServiciosArticuloCosteo.ObtenerCostoFinal(venta.Empresa.Id, venta.Sucursal.Id, idCuentaInventarioOrigen, articuloServicio.Id, null);
                            detalleDto.PrecioBase = Precio;

                            detalleDto.Subtotal = detalleDto.PrecioBase * detalleDto.Cantidad1;

                            concep = true;
                        }
                    }
                    if (concep)
                    {
                        // Each kept line points back to its Venta, and Id 0 marks it as new for
                        // the save.
                        detalleDto.Venta = venta;

                        detalleDto.Id = 0;

                        detalleList.Add(detalleDto);
                    }
                }
                venta.Detalle = detalleList;
                // Nothing is saved unless at least one article matched with a positive quantity.
                if (detalleList.Count > 0)
                {
                    Servicios.Save(venta);

                    // After saving, the full comprobante type is loaded to replace the id-only
                    // object set earlier, so the inventory movement receives its complete data; if
                    // it is not found the id-only object stays.
                    TipoComprobanteVenta tipoComprobanteVenta = ServiciosTipoComprobanteVenta.FindById(venta.TipoComprobanteVenta.Id);
                    if (tipoComprobanteVenta != null) { venta.TipoComprobanteVenta = tipoComprobanteVenta; }
                    
                    Servicios.GuardarMovimientoInventario(venta, venta.TipoComprobanteVenta);

                    // Commit happens only after both the Venta and its inventory movement were
                    // recorded, so either both persist or the catch rolls back both.
                    NHibernateHelper.Instance.CommitTransactionOn(baseDeDatos);

                    XmlDocument documentoRespuesta = new XmlDocument();
                    // The message joins id, series and folio, for example 7:A-42.
                    documentoRespuesta.LoadXml(string.Format(@"<Result>
                        <Success>true</Success>
                        <Message>{0}</Message>
                    </Result>", venta.Id+":"+venta.Serie + "-" + venta.Folio));
                    return documentoRespuesta;
                }
                else
                {
                    // When no line survived, a notice mail is sent with the Venta, the transaction
                    // is rolled back and a Success false result explains that no article matched.
                    EnviarCorreoWebServices(idEmpresa, idSucursal, "No se pudo generar el Traspaso, errores en el proceso :", extraStr + "_" + "Ningun registro coincide con los articulos enviados", "avisos@correo.example", 4, venta);
                    NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);

                    XmlDocument documentoRespuesta = new XmlDocument();
                    documentoRespuesta.LoadXml(string.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", "Ningun registro coincide con los articulos enviados"));
                    return documentoRespuesta;
                }
            }
            catch (Exception exc)
            {
                // The catch mails using the ids captured at entry, not the ones looked up inside
                // the try, and passes no Venta; the exception text becomes the response Message.
                EnviarCorreoWebServices(idEmpresaEx, idSucursalEx, "No se pudo generar el Traspaso, errores en el proceso :", extraStr + exc.Message.ToString(), "avisos@correo.example", 4, null);
                NHibernateHelper.Instance.RollbackTransactionOn(baseDeDatos);

                XmlDocument documentoRespuesta = new XmlDocument();
                documentoRespuesta.LoadXml(string.Format(@"<Result>
                        <Success>false</Success>
                        <Message>{0}</Message>
                    </Result>", extraStr + exc.Message.ToString()));
                return documentoRespuesta;
            }
        }

        /// <summary>
        /// Quotes a value as an SQL string literal for the scalar lookups: null becomes '', and
        /// O'Neil becomes 'O''Neil'.
        /// </summary>
        private static string LiteralSql(string valor)
        {
            string texto = (valor ?? "").Trim();
            // A value already wrapped in single quotes is unwrapped and its doubled quotes
            // collapsed first, so 'AB''C' becomes AB'C and is not quoted twice.
            if (texto.Length >= 2 && texto.StartsWith("'") && texto.EndsWith("'"))
            {
                texto = texto.Substring(1, texto.Length - 2).Replace("''", "'");
            }
            // Every remaining single quote is doubled before the value is wrapped, so AB'C comes
            // back as 'AB''C'.
            return "'" + texto.Replace("'", "''") + "'";
        }
    }
}
