/*
 * MVC actions for inventory lots, profit charts, average-cost reports, supplier kardex and article
 * images. Each action takes its service objects from the Spring context on every call, passes the
 * request values to them and returns JSON, often an empty string when the service returns null.
 * The report actions do not return their rows. They store the list and a ParametrosReporteDTO in
 * session under "ImpresionListObject" and "ImpresionParametros", and the reply only signals
 * success. The kardex actions read their filters from one pipe-separated string whose field
 * positions are fixed. The image upload writes the raw request body to disk after checking that
 * the target folder stays under the root folder for the current database.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.Mvc;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context.Support;
using VelleLio.Base.ActionFilters;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Handlers;
using System.Configuration;
using Ionic.Zip;
using System.IO;
using VelleLio.CFDI.Core;
using VelleLio.CFD;
using System.Web;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Configuration;
using VelleLio.Infraestructure.Core;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class InventariosController : SuperAdminController
    {
        #region LOTES

        /// <summary>
        /// Returns the available lots for an article as JSON. The lots are ordered by least
        /// remaining shelf life, then by latest entry date, as the enum passed to the service
        /// selects.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLotesDisponibles(int idEmpresa = 0, int idSucursal = 0, int claveCuentaInventario = 0, string claveArticulo = "", int tipoSaldo = 0, decimal cantidadAsignar = (decimal)0.0)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario servLotes = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosCuentaInventario servCuentasInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosArticuloServicio servArticulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");            
            // The account is looked up by the key as it arrives, before the key is reset to 0
            // below.
            CuentaInventario cuenta = servCuentasInventario.ObtenerCuentaInventariosPorClave(claveCuentaInventario);

            // All four of empresa, sucursal, article key and balance type must be set, or the
            // reply is an empty string. When they are set, the account key is replaced by 0, so
            // the service is always queried with account 0.
            if (idEmpresa != 0 && idSucursal != 0 && claveArticulo != "" && tipoSaldo != 0)
            {
                claveCuentaInventario = 0;
            }
            else
            {
                return new JsonDataResult(string.Empty);
            }

            // The false flag and the cantidadAsignar amount (default 0) are passed through
            // unchanged.
            IList<LotesdeInventario> listaLotes = servLotes.ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, claveCuentaInventario, claveArticulo, tipoSaldo, cantidadAsignar, false, enumOrdenadoLotesDisponibles.MenorFechadeCaducidadRestanteMayorFechadeEntrada);

            if (listaLotes == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaLotes));
        }

        /// <summary>
        /// Lists lots restricted to the articles that ProduccionInsumos marks as insumos. The
        /// empresa and sucursal ids stay strings here.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLotesListaPorConfiguracion(string idEmpresa, string idSucursal, enumTipoSaldoLotes tipoSaldo)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario servLotes = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosCuentaInventario servCuentasInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosArticuloServicio servArticulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosProduccionInsumos servProduccionInsumos = (IServiciosProduccionInsumos)ctx.GetObject("ServiciosProduccionInsumos");            
            // The service receives this article list, which makes this action differ from
            // ObtenerLotesListaCompletaParaReporte.
            List<ProduccionInsumos> lst = servProduccionInsumos.ObtenerArticulosInsumosParaLotes(enumTipoProductoProduccion.Insumos);
            IList<LotesdeInventario> listaLotes = servLotes.ObtenerLotesporEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, lst, tipoSaldo);
            
            if (listaLotes == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaLotes));
        }

        /// <summary>
        /// Same query as the configured variant. The account and article keys are accepted but not
        /// passed on.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerLotesListaCompletaParaReporte(string idEmpresa, string idSucursal, string claveCuentaInventario, string claveArticulo, enumTipoSaldoLotes tipoSaldo)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario servLotes = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IServiciosCuentaInventario servCuentasInventario = (IServiciosCuentaInventario)ctx.GetObject("ServiciosCuentaInventario");
            IServiciosArticuloServicio servArticulos = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosProduccionInsumos servProduccionInsumos = (IServiciosProduccionInsumos)ctx.GetObject("ServiciosProduccionInsumos");
            // An empty article list goes to the service where the other variant passes the insumos
            // list.
            List<ProduccionInsumos> lst = new List<ProduccionInsumos>();
            IList<LotesdeInventario> listaLotes = servLotes.ObtenerLotesporEmpresaSucursalCuentaArticulo(idEmpresa, idSucursal, lst, tipoSaldo);

            if (listaLotes == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaLotes));
        }

        /// <summary>
        /// Searches lots by their text identifier. A null result becomes an empty string; any
        /// non-null list, even an empty one, is serialized.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarLotedeInventarioporIdentificador(string identificador)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario serv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IList<LotesdeInventario> lista = serv.BuscarLotedeInventarioporIdentificador(identificador);
            if (lista == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Same as the identifier search but keyed by the numeric lot id. The service still returns
        /// a list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarLotedeInventarioporId(int id)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario serv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            IList<LotesdeInventario> lista = serv.BuscarLotedeInventarioporId(id);
            if (lista == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista));
        }

        /// <summary>
        /// Applies a manual balance adjustment to one lot and returns the updated lot as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAjusteSaldoLote(int idLote, string entradas, string salidas, string saldo, string saldoAjustado, string razonAjuste)
        {
            // Each amount defaults to 0 when its string is null or empty. For example, entradas ""
            // and salidas "5" reach the service as 0 and 5.
            decimal saldoAjustar = 0;
            decimal saldoActual = 0;
            decimal totalSalidas = 0;
            decimal totalEntradas = 0;
            // decimal.Parse uses the server's current culture, and non-numeric text throws a
            // FormatException that this action does not catch.
            if (!string.IsNullOrEmpty(entradas))
            {
                totalEntradas = decimal.Parse(entradas);
            }
            if (!string.IsNullOrEmpty(salidas))
            {
                totalSalidas = decimal.Parse(salidas);
            }
            if (!string.IsNullOrEmpty(saldo))
            {
                saldoActual = decimal.Parse(saldo);
            }
            if (!string.IsNullOrEmpty(saldoAjustado))
            {
                saldoAjustar = decimal.Parse(saldoAjustado);
            }
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario serv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            // All four amounts and the reason go to the service together; how the new balance is
            // computed is left to the service.
            LotesdeInventario lote = serv.AplicarAjusteSaldoLote(idLote, totalEntradas, totalSalidas, saldoActual, saldoAjustar, razonAjuste);
            if (lote == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lote));    
        }

        /// <summary>
        /// Updates a lot's identifier, expiry date and notes. The date is passed as the raw string,
        /// so any parsing happens in the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EditarDatosdeIdentificaciondeLotes(int idLote, string identificadorLote, string fechaCaducidad, string observaciones)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario serv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");
            LotesdeInventario lote = serv.EditarDatosdeIdentificaciondeLotes(idLote, identificadorLote, fechaCaducidad, observaciones);
            if (lote == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(lote)); 
        }
        
        /// <summary>
        /// Creates a lot that has no prior record from the given article, serie, folio, lot name,
        /// expiry, quantity and registration date. The cantidad value is bound directly as a
        /// decimal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult InsertarLotesNoRegistrados(string articulo, string serie, string folio, string lote, string fechaCaducidad, decimal cantidad, string fechaRegistro, string observaciones, int idCuentaInventario)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosLotesdeInventario serv = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");

            LotesdeInventario nuevoLote = serv.InsertarLotesNoRegistrados(articulo, serie, folio, lote, fechaCaducidad, cantidad, fechaRegistro, observaciones, idCuentaInventario);

            if (nuevoLote == null)
                return new JsonDataResult(string.Empty);
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(nuevoLote));

        }
        #endregion LOTES

        #region "REPORTE DE UTILIDAD GRAFICO"
        /// <summary>
        /// Builds the profit chart data and stores it in session for printing. The reply never
        /// carries the data, only success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosGraficaUtilidad(string sql, int agrupado, int tipoGrafica, string rangoFecha, string titulo, string fechaInicio, string fechaFin)
        {
            ParametrosReporteDTO pars = new ParametrosReporteDTO();
            var ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            // The raw sql text, the grouping and the two dates go to the costing service, which
            // returns the chart rows.
            IList<UtilidadGrafica> IG = servArtCosteo.ObtenerDatosGraficaUtilidad(sql, agrupado, fechaInicio, fechaFin);
            string parteTitulo = string.Empty;
            // The grouping code picks a title suffix: 1 category, 2 line, 3 others. Any other
            // value adds nothing. For example, titulo "UTILIDAD", agrupado 2 and rangoFecha
            // "ENERO" give "UTILIDAD POR LÍNEA ENERO".
            switch (agrupado)
            {
                case 1:
                    parteTitulo = " POR CATEGORÍA";
                    break;
                case 2:
                    parteTitulo = " POR LÍNEA";
                    break;
                case 3:
                    parteTitulo = " POR OTROS";
                    break;
            }
            pars.Titulo = titulo + parteTitulo +" "+ rangoFecha;
            pars.TipoReporte = "true";
            pars.Entidad = "UtilidadGrafica";
            pars.Reporte = "UtilidadGrafica";
            pars.Hql = "";
            pars.IsTotalesDetalles ="";
            pars.NombrePantalla ="";
            pars.NumeroCeros ="";
            // Chart type and grouping are packed comma-separated. For example, tipoGrafica 3 and
            // agrupado 1 give "3,1".
            pars.ExtraParams = tipoGrafica.ToString() +","+ agrupado;

            pars.OcultarEncabezados = false;
            
            /*Agrego los parametros a Session*/
            Session.Add("ImpresionListObject", IG);
            Session.Add("ImpresionParametros", pars);

            return new JsonDataResult("{success:true}");
        }
        #endregion

        #region "REPORTE DE COSTO PROMEDIO"
        /// <summary>
        /// Returns weighted average costs per article for one empresa, sucursal and account over a
        /// date range. aplicar defaults to false and is passed to the service unchanged.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeArticulosConCostoPromedioPonderado(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, string fechaInicial, string fechaFinal,bool aplicar=false)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            List<ArticuloPromedioPonderado> lst = servArtCosteo.ObtenerListadeArticulosConCostoPromedioPonderado(idEmpresa,idSucursal,idCuentaInventario,idArticulo,fechaInicial,fechaFinal,aplicar);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst, null));
        }
        /// <summary>
        /// Returns global average costs per empresa. The excluded branches come as one string, and
        /// a fixed false is added as the last service argument.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeArticulosConCostoProemdioGlobal(int idEmpresa, string sucursalesExcluir, int idCuentaInventario, string claveArticulo, string categoria, string fechaInicial, string fechaFinal, bool aplicar=false)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            List<ArticuloPromedioGlobalporEmpresa> lst = servArtCosteo.ObtenerListadeArticulosConCostoProemdioGlobal(idEmpresa, sucursalesExcluir, idCuentaInventario, claveArticulo, categoria, fechaInicial,fechaFinal,aplicar, false);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lst, null));
        }

        /// <summary>
        /// Prepares the log of applied global average costs for printing. The parameters are fixed
        /// except for the filters passed to the service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBitacoraCostoPromedioGloal(int idEmpresa, int idCuentaInventario, string categoria, string claveArticulo, string fechaInicial, string fechaFinal)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosArticuloCosteo servArtCosteo = (IServiciosArticuloCosteo)ctx.GetObject("ServiciosArticuloCosteo");
            List<object> listaOrigenDatos = new List<object>();
            ParametrosReporteDTO pars = new ParametrosReporteDTO();
            pars.Titulo = "Bitacora de Aplicación de Costo Promedio Global por Empresa";
            pars.TipoReporte = "true";
            pars.Entidad = "BitacoraCostoPromedioGlobal";
            pars.Hql = "";
            pars.IsTotalesDetalles = "true";
            pars.NombrePantalla = "";
            pars.NumeroCeros = "";
            pars.Reporte = "BITACORA DE APLICACION DE COSTOS PROMEDIOS GLOBALES";
            pars.ExtraParams = "";

            List<ArticuloPromedioGlobalporEmpresa> lst = servArtCosteo.ObtenerBitacoraCostoPromedioGloal(idEmpresa, idCuentaInventario, claveArticulo, categoria, fechaInicial, fechaFinal);
            // With rows, both session keys are set and success is true. With none, only the
            // parameters are stored, so any list stored earlier under "ImpresionListObject" stays
            // in session.
            if (lst.Count > 0)
            {
                /*Agrego los parametros a Session*/
                Session.Add("ImpresionListObject", lst);
                Session.Add("ImpresionParametros", pars);
                return new JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", pars);
                return new JsonDataResult("{success:false}");
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the supplier kardex from the movements for the filters in parametrosSL. Its
        /// fields are pipe-separated: empresa, sucursal, account, article, client and supplier, in
        /// that order.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarKardexdeProveedorDesdeMID(string parametrosSL)
        {
            // This SessionManager is kept so every catch block can roll back on its current
            // database.
            SessionManager cmgr = new SessionManager();
            var ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario servMI = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");

            string[] arrParms = parametrosSL.Split('|');
            List<object> listaOrigenDatos = new List<object>();
            ParametrosReporteDTO pars = new ParametrosReporteDTO();
            StringBuilder sbHTML = new StringBuilder();
            StringBuilder sbBuscarWhere = new StringBuilder();
            string idEmpresaMovimiento = "";
            string idSucursalMovimiento = "";
            string idCuentaInventario = "";
            string idArticulo = "";
            string idCliente = "";
            string cveProveedor = "";            
            string cveVendedor = "";             
            // Fields 0 and 1 are used as given, and fields 2 to 5 go through ExtraeClaves with
            // codes 1 to 4. A string with fewer than six fields throws here, outside the try, so
            // no rollback runs.
            idEmpresaMovimiento = arrParms.GetValue(0).ToString();
            idSucursalMovimiento = arrParms.GetValue(1).ToString();
            idCuentaInventario = ExtraeClaves(arrParms.GetValue(2).ToString(), 1, 0, 0); 
            idArticulo = ExtraeClaves(arrParms.GetValue(3).ToString(), 2, 0, 0);
            idCliente = ExtraeClaves(arrParms.GetValue(4).ToString(), 3, 0, 0);
            cveProveedor = ExtraeClaves(arrParms.GetValue(5).ToString(), 4, 0, 0);

            try
            {
                // cveVendedor is never assigned from the input and is always passed as an empty
                // string.
                string resultado = servMI.RegenerarKardexdeProveedorDesdeMID(idEmpresaMovimiento, idSucursalMovimiento, idCuentaInventario, idArticulo, idCliente, cveVendedor, cveProveedor); 
                return new JsonDataResult("{success:true,message:'Proceso Terminado Correctamente'}");
            }
            catch (VelleLioException ecoEx)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(cmgr.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + ecoEx.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
            catch (SqlException sqlEx)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(cmgr.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + sqlEx.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
            catch (SystemException sysEx)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(cmgr.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + sysEx.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
            catch (Exception exGral)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(cmgr.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + exGral.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
        }

        /// <summary>
        /// Builds the special purchase-supplier kardex for printing and stores it in session.
        /// parametrosSL must hold at least 25 pipe-separated fields, indexes 0 to 24, or GetValue
        /// throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeKardexEspecialporProveedorCompra(string parametrosSL)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario servMI = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosVenta servVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            string[] arrParms = parametrosSL.Split('|');

            List<object> listaOrigenDatos = new List<object>();
            ParametrosReporteDTO pars = new ParametrosReporteDTO();
            StringBuilder sbHTML = new StringBuilder();
            StringBuilder sbBuscarWhere = new StringBuilder();

            string idEmpresaMovimiento = "";
            string idSucursalMovimiento = "";
            string idCuentaInventario = "";
            string idArticulo = "";
            string idCliente = "";
            string cveProveedor = "";            
            string nombreLote = "";       
            string cveVendedor = "";             
            string parFechaInicio = "";
            string parFechaFin = "";
            string titulo = "";
            string imprimirEncabezadoPosteriores = "";
            bool saldoInicialLote = false;
            bool isTotalesDetalles = false;

            // Field 0 becomes the report title in the stored parameters.
            pars.Titulo = arrParms.GetValue(0).ToString();
            pars.TipoReporte = "true";
            pars.Entidad = "KardexProveedor";
            pars.Hql = "";
            // Only the exact text "True" sets IsTotalesDetalles to "true". Convert.ToBoolean below
            // accepts "true" in any case and throws on text that is not a boolean.
            if (arrParms.GetValue(23).ToString() == "True")
            {
                pars.IsTotalesDetalles = "true";
            }
            else
            {
                pars.IsTotalesDetalles = "false";
            }
            pars.NombrePantalla = "";
            pars.NumeroCeros = "";
            pars.Reporte = "KARDEX ESPECIAL POR COMPRA - PROVEEDOR";
            // ExtraParams joins fields in this order: 12 to 18, 10, 20, 21, 9, 21, 22, 23, 24.
            // That makes 15 segments separated by "|".
            pars.ExtraParams = arrParms.GetValue(12).ToString() + "|" 
                + arrParms.GetValue(13).ToString() + "|"
                + arrParms.GetValue(14).ToString() + "|"
                + arrParms.GetValue(15).ToString() + "|"
                + arrParms.GetValue(16).ToString() + "|"
                + arrParms.GetValue(17).ToString() + "|"
                + arrParms.GetValue(18).ToString() + "|" 
                + arrParms.GetValue(10).ToString() + "|" 
                + arrParms.GetValue(20).ToString() + "|"
                + arrParms.GetValue(21).ToString() + "|" 
                + arrParms.GetValue(9).ToString() + "|"
                + arrParms.GetValue(21).ToString() + "|"
                + arrParms.GetValue(22).ToString() + "|"
                + arrParms.GetValue(23) + "|"
                + arrParms.GetValue(24);

            // The filters come from fields 1 to 8: empresa, sucursal, then account, article and
            // client through ExtraeClaves, the two dates, and the supplier through ExtraeClaves.
            idEmpresaMovimiento = arrParms.GetValue(1).ToString();
            idSucursalMovimiento = arrParms.GetValue(2).ToString();
            idCuentaInventario = ExtraeClaves(arrParms.GetValue(3).ToString(), 1, 0, 0);
            idArticulo = ExtraeClaves(arrParms.GetValue(4).ToString(), 2, 0, 0);
            idCliente = ExtraeClaves(arrParms.GetValue(5).ToString(), 3, 0, 0);
            parFechaInicio = arrParms.GetValue(6).ToString();
            parFechaFin = arrParms.GetValue(7).ToString();
            cveProveedor = ExtraeClaves(arrParms.GetValue(8).ToString(), 4, 0, 0);            
            imprimirEncabezadoPosteriores = arrParms.GetValue(9).ToString();
            nombreLote = arrParms.GetValue(10).ToString();
            // Field 22 fills both cveVendedor and titulo, and only titulo reaches the service.
            cveVendedor = arrParms.GetValue(22).ToString();
            titulo = arrParms.GetValue(22).ToString();
            isTotalesDetalles = Convert.ToBoolean(arrParms.GetValue(23).ToString());
            // Field 24 selects whether the kardex starts from the lot's initial balance. Like
            // field 23, it must be boolean text.
            saldoInicialLote = Convert.ToBoolean(arrParms.GetValue(24).ToString());

            IList<KardexProveedor> lista = new List<KardexProveedor>();
            lista  =  servMI.ObtenerListadoKardexdeProveedorconMID(idEmpresaMovimiento, idSucursalMovimiento, idCuentaInventario, idArticulo, idCliente, titulo, cveProveedor, isTotalesDetalles,saldoInicialLote);
            
            // With rows, both session keys are set. Otherwise only the parameters are stored and
            // the reply is success false.
            if (lista.Count > 0)
            {
                /*Agrego los parametros a Session*/
                Session.Add("ImpresionListObject", lista);
                Session.Add("ImpresionParametros", pars);

                return new JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", pars);

                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Lists supplier kardex entries that still have available balance for one article. The
        /// client is fixed at 0.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListadeKardexEspecialporProveedorEntradasConSaldo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario servMI = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosVenta servVenta =(IServiciosVenta)ctx.GetObject("ServiciosVenta");
            int idCliente = 0;
            try
            {
                List<KardexProveedor> lstRetorno = new List<KardexProveedor>();

                lstRetorno = servMI.ObtenerListadoKardexdeProveedorEntradasconSaldoDisponible(idEmpresa, idSucursal, idCuentaInventario, idCliente, idArticulo);

                // An empty list gives an empty string rather than "[]".
                if (lstRetorno.Count > 0)
                {
                    return new JsonDataResult(JsonManager.ConvertObjectToJSON(lstRetorno));
                }

                return new JsonDataResult(string.Empty);
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                return new JsonDataResult(ex.Message);
            }
        }

        #region "UPLOADDER DE IMAGENES"
        /// <summary>
        /// Saves the request body as an image file for one article and one slot number. The folder
        /// is built from the configured root, the database id, empresa, sucursal, article and slot.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperaImagenesArticulo(string nombreImagen, int numero,string idEmpresa, string idSucursal,string idArticulo)
        {
            var ctx = ContextRegistry.GetContext();            
            IServiciosBaseDatos servBases = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The BaseDatos entity is fetched from the connection string, and tlBases is not read
            // afterwards.
            BaseDatos tlBases = servBases.ObtenerBaseDatosEntidad(smgr.cadenaConexion);
            PathSettings FilesSection = (PathSettings)ConfigurationManager.GetSection("pathSettings");
            string ruta = VelleLio.Base.Utils.Tools.RutaLocal(FilesSection.RutaRaiz + smgr.idBaseDatos + "\\" + idEmpresa + "\\" + idSucursal + "\\imagenes\\" + idArticulo + "\\" + numero + "\\");
            string archivo = "";
            try
            {
                // Under the web app's folder, which serves the picture at the address MostrarImagenArticulosSL answers.
                string systemurl = AppDomain.CurrentDomain.BaseDirectory;
                // With no image name, nothing is written and the reply is still success.
                if (!String.IsNullOrEmpty(nombreImagen))
                {
                    // A name that contains any directory part differs from its GetFileName result
                    // and is rejected. The built folder must also resolve inside root plus
                    // database id, so ids such as ".." cannot move it elsewhere.
                    if (Path.GetFileName(nombreImagen) != nombreImagen
                        || !EstaDentroDeCarpeta(systemurl + ruta, systemurl + VelleLio.Base.Utils.Tools.RutaLocal(FilesSection.RutaRaiz) + smgr.idBaseDatos))
                    {
                        throw new ArgumentException("Ruta de imagen no válida");
                    }
                    // The article and slot folders are created on first upload.
                    if (!Directory.Exists(systemurl + ruta))
                    {
                        Directory.CreateDirectory(systemurl + ruta);
                    }
                    archivo = systemurl + ruta + nombreImagen;
                    // File.Create overwrites an existing image with the same name. The body is
                    // copied in 4096-byte chunks until Read returns 0.
                    using (FileStream outFile = System.IO.File.Create(archivo))
                    {
                        var buffer = new byte[4096];
                        int bytesRead;
                        while ((bytesRead = HttpContext.Request.InputStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            outFile.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                var logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(smgr.currentDataBase);
                throw new Exception("Error al Grabar la Imagen en : " + archivo);
            }
        }

        /// <summary>
        /// Resolves both paths with GetFullPath so that "." and ".." segments are applied before
        /// comparing.
        /// </summary>
        private static bool EstaDentroDeCarpeta(string ruta, string carpetaBase)
        {
            string completa = Path.GetFullPath(ruta);
            // A trailing separator is added to the base so sibling folders sharing a prefix do not
            // match. For example, with base "C:\r\1", "C:\r\10\x" fails, since it does not start
            // with "C:\r\1\".
            string raiz = Path.GetFullPath(carpetaBase).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // The case-insensitive comparison matches Windows paths that differ only in letter
            // case.
            return completa.StartsWith(raiz, StringComparison.OrdinalIgnoreCase);
        }
        #endregion
    }
}
