/*
 * Serves the inventory JSON endpoints of this controller: kardex listings, monthly accumulations
 * and query years, identified series, customs (pedimento) information, article lookups by key, and
 * reassignment of lot detail rows to another lot. Every action resolves its services from the
 * Spring application context by name, calls one or a few service methods, and wraps the outcome in
 * a JsonDataResult. Several actions first load a Sucursal through ObtenerSucursalCatalogos and,
 * when it has both catalog codes, switch the company and branch ids to those catalog ids before
 * querying. Raw SQL runs against the current NHibernate transaction or the connection string held
 * by smgr.
 */
using System;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using log4net;
using Spring.Context.Support;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections;
using VelleLio.CFDI.Core;
using System.Web;
using System.Web.UI.WebControls;
using Ionic.Zip;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Xml.XPath;
using NHibernate;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController : SuperAdminController
    {
        #region kardex

        /// <summary>
        /// Builds the kardex rows for a grid from encoded keys sent by the client. Each key goes
        /// through ExtraeClaves with a kind number (1 company, 2 branch, 3 inventory account, 4
        /// article, 5 concepts, as used below), and the first four results go through int.Parse, so
        /// a result that is not numeric throws FormatException.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerKardexParaGrid(string fechaInicial, string fechaFinal, String claveEmpresa, String ClaveSucursal, string cuentaInventario, string claveArticulo,string claveConceptos, string costo, string cantidad, string origenDestino)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            IServiciosSucursal serviciosSuc = (IServiciosSucursal)factoria.GetObject("ServiciosSucursal");

            IList<ArticuloCosteo> resultado = new List<ArticuloCosteo>();
            int cuales = 0;

            // The branch key is resolved with company 0 when claveEmpresa is "0" or empty, and
            // with the parsed company otherwise.
            int empresa = int.Parse(ExtraeClaves(claveEmpresa, 1, 0, 0)); int sucursal = 0;
            if (claveEmpresa == "0" || string.IsNullOrEmpty(claveEmpresa))
                sucursal = int.Parse(ExtraeClaves(ClaveSucursal, 2, 0, 0));
            else
                sucursal = int.Parse(ExtraeClaves(ClaveSucursal, 2, empresa, 0));

            // cuenta starts at 0 and is separate from cuenta_: cuenta_ is the parsed inventory
            // account sent to the kardex query, while cuenta only feeds the branch lookup below
            // and the article key resolution.
            int cuenta = 0;
            int cuenta_ = int.Parse(ExtraeClaves(cuentaInventario, 3, 0, 0));

            // When the returned branch has both catalog codes, the company and cuenta are replaced
            // by the catalog ids, so the article key is resolved against the catalog owner rather
            // than the requested company.
            Sucursal suc = serviciosSuc.ObtenerSucursalCatalogos(cuenta);

            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                empresa = suc.CodigoCatalogoEmpresa.Id;
                cuenta = suc.CodigoCatalogoSucursal.Id;
            }

            long articulo = 0;
            // With no article key the article stays 0 and is passed to the service that way.
            if (!string.IsNullOrEmpty(claveArticulo))
                articulo = int.Parse(ExtraeClaves(claveArticulo, 4, empresa, cuenta));
            string conceptos = ExtraeClaves(claveConceptos, 5, 0, 0);
            DateTime? Fechaini = null;
            DateTime? Fechafin = null;

            // The date range is applied only when both dates are given; with either one missing
            // both stay null. The final date is moved to 23:59:59 of its day, so a final date
            // parsed as midnight still includes every movement of that day.
            if (!string.IsNullOrEmpty(fechaInicial) && !string.IsNullOrEmpty(fechaFinal))
            {
                Fechaini = Convert.ToDateTime(fechaInicial);
                DateTime dtFechaTmp = Convert.ToDateTime(fechaFinal);
                dtFechaTmp = dtFechaTmp.AddHours(23);
                dtFechaTmp = dtFechaTmp.AddMinutes(59);
                Fechafin = dtFechaTmp.AddSeconds(59);
            }
            // The literal true and cuales, which is always 0 here, go to the service unchanged,
            // together with the quantity, cost and origin/destination filters as raw strings.
            resultado = servicios.ObtenerListaArticuloCosteoPorArticulo(empresa, sucursal, cuenta_, articulo, true, cuales, Fechaini, Fechafin, conceptos, cantidad, costo, origenDestino);

            // Each row's detail must be non-null; the loop copies the parent movement's Clave onto
            // the detail's MovimientoInventarioClave so the serialized JSON carries it without the
            // parent. Rows whose detail has no parent movement keep whatever key they had.
            foreach (ArticuloCosteo r in resultado)
            {
                if (r.MovimientoInventarioDetalleAfecta.MovimientoInventario != null)
                {
                    r.MovimientoInventarioDetalleAfecta.MovimientoInventarioClave = r.MovimientoInventarioDetalleAfecta.MovimientoInventario.Clave;

                    if (r.MovimientoInventarioDetalleAfecta.ComprobanteFolio != 0 && r.MovimientoInventarioDetalleAfecta.Referencia != null)
                    {

                    }
                }
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }
        #endregion kardex
        /// <summary>
        /// Variant for the account statement: company, branch and account arrive as plain numeric
        /// ids and go straight to int.Parse, so anything non-numeric throws FormatException instead
        /// of being decoded by ExtraeClaves.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerKardexParaEstadodeCuenta(string fechaInicial, string fechaFinal, String idEmpresa_, String idSucursal_, string idCuentaInventario_, string claveArticulo, string claveConceptos, string costo, string cantidad, string origenDestino)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            IServiciosSucursal serviciosSuc = (IServiciosSucursal)factoria.GetObject("ServiciosSucursal");

            IList<ArticuloCosteo> resultado = new List<ArticuloCosteo>();
            int cuales = 0;

            int empresa_ = int.Parse(idEmpresa_);
            int sucursal_ = int.Parse(idSucursal_);
            int cuenta_ = int.Parse(idCuentaInventario_);


            // The branch is loaded with the requested branch id; unlike the grid version, the ids
            // below stay the requested ones.
            Sucursal suc = serviciosSuc.ObtenerSucursalCatalogos(sucursal_);

            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
            }

            long articulo = 0;
            // The article key is resolved within the requested company and branch; without a key
            // the article stays 0.
            if (!string.IsNullOrEmpty(claveArticulo))
                articulo = int.Parse(ExtraeClaves(claveArticulo, 4, empresa_, sucursal_));
            string conceptos = ExtraeClaves(claveConceptos, 5, 0, 0);

            // The rows come from a SQL-built listing; the dates are passed as the strings
            // received, without the end-of-day adjustment the grid action applies, and the
            // trailing arguments are fixed at an empty string, false and 0.
            resultado = servicios.GeneraciondeListadoArticuloCosteoPorSQL(empresa_, sucursal_, cuenta_, articulo, cuales, fechaInicial, fechaFinal, "", false, 0);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        #region consulta por docuemento movimiento
        /// <summary>
        /// Returns the receipt id and schema for a sales movement detail as one "first|second"
        /// string. The service result must hold at least two non-null elements; otherwise the
        /// exception path below handles it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerIdComprobanteyEsquemaPorIdMovimientoVentaDetalle(long idMovVentaDetalle, int tipo, int pantallaOrigen)
        {
            try
            {
                Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
                IServiciosMovimientoInventario serviciosMovInv = (IServiciosMovimientoInventario)factoria.GetObject("ServiciosMovimientoInventario");
                IServiciosVenta servicios = (IServiciosVenta)factoria.GetObject("ServiciosVenta");

                object[] results = serviciosMovInv.ObtenerIdComprobanteyEsquemaPorIdMovimientoVentaDetalle(idMovVentaDetalle, tipo, pantallaOrigen);

                return new JsonDataResult(String.Format("{0}|{1}", results[0].ToString(), results[1].ToString()));
            }
            catch (Exception ex)
            {
                // Any failure is logged under a logger named after the request URL, the current
                // transaction of smgr's current database is rolled back, and the exception message
                // itself is returned as the JSON payload, so callers must tell a message apart
                // from the "a|b" form.
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult(ex.Message);

            }
        }

        #endregion consulta por docuemento movimiento

        /// <summary>
        /// Returns the movement accumulation for one article, account, branch and company in the
        /// given year, serialized as the list of AcumuladoMensualCXC rows the service produces.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientoInventarioAcumulado(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int anio)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            List<AcumuladoMensualCXC> resultado = new List<AcumuladoMensualCXC>();
            resultado = servicios.ObtenerListaMovimientoInventarioAcumulado(idEmpresa, idSucursal, idCuentaInventario, idArticulo, anio);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        /// <summary>
        /// Returns the years the service reports for this article, account, branch and company,
        /// serialized as-is.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAniosdeConsulta(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();

            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            List<object> resultado = new List<object>();
            resultado = servicios.ObtenerAniosdeConsulta(idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }


        /// <summary>
        /// Returns the identified series available for the article; an empty list is answered with
        /// the literal string "false" rather than an empty JSON array.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeSeriesDisponiblesporArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            //Listado de Series Disponibles por Articulo
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            ListaArticuloIdentificado resultado = new ListaArticuloIdentificado(); 

            resultado = servicios.ObtenerArticulosIdentificadosXArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo);
            if (resultado.Count > 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
            }
            else
            {
                return new JsonDataResult("false");
            }
        }

        /// <summary>
        /// Returns the pedimento movement details for the article and customs record, optionally
        /// grouped; as above, no rows yields the string "false".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDetalleMovimientosPedimentoPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, int idInformacionAduanera, bool agrupar = false)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosInformacionAduanera servicios = (IServiciosInformacionAduanera)factoria.GetObject("ServiciosInformacionAduanera");
            IList<InformacionAduaneraDetalle> resultado = new List<InformacionAduaneraDetalle>();

            resultado = servicios.ObtenerDetalleMovimientosPedimentoPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, idCuentaInventario, idArticulo, idInformacionAduanera, agrupar);
            if (resultado.Count > 0)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
            }
            else
            {
                return new JsonDataResult("false");
            }
        }
        /// <summary>
        /// Returns customs information for an article as a JSON array. Branch configuration can
        /// override the caller's ascendente and controlPorDisponibles flags, and that choice
        /// selects which service query runs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerInformacionAduaneraporArticulo(
            int idEmpresa, long idArticulo, int idSucursal = 0, int idCuentaInventario = 0, string series = "",
            bool infoAduaneraBaseExistencia = false, bool ascendente = false, bool controlPorDisponibles = false,
            decimal cantidadSalidaPedimento = 0,
            bool agrupar = false)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            IServiciosConfiguracionGlobal serviciosConfigGlobal = (IServiciosConfiguracionGlobal)factoria.GetObject("ServiciosConfiguracionGlobal");
            InformacionAduanera resultado = null;
            List<InformacionAduanera> lst = new List<InformacionAduanera>();
            bool mostrarInformacionPedimento = false;
            #region saca si es sucursal transaccional
            // The configuration is read only when both company and branch are non-zero; otherwise
            // the caller's ascendente and controlPorDisponibles are used unchanged.
            if (idSucursal != 0 && idEmpresa != 0)
            {
                // The control flag stays false when the entry is missing or empty; a present value
                // goes through Convert.ToBoolean, which throws FormatException on text other than
                // true or false.
                ConfiguracionGlobal confmostrarInformacionPedimento = serviciosConfigGlobal.ObtenerCampoValorByCampo(idEmpresa, idSucursal, "DiversosVentasUtilizarControlPedimentosSCI");
                string valor = "";
                if (confmostrarInformacionPedimento != null)
                {
                    if (!string.IsNullOrEmpty(confmostrarInformacionPedimento.Valor))
                    {
                        valor = confmostrarInformacionPedimento.Valor;
                        mostrarInformacionPedimento = Convert.ToBoolean(valor);
                    }
                }

                // The output order defaults to 1 when the entry is missing or empty; 1 sets
                // ascendente to true and any other number sets it to false, replacing the value
                // the caller sent. For example a stored "2" gives descending order.
                int salidasPedimentoPor = 1;
                ConfiguracionGlobal configsalidasPedimentoPor = serviciosConfigGlobal.ObtenerCampoValorByCampo(idEmpresa, idSucursal, "DiversosVentasSalidasPedimentoPor");
                if (configsalidasPedimentoPor != null)
                {
                    if (!string.IsNullOrEmpty(configsalidasPedimentoPor.Valor))
                    {
                        valor = configsalidasPedimentoPor.Valor;
                        salidasPedimentoPor = int.Parse(valor);
                    }
                }
                if (salidasPedimentoPor == 1)
                    ascendente = true;
                else
                    ascendente = false;
            }
            #endregion saca si es sucursal transaccional
            // An enabled pedimento control forces the availability-based query even if the caller
            // asked otherwise.
            if (mostrarInformacionPedimento)
                controlPorDisponibles = true;

            if (controlPorDisponibles)
            {
                // This branch gets a list that honours available stock and the requested exit
                // quantity; an empty list answers "false".
                lst = servicios.ObtenerInformacionAduaneraporArticuloConControldeExistenciasPorSucursal(idEmpresa, idArticulo, idSucursal, idCuentaInventario, series, infoAduaneraBaseExistencia, ascendente, cantidadSalidaPedimento, agrupar);
                if (lst.Count > 0)
                {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst));
                }
                else
                {
                    return new JsonDataResult("false");
                }
            }
            else
            {
                // This branch gets at most one record; it is wrapped in a one-element list so both
                // branches return the same JSON shape, and null answers "false".
                resultado = servicios.ObtenerInformacionAduaneraporArticulo(idEmpresa, idArticulo, idSucursal, idCuentaInventario, series, infoAduaneraBaseExistencia, ascendente);
                if (resultado != null)
                {
                    lst.Add(resultado);
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst));
                }
                else
                {
                    return new JsonDataResult("false");
                }
            }

        }
        /// <summary>
        /// Looks up an article by key inside one company and branch, with the two flags false and
        /// an empty string, and wraps it as a success message whose payload is "registro:" followed
        /// by the article JSON; no match returns "{success:false}".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorEmpresaSucursal(string clave, int empresa, int sucursal)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloServicio servicios = (IServiciosArticuloServicio)factoria.GetObject("ServiciosArticuloServicio");
            ArticuloServicio resultado = servicios.BuscarArticuloPorEmpresaSucursal(clave, empresa, sucursal, false, false, "");
            if (resultado != null)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + JsonManager.ConvertObjectToJSON(resultado)));
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Same lookup as above, but the article is returned as bare JSON and a miss returns an
        /// empty string instead of a success flag, so callers test for an empty response.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloCompraPorEmpresaSucursalSL(string clave, int empresa, int sucursal)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloServicio serviciosArt = (IServiciosArticuloServicio)factoria.GetObject("ServiciosArticuloServicio");
            IServiciosSucursal serviciosSuc = (IServiciosSucursal)factoria.GetObject("ServiciosSucursal");

            ArticuloServicio resultado = serviciosArt.BuscarArticuloPorEmpresaSucursal(clave, empresa, sucursal,false,false,"");

            IServiciosArticuloCosteo servicios = (IServiciosArticuloCosteo)factoria.GetObject("ServiciosArticuloCosteo");
            
            if (resultado != null)
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
            else
                return new JsonDataResult("");
        }

        /// <summary>
        /// Looks up an article by key alone, without company or branch, using the same "registro:"
        /// success message and "{success:false}" miss response as the company/branch lookup.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarArticuloPorClave(string clave)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosArticuloServicio servicios = (IServiciosArticuloServicio)factoria.GetObject("ServiciosArticuloServicio");
            ArticuloServicio resultado = servicios.ObtenerArticuloServicioPorClave(clave);
            if (resultado != null)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + JsonManager.ConvertObjectToJSON(resultado)));
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }
        /// <summary>
        /// Moves lot movement detail rows to another lot and rebuilds lot balances. idLoteDetalle
        /// is a comma-separated id list; nothing runs when either argument is "0", and the response
        /// is then "0".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarIdsdelDetalleLOTES(string idLoteDetalle, string idLoteNuevo)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSuc = (IServiciosSucursal)factoria.GetObject("ServiciosSucursal");
            IServiciosLotesdeInventario servicios = (IServiciosLotesdeInventario)factoria.GetObject("ServiciosLotesdeInventario");

            IServiciosBaseDatos op = (IServiciosBaseDatos)factoria.GetObject("ServiciosBaseDatos");
            long Resultado = 0;

            decimal lote = (0);
            if (idLoteDetalle != "0" && idLoteNuevo != "0")
            {
                // Each id is trimmed and parsed as long before being joined back, so " 12, 7"
                // becomes "12,7" and any non-numeric entry throws FormatException before a query
                // runs.
                string idsDetalle = string.Join(",", Array.ConvertAll(idLoteDetalle.Split(','), x => long.Parse(x.Trim()).ToString()));
                long idLoteNuevoNum = long.Parse(idLoteNuevo);

                // The previous lot is read before the update; after the update these rows would
                // already point to the new lot and the old lot could not be found. The decimal
                // returned is later converted to long through its string form.
                string queryselecIdLote = "select idLote from tblLotesMovimientosDetalle  where id in ( " + idsDetalle + " ) ";
                lote = op.ObtenerFieldArticuloCosteo(NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase), queryselecIdLote);

                // Both statements run inside the current NHibernate transaction of smgr's current
                // database; the count returned by the update is what the action sends back.
                string queryUpdate = "update tblLotesMovimientosDetalle set idLote = " + idLoteNuevoNum + " where id in (" + idsDetalle + ") ";
                Resultado = op.EjecutarAccionTablaPorQuery(NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase), queryUpdate);
                long loteDelete = long.Parse(lote.ToString());

                // Balances are regenerated for the lot the rows left and, when it differs, for the
                // lot they joined, so both lots reflect the move.
                string Resultadov1 = servicios.RegenerarSaldoslotes(loteDelete);
                if (loteDelete != idLoteNuevoNum)
                {
                    string ResultadoMov = servicios.RegenerarSaldoslotes(idLoteNuevoNum);
                }
            }
            return new JsonDataResult(Resultado.ToString());
        }
        /// <summary>
        /// Returns the id of the article with the given key as plain text. The client sends "+" and
        /// "&amp;" as the tokens "_mas_" and "_ampersam_", and they are restored before the search.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarIdArticulo(int idEmpresa, int idSucursal, string clave)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSuc = (IServiciosSucursal)factoria.GetObject("ServiciosSucursal");
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)factoria.GetObject("ServiciosBaseDatos");
            clave = clave.Replace("_mas_", "+").Replace("_ampersam_", "&");

            // As in the other lookups, a branch with both catalog codes redirects the search to
            // the catalog company and branch.
            Sucursal suc = serviciosSuc.ObtenerSucursalCatalogos(idSucursal);

            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                idEmpresa = suc.CodigoCatalogoEmpresa.Id;
                idSucursal = suc.CodigoCatalogoSucursal.Id;
            }

            return new JsonDataResult(servicios.BuscarIdArticulo(idEmpresa, idSucursal, clave, NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase)).ToString());
        }

        /// <summary>
        /// Reports whether an article exists in the company and branch, matching the key against
        /// the main key, the three extra codes and the supplier's special code, and answering
        /// "{success:true}" or "{success:false}".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ExisteArticulo(int idEmpresa, int idSucursal, string clave)
        {
            Spring.Context.IApplicationContext factoria = ContextRegistry.GetContext();
            IServiciosSucursal serviciosSuc = (IServiciosSucursal)factoria.GetObject("ServiciosSucursal");
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)factoria.GetObject("ServiciosBaseDatos");
            Sucursal suc = serviciosSuc.ObtenerSucursalCatalogos(idSucursal);

            if (suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                idEmpresa = suc.CodigoCatalogoEmpresa.Id;
                idSucursal = suc.CodigoCatalogoSucursal.Id;
            }

            // A null key becomes empty, and each single quote is doubled so the key stays inside
            // the SQL string literals built below.
            string claveSegura = (clave ?? "").Replace("'", "''");
            // The query runs on smgr's connection string rather than the current transaction; top
            // 1 stops at the first match, so duplicates across the five columns still count as one
            // hit.
            long? resul = (long?)servicios.ExecuteScalar(smgr.cadenaConexion, "select top 1 id from tblArticulos " +
                "where idEmpresa = " + idEmpresa + " and idSucursal = " + idSucursal + " " +
                "and (clave = '" + claveSegura + "' or codigosExtras = '" + claveSegura + "' or codigosExtras2 = '" + claveSegura + "' " +
                "or codigosExtras3 = '" + claveSegura + "' or codigoEspecialProveedor = '" + claveSegura + "')");

            if (resul.HasValue)
            {
                return new JsonDataResult("{success:true}");
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }


    }
}
