/*
 * Report page for sales by line. It collects a date range, filters and a sort order, sends them to
 * the server and opens the report viewer. On its first load it sets up the toolbar, title, help
 * page and search boxes, and fills the form with the values last saved to isolated storage.
 * Printing checks the dates, builds a filter string from six filter boxes and posts the request.
 * After the response it saves the current form as JSON, so the next visit starts from it. Flags
 * stop a print request or the configuration popup from being started twice.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using System.Windows.Input;
using System.Windows.Interactivity;
using Microsoft.Expression.Interactions.Media;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;
using System.IO.IsolatedStorage;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.ToolBar;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Base.Classes;
using Divelements.SilverlightTools.Data;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class VentasPorLinea : PaginaBase
    {
        bool _imprimiendo = false;
        bool _loaded = false;

        /// <summary>
        /// Looked up again on every access through AdministradorPersistencia.ObtenerPadre rather
        /// than kept in a field.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        public VentasPorLinea()
        {
            InitializeComponent();

            this.Loaded += VentasPorLinea_Loaded;
        }

        void VentasPorLinea_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the page is shown again. The flag keeps the handlers
            // below from being subscribed twice.
            if (_loaded)
            {
                return;
            }
            _loaded = true;

            ctrlPredefinidoImp.NombrePantalla = "VentasPorLinea";
            ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
            // The print-presets control is given the screen name, the bound form root and the
            // report data type.
            ctrlPredefinidoImp.TipoUI = typeof(rptVentasPorLinea);
            ctrlPredefinidoImp.ControlSiguiente = txtFiltroEmpresa;
            // Only the configuration button stays visible on the toolbar.
            PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
            PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Configuracion, true);
            PaginaBase.ObtenerBarraBotones().btnConfiguracion_onClick += VentasPorLinea_btnConfiguracion_onClick;

            PaginaBase.Titulo = "Ventas Por Línea";
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-28-5Ventas-VentasXLineas.htm";

            CargarUltimosTecleados();
            txtNombreReporte.Foco(100);
            PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;

            // One search service is shared by all six filter boxes. Each key press searches the
            // entity type that belongs to that box.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), txtFiltroTipoComprobante, true); };
            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CuentaVenta), txtFiltroCuenta, true); };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true); };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtFiltroVendedor, true); };
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            ImprimirReporte();
        }

        private void ImprimirReporte()
        {
            // Clicks are ignored while a request is pending. The flag is set only after validation
            // passes and is cleared in the response.
            if (_imprimiendo)
            {
                return;
            }

            // An unset sort order falls back to 4, "Vendedor - Cliente", which is also the default
            // in CargarUltimosTecleados.
            if (cboOrdenadoPrimeroPor.SelectedId == 0)
            {
                cboOrdenadoPrimeroPor.SelectedId = 4;
            }

            // Both dates are required, and the alert's callback returns focus to the empty field.
            // The Fecha.Value reads below rely on these checks.
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicio.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AB, (s, a) => { txtFechaInicio.Foco(50); });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha fin.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AB, (s, a) => { txtFechaFin.Foco(50); });
                return;
            }

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();

            var _controlesFiltro = new List<object>();
            _controlesFiltro.Add(txtFiltroEmpresa);
            _controlesFiltro.Add(txtFiltroSucursal);
            _controlesFiltro.Add(txtFiltroTipoComprobante);
            _controlesFiltro.Add(txtFiltroCuenta);
            _controlesFiltro.Add(txtFiltroCliente);
            _controlesFiltro.Add(txtFiltroVendedor);

            _imprimiendo = true;
            string _filtros = "";
            string _camposFiltros = "";
            // ObtenerFiltros fills _filtros from the six boxes. Every occurrence of "from" and
            // "where" in it is then replaced by a space.
            sig.ObtenerFiltros(out _filtros, out _camposFiltros, "", "", "", _controlesFiltro, false);
            if (!string.IsNullOrEmpty(_filtros))
            {
                _filtros = _filtros.Replace("from", " ").Replace("where", " ");
            }
            // The range text is sent alongside the raw dates, which go out as yyyyMMdd.
            string _rangofechas = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);
            busy.IsBusy = true;
            AjaxRequest request = new AjaxRequest
            {
                Uri = "Ventas/ImprimirVentasPorLinea",
                Params = new Dictionary<string, object>() { 
                    { "nombreReporte", txtNombreReporte.Text },
                    { "fechainicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd") },
                    { "miles", chkMiles.IsChecked },
                    { "ordenado", cboOrdenadoPrimeroPor.SelectedId },
                    { "filtro", _filtros },
                    { "rangoFecha", _rangofechas }
                },
                AjaxResponse = (s, a) =>
                {
                    // Both busy states are cleared before the viewer opens.
                    _imprimiendo = false;
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    
                    // The form's DataContext is saved as JSON under
                    // _nombreArchivoUltimosTecleados, and CargarUltimosTecleados reads it back on
                    // the next load.
                    rptVentasPorLinea _lectura = (rptVentasPorLinea)LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_lectura), _nombreArchivoUltimosTecleados);
                }
            };
            request.Request();
        }

        private void VentasPorLinea_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // Repeated clicks open only one popup, and its Closed event clears the flag.
            if (_abriendo)
            {
                return;
            }
            _abriendo = true;
            PopupConfiguracionVentasPorLinea popupConfigImages = new PopupConfiguracionVentasPorLinea();
            popupConfigImages.Closed += (s, a) => { _abriendo = false; };
            popupConfigImages.Show();
        }

        private bool _abriendo = false;
        private string _nombreArchivoUltimosTecleados = "VenatsPorLineas.txt";

        private void CargarUltimosTecleados()
        {
            CargarCombos();
            var _ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // The default form, used when nothing is stored or the stored JSON gives null.
            rptVentasPorLinea _lecturaReporte = new rptVentasPorLinea() { NombreReporte = "VENTAS POR LÍNEA", Ordenado = 4 };
            LayoutRoot_Fuente.DataContext = _lecturaReporte;
            if (_ultimosTecleados.Trim() != "")
            {
                _lecturaReporte = (rptVentasPorLinea)JsonManager.ConvertJsonToObject(typeof(rptVentasPorLinea), _ultimosTecleados);
                if (_lecturaReporte != null)
                {
                    LayoutRoot_Fuente.DataContext = _lecturaReporte;
                }
            }
            // Dates are set after the DataContext, so both ends of the range start on today's
            // date.
            txtFechaInicio.Fecha = txtFechaFin.Fecha = DateTime.Today;
        }

        private void CargarCombos()
        {
            cboOrdenadoPrimeroPor.ItemsSource = new ListaConsultaGenerica();
            // Ids do not follow display order: "Sucursal" is listed first with Id 6, and the Id is
            // what reaches the server.
            AgregarItemCombo(cboOrdenadoPrimeroPor, 6, "Sucursal");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 1, "Sucursal - Vendedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 2, "Sucursal - Vendedor - Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 3, "Vendedor");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 4, "Vendedor - Cliente");
            AgregarItemCombo(cboOrdenadoPrimeroPor, 5, "Cliente");
        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }

            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica() { Id = id, Clave = nombre, Nombre = nombre, ClaveNombre = nombre });
        }
    }
}
