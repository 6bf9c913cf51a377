/*
 * Collects the parameters for a battery history report and sends them to the server, remembering
 * the last-used values between sessions. On first load the page hooks the host page's print
 * button, fills the combos with fixed options and sets a report-parameter object, read back as
 * JSON from isolated storage, as the data context of LayoutRoot_Fuente. Four of the filter boxes
 * forward key presses to a generic lookup for their entity type. Printing reads the controls into
 * a positional string array, posts it, and when the request completes it opens the report viewer
 * and writes the bound object back to the same storage file. The Imprimiendo flag stops a new
 * request from starting while one is pending.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.ControlVehiculos
{
    public partial class HistoricoBaterias : PaginaBase
    {
        /// <summary>
        /// Walks up the visual tree to the enclosing PaginaBase; the load handler checks the result
        /// for null before using it.
        /// </summary>
        VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        /// <summary>
        /// Replaced during load by the host page's own button bar.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set when the parameter request starts and cleared in its completion handler.
        /// </summary>
        private bool Imprimiendo { get; set; }
        /// <summary>
        /// Isolated-storage file holding the last-used parameter object as JSON; it is read on load
        /// and rewritten after each completed print request.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "historicoBaterias_rptHistoricoBaterias.txt";
        /// <summary>
        /// Filled asynchronously by the callback passed to
        /// ServiciosArticulo.ObtenerMascaraCapturaClave.
        /// </summary>
        string _mascaraCapturaClave = string.Empty;

        private bool _loaded;

        public HistoricoBaterias()
        {
            InitializeComponent();
            _loaded = false;
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // A single lookup service instance is captured by all four key handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            Loaded += new RoutedEventHandler(VerificadordeComprobantes_Loaded);

            // Each key press is passed with the entity type and the filter control to the generic
            // search.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null);
            };

            txtFiltroVehiculo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtFiltroVehiculo, true, null);
            };

            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroUsuarioElabora, true, null);
            };

        }

        /// <summary>
        /// Setup runs only while _loaded is false, and _loaded becomes true 1800 ms after the timer
        /// below starts, so a Loaded event arriving within that window runs the setup again.
        /// </summary>
        void VerificadordeComprobantes_Loaded(object sender, RoutedEventArgs e)
        {

            if (!_loaded)
            {
                EventHandler obterMascaraCapturaClaveOKHandler;

                // Button bar, print handler, date checks and page title are wired only when a host
                // page was found.
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    // The host's print button drives br_btnImprimir_onClick.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);

                    cfFechaDesde.LostFocus += new RoutedEventHandler(cfFechaDesde_LostFocus);
                    cfFechaHasta.LostFocus += new RoutedEventHandler(cfFechaHasta_LostFocus);

                    PaginaBase.EsCatalogo = false;
                    PaginaBase.AyudaPagina = "Ayuda02-09-10Ventas-HistoricoBaterias.htm";
                    PaginaBase.Titulo = "Historico de Baterias";
                }

                obterMascaraCapturaClaveOKHandler = delegate(object send, EventArgs args)
                {
                    _mascaraCapturaClave = send.ToString();
                };
                // Returns at once; _mascaraCapturaClave keeps its empty value until the callback
                // runs.
                ServiciosArticulo.ObtenerMascaraCapturaClave(obterMascaraCapturaClaveOKHandler);

                // CargarUltimoTeclado runs after the defaults are written to the controls, so the
                // restored object becomes the data context last.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                ctrlPredefinidoImp.NombrePantalla = "HistoricoBaterias";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // The preset control is given the same object type that CargarUltimoTeclado
                // creates and binds.
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorComprobantesVentas);

                Tools.TimerUnaSolaVez(1800, delegate(object eee, EventArgs sss)
                {
                    _loaded = true;
                });
            }




        }

        /// <summary>
        /// Both dates start at today and each combo at Id 1, the first option in every list built
        /// by cargarCombos.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();

            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "HISTORICO DE BATERIAS";
            cboContenido.SelectedId = 1;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor.SelectedId = 1;
        }
        /// <summary>
        /// Each combo gets its own list, and the Id of the selected item is the value the print
        /// handler sends.
        /// </summary>
        private void cargarCombos()
        {


            ListaConsultaGenerica lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lcg.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = lcg;

            lcg = new ListaConsultaGenerica();
            lcg.Add(new ConsultaGenerica { Id = 1, Clave = "Bateria", Nombre = "Banteria", ClaveNombre = "Bateria" });
            cboOrdenadoDespuesPor.ItemsSource = lcg;

        }
        /// <summary>
        /// Builds the bound parameter object. With an empty file, or JSON that fails to convert, it
        /// gets defaults. Example: in April the range is April 1 to the day Tools.DiasXMes returns
        /// for that month, with options 1 and five empty filter lines.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string Contenido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type tipoUI = typeof(rptVerificadorComprobantesVentas);
            dynamic objetoUI = Activator.CreateInstance(tipoUI);

            if (Contenido != "")
            {
                try
                {
                    // The file is read a second time here rather than reusing Contenido.
                    objetoUI = JsonManager.ConvertJsonToObject(tipoUI, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
                }
                catch
                {
                    // Any conversion exception falls back to the same defaults as the empty-file
                    // branch.
                    objetoUI = Activator.CreateInstance(tipoUI);
                    
                    objetoUI.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    objetoUI.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                    objetoUI.Contenido = 1;
                    objetoUI.OrdenadoPor = 1;
                    objetoUI.Orden = 1;
                    objetoUI.NombreReporte = "HISTORICO DE BATERIAS";
                    objetoUI.SaltoEmpresa = false;
                    objetoUI.SaltoSucursal = false;
                    objetoUI.LineasFiltro = new List<string> { "", "", "", "", "" };
                }

            }
            else
            {
                objetoUI.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                objetoUI.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                objetoUI.Contenido = 1;
                objetoUI.OrdenadoPor = 1;
                objetoUI.Orden = 1;
                objetoUI.NombreReporte = "HISTORICO DE BATERIAS";
                objetoUI.SaltoEmpresa = false;
                objetoUI.SaltoSucursal = false;
                objetoUI.LineasFiltro = new List<string> { "", "", "", "", "" };
            }

            // A stored DateTime.MinValue is turned into null, so the field is treated as having no
            // date.
            if (objetoUI.FechaOrdenCompra != null)
            {
                if (((DateTime?)objetoUI.FechaOrdenCompra).Value == DateTime.MinValue)
                {
                    objetoUI.FechaOrdenCompra = null;
                }
            }

            // Restored JSON without LineasFiltro still ends up with a five-entry list.
            if (objetoUI.LineasFiltro == null) objetoUI.LineasFiltro = new List<string> { "", "", "", "", "" };

            // This object is what the print completion handler serializes back to storage.
            LayoutRoot_Fuente.DataContext = objetoUI;
        }

        /// <summary>
        /// Only warns and returns focus to the end date; neither date is changed here.
        /// </summary>
        private void cfFechaHasta_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
            {
                CajaAlerta.Mostrar("La fecha hasta no puede ser menor a la fecha desde.", enumTipoAlerta.AdvertenciaOk, enumTipoSecuenciaBotones.Ninguno, delegate(object aa, EventArgs ss)
                {
                    cfFechaHasta.Foco(0);
                }, "");
            }
        }

        /// <summary>
        /// Moves the end date forward instead of warning. Example: start 10th, end 5th → end
        /// becomes the 10th.
        /// </summary>
        private void cfFechaDesde_LostFocus(object sender, RoutedEventArgs e)
        {
            if (cfFechaDesde.Fecha > cfFechaHasta.Fecha) cfFechaHasta.Fecha = cfFechaDesde.Fecha;
        }

        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Guarantees a selection for the second ordering before its Id is read below.
            if (cboOrdenadoDespuesPor.SelectedItem == null)
            {
                cboOrdenadoDespuesPor.SeleccionarPrimerItem();
            }

            string nombreReporte, contenido, itemsAgrupacion1, itemsAgrupacion2, saltoEmpresa, saltoSucursal;

            nombreReporte = txtNombreReporte.Text.ToUpper();

            // Only the content combo is validated; without it an alert is shown and nothing is
            // sent.
            if (cboContenido.SelectedItem != null)
            {
                contenido = ((int)((ConsultaGenerica)cboContenido.SelectedItem).Id).ToString();
                itemsAgrupacion1 = ((int)((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id).ToString();
                itemsAgrupacion2 = ((int)((ConsultaGenerica)cboOrdenadoDespuesPor.SelectedItem).Id).ToString();

                // Six filter controls, in this order, are turned by ObtenerFiltros into the label
                // text sent with the report.
                IList<object> filtroslbls = new List<object>();
                filtroslbls.Add(txtFiltroEmpresa);
                filtroslbls.Add(txtFiltroSucursal);
                filtroslbls.Add(txtFiltroVehiculo);
                filtroslbls.Add(txtFiltroBateria);
                filtroslbls.Add(txtFiltroBateriaAnt);
                filtroslbls.Add(txtFiltroUsuarioElabora);


                VentaDetalle obj = new VentaDetalle();
                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

                string filtrosLbl, filtrosClaves;

                sig.ObtenerFiltros(out filtrosLbl, out filtrosClaves, "VentaDetalle", "", "", filtroslbls, true);

                // IsChecked is a nullable bool; the cast yields "True" or "False".
                saltoEmpresa = ((bool)chkEmpresa.IsChecked).ToString();
                saltoSucursal = ((bool)chkSucursal.IsChecked).ToString();

                string rangofechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);

                // The server reads these by position: name, start, end, content, first and second
                // grouping, two page-break flags, filter labels, date-range text. Dates use a
                // four-digit year, zero-padded month and day, and slashes.
                string[] parametros = new string[] {    nombreReporte,
                                                        cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd"), 
                                                        cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd"), 
                                                        contenido, 
                                                        itemsAgrupacion1,
                                                        itemsAgrupacion2,
                                                        saltoEmpresa, saltoSucursal,
                                                        filtrosLbl,
                                                        rangofechas};

                // The busy indicator is raised before the Imprimiendo check and cleared in the
                // completion handler.
                busy_verificador_comprobantes_ventas.IsBusy = true;
                if (!Imprimiendo)
                {
                    Imprimiendo = true;
                    // The array is sent under the key parametrosSL.
                    AjaxRequest r = new AjaxRequest
                    {
                        Uri = "Vehiculos/GuardarParametrosHistoricoBaterias",
                        Params = new Dictionary<string, object> { { "parametrosSL", parametros } },
                    };

                    // On completion the flag and busy indicator are reset, the viewer opens and
                    // the current data context is saved for the next load.
                    r.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        Imprimiendo = false;
                        busy_verificador_comprobantes_ventas.IsBusy = false;
                        Tools.AbrirVisualizadorReporte(true);

                        rptVerificadorComprobantesVentas objetoUI = (rptVerificadorComprobantesVentas)LayoutRoot_Fuente.DataContext;
                        IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objetoUI), _nombreArchivoUltimosTecleados);
                    };
                    r.Request();
                }
            }
            else
            {
                // The alert's callback returns focus to the content combo.
                CajaAlerta.Mostrar("Debe seleccionar un contenido.", enumTipoAlerta.AdvertenciaOk, enumTipoSecuenciaBotones.Ninguno, delegate(object ss, EventArgs ee)
                {
                    cboContenido.Foco(1);
                }, "");
            }
            
        }


    }
}
