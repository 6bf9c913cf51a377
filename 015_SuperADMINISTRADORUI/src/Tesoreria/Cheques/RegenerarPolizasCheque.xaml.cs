/*
 * Screen that gathers cheque filters and a date range, asks the server for cheques whose policies
 * can be regenerated, and opens a selection window with the result. On the first Loaded it hooks
 * the parent page's print button and restores the last filters saved in isolated storage, falling
 * back to the current month. Printing can start from that button or from a "next" navigation key
 * in the policy box. MetodoImprimir copies the filter text and dates onto the object bound to the
 * panel and posts it as Base64-encoded JSON. The _imprimiendo flag stays set until the response or
 * the error handler clears it, so requests never overlap.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Sockets;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Tesoreria.Cheques
{
    public partial class RegenerarPolizasCheque : PaginaBase
    {
        #region Variables locales

        /// <summary>
        /// Isolated-storage file that holds the JSON of the last filters. It is read on first load
        /// and rewritten after each successful response.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "tesoreria_regenerar_polizas_cheque.txt"; //Este archivo se queda en el local storage
        Principal _principal;
        /// <summary>
        /// True while a request is pending; MetodoImprimir does nothing until the response or error
        /// handler resets it.
        /// </summary>
        Boolean _imprimiendo = false;
        /// <summary>
        /// Loaded can fire more than once; without this flag the print handler would be subscribed
        /// again each time.
        /// </summary>
        Boolean _loaded = false;
        #endregion

        #region Constructores
        public RegenerarPolizasCheque()
        {
            InitializeComponent();

            /******************************************/
            this.Loaded += new RoutedEventHandler(RegenerarPolizasCheque_Loaded);
            _imprimiendo = false;

            // One search service is shared by every filter box; each handler passes the pressed
            // key and the entity type to search.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            //Captura los controles y le asignamos el evento necesario para realizar la busqueda
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            txtFiltroTipoPago.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoPago), txtFiltroTipoPago, true);
            txtFiltroChequera.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ChequeraTesoreria), txtFiltroChequera, true);
            txtFiltroFolio.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cheque), txtFiltroFolio, true);
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true);
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Moneda), txtFiltroMoneda, true);
            txtFiltroConcepto.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(ConceptoIngresoEgresoTesoreria), txtFiltroConcepto, true);
            txtFiltroTipo.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(TipoCheque), txtFiltroTipo, true);
            txtFiltroPoliza.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(CapturaPoliza), txtFiltroPoliza, true);
            // Handlers fire in subscription order, so the search above runs first and only then is
            // every key in the policy box marked handled.
            txtFiltroPoliza.CajaTexto_KeyDown += (s, a) => a.Handled = true;
            // Releasing a "next" navigation key in the last filter box starts the request
            // directly, as if print were pressed.
            txtFiltroPoliza.CajaTexto_KeyUp += (s, a) => { if (Tools.teclaNavegacionSiguiente(a)) { MetodoImprimir(); } };

            // Changing either date re-runs the check, so the range stays ordered whichever end is
            // edited.
            txtFechaInicio.FechaSeleccionada += (s, a) => ValidarFechas();
            txtFechaFin.FechaSeleccionada += (s, a) => ValidarFechas();
        }
        #endregion

        #region Eventos de la pantalla

        void RegenerarPolizasCheque_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Subscribed only inside the _loaded guard, so one click triggers one
                // MetodoImprimir call.
                PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "REGENERAR PÓLIZAS CHEQUE";
                PaginaBase.AyudaPagina = "Ayuda07-22Tesoreria-RegenerarPolizaCheque.htm";

                ctrlPredefinidoImp.NombrePantalla = "regenerarPolizasCheque";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptRegenerarPolizasChequeUI);

                //Carga los ultimos filtros grabados en el cliente
                CargarUltimosTecleados();
                _loaded = true;
            }
        }
        #endregion

        #region Propiedades

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        /// <summary>
        /// Obtiene la pagina base del objeto
        /// </summary>
        PaginaBase PaginaBase
        {
            get
            {
                // The ancestor is looked up again on every access; nothing is cached.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Metodo para evitar que la fecha inicio sea mayor a la fecha fin
        /// </summary>
        void ValidarFechas()
        {
            // Runs only when both dates are set. If the start is day 15 and the end is day 10, the
            // end is moved to day 15.
            if (txtFechaFin.Fecha != null && txtFechaInicio.Fecha != null)
            {
                if (txtFechaInicio.Fecha > txtFechaFin.Fecha)
                {
                    txtFechaFin.Fecha = txtFechaInicio.Fecha;
                }
            }
        }

        /// <summary>
        /// Carga los criterios que fueron usados en los filtros del reporte
        /// </summary>
        void CargarUltimosTecleados()
        {
            string _valorLeer = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Defaults cover the whole current month. DaysInMonth gives the last day, e.g. 29 in a
            // leap-year February.
            rptRegenerarPolizasChequeUI _rptValores = new rptRegenerarPolizasChequeUI()
            {
                FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month)),
            };
            // The defaults are bound first, so the panel keeps a context when the file is empty or
            // the JSON converts to null.
            LayoutRoot_Fuente.DataContext = _rptValores;
            //Trata de cargar el nombre de los ultimos filtros capturados por el usuario para el reporte
            if (_valorLeer.Trim() != "")
            {
                _rptValores = (rptRegenerarPolizasChequeUI)JsonManager.ConvertJsonToObject(typeof(rptRegenerarPolizasChequeUI), _valorLeer);
                if (_rptValores != null)
                    LayoutRoot_Fuente.DataContext = _rptValores;
            }
        }

        #endregion

        #region Eventos generales
        /// <summary>
        /// Se ejecuta al oprimir el boton de arriba de Imprimir
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        void MetodoImprimir()
        {
            // Proceeds only when no request is pending and the control check on
            // busy_regenerar_polizas_cheque succeeds.
            if (!_imprimiendo && Tools.ValidarControles(busy_regenerar_polizas_cheque))
            {
                _imprimiendo = true;
                string _strWhere = String.Empty;
                string _strWhereEstado = String.Empty;


                // Every filter box is listed here; ObtenerFiltros turns their captured criteria
                // into the where clause, using "Cheque" and the alias "c".
                List<Object> _lstControlConCriterio = new List<Object>();
                _lstControlConCriterio.Add(txtFiltroEmpresa);
                _lstControlConCriterio.Add(txtFiltroSucursal);
                _lstControlConCriterio.Add(txtFiltroTipoPago);
                _lstControlConCriterio.Add(txtFiltroChequera);
                _lstControlConCriterio.Add(txtFiltroFolio);
                _lstControlConCriterio.Add(txtFiltroProveedor);
                _lstControlConCriterio.Add(txtFiltroMoneda);
                _lstControlConCriterio.Add(txtFiltroConcepto);
                _lstControlConCriterio.Add(txtFiltroTipo);
                _lstControlConCriterio.Add(txtFiltroPoliza);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                sig.ObtenerFiltros(out _strWhere, out _strWhereEstado, "Cheque", "", "", _lstControlConCriterio, true, "c");

                //Captura el objeto del UI para enviarlo por medio de Json al servidor
                rptRegenerarPolizasChequeUI _rpt = ((rptRegenerarPolizasChequeUI)LayoutRoot_Fuente.DataContext);
                _rpt.StrWhere = _strWhere;
                _rpt.RangoFechas = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);
                busy_regenerar_polizas_cheque.IsBusy = true;
                // The parameter object is serialized to JSON and then Base64-encoded under the key
                // "objParametros".
                AjaxRequest _ar = new AjaxRequest
                {
                    Uri = "Tesoreria/ObtenerChequesRegenerar",
                    Params = new Dictionary<string, object>(){
                        {"objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt))}
                    }
                };
                // On error the flag and busy indicator are reset so the user can retry; the
                // filters are not saved.
                _ar.AjaxResponseError += (s, a) =>
                {
                    _imprimiendo = false;
                    busy_regenerar_polizas_cheque.IsBusy = false;
                };
                _ar.AjaxResponse += (s, a) =>
                {
                    this._imprimiendo = false;
                    busy_regenerar_polizas_cheque.IsBusy = false;
                    // Filters are persisted only after a successful call, including the computed
                    // StrWhere, and are restored on the next load.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);

                    // The result is deserialized as a cheque list and handed to the selection
                    // window, where the regeneration continues.
                    ListaChequeRegenerar _lstCheques = (ListaChequeRegenerar)JsonManager.ConvertJsonToObject(typeof(ListaChequeRegenerar), a.Result);
                    new RegenerarPolizasChequeSeleccionar(_lstCheques).Show();

                };
                _ar.Request();
            }
        }

        #endregion
    }
}
