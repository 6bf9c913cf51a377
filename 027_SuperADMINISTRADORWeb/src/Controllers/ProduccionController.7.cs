/*
 * Exposes production reservation and recosting operations as MVC actions that return JSON. Each
 * action gets the service object registered as "ServiciosProduccionUnitaria" from the Spring
 * application context, passes the request parameters straight to it, and wraps the result with
 * JsonManager.ConvertObjectToJSON in a JsonDataResult. The recosting action also turns the
 * service's pipe-delimited result rows into report objects and aggregates totals across them. It
 * then puts the report list and a report-parameter object into session state under
 * "ImpresionListObject" and "ImpresionParametros". It returns the raw rows to the caller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Web;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using Ionic.Zip;
using VelleLio.Base;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ProduccionController : SuperAdminController
    {
        /// <summary>
        /// Controller-level SessionManager, created once per controller instance; the actions below
        /// each build their own local one instead.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Saves or updates a reservation; the trailing "Ant" parameters carry the previous vendor,
        /// client, date and time range. esBombeable arrives as an integer and only the value 1
        /// becomes true; 0 or any other number is sent as false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarApartadosProduccion(int idApartado, int idCliente, int idVendedor, int idUnidad,
            string horaDesde, string horaHasta, string fecha, int statusApartado, string detalleVendedor, int idVendedorAnt = 0,
            string nombreClienteAnt = "", string fechaAnt = "", string desdeAnt = "", string hastaAnt = "",
            int numeroColumna = 0, int idPluma = 0, int esBombeable = 0)
        {
            bool bRegresa = false;
            // Any exception, whether from resolving the service or from the save, is swallowed and
            // reported as false.
            try
            {
                IApplicationContext acegator = ContextRegistry.GetContext();
                IServiciosProduccionUnitaria ose = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
                SessionManager smgr = new SessionManager();

                bRegresa = ose.GuardarActualizarApartadosProduccion(idApartado, idCliente, idVendedor, idUnidad, horaDesde, horaHasta, fecha, statusApartado, detalleVendedor,
                     idVendedorAnt, nombreClienteAnt, fechaAnt, desdeAnt, hastaAnt, numeroColumna, idPluma, (esBombeable == 1 ? true : false));
            }
            catch
            {
                bRegresa = false;
            }
            // The bool is serialized as its string form, so the client receives "True" or "False"
            // rather than a JSON boolean.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(bRegresa.ToString(), string.Empty));
        }

        /// <summary>
        /// Lists reservations for a date and status; on any exception the client receives the empty
        /// list created below instead of an error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerApartadosProduccion(string fecha, int statusApartado)
        {
            List<ApartadoProduccion> bRegresa = new List<ApartadoProduccion>();
            try
            {
                IApplicationContext acegator = ContextRegistry.GetContext();
                IServiciosProduccionUnitaria ose = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
                SessionManager smgr = new SessionManager();

                bRegresa = ose.ObtenerApartadosProduccion(fecha, statusApartado);
            }
            catch
            {
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(bRegresa, string.Empty));
        }

        /// <summary>
        /// Unlike the two actions above, this one has no try/catch, so a failure in the service
        /// propagates to the MVC pipeline. On success the bool is sent as "1" or "0".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarApartadosProduccion(int idApartado, string comentarios, int idVendedor, int idUnidad, int idCliente, string fecha, string hora)
        {
            var acegator = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria mandador = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
            SessionManager smgr = new SessionManager();
            bool val = mandador.EliminarApartadosProduccion(idApartado, comentarios, idVendedor, idUnidad, idCliente, fecha, hora);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(val ? "1" : "0", string.Empty));
        }

        /// <summary>
        /// Returns the service's status value for one reservation as JSON, with no exception
        /// handling.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEstatusApartadosProduccion(int idApartado)
        {
            var acegator = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria mandador = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
            SessionManager smgr = new SessionManager();
            var val = mandador.ObtenerEstatusApartadosProduccion(idApartado);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(val, string.Empty));
        }

        /// <summary>
        /// Returns the integer the service computes for whether the reservation exists; exceptions
        /// propagate.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarExisteApartadosProduccion(int idApartado)
        {
            var acegator = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria mandador = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
            SessionManager smgr = new SessionManager();
            int val = mandador.VerificarExisteApartadosProduccion(idApartado);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(val, string.Empty));
        }

        /// <summary>
        /// Checks a production order, identified by series and folio, against a reservation and
        /// returns the bool result as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarOrdenProduccion(int idApartado, string serieOrdProd, int folioOrdProd)
        {
            var acegator = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria mandador = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
            SessionManager smgr = new SessionManager();
            bool val = mandador.VerificarOrdenProduccion(idApartado, serieOrdProd, folioOrdProd);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(val, string.Empty));
        }

        /// <summary>
        /// Returns the permission string the service builds for the given user id, serialized as
        /// JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPermisosApartados(int idUsuario)
        {
            var acegator = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria mandador = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
            SessionManager smgr = new SessionManager();
            string val = mandador.ObtenerPermisosApartados(idUsuario);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(val, string.Empty));
        }

        /// <summary>
        /// Updates the supervisor detail text of a reservation and returns the service's integer
        /// result.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarDetalleEncargado(int idApartado, string detalleEncargado)
        {
            var acegator = ContextRegistry.GetContext();
            IServiciosProduccionUnitaria mandador = acegator.GetObject("ServiciosProduccionUnitaria") as IServiciosProduccionUnitaria;
            SessionManager smgr = new SessionManager();
            int val = mandador.ActualizarDetalleEncargado(idApartado, detalleEncargado);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(val, string.Empty));
        }

        /// <summary>
        /// Runs the production recost for a company, branch, article key and date range, then
        /// builds a report from the rows the service returns. The flags aplicar, ponerEnCeros and
        /// reCalcularSinAplicarAjuste are forwarded to the service and also choose the action label
        /// shown on each report row.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CalcularCostosContableyOperacionaldeProduccion(int idEmpresa, int idSucursal, string claveArticulo
                                                                ,string fechaInicial, string fechaFinal, decimal agregarCosto = 0, string agregarObservaciones = ""
                                                                , bool aplicar = false, bool ponerEnCeros = false, bool reCalcularSinAplicarAjuste = false
                                                                , string cuentaInventario = "")
        {
            int IdEmpresa = 0;
            int IdSucursal = 0;
            DateTime _FechaInicial = DateTime.Now;
            DateTime _FechaFinal = DateTime.Now;
            string ClaveArticulo = "";
            string ClaveProyecto = "";
            string CuentaInventario = "";
            decimal AgregarCosto = 0;
            bool Aplicar = false;

            ListaArticuloCalidadFotografia ListParametros = new ListaArticuloCalidadFotografia();
            IdEmpresa = idEmpresa;
            IdSucursal = idSucursal;
            // Dates must arrive as eight-digit yyyyMMdd strings, cut into year, month and day by
            // Substring. This parsing sits outside the try, so a shorter or non-numeric string
            // throws instead of returning the empty result.
            _FechaInicial = new DateTime(Convert.ToInt32(fechaInicial.Substring(0, 4)), 
                                        Convert.ToInt32(fechaInicial.Substring(4, 2)), Convert.ToInt32(fechaInicial.Substring(6, 2)));
            _FechaFinal = new DateTime(Convert.ToInt32(fechaFinal.Substring(0, 4)),
                                        Convert.ToInt32(fechaFinal.Substring(4, 2)), Convert.ToInt32(fechaFinal.Substring(6, 2)));
            ClaveArticulo = claveArticulo;
            AgregarCosto = agregarCosto;
            CuentaInventario = agregarObservaciones;
            Aplicar = aplicar;

            // Fixed report settings that are stored in session alongside the computed rows.
            ParametrosReporteDTO pagina = new ParametrosReporteDTO();
            pagina.Titulo = "RECOSTEO DE PRODUCCIONES DEL MES ";
            pagina.TipoReporte = "true";
            pagina.Entidad = "ReCosteoProduccionesMes";
            pagina.Hql = "";
            pagina.IsTotalesDetalles = "true";
            pagina.NombrePantalla = "";
            pagina.NumeroCeros = "";
            pagina.Reporte = "RecosteodeProduccionesdelMes";
            pagina.ExtraParams = "";
            List<string> ReporteOpciones = new List<string>();


            SessionManager smgr = new SessionManager();

            Spring.Context.IApplicationContext acegator = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos ose = (IServiciosBaseDatos)acegator.GetObject("ServiciosBaseDatos");
            SqlTransaction LocalTransaccion = NHibernateHelper.Instance.GetCurrentTransaction(smgr.currentDataBase);
            IServiciosProduccionUnitaria osProduccion = (IServiciosProduccionUnitaria)acegator.GetObject("ServiciosProduccionUnitaria");

            try
            {
                
                var Productos = ClaveArticulo.Split('|');
                // Each returned string is one pipe-delimited row. The fields read below are 0
                // company, 1 branch, 2 unit cost, 4 product key, 5 product name, 6 quantity
                // (kilos), 7 production amount and 9 accounting cost. A row whose field 4 is
                // "TOTAL CONTABLE" carries the observations in field 5.
                ReporteOpciones = osProduccion.RecosteoProduccionUnitaria(IdEmpresa, IdSucursal, claveArticulo, _FechaInicial
                            , _FechaFinal, agregarCosto, agregarObservaciones, aplicar, ponerEnCeros, reCalcularSinAplicarAjuste
                            , cuentaInventario);

                var ControladorReporte = new List<ProduccionUnitariaRecosteoParaReporte>();

                decimal CostoenContabilidad = 0;
                decimal CostoenProduccion = 0;
                decimal Diferencia = 0;
                decimal CostoUnitario = 0;
                decimal KilosProducidos = 0;
                decimal ArticulosProcesados = 0;
                decimal CostoAjustado = 0;
                string ObservacionesX = "";

                if (ReporteOpciones.Count > 0)
                {
                    foreach (var RegOpciones in ReporteOpciones)
                    {
                        var ControladorReporte1 = new ProduccionUnitariaRecosteoParaReporte();
                        var RegOpcionesC = RegOpciones.Split('|');
                        // Only rows with at least 11 fields and a nonzero accounting cost in field
                        // 9 fill the report object and feed the totals.
                        if (RegOpcionesC.Length > 10)
                        {
                            if (RegOpcionesC.GetValue(9).ToString() != "0")
                            {
                                ControladorReporte1.EmpresaClaveNombre = RegOpcionesC.GetValue(0).ToString();
                                ControladorReporte1.SucursalClaveNombre = RegOpcionesC.GetValue(1).ToString();
                                ControladorReporte1.CostoUnitarioDetalle = decimal.Parse(RegOpcionesC.GetValue(2).ToString());
                                ControladorReporte1.ClaveProducto = RegOpcionesC.GetValue(4).ToString();
                                ControladorReporte1.NombreProducto = RegOpcionesC.GetValue(5).ToString();
                                // Label precedence: reCalcularSinAplicarAjuste overrides
                                // ponerEnCeros, which overrides the aplicar/solo-cálculo choice.
                                if (aplicar)
                                    ControladorReporte1.AcciondelRecosteo = "APLICACION";
                                else ControladorReporte1.AcciondelRecosteo = "SOLO CALCULO";

                                if (ponerEnCeros) ControladorReporte1.AcciondelRecosteo = "SE DESAPLICO";
                                if (reCalcularSinAplicarAjuste) ControladorReporte1.AcciondelRecosteo = "RECALCULAR COSTOS";

                                ControladorReporte1.FechaDesde = _FechaInicial.ToString("dd/MMM/yyyy");
                                ControladorReporte1.FechaHasta = _FechaFinal.ToString("dd/MMM/yyyy");
                                ControladorReporte1.FechaHoraProceso = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss");
                                ControladorReporte1.UsuarioProcesa = smgr.nombreUsuario;

                                
                                // Kilos and production amount accumulate over every qualifying
                                // row, including the TOTAL CONTABLE row, because the sums happen
                                // before that row is recognized.
                                KilosProducidos += decimal.Parse(RegOpcionesC.GetValue(6).ToString());
                                ControladorReporte1.Cantidad = decimal.Parse(RegOpcionesC.GetValue(6).ToString());
                                CostoenProduccion += decimal.Parse(RegOpcionesC.GetValue(7).ToString());
                                ControladorReporte1.TotalImporte = decimal.Parse(RegOpcionesC.GetValue(7).ToString());
                                
                                
                                // Overwritten by each qualifying row, so the accounting cost used
                                // later is the field-9 value of the last qualifying row.
                                CostoenContabilidad = decimal.Parse(RegOpcionesC.GetValue(9).ToString());
                                if (RegOpcionesC.GetValue(4).ToString() == "TOTAL CONTABLE")
                                {
                                    CostoenContabilidad = decimal.Parse(RegOpcionesC.GetValue(9).ToString());
                                    ControladorReporte1.CostoenContabilidad = decimal.Parse(RegOpcionesC.GetValue(9).ToString()).ToString();
                                    
                                    ObservacionesX = RegOpcionesC.GetValue(5).ToString();
                                    // The decrement here cancels the increment below, so the TOTAL
                                    // CONTABLE row is not counted as a processed article.
                                    ArticulosProcesados--;
                                    

                                }
                                ArticulosProcesados++;


                            }

                        }
                        // Stores the running count at this point; the loop after the aggregation
                        // replaces it with the final total. A row shorter than five fields makes
                        // GetValue(4) throw, and the catch then returns an empty result.
                        ControladorReporte1.ArticulosProcesados = ArticulosProcesados.ToString();
                        // Every row except TOTAL CONTABLE is added, including rows that failed the
                        // length or field-9 checks and so carry only default values.
                        if (RegOpcionesC.GetValue(4).ToString() != "TOTAL CONTABLE")
                            ControladorReporte.Add(ControladorReporte1);
                    }
                }

                // Example: accounting 1,500 and production 1,200 give a difference of 300, and
                // with 600 kilos the unit cost is 0.50. When the difference is zero or negative
                // the unit cost stays 0. A positive difference with zero kilos throws
                // DivideByZeroException, which the catch turns into an empty result.
                Diferencia = CostoenContabilidad - CostoenProduccion;
                if (Diferencia > 0)
                {
                    CostoUnitario = Diferencia / KilosProducidos;
                }
                // The report rows are reference objects, so these assignments update the items
                // already in the list.
                foreach (var Reporte in ControladorReporte)
                {
                    var ControladorReporte1 = Reporte;
                    // The pattern groups thousands and keeps two decimals, so 1234.5 becomes
                    // "1,234.50" and 0 becomes "0.00".
                    ControladorReporte1.Diferencia = Diferencia.ToString("#,###,##0.00");
                    ControladorReporte1.CostoenContabilidad = CostoenContabilidad.ToString("#,###,##0.00");
                    ControladorReporte1.CostoenProduccion = CostoenProduccion.ToString("#,###,##0.00");
                    ControladorReporte1.CostoUnitario = CostoUnitario.ToString("#,###,##0.00");
                    ControladorReporte1.ArticulosProcesados = ArticulosProcesados.ToString("#,###,##0");
                    ControladorReporte1.KilosProducidos = KilosProducidos.ToString("#,###,##0");
                    // Tildes in the observations text are shown as commas.
                    ControladorReporte1.Observaciones = ObservacionesX.Replace('~', ',');
                    // Enum.Parse accepts the month number as a string, so month 3 produces "3 -
                    // Marzo".
                    ControladorReporte1.MesNumeroNombre = _FechaInicial.Month.ToString() + " - " + ((EnuNombreMeses)Enum.Parse(typeof(EnuNombreMeses), (_FechaInicial.Month).ToString()));
                    // Recomputes each row's unit cost from its own amount and quantity, replacing
                    // the field-2 value. A row with zero quantity, such as a default-filled row,
                    // makes this throw and the action return the empty result.
                    ControladorReporte1.CostoUnitarioDetalle = (ControladorReporte1.TotalImporte / ControladorReporte1.Cantidad);
                    ControladorReporte1.CuentasInventariofiltro = cuentaInventario;
                }


                // The report list and its parameters are kept in session state under fixed keys.
                Session.Add("ImpresionListObject", ControladorReporte);
                Session.Add("ImpresionParametros", pagina);

                // The caller gets the service's raw row strings, not the computed report objects.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(ReporteOpciones, string.Empty));

            }
            catch
            {
                // Any failure inside the try yields a bare empty string instead of serialized
                // JSON.
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Maps month numbers 1 through 12 to their Spanish names for the report's month label.
        /// </summary>
        enum EnuNombreMeses
        {
            Enero = 1,
            Febrero = 2,
            Marzo = 3,
            Abril = 4,
            Mayo = 5,
            Junio = 6,
            Julio = 7,
            Agosto = 8,
            Septiembre = 9,
            Octubre = 10,
            Noviembre = 11,
            Diciembre = 12
        }


    }
}
