/*
 * Serves the inventory screens' JSON endpoints: looking up articles by internal, supplier or
 * customer key, reading and writing a few article fields with raw SQL, and reporting stock, cost
 * and tax data. Each action resolves its services by name from the Spring.NET context on every
 * call instead of holding them in fields. The only state shared between actions is the session
 * manager field: its currentDataBase picks the NHibernate transaction to fetch or roll back, and
 * its cadenaConexion feeds the raw SQL helpers. Responses are strings built by hand and wrapped in
 * JsonDataResult, and several error paths answer with a "false|..." text, so callers must inspect
 * the body rather than rely on an HTTP status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using System.Web.UI;
using VelleLio.Base.ActionFilters;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Base.Security;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController : SuperAdminController
    {

        /// <summary>
        /// Shared by every action in this part of the controller; currentDataBase selects the
        /// NHibernate transaction, and cadenaConexion is the connection string handed to
        /// ExecuteScalar, ExecuteNonQuery and ObtenerDataTable.
        /// </summary>
        private VelleLio.Base.View.SessionManager smgr = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// Finds an article by key for a company and branch, then applies the branch's
        /// "UtilizaListadePrecio" setting. Found: the article as JSON, with ManejaListaPrecio set
        /// to true when the setting is true (it is never set to false here). Not found with the
        /// setting true: "false|ListaPrecio". Not found otherwise: an empty string. Any exception:
        /// it is logged, the transaction is rolled back, and "false|'message'" is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorEmpresaSucursalClaveSL(string clave, int empresa, int sucursal, bool esCompleto = false, bool esUltimoRegistro = false, string categoriasPermiso = "")
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                var servArticulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                // The request's current transaction is passed to ObtenerDiversos, so the setting
                // is read through it and not through a separate connection.
                var stransaction = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase);

                var servBd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                ArticuloServicio articulo = servArticulos.BuscarArticuloPorEmpresaSucursal(clave, empresa, sucursal, esCompleto, esUltimoRegistro, categoriasPermiso);
                object oListaPrecio = servBd.ObtenerDiversos(empresa, sucursal, "UtilizaListadePrecio", stransaction);
                if (articulo != null)
                {
                    if (oListaPrecio != null)
                    {
                        // The setting arrives as an object, so it is turned into text and parsed;
                        // Convert.ToBoolean accepts "True" or "False" in any letter case, and any
                        // other text throws FormatException, which lands in the catch below.
                        if (Convert.ToBoolean(oListaPrecio.ToString()))
                        {
                            articulo.ManejaListaPrecio = true;
                        }
                    }
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulo, string.Empty));
                }
                else
                {
                    // The setting is read even when no article is found, because a miss is
                    // reported differently when price lists are in use.
                    if (oListaPrecio != null)
                    {
                        if (Convert.ToBoolean(oListaPrecio.ToString()))
                        {
                            // This marker lets the caller tell a miss under price-list mode apart
                            // from a plain miss, which returns an empty body.
                            return new JsonDataResult("false|ListaPrecio");
                        }
                    }
                    
                    return new JsonDataResult("");
                }
            }
            catch (Exception ex)
            {
                // The logger is named after the full request URL, so each entry carries the
                // endpoint and query string that failed.
                var logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                // Rolls back the current transaction so the failed lookup leaves nothing pending
                // for the rest of the request.
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }


        /// <summary>
        /// Returns, as plain text, the SAT unit id linked to a unit of measure; isnull turns a unit
        /// with no link into "0".
        /// </summary>
        [SessionPerRequestFilter]
        public string ObtenerIdUnidadMedidaSAT(int idUnidad)
        {
            Int32 idSAT = 0;
            var ctx = ContextRegistry.GetContext();

            var servBd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            idSAT = (Int32)servBd.ExecuteScalar(smgr.cadenaConexion, "select isnull(idUnidadMedidaSAT,0) from tblUnidadesMedida where id = " + idUnidad);
            return idSAT.ToString();
        }

        /// <summary>
        /// Stores the carta porte product or service key id and the weight in kilograms on one
        /// article row, then answers {success:true} without reading the affected row count.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarinfoCartaPorteArticulo(long idArticulo, int idClaveProdServCP, decimal pesoEnKilos)
        {            
            var ctx = ContextRegistry.GetContext();
            var servBd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            servBd.ExecuteNonQuery(smgr.cadenaConexion, "update tblarticulos set idClaveProductoServicioCartaPorte = " + idClaveProdServCP + ", pesoEnKilos = " + pesoEnKilos + " where id = " + idArticulo,null);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Reads an article's carta porte key with its weight. The inner join yields no row when
        /// the article has no key, which gives the default { Id: 0, Clave: '', PesoKilos: 0 }. The
        /// left joins keep the row when the unit or unit type is missing, and isnull then supplies
        /// 0 for the weight and type key.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveProdServ(long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servBd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            System.Data.DataTable dt = servBd.ObtenerDataTable(smgr.cadenaConexion, @" select sat.Id, sat.clave, isnull(art.pesoEnKilos,0),isnull(tum.clave,0) 
 from tblArticulos art 
 inner join tblcp_ClaveProdServCP sat on sat.id = art.idClaveProductoServicioCartaPorte 
 left join tblUnidadesMedida um on um.id = art.idUnidadMedidaUno 
 left join tblTiposUnidadesMedida tum on tum.id = um.idTipo 
 where art.id = " + idArticulo);

            if (dt.Rows.Count > 0) {
                long id = Convert.ToInt64(dt.Rows[0][0]);
                string clave = dt.Rows[0][1].ToString();
                // Column 3 is the unit type key. When it equals 95 the weight is sent as "1"
                // whatever is stored; otherwise the stored weight from column 2 is sent. Example:
                // type 95 with 12.5 stored gives PesoKilos: 1, and type 10 with 12.5 stored gives
                // 12.5.
                string pesoKilos = Convert.ToInt32(dt.Rows[0][3]) == 95 ? "1" : dt.Rows[0][2].ToString();

                // The object literal is built by hand with unquoted keys and single quotes, and
                // the key text is inserted as it stands.
                string respuesta = "{ Id: " + id + ", Clave: '" + clave + "', PesoKilos: "+pesoKilos+"}";
               
                return new JsonDataResult(respuesta);
            } 
            return new JsonDataResult("{ Id: 0, Clave: '', PesoKilos: 0}");
        }



        /// <summary>
        /// Mobile variant of the article lookup: it calls BuscarArticuloPorEmpresaSucursalMovil and
        /// skips the price-list check. A miss returns a "false|..." message, and exceptions are
        /// logged and rolled back as in BuscarArticuloPorEmpresaSucursalClaveSL.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloParaMovilSL(string clave, int empresa, int sucursal, bool esCompleto = false, bool esUltimoRegistro = false)
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                var servArticulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
                var stransaction = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase);

                var servBd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                ArticuloServicioMovil articulo = servArticulos.BuscarArticuloPorEmpresaSucursalMovil(clave, empresa, sucursal, esCompleto, esUltimoRegistro);
                if (articulo != null)
                {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulo, string.Empty));
                }
                else
                {
                    return new JsonDataResult("false|No se encontro al Articulo/Servicio}");
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }

        /// <summary>
        /// Asks the article service for the next numeric article key of a company and branch and
        /// returns it serialized as JSON; a null result becomes a "false|..." message, and
        /// exceptions follow the same log-and-rollback path as the lookups above.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarSiguenteClaveNumericadeArticulo(int empresa, int sucursal)
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                var servArticulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");

                string siguienteClave = servArticulos.CargarSiguenteClaveNumericadeArticulo( empresa, sucursal);

                if (siguienteClave != null)
                {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(siguienteClave, string.Empty));
                }
                else
                {
                    return new JsonDataResult("false|No se pudo obtener la clave siguiente}");
                }
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }
        }

        /// <summary>
        /// Resolves an article from a supplier's own key and answers {success:false} or
        /// {success:true,Articulo:...}. The service is cast to its concrete class, not to an
        /// interface.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorClaveArticuloProveedor(int idProveedor, string claveArticuloProveedor)
        {
            var ctx = ContextRegistry.GetContext();
            ServiciosArticuloProveedor servArticulos = (ServiciosArticuloProveedor)ctx.GetObject("ServiciosArticuloProveedor");
            ArticuloDTO articulo = servArticulos.ObtenerArticulo(idProveedor, claveArticuloProveedor);
            if (articulo == null)
                return new JsonDataResult("{success:false}");
            else
                return new JsonDataResult("{success:true,Articulo:" + JsonManager.ConvertObjectToJSON(articulo, "") + "}");
        }

        /// <summary>
        /// Same shape as the supplier lookup, but keyed by a customer and that customer's key for
        /// the article.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorClaveArticuloCliente(int idCliente, string claveArticuloCliente)
        {
            var ctx = ContextRegistry.GetContext();
            ServiciosArticuloCliente servArticulos = (ServiciosArticuloCliente)ctx.GetObject("ServiciosArticuloCliente");
            ArticuloServicio articulo = servArticulos.ObtenerArticulo(idCliente, claveArticuloCliente);
            if (articulo == null)
                return new JsonDataResult("{success:false}");
            else
                return new JsonDataResult("{success:true,Articulo:" + JsonManager.ConvertObjectToJSON(articulo, "") + "}");
        }

        /// <summary>
        /// Customer-key lookup that also fills in the base price and the current tax before
        /// replying. The serialized article is Base64-encoded into the message property, so the
        /// client must decode it before parsing the JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorClaveArticuloClienteSL(int idCliente, string claveArticuloCliente)
        {
            var ctx = ContextRegistry.GetContext();
            ServiciosArticuloCliente servArticulos = (ServiciosArticuloCliente)ctx.GetObject("ServiciosArticuloCliente");
            ServiciosArticuloServicio servArticuloServ = (ServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            ArticuloServicio articulo = servArticulos.ObtenerArticulo(idCliente, claveArticuloCliente);
            if (articulo == null)
                return new JsonDataResult("{success:false}");
            else
            {
                // Price and tax are both taken as of DateTime.Now on the server clock at call
                // time.
                articulo.PrecioBase = servArticuloServ.ObtenerPrecioBase(articulo.Id, DateTime.Now, 1);
                articulo.ImpuestoActual = servArticuloServ.ObtenerArticuloImpuestoAplicable(articulo.Id, DateTime.Now);
                return new JsonDataResult("{success:true, message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(articulo, "")) + "'}");
            }
        }

        /// <summary>
        /// Works in two steps: it translates the internal article key into the customer's key, then
        /// looks the article up by that customer key. The translated key is echoed back in the
        /// reply next to the article.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorClaveArticulo(int idCliente, string claveArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (ServiciosArticuloCliente)ctx.GetObject("ServiciosArticuloCliente");
            string claveArticuloCliente = servicio.ObtenerClaveArticuloCliente(idCliente, claveArticulo);
            ArticuloServicio articulo = servicio.ObtenerArticulo(idCliente, claveArticuloCliente);
            if (articulo == null)
                return new JsonDataResult("{success:false}");
            else
                return new JsonDataResult("{success:true,Articulo:" + JsonManager.ConvertObjectToJSON(articulo, "") + ",claveArticuloCliente:'"+claveArticuloCliente+"'}");
        }

        /// <summary>
        /// Returns the article's costing method, an enumTipoCosteoArticulo value, serialized as
        /// JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTipoCostoArticulo(long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            enumTipoCosteoArticulo tipocosteo = servicio.ObtenerCosteoArticulo(idArticulo);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tipocosteo, null));
        }

        /// <summary>
        /// Same as ObtenerTipoCostoArticulo, but reads the costing method set on an inventory
        /// account.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTipoCostoCuentaInventario(int idCuenta)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            enumTipoCosteoArticulo tipocosteo = servicio.ObtenerCosteoCuentaInventario(idCuenta);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(tipocosteo, null));
        }

        /// <summary>
        /// Returns the stock of one article in one inventory account as bare number text. Any
        /// exception is answered with "0" and is not logged, so a caller gets the same body for
        /// zero stock and for a failed query.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerExistenciaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, bool consultarCantidadProceso, long idArticulo)
        {
            try
            {
                var ctx = ContextRegistry.GetContext();
                var servicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");

                decimal existencia = servicio.ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo,consultarCantidadProceso);
                return new JsonDataResult(existencia.ToString());
            }
            catch
            {
                return new JsonDataResult("0");
            }

        }

        /// <summary>
        /// Returns the company-wide average cost of an article in an inventory account as plain
        /// text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCostoPromedioEmpresarial(int idEmpresa, int idCuentaInventario, long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            return new JsonDataResult(servicio.ObtenerCostoPromedioEmpresarial(idEmpresa, idCuentaInventario, idArticulo).ToString());
        }


        /// <summary>
        /// Returns the final cost as text; noTraerCostoCero is forwarded to ObtenerCostoFinalNuevo
        /// unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool noTraerCostoCero = false)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            return new JsonDataResult(servicio.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, idCuentaInventario, idArticulo, null, noTraerCostoCero).ToString());
        }



        /// <summary>
        /// Returns a JSON array of three numbers: final cost, stock in the requested account, and
        /// stock in a configured "pending to fulfil" account. The third value stays 0 unless that
        /// account is configured and the current branch qualifies.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerExistenciayCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool consultarCantidadProceso = false, string fechaCaptura = "")
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            var servicioCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            var servCuentaInv = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            var servSucursales = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            var costo = servicioCosteo.ObtenerCostoFinalNuevo(idEmpresa, idSucursal, idCuentaInventario, idArticulo);

            var existencia = servicio.ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo, consultarCantidadProceso, fechaCaptura);

            decimal existenciaDestino = 0;
            // Two settings drive the third value: the key of the destination inventory account and
            // a comma-separated list of branch keys it applies to.
            var claveCuentaInventarioDestino = ObtenerConfiguracionDiveros("DiversosInventariosCuentadeInventarioPendientesPorSurtir", idEmpresa, idSucursal);
            var surcusalesQueAplican = ObtenerConfiguracionDiveros("DiversosInventariosSucursalesAplicaPendientesPorSurtir", idEmpresa, idSucursal);
            if (!string.IsNullOrEmpty(claveCuentaInventarioDestino.Trim()))
            {
                // A non-numeric setting makes int.Parse throw, and this action has no catch. A key
                // of 0 or less switches the extra lookup off.
                var clave = int.Parse(claveCuentaInventarioDestino);
                if (clave > 0)
                {
                    // An empty branch list means the setting applies to every branch; a non-empty
                    // list limits it to the branches listed.
                    var aun = true;
                    if (!string.IsNullOrEmpty(surcusalesQueAplican))
                    {
                        aun = false;
                        var arrSucurales = surcusalesQueAplican.Split(new Char[] { ',' });
                        foreach (var cveSucursal in arrSucurales)
                        {
                            // Entries are branch keys, not ids, so each one is resolved to an id
                            // within the company before it is compared. Example: with the list
                            // "3,7" and the current branch being key 7, aun becomes true on the
                            // second entry; with any other branch, existenciaDestino stays 0.
                            var idSucursalTemp = servSucursales.ObtenerSucursalPorClave(int.Parse(cveSucursal), idEmpresa).Id;
                            if (idSucursalTemp == idSucursal)
                            {
                                aun = true;
                                break;
                            }
                        }
                    }

                    if (aun)
                    {
                        // The idCuentaInventario parameter is overwritten with the destination
                        // account's id. Cost and the first stock figure were already computed from
                        // the original account.
                        idCuentaInventario = servCuentaInv.ObtenerCuentaInventariosPorClave(clave).Id;
                        existenciaDestino = servicio.ObtenerExistenciaArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo, consultarCantidadProceso, fechaCaptura);
                    }
                }
            }

            // The order is fixed: index 0 is cost, 1 is stock, 2 is destination stock.
            List<decimal> respuesta = new List<decimal>() { costo, existencia, existenciaDestino }; ;
            var array = respuesta.ToArray();
            return new JsonDataResult(JsonManager.ToJSON(array));
        }

        [SessionPerRequestFilter]
        public ActionResult TestMovimientos()
        {
            var ctx = ContextRegistry.GetContext();

            var sa = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            var ac = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            var imi = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            var ii = (IServiciosArticuloIdentificado)ctx.GetObject("ServiciosArticuloIdentificado");

            var articulo = sa.FindById((long)1);

            return new JsonDataResult("{success:true}");
        }


        /// <summary>
        /// Returns the purchase costing rows that the costing service reports as active for the
        /// article, serialized as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaComprasActivas(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            List<ArticuloCosteo> articulosCosteo = servicio.ObtenerListaComprasActivas(idEmpresa, idSucursal, idCuentaInventario, idArticulo, true, null);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulosCosteo, null));
        }

        /// <summary>
        /// Returns the purchase costing rows still available for the article in the account,
        /// serialized as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerExistenciasPEPS(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            List<ArticuloCosteo> articulosCosteo = servicio.ObtenerListaComprasDisponibles(idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(articulosCosteo, null));
        }

        /// <summary>
        /// Returns every costing row of the article in the given company, branch and account.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaArticuloCosteoPorArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, bool desdeKardex = false)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            var lstArticuloCosteo = servicio.ObtenerListaArticuloCosteoPorArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstArticuloCosteo, null));
        }

        /// <summary>
        /// Returns stock per warehouse for an article; both flags are forwarded to the service
        /// unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerExistenciaAlmacen(int idEmpresa, int idSucursal, long idArticulo, bool consultarCantidadProceso, bool salirSinExistencia)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");

            List<AlmacenExistencia> existenciaAlmacen = servicio.ObtenerExistenciaAlmacen(idEmpresa, idSucursal, idArticulo, consultarCantidadProceso, salirSinExistencia);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(existenciaAlmacen, ""));
        }

        /// <summary>
        /// Builds a tax-rule entity from the posted fields through the service, saves or updates
        /// it, and echoes the stored record in the reply.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarArticuloImpuestoAplicable(int id, int clave, string nombre, int idIVATrasladado, bool IVATrasladadoExcento, bool IVATrasladadoIncluidoPrecio, int idIEPSTrasladado, bool IEPSTrasladadoIncluidoPrecio, int idImpLocalTrasladado, bool ImpLocalTrasladadoIncluidoPrecio, int idISRRetenido, int idIVARetenido, string fecha_baja, string comentarios)
        {
            ArticuloImpuestoAplicable articuloImpuestoAplicable = new ArticuloImpuestoAplicable();

            var ctx = ContextRegistry.GetContext();
            var servArticuloImpuestoAplicable = (IServiciosArticuloImpuestoAplicable)ctx.GetObject("ServiciosArticuloImpuestoAplicable");

            articuloImpuestoAplicable = servArticuloImpuestoAplicable.ObtenerArticuloImpuestoAplicable(id, clave, nombre, idIVATrasladado, IVATrasladadoExcento,
                IVATrasladadoIncluidoPrecio, idIEPSTrasladado, IEPSTrasladadoIncluidoPrecio, idImpLocalTrasladado, ImpLocalTrasladadoIncluidoPrecio, idISRRetenido, idIVARetenido, fecha_baja, comentarios);

            // An id of 0 marks a new record to insert; any other id is treated as an existing
            // record to update.
            if (id == 0)
            {
                servArticuloImpuestoAplicable.Save(articuloImpuestoAplicable);
            }
            else
            {
                servArticuloImpuestoAplicable.Update(articuloImpuestoAplicable);
            }

            return new JsonDataResult("{success:true,registro:" + (VelleLio.Base.View.JsonManager.ConvertObjectToJSON(articuloImpuestoAplicable, "")) + "}");
        }

        /// <summary>
        /// Renders the default view with no data and, unlike the other actions here, carries no
        /// SessionPerRequestFilter.
        /// </summary>
        public ActionResult Lineas()
        {
            return View();
        }
    }
}
