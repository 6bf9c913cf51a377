/*
 * Answers the purchases screens with JSON: it computes the next article key, saves
 * purchase-by-product parameters, lists, adds and removes related vouchers, stages route and
 * platform listings for printing, saves series/folio settings and articles, and returns series,
 * lots and bulk-load results. Services are looked up by name from the Spring application context.
 * Raw SQL runs either on the current transaction that NHibernateHelper holds for the session's
 * database or on the session's connection string. The two print actions store their list and
 * report settings in session for a later print request to read. The two save actions that catch
 * exceptions log them under the request URL and roll back the current transaction.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using VelleLio.Base;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using log4net;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using System.Collections;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;
using Spring.Context;
using SuperADMINISTRADOR.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Controllers
{
        public partial class ComprasController : SuperAdminController
        {
            #region [Sync] Compras
            /// <summary>
            /// Returns the next article key as a JSON message. A base key from the user's profile
            /// takes priority, then the global setting for the related company and branch. If
            /// neither gives a key, it falls back to the service's last numeric key for the company
            /// and branch passed in.
            /// </summary>
            [SessionPerRequestFilter]
            public ActionResult ObtenerUltimaClaveNumero(int empresa, int sucursal)
            {
                // _ctx is used as a Spring application context: GetObject resolves each service by
                // its configured object name.
                IServiciosLinea servicioLinea = (IServiciosLinea)_ctx.GetObject("ServiciosLinea");
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)_ctx.GetObject("ServiciosBaseDatos");
                // The lookup query below runs on the request's current transaction for the session
                // database, so it shares that transaction's connection.
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // These start as the session's company and branch and are only replaced by the
                // branch's relation ids when its row is found. Only the configuration lookup uses
                // them; the final fallback uses the request parameters.
                int empresaId = int.Parse(sm.idEmpresa);
                int sucursalId = int.Parse(sm.idSucursal);

                // The branch id is formatted straight into the SQL text; it comes from parsing the
                // session value, so it is always an integer here.
                string sQuery = string.Format("select idRelacionEmpresa, idRelacionSucursal from tblSucursales with(nolock) where id = {0}", sucursalId);
                DataTable dt = _servicioBase.ObtenerDataTable(transaccion, sQuery);

                // With no matching branch row, the session ids are kept unchanged.
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    empresaId = int.Parse(dr[0].ToString());
                    sucursalId = int.Parse(dr[1].ToString());
                }

                IServiciosArticuloServicio servicio = (IServiciosArticuloServicio)_ctx.GetObject("ServiciosArticuloServicio");
                string clave = "";
                string ultimaClave = "";
                try
                {
                    // The profile's base key comes from joining tblPerfiles to the current user;
                    // isnull turns a missing value into an empty string so ToString does not see
                    // DBNull.
                    string base_ = _servicioBase.ExecuteScalar(sm.cadenaConexion, "select isnull(claveBaseParaArticulos,'') from tblPerfiles p with(nolock) inner join tblUsuarios u with(nolock) on u.idPerfil = p.id and u.id = " + sm.idUsuario).ToString();
                    if (!string.IsNullOrEmpty(base_))
                    {
                        clave = base_;
                    }
                    else
                    {
                        // The outer isnull returns an empty string when no
                        // 'DiversoEstructuraVehiculo' row exists for the company and branch, so
                        // the empty check below sends control to the fallback.
                        clave = _servicioBase.ExecuteScalar(sm.cadenaConexion, "select isnull((select top 1 isnull(valor,'') from tblConfiguracionGlobal WITH(NOLOCK) where idEmpresa = " + empresaId + " and idSucursal = " + sucursalId + " and  campo = 'DiversoEstructuraVehiculo'),'')").ToString();
                    }
                }
                catch
                {
                    // Any failure in either lookup is swallowed and treated as having no base key,
                    // so the numeric fallback is used instead.
                    clave = "";
                }

                // Example: with profile base "ABC", the service derives the next key from "ABC".
                // With both lookups empty, the request's empresa and sucursal pick the last
                // numeric key.
                if (!string.IsNullOrEmpty(clave))
                {
                    ultimaClave = servicio.ObtenerSiguienteClaveArticuloenBaseaClaveBase(clave);
                }
                else
                {
                    ultimaClave = servicio.ObtenerUltimaClaveNumero(empresa, sucursal);
                }
                // The key is concatenated into a single-quoted message, so the client receives it
                // as a raw string in the JSON-like text.
                return new JsonDataResult("{success:true,message:'" + ultimaClave + "'}");
            }
            #endregion
            #region [Nuevo] Compras por Productos==================================================

            /// <summary>
            /// Deserializes the report parameters from JSON and passes them, with the date range as
            /// strings, to the purchases service; it always answers success unless an exception
            /// escapes.
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult GuardarParametroComprasProducto(string objParametros, string fechaInicio, string fechaFin)
            {
                IServiciosCompra serviciosCompra = (IServiciosCompra)_ctx.GetObject("ServiciosCompra");

                rptVentasProductoUI parametros = (rptVentasProductoUI)JsonManager.ConvertJsonToObject(typeof(rptVentasProductoUI), objParametros);

                serviciosCompra.ObtenerComprasProducto(parametros, fechaInicio, fechaFin);

                return new JsonDataResult("{success:true}");
            }
            #endregion
            #region [Nuevo] Comprobaantes relacionados



            /// <summary>
            /// Lists the vouchers related to the purchase with the given id. It reads a SQL script
            /// from disk, substitutes the id and maps each result row into a
            /// ComprobanteRelacionado.
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult BuscarComprobantesRelacionados(long id)
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                List<ComprobanteRelacionado> comprobantes = new List<ComprobanteRelacionado>();

                // The script path is relative to the application's base directory, so the
                // Scripts\Compras folder must be deployed beside the site.
                string folder = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Compras\ComprobantesRelacionados.sql";
                string strSQL = Tools.LeerArchivo(folder);
                // The @@ID token in the script is replaced textually with the numeric id; every
                // occurrence is substituted.
                strSQL = strSQL.Replace("@@ID", id.ToString());
                DataTable dt = _servicioBase.ObtenerDataTable(transaccion, strSQL);


                // Column positions are fixed: id, company, branch, voucher type, series-folio,
                // purchase order, subtotal, VAT and total, in that order, so the script's select
                // list must keep this order.
                foreach (DataRow dr in dt.Rows)
                {
                    comprobantes.Add(new ComprobanteRelacionado
                    {
                        Id = Convert.ToInt64(dr[0]),
                        Empresa = Convert.ToInt32(dr[1]),
                        Sucursal = Convert.ToInt32(dr[2]),
                        TipoComprobante = Convert.ToInt32(dr[3]),
                        SerieFolio = dr[4].ToString(),
                        OrdenCompra = dr[5].ToString(),
                        SubTotal = Convert.ToDecimal(dr[6]),
                        IVA = Convert.ToDecimal(dr[7]),
                        Total = Convert.ToDecimal(dr[8])
                    });
                }

                // An empty result set serializes as an empty list rather than an error.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(comprobantes, null));
            }

            [SessionPerRequestFilter]
            public ActionResult EliminarRelacionComprobante(long id)
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // The script file is read on every call, so edits to it take effect without
                // rebuilding.
                string folder = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Compras\ComprobantesRelacionadosEliminar.sql";
                string strSQL = Tools.LeerArchivo(folder);
                strSQL = strSQL.Replace("@@ID", id.ToString());
                _servicioBase.ExecuteNonQuery(strSQL, transaccion);

                return new JsonDataResult("{success:true}");
            }

            [SessionPerRequestFilter]
            public ActionResult AgregarRelacionComprobante(long idCompra, string idsDocumentoCopia)
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                string folder = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Compras\ComprobantesRelacionadosAgregar.sql";
                string strSQL = Tools.LeerArchivo(folder);
                // Only digits and commas are kept from the incoming id list; for example "12, 7;x"
                // becomes "12,7". A null list stays null.
                string idsSeguros = idsDocumentoCopia == null ? null : new string(idsDocumentoCopia.Where(ch => char.IsDigit(ch) || ch == ',').ToArray());
                // Replace is applied in order, @@IdCompra first, then @@IdDocumentoCopia.
                strSQL = strSQL.Replace("@@IdCompra", idCompra.ToString()).Replace("@@IdDocumentoCopia", idsSeguros);
                _servicioBase.ExecuteNonQuery(strSQL, transaccion);

                return new JsonDataResult("{success:true}");
            }
            #endregion
            #region [Nuevo][PIFO] 6. Rutas Plataformas

            /// <summary>
            /// Loads the platform routes matching the optional filter together with their company,
            /// then stores the list and print settings in session and answers success without
            /// returning the rows.
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult ImprimirRutasPlataformas(string where, string nombreReporte)
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                List<RutaPlataforma> lRutasPlataformas = new List<RutaPlataforma>();
                // The caller's filter is appended after "where 1=1", so it is prefixed with " and
                // "; an empty or null filter leaves the query unfiltered.
                if (!string.IsNullOrEmpty(where))
                {
                    where = " and " + where;
                }

                // isnull on each weekday column turns missing flags into 0, so the bool casts
                // below never see DBNull.
                string strSQL = string.Format(@"
                                    select 
                                      ruta.id,
                                      emp.clave,
                                      emp.nombre,
                                      ruta.clave,
                                      ruta.nombre,
                                      isnull(ruta.lunes,0),
                                      isnull(ruta.martes,0),
                                      isnull(ruta.miercoles,0),
                                      isnull(ruta.jueves,0),
                                      isnull(ruta.viernes,0),
                                      isnull(ruta.sabado,0),
                                      isnull(ruta.domingo,0)
                                  from tblRutasPlataformas ruta with(nolock)
                                  inner join tblEmpresas emp with(nolock) on emp.id = ruta.idEmpresa where 1=1 {0}", where);
                // This query runs on the session's connection string rather than on the current
                // transaction used by other actions.
                DataTable dt = _servicioBase.ObtenerDataTable(sm.cadenaConexion, strSQL);
                foreach (DataRow rw in dt.Rows)
                {
                    // Direct casts unbox the values, so the id and key columns must be SQL int and
                    // the weekday columns bit; other column types would throw
                    // InvalidCastException.
                    lRutasPlataformas.Add(new RutaPlataforma
                    {
                        Id = (int)rw[0],
                        Empresa = new EmpresaDTO
                        {
                            Clave = (int)rw[1],
                            Nombre = rw[2].ToString()
                        },
                        Clave = (int)rw[3],
                        Nombre = rw[4].ToString(),
                        Lunes = (bool)rw[5],
                        Martes = (bool)rw[6],
                        Miercoles = (bool)rw[7],
                        Jueves = (bool)rw[8],
                        Viernes = (bool)rw[9],
                        Sabado = (bool)rw[10],
                        Domingo = (bool)rw[11]
                    });
                }
                // The print settings mark the report type as "true" and name the entity
                // "RutaPlataforma", with empty HQL, screen name and zero count.
                ParametrosReporteDTO parUbi = new ParametrosReporteDTO();
                parUbi.Titulo = nombreReporte;
                parUbi.TipoReporte = "true";
                parUbi.Entidad = "RutaPlataforma";
                parUbi.Hql = "";
                parUbi.NombrePantalla = "";
                parUbi.NumeroCeros = "";
                // The later print request reads these two session keys, so the list and parameters
                // must both be stored under exactly these names.
                Session.Add("ImpresionListObject", lRutasPlataformas);
                Session.Add("ImpresionParametros", parUbi);

                return new JsonDataResult("{success:true}");
            }
            #endregion

            #region [Nuevo][PIFO] 5. Mantenimiento de Plataformas

            /// <summary>
            /// Same flow as the route listing: filter, query, map, then stage the platforms and
            /// their print settings in session under the shared keys with entity "Plataforma".
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult ImprimirPlataformas(string where, string nombreReporte)
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

                List<Plataforma> lPlataformas = new List<Plataforma>();
                if (!string.IsNullOrEmpty(where))
                {
                    where = " and " + where;
                }

                // Unlike the route query, the platform id comes last in the select list (index 8);
                // the optional text columns are wrapped in isnull so ToString yields an empty
                // string instead of DBNull's text.
                string strSQL = string.Format(@"
                                    select 
                                      emp.clave,
                                      emp.nombre,
                                      plataforma.clave,
                                      plataforma.nombre,
                                      isnull(plataforma.numeroEconomico,''),
                                      isnull(plataforma.marca,''),
                                      isnull(plataforma.placas,''),
                                      condicion.nombre,
                                      plataforma.id
                                    from tblPlataformas plataforma with(nolock)
                                    inner join tblEmpresas emp with(nolock) on emp.id = plataforma.idEmpresa
                                    inner join tblCondicionesPlataformas condicion with(nolock) on condicion.id = plataforma.idCondicion where 1=1 {0}", where);
                DataTable dt = _servicioBase.ObtenerDataTable(sm.cadenaConexion, strSQL);
                foreach (DataRow rw in dt.Rows)
                {
                    // Only the condition's name is loaded, so the CondicionPlataforma objects
                    // carry no id.
                    lPlataformas.Add(new Plataforma
                    {
                        Id = (int)rw[8],
                        Empresa = new EmpresaDTO
                        {
                            Clave = (int)rw[0],
                            Nombre = rw[1].ToString()
                        },
                        Clave = (int)rw[2],
                        Nombre = rw[3].ToString(),
                        NumeroEconomico = rw[4].ToString(),
                        Marca = rw[5].ToString(),
                        Placas = rw[6].ToString(),
                        Condicion = new CondicionPlataforma
                        {
                            Nombre = rw[7].ToString()
                        }
                    });
                }
                ParametrosReporteDTO parUbi = new ParametrosReporteDTO();
                parUbi.Titulo = nombreReporte;
                parUbi.TipoReporte = "true";
                parUbi.Entidad = "Plataforma";
                parUbi.Hql = "";
                parUbi.NombrePantalla = "";
                parUbi.NumeroCeros = "";
                Session.Add("ImpresionListObject", lPlataformas);
                Session.Add("ImpresionParametros", parUbi);

                return new JsonDataResult("{success:true}");
            }
            #endregion
            #region [Multi_Sucursales][Nuevo][Sync]
            /// <summary>
            /// Creates or updates a purchase series/folio configuration. The service builds the
            /// entity from the scalar parameters, this action sets the remaining flags afterwards,
            /// and it saves when the resulting Id is 0 or updates otherwise. Success returns
            /// "true|" followed by the entity JSON; failure returns a success:false object.
            /// </summary>
            [SessionPerRequestFilter]
            public ActionResult GuardarSeriesFoliosComprobanteCompraSL(int iId, int iClave, int iEmpresa, int iSucursal, int iTipoDocto, string strSerie, string strDescripcion, int iEsquema, string arrayHistFolios, long iUltimoFolio, int iNumeroRegistrosPagina, string strFiltroSucursales, string strFiltroTipoDoctos, string strFormatoImpresion, bool retenerIVA, bool retenerISR, bool bCartaPorte, bool imprimirObservaciones, string observaciones, bool razonarComprobantes, string razonProveedor, string razonesComprobantes, int idImpuesto, string nombreLogotipo, string nombreLogotipoTiquetera, string nombreCedula, string lema, int idRegimen, bool otrosCargos, string strComentarioIG, string dateAltaIG, string dateBajaIG, string strSegundoFormatoImpresion, string strFormatoAvisoPago, string cuerpoCorreo = "", bool esParaEnvioPlataformas = false, string tiposAsignadosPorSerieCompra = "", bool solicitarDepartamentoDetalle = false, bool noCapturarRenglones = false, string objGenerarPoliza = "", string objGenerarPoliza2 = "", int CuentaSAInventario = 0, bool solicitarDatosMedicos = false, bool cuentaContableObligatoria = false)
            {
                try
                {
                    IServiciosSerieFolioComprobanteCompra servicioSerieFolioComprobanteCompra = (IServiciosSerieFolioComprobanteCompra)_ctx.GetObject("ServiciosSerieFolioComprobanteCompra");

                    // The folio history arrives as a string and is converted into an array of
                    // arrays for the service.
                    Array[] hidFolios = JScript.ConvertirEnArreglo(arrayHistFolios);

                    EmpresaDTO objEmpresa = new EmpresaDTO() { Id = iEmpresa };
                    SucursalDTO objSucursal = new SucursalDTO() { Id = iSucursal };
                    TipoComprobanteCompra objComprobanteCompra = new TipoComprobanteCompra() { Id = iTipoDocto };
                    Esquema objEsquema = new Esquema() { Id = iEsquema };
                    // Related entities are passed as stubs holding only an Id; the regime stays
                    // null when idRegimen is 0, meaning none chosen.
                    c_RegimenFiscal objRegimen = null;

                    if (idRegimen != 0)
                    {
                        objRegimen = new c_RegimenFiscal() { Id = idRegimen };
                    }


                    IList<CSD> lstCSD = new List<CSD>();
                    InformacionGenerica momento = new InformacionGenerica();

                    if (!string.IsNullOrEmpty(strComentarioIG)) { momento.Comentario = strComentarioIG; }
                    // The registration date defaults to today when none is sent; the removal date
                    // is cleared when empty.
                    momento.Alta = string.IsNullOrEmpty(dateAltaIG) ? DateTime.Today : Convert.ToDateTime(dateAltaIG);
                    if (!string.IsNullOrEmpty(dateBajaIG)) momento.Baja = Convert.ToDateTime(dateBajaIG); else momento.Baja = null;
                    // A change date is set only when editing an existing record (iId not 0); new
                    // records keep it null.
                    if (iId.Equals(0)) momento.Cambio = null; else momento.Cambio = DateTime.Today;
                    UsuarioDTO objUsuario = new UsuarioDTO(int.Parse(sm.idUsuario));
                    momento.CodigoPersona = objUsuario;

                    if (!string.IsNullOrEmpty(observaciones))
                    {
                        // The client encodes ampersands in the observations as "ampersam;", which
                        // is turned back into "&" before saving.
                        observaciones = observaciones.Replace("ampersam;", "&");
                    }

                    SerieFolioComprobanteCompra serieFolioComprobanteCompra;

                    // The literal false and "" arguments fill two service parameters that this
                    // action never takes from the request.
                    serieFolioComprobanteCompra = servicioSerieFolioComprobanteCompra.ObtenerSerieFolioComprobante(
                        iId, iClave, objEmpresa, objSucursal, objComprobanteCompra, strSerie, strDescripcion, objEsquema, strFiltroSucursales, strFiltroTipoDoctos,
                        hidFolios, strFormatoImpresion, iUltimoFolio, momento, retenerIVA, retenerISR, bCartaPorte, false, "", imprimirObservaciones, observaciones, otrosCargos,
                        razonarComprobantes, razonProveedor, razonesComprobantes, idImpuesto, nombreLogotipo, nombreLogotipoTiquetera, nombreCedula, lema, objRegimen, iNumeroRegistrosPagina, strSegundoFormatoImpresion, strFormatoAvisoPago, cuerpoCorreo, objGenerarPoliza, objGenerarPoliza2
                    );

                    serieFolioComprobanteCompra.EsParaEnvioPlataforma = esParaEnvioPlataformas;
                    serieFolioComprobanteCompra.TiposAsignadosPorSerieCompra = tiposAsignadosPorSerieCompra;
                    serieFolioComprobanteCompra.SolicitarDepartamentoDetalle = solicitarDepartamentoDetalle;
                    serieFolioComprobanteCompra.NoPermitirCapturarRenglones = noCapturarRenglones;
                    if (CuentaSAInventario != 0) {
                        // The inventory account is assigned only when a non-zero id is sent;
                        // otherwise whatever the service set is left as is.
                        serieFolioComprobanteCompra.CuentaSAInventario = new CuentaInventario {
                            Id = CuentaSAInventario
                        };
						}
                    serieFolioComprobanteCompra.SolicitarDatosMedicos = solicitarDatosMedicos;
                    serieFolioComprobanteCompra.CuentaContableObligatoria = cuentaContableObligatoria;

                    // Which path runs depends on the Id of the entity the service returned, not
                    // directly on iId.
                    if (serieFolioComprobanteCompra.Id.Equals(0)) servicioSerieFolioComprobanteCompra.Save(serieFolioComprobanteCompra); else servicioSerieFolioComprobanteCompra.Update(serieFolioComprobanteCompra);


                    return new JsonDataResult("true" + "|" + JsonManager.ConvertObjectToJSON(serieFolioComprobanteCompra, ""));
                }
                catch (Exception e)
                {
                    // The logger is named after the request URL, and the current transaction is
                    // rolled back before the error message is returned.
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(e);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:\"" + e.Message + "\"}");
                }
            }

            /// <summary>
            /// Saves an article created from the purchase screen. It moves the article to the
            /// branch's vehicle or relation company and branch, applies the predefined article
            /// settings and starts one zero-priced sale price history entry.
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult GuardarArticuloEnCompra(string articulo)
            {
                IServiciosBaseDatos _servicioBase = (IServiciosBaseDatos)_ctx.GetObject("ServiciosBaseDatos");
                IServiciosArticuloServicio serviceArticulo = (IServiciosArticuloServicio)_ctx.GetObject("ServiciosArticuloServicio");
                SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());


                ArticuloServicio obiArticulo = (ArticuloServicio)JsonManager.ConvertJsonToObject(typeof(ArticuloServicio), articulo);
                // All predefined rows are read with no filter; only their columns 7 (sales without
                // stock) and 8 (tax id) are used below.
                DataTable dtpred = _servicioBase.ObtenerDataTable(transaccion, "select idEmpresa,idSucursal,idClase,idTipo,IdCategoria,IdNivel,IdCuentaInventario,PermitirSalidasSinExistencia,idImpuesto from tblPredefinidosArticulos with(nolock)");
                // Columns are vehicle company, vehicle branch, relation company and relation
                // branch, in that order; the code reads the first row.
                DataTable dtempresaSucursal = _servicioBase.ObtenerDataTable(transaccion, "select idEmpresaVehiculo, idSucursalVehiculo,idRelacionEmpresa,idRelacionSucursal from tblSucursales with(nolock) where id = " + obiArticulo.Sucursal.Id);
                int empresa = obiArticulo.Empresa.Id;
                int sucursal = obiArticulo.Sucursal.Id;
                // The vehicle branch pair wins when its branch column is not empty; otherwise the
                // relation pair is used if its branch is set; otherwise the article keeps its own
                // company and branch.
                if (!string.IsNullOrEmpty(dtempresaSucursal.Rows[0][1].ToString()))
                {
                    empresa = int.Parse(dtempresaSucursal.Rows[0][0].ToString());
                    sucursal = int.Parse(dtempresaSucursal.Rows[0][1].ToString());
                }
                else
                {
                    if (!string.IsNullOrEmpty(dtempresaSucursal.Rows[0][3].ToString()))
                    {
                        empresa = int.Parse(dtempresaSucursal.Rows[0][2].ToString());
                        sucursal = int.Parse(dtempresaSucursal.Rows[0][3].ToString());
                    }
                }
                try
                {
                    if (dtpred.Rows.Count > 0)
                    {
                        // Each predefined row overwrites the same fields, so with several rows the
                        // last one decides the stock flag. The tax from the first row is kept,
                        // because ImpuestoLista is no longer null after the first pass.
                        foreach (DataRow item in dtpred.Rows)
                        {
                            obiArticulo.Empresa = new EmpresaDTO() { Id = empresa };
                            obiArticulo.Sucursal = new SucursalDTO() { Id = sucursal };
                            obiArticulo.NombreCorto = obiArticulo.Nombre;
                            obiArticulo.UnidadMedidaUno = obiArticulo.UnidadMedidaCompra;
                            // Sales without stock are allowed only when the column's text is
                            // exactly "1".
                            obiArticulo.SalidasSinExistencia = item[7].ToString() == "1" ? true : false;
                            // A tax sent with the article is kept as the current tax; otherwise
                            // both tax fields take the predefined tax id.
                            if (obiArticulo.ImpuestoLista != null)
                            {
                                obiArticulo.ImpuestoActual = obiArticulo.ImpuestoLista;
                            }
                            else
                            {
                                obiArticulo.ImpuestoActual = new ArticuloImpuestoAplicable() { Id = int.Parse(item[8].ToString()) };
                                obiArticulo.ImpuestoLista = new ArticuloImpuestoAplicable() { Id = int.Parse(item[8].ToString()) };
                            }

                            ArticuloHistoricoPrecioVenta obiArticuloHistorico = new ArticuloHistoricoPrecioVenta();

                            // The price history list is recreated on each pass, so the saved
                            // article carries exactly one history entry: base price 0.00 from now,
                            // under the article's list tax.
                            obiArticulo.HistoricosPrecioVenta = new List<ArticuloHistoricoPrecioVenta>();

                            obiArticuloHistorico.PrecioBase = 0.00M;
                            obiArticuloHistorico.Impuesto = new ArticuloImpuestoAplicable() { Id = obiArticulo.ImpuestoLista.Id };
                            obiArticuloHistorico.Articulo = obiArticulo;
                            obiArticuloHistorico.Desde = System.DateTime.Now;

                            obiArticulo.HistoricosPrecioVenta.Add(obiArticuloHistorico);
                            // The author id is written into the existing InformacionGenerica
                            // object, so the incoming JSON must include it with a CodigoPersona.
                            obiArticulo.InformacionGenerica.CodigoPersona.Id = int.Parse(sm.idUsuario);
                        }
                        // Saving happens once after the loop. With no predefined rows nothing is
                        // saved and a failure message explains why.
                        serviceArticulo.Save(obiArticulo);
                        return new JsonDataResult("{success:true,message:'Articulo guardado'}");
                    }
                    return new JsonDataResult("{success:false,message:'No se han definido los predefinidos para el Articulo'}");
                }
                catch (Exception e)
                {
                    LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(e);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'No se puede Guardar el Archivo'}");
                }
            }

            /// <summary>
            /// Returns the series for a company, branch and document type, shaped by ConsultaSeries
            /// into generic lookup rows for the client.
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult ObtenerSeriesDesdeFiltroDocumentoSL(int iempresa, int isucursal, int idocumento)
            {

                IServiciosSerieFolioComprobanteCompra servicioSerieFolioComprobanteCompra = (IServiciosSerieFolioComprobanteCompra)_ctx.GetObject("ServiciosSerieFolioComprobanteCompra");

                IList<SerieFolioComprobanteCompra> lstSerieFolioComprobanteCompra = servicioSerieFolioComprobanteCompra.ObtenerSeriesDesdeFiltroComprobante(iempresa, isucursal, idocumento);

                IList<ConsultaGenerica> consultaGenerica = ConsultaSeries(lstSerieFolioComprobanteCompra);

                return new JsonDataResult(JsonManager.ConvertObjectToJSON(consultaGenerica, string.Empty));

            }

            /// <summary>
            /// Lists inventory lots for a purchase detail id; the id string must parse as a long or
            /// the action throws.
            /// </summary>
            [TransaccionSinBloqueos]
            public ActionResult ObtenerLotesPorDetalle(string idDetalle)
            {
                IServiciosMovimientoInventario _servicemimiento = (IServiciosMovimientoInventario)_ctx.GetObject("ServiciosMovimientoInventario");
                IList<LotesdeInventario> lstlote = _servicemimiento.ObtenerListaLotesPorIdCompraDetalle(long.Parse(idDetalle));
                if (lstlote != null)
                {
                    // The lot list JSON is Base64-encoded so it can sit inside the single-quoted
                    // message; an empty list still counts as success, and only a null result
                    // reports that no lots were found.
                    return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lstlote, string.Empty)) + "'}");
                }
                return new JsonDataResult("{success:false,message:'No se Encontraron Lotes'}");
            }
            #endregion
            #region [CargaMasivas] Compras y Articulos
            /// <summary>
            /// Passes the raw string of articles not found to the purchases service to insert
            /// supplier keys; the reply carries a Base64-encoded JSON empty string as its message.
            /// </summary>
            [SessionPerRequestFilter]
            public ActionResult InsertarClaveProveedor(string ArtNoEncontrados)
            {
                IServiciosCompra _servicecompra = (IServiciosCompra)_ctx.GetObject("ServiciosCompra");

                _servicecompra.InsertarClaveProveedor(ArtNoEncontrados);
                return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON("", string.Empty)) + "'}");
            }

            /// <summary>
            /// Hands the same kind of raw article string to the price list detail service to insert
            /// the missing articles, answering with the same encoded empty message.
            /// </summary>
            [SessionPerRequestFilter]
            public ActionResult InsertarArticulosNoEncontrados(string ArtNoEncontrados)
            {
                IServiciosMantenimientoDetalleDeListaDePrecio _serviceDetalleLista = (IServiciosMantenimientoDetalleDeListaDePrecio)_ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
                _serviceDetalleLista.InsertarArticulosNoEncontrados(ArtNoEncontrados);

                return new JsonDataResult("{success:true,message:'" + EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON("", string.Empty)) + "'}");
            }

            #endregion
        }
}
#pragma warning restore 1591
