/*
 * Drives a filter page for a purchases medical-data report. Key presses in each filter box run a
 * shared generic search, and choosing an origin/destination also rewrites the report name. On
 * first load the page hooks the host page's print button, fills two combos, and binds either a
 * default filter object or the one saved from the last run. Printing sends that bound object, as
 * Base64-encoded JSON, to a server endpoint and opens the report viewer. It then shows an Excel
 * link if the reply carries a path and saves the object as the next run's defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Home;
using Tools = VelleLio.Silverlight.Base.Tools;

namespace SuperADMINISTRADOR.UI.Compras.ReportesEspeciales
{
    public partial class VerificadorDatosMedicos
    {
        /// <summary>
        /// Isolated-storage file holding the last filter object as JSON; it is read on load and
        /// rewritten after each successful response.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "compras_datos_medicos.txt";
        /// <summary>
        /// Set while a request is pending so repeated print clicks are ignored; both the response
        /// and error handlers clear it.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can be raised more than once; this keeps the print handler from being subscribed
        /// twice and the combos from getting duplicate items.
        /// </summary>
        private bool _loaded;

        private Principal _principal;
        /// <summary>
        /// Server-relative path of the Excel file from the last response; empty means no file to
        /// open.
        /// </summary>
        private string _rutaExcel = "";
        /// <summary>
        /// Base report name, reapplied on load; choosing an origin/destination appends its name to
        /// it.
        /// </summary>
        private string _nombreReporte = "RELACION DE PAQUETE";

        public VerificadorDatosMedicos(Principal principal)
        {
            InitializeComponent();
            Loaded += Balance_Loaded;
            _imprimiendo = false;
            _principal = principal;

       

            // One search service instance is shared by all the filter handlers below.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();


            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Sucursal), txtFiltroSucursal, true);
            };

            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.Proveedor), txtFiltroProveedor, true);
            };
            txtFiltroOrigenDestino.CajaTexto_KeyDown += (s, a) =>
            {
                // Unlike the other filters this passes false and a callback, which receives the
                // chosen item or null when nothing is selected.
                sbg.FiltrarBusqueda(a.Key, typeof(Core.OrigenDestino), txtFiltroOrigenDestino, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        OrigenDestino odg = (OrigenDestino)ss;
                        // For example, an origin named NORTE gives "RELACION DE PAQUETE NORTE".
                        txtNombreReporte.Text = string.Format("{0} {1}", _nombreReporte, odg.Nombre);
                    }
                    else
                    {
                        txtNombreReporte.Text = "";
                    }


                });
            };


            txtFiltroGrupo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.InformacionMedicaCompraGrupo), txtFiltroGrupo, true);
            };

            txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.InformacionMedicaCompraTipo), txtFiltroTipo, true);
            };

            txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.InformacionMedicaCompraCategoria), txtFiltroCategoria, true);
            };

            txtFiltroClase.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Core.InformacionMedicaCompraClase), txtFiltroClase, true);
            };


            // Stays hidden until a response returns a file path.
            btnExcel.Visibility = Visibility.Collapsed;
            btnExcel.MouseLeftButtonDown += (s, a) =>
            {
                // Marks the press handled so it does not bubble to parent elements; the file is
                // opened on button release.
                a.Handled= true;
            };

            btnExcel.MouseLeftButtonUp += (s, a) =>
            {
                if (!string.IsNullOrEmpty(_rutaExcel))
                {
                    // Opens the server root plus the stored path in a new browser window through
                    // JavaScript.
                    System.Windows.Browser.HtmlPage.Window.Eval("window.open('" + Tools.ServerUri() + _rutaExcel + "');");
                }
            };
            _rutaExcel = "";


        }

        private void Balance_Loaded(object sender, RoutedEventArgs e)
        {
            if (_loaded == false)
            {
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;


                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "VERIFICADOR DE DATOS MEDICOS";
				PaginaBase.AyudaPagina = "Ayuda08-11Contabilidad-RelacionesAnaliticas.htm";

                CargarCombos();
                CargarUltimosTecleados();
                _loaded = true;
            }
        }

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private PaginaBase PaginaBase
        {
            // Resolved on every access by searching this control's ancestors for a PaginaBase, so
            // it is only used from Loaded onward.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private void ValidaFecha()
        {
        }

        private void CargarUltimosTecleados()
        {
            

            string strDatosUltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            // Defaults: FechaInicio is day 1 of the current month, the year is the current year,
            // and Contenido and Orden are 1, matching the first item of each combo.
            rptInformacionMedicaCompraUI _rpt = new rptInformacionMedicaCompraUI { NombreReporte = _nombreReporte, FechaInicio = new DateTime(DateTime.Now.Year,DateTime.Now.Month,1), Contenido = 1, Orden = 1, TipoMovimiento = 3, Estado = 1, Anio = DateTime.Now.Year };

            // Bound before reading storage so the page has an object even when the stored text is
            // empty.
            LayoutRoot_Fuente.DataContext = _rpt;

            if (strDatosUltimosTecleados.Trim() != "")
            {
                _rpt = (rptInformacionMedicaCompraUI)JsonManager.ConvertJsonToObject(typeof(rptInformacionMedicaCompraUI), strDatosUltimosTecleados);

                if (_rpt != null)
                {
                    LayoutRoot_Fuente.DataContext = _rpt;
                }

            }

            // Overwrites any stored name, which may carry an origin suffix, with the base name.
            _rpt.NombreReporte = _nombreReporte;
            // The date control is set here by hand and read back by hand when printing.
            txtFecha.Fecha = _rpt.FechaInicio;
           
        }

        private void CargarCombos()
        {

            // The ids are the values the bound Contenido and Orden properties hold.
            AgregarItemCombo(cboContenido, 1, "A Detalle");
            AgregarItemCombo(cboContenido, 2, "Datos Paciente");

            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Ninguno");

        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {

            // Each combo gets its list on its first added item.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica { Id = id, Clave = nombre, ClaveNombre = nombre });

        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            if (_imprimiendo == true) return;
            // If validation fails, nothing is sent and the busy flag stays clear.
            if (!Tools.ValidarControles(busy_balance)) return;

            _imprimiendo = true;
            string strFinicial, strFFinal;
            strFinicial = string.Empty;
            strFFinal = string.Empty;

            IList<object> listaFiltros = new List<object>
            {
                txtFiltroEmpresa,
                txtFiltroSucursal,
                txtFiltroGrupo,
                txtFiltroTipo,
                txtFiltroCategoria,
                txtFiltroClase

            };

            var servicios = new ServiciosImpresionGenerica();
            // Passes the six filter boxes, leaving out proveedor and origin/destination, to build
            // the filter values for the report.
            servicios.ObtenerFiltros(out strFinicial, out strFFinal, "rptInformacionMedica", "", "", listaFiltros, true, "", "", false, 0, "", false, false, false);


            rptInformacionMedicaCompraUI _rpt = (rptInformacionMedicaCompraUI)LayoutRoot_Fuente.DataContext;

            _rpt.FechaInicio = txtFecha.Fecha;
            // Sends the date as eight digits: year, then zero-padded month and day.
            _rpt.FechaInicioRender=_rpt.FechaInicio.Value.ToString("yyyyMMdd");



            busy_balance.IsBusy = true;


            var proxy = new AjaxRequest();
            proxy.Uri = "Compras/ObtenerInformacionMedicaCompras";
            // The whole bound filter object travels as one parameter: JSON, then Base64.
            proxy.Params = new Dictionary<string, object>
                                                          {
                                                              {"objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt))}
                                                          };

            proxy.AjaxResponseError += (s, a) =>
            {
                _imprimiendo = false; //Al recibir un error en la llamada  vuelve a habilitar el botón
            };
            proxy.AjaxResponse += (s, a) =>
            {

                _imprimiendo = false;
                busy_balance.IsBusy = false;

                
                ServerResult result;
        
                // The reply's message field carries the Excel path when the server produced one.
                result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), (a.Result));

                Tools.AbrirVisualizadorReporte(true);


                // Cleared first so a path from an earlier run is never offered for this one.
                _rutaExcel = "";
                btnExcel.Visibility = Visibility.Collapsed;
                if (!string.IsNullOrEmpty(result.message))
                {
                    _rutaExcel = result.message;
                    btnExcel.Visibility = Visibility.Visible;
                }
                // Saving only after a response means the next load restores the filters that were
                // last sent successfully.
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);


            };
            // Both handlers are attached before the request is sent.
            proxy.Request();
        }
    }
}
