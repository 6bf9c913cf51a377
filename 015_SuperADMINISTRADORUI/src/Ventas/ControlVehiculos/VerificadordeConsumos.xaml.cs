/*
 * Collects the options for a vehicle fuel load and consumption report, sends them to the server
 * and opens the report viewer. The constructor attaches entity search to the filter boxes. The
 * first Loaded event connects to the host page's print button and sets defaults. It then restores
 * the last used values from isolated storage as the form's DataContext. On print, the combo Ids,
 * dates, break flags and filter range are packed into a string array and posted; when the server
 * answers, the viewer opens and the DataContext is saved back for the next visit.
 */
using VelleLio.Silverlight.Base;
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Core;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Modulos;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.WSImpresionGenerica;
using System.Net.NetworkInformation;
using SuperADMINISTRADOR.UI.Catalagos;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class VerificadordeConsumos : PaginaBase
    {
        #region Variables

        #region Variables que no tienen que ver con los objetos

        /// <summary>
        /// Set just before the request is posted and cleared only in its response handler, so a
        /// second print click while a request is pending posts nothing.
        /// </summary>
        bool Imprimiendo = false;

        /// <summary>
        /// Becomes true only through the one-shot timer at the end of the Loaded handler, so a
        /// Loaded event that fires before the timer expires runs the setup again.
        /// </summary>
        private bool _loaded;
        #endregion

        #endregion
        /// <summary>
        /// Replaced by the host page's own button bar in the Loaded handler.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Each read walks up the visual tree again to find the enclosing PaginaBase, and returns
        /// null when there is none.
        /// </summary>
        private PaginaBase PaginaBase { get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); } }

        public VerificadordeConsumos()
        {
            InitializeComponent();

            _loaded = false;

            ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();
            // One search service instance is shared by the four key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            this.Loaded += new RoutedEventHandler(VerificadordeComprobantes_Loaded);
            
            // Each key press is passed with the entity type so the box searches that catalog; the
            // tank, series and folio boxes get no search handler here.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroVehiculo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtFiltroVehiculo, true); };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true); };

        }

        /// <summary>
        /// The same name is used for reading in CargarUltimoTeclado and writing after a print, so a
        /// restore finds what was last saved.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VerificadorComprobantes_" + "rptVerificadorConsumos" + ".txt";

        private string _mascaraCapturaClave = string.Empty;

        #region Métodos

        #region Generales

        /// <summary>
        /// The host-page wiring only happens when an enclosing PaginaBase is found; the defaults,
        /// restore and print-control setup run either way.
        /// </summary>
        private void VerificadordeComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // Routes the host page's print button to this page's report request.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda02-09-8Ventas-VerificadorConsumos.htm";
                    PaginaBase.Titulo = "Verificador de Cargas y Consumnos";

                }


                // The callback receives the mask as its sender argument and keeps its string form.
                EventHandler eh = (send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                };

                ServiciosArticulo.ObtenerMascaraCapturaClave(eh);

                // Defaults are set first, then CargarUltimoTeclado assigns the restored object as
                // the DataContext last.
                CargarDatosIniciales();

                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                // The print control uses the same report type that CargarUltimoTeclado
                // instantiates and persists.
                ctrlPredefinidoImp.NombrePantalla = "VerificadorComprobantesVentas";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesVentas);
                Tools.TimerUnaSolaVez(1800, (eee, sss) => { _loaded = true; });
            }
        }

        /// <summary>
        /// cargarCombos must run before the SelectedId assignments, otherwise there are no items
        /// with Id 1 to select.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;

            txtNombreReporte.Text = "VERIFICADOR DE CONSUMOS";

            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }

        /// <summary>
        /// Each combo gets two items with Ids 1 and 2; the selected Id, not the text, is what the
        /// print handler sends.
        /// </summary>
        private void cargarCombos()
        {
            var lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            cboContenido.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica() { Id = 1, Clave = "Tanque/Deposito - Carga - Departamento", Nombre = "Tanque/Deposito - Carga - Departamento", ClaveNombre = "Tanque/Deposito - Carga - Departamento" });
            lcg.Add(new ConsultaGenerica() { Id = 2, Clave = "Vehículo - Fecha Consumo", Nombre = "Vehículo - Fecha Consumo", ClaveNombre = "Vehículo - Fecha Consumo" });
            cboOrdenadoDespuesPor.ItemsSource = lcg;

        }

        /// <summary>
        /// An empty file gives a default object; unreadable JSON also falls back to the same
        /// defaults in the catch block. The default range is the current month, from day 1 to the
        /// last day given by DiasXMes, for example day 30 in a 30-day month.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            var lineas = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            var ti = typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorComprobantesVentas);
            dynamic json = Activator.CreateInstance(ti);
            if (lineas != "")
            {
                try
                {
                    // The file is read a second time here instead of reusing lineas.
                    json = JsonManager.ConvertJsonToObject(ti, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    json = Activator.CreateInstance(ti);

                    json.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    json.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));

                    json.Contenido = 1;
                    json.OrdenadoPor = 1;
                    json.Orden = 1;

                    json.NombreReporte = "VERIFICADOR DE CONSUMO";

                    json.SaltoEmpresa = false;
                    json.SaltoSucursal = false;

                    json.LineasFiltro = new List<string>() { "", "", "", "", "" };

                }
            }
            else
            {
            
                json.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                json.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));

                json.Contenido = 1;
                json.OrdenadoPor = 1;
                json.Orden = 1;

                json.NombreReporte = "VERIFICADOR DE CONSUMO";

                json.SaltoEmpresa = false;
                json.SaltoSucursal = false;

                json.LineasFiltro = new List<string>() { "", "", "", "", "" };

            }

            // A stored DateTime.MinValue is turned back into null so the field is treated as
            // empty.
            if (json.FechaOrdenCompra != null)
            {
                if (((DateTime?)json.FechaOrdenCompra).Value == DateTime.MinValue)
                    json.FechaOrdenCompra = null;
            }
             
            // JSON saved without LineasFiltro deserializes it as null; five empty lines are
            // supplied in that case.
            if (json.LineasFiltro == null)
                json.LineasFiltro = new List<string>() { "", "", "", "", "" };

            // Setting the restored object as DataContext is the last step, so the form shows the
            // last saved values or the defaults.
            LayoutRoot_Fuente.DataContext = json;

        }

     

        /// <summary>
        /// Only warns and returns focus to the end date; the invalid value is left for the user to
        /// change.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,
                    (aa, ss) => { cfFechaHasta.Foco(0); });
            }
        }
        /// <summary>
        /// Moves the end date forward instead of warning: a start of the 10th with an end of the
        /// 5th makes the end the 10th.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                cfFechaHasta.Fecha = cfFechaDesde.Fecha;
        }
        #endregion

        #region Eventos

        #region Barra de botones

        /// <summary>
        /// Without a selected content type nothing is sent and an alert is shown instead.
        /// </summary>
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // The second sort combo gets its first item if empty, so its cast below has an item to
            // read.
            if (cboOrdenadoDespuesPor.SelectedItem == null)
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();

            string nombreReporte = txtNombreReporte.Text.ToUpper();

            string queReporteVa = "";
            if (cboContenido.SelectedItem != null)
            {
                // Concatenating with an empty string turns each Id into text, for example 1
                // becomes "1".
                queReporteVa = ((ConsultaGenerica)cboContenido.SelectedItem).Id + "";
                string ordenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id + "";
                string orden = ((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id + "";

                // The order of these seven filter controls is the order passed to ObtenerFiltros,
                // which builds rangoQueryString from them.
                List<object> l_controlesFiltros = new List<object>();
                l_controlesFiltros.Add(this.txtFiltroEmpresa);
                l_controlesFiltros.Add(this.txtFiltroSucursal);
                l_controlesFiltros.Add(this.txtFiltroTanque);
                l_controlesFiltros.Add(this.txtFiltroVehiculo);
                l_controlesFiltros.Add(this.txtFiltroSerie);
                l_controlesFiltros.Add(this.txtFiltroFolio);
                l_controlesFiltros.Add(this.txtFiltroUsuarioElabora);


                var d = new VentaDetalle();

                ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();
                string rangoQueryString; string desdeACual;

                _servicios.ObtenerFiltros(out rangoQueryString, out desdeACual, "VentaDetalle", "",
                       "", l_controlesFiltros, true);
                // IsChecked is a nullable bool, so this yields "True" or "False", or an empty
                // string when null.
                string saltoEmpresa = this.chkEmpresa.IsChecked + "";
                string saltoSucursal = this.chkSucursal.IsChecked + "";




                string cuadroFechaRango = _servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);



                // Positions are fixed: 0 name, 1 and 2 dates as yyyy/MM/dd, 3 content Id, 4 and 5
                // sort Ids, 6 and 7 break flags, 8 filter range, 9 date-range text.
                string[] parametrosSL = { nombreReporte,
                                          cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"),                                      
                                          queReporteVa, ordenadoPor, orden,
                                          saltoEmpresa,
                                          saltoSucursal,  rangoQueryString, cuadroFechaRango
                                        };

                // Set before the Imprimiendo check, so a click during a pending request also
                // leaves the indicator on until that request's response clears it.
                busy_verificador_comprobantes_ventas.IsBusy = true;


                if (!Imprimiendo)
                {
                    Imprimiendo = true;

                    AjaxRequest _ajax = new AjaxRequest()
                    {
                        Uri = "Ventas/GuardarParametrosVerificadorConsumosSL",
                        Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } }
                    };

                    // The flag and busy indicator are reset, the viewer opens, and only then are
                    // the current form values persisted, so the saved file changes only after the
                    // server has answered.
                    _ajax.AjaxResponse += (s, a) =>
                    {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;

                        Tools.AbrirVisualizadorReporte(true);

                        var json = ((rptVerificadorComprobantesVentas)LayoutRoot_Fuente.DataContext);
                        IsolatedStorage.GrabarArchivo(
                            JsonManager.ConvertObjectToJSON(json),
                            _nombreArchivoUltimosTecleados);
                    };

                    _ajax.Request(null, null);
                }

            }
            else
            {
                // Focus returns to the content combo once the alert is accepted.
                CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, (aaa, ee) => 
                { cboContenido.Foco(1); });
            }


        }
        #endregion

        #endregion



        #endregion
    }
}
