/*
 * Drives an advances audit report page. The user chooses a report type (invoiced or applied
 * advances), a state, an ordering, a date range, and company, branch, client, series and folio
 * filters. On print, ImprimirReporte turns these into filter strings and a positional parameter
 * array and posts them to one of two server endpoints. When the response arrives, it opens the
 * report viewer and saves the form's DataContext to isolated storage. CargarUltimosTecleados
 * restores that saved DataContext on the next load. _loaded makes the one-time setup run once, and
 * _imprimiendo blocks a new print while one request is pending.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Services;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.AnticiposV33
{
    public partial class AuditoriaAnticipos33 : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Resolved again through AdministradorPersistencia on every access; nothing is cached.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return AdministradorPersistencia.ObtenerPaginaPrincipal(this) as SuperADMINISTRADOR.UI.Home.Principal; }
        }
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "") as VelleLio.Silverlight.Controls.PaginaBase; }
        }

        /// <summary>
        /// Set by the print click handler and cleared only inside the AJAX response. If no response
        /// arrives, later print clicks are ignored.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// Isolated storage file that holds the JSON of the last-used report settings.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "DiarioAnticiposFacturados.txt";
        public AuditoriaAnticipos33()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(DiarioAnticiposFacturados_Loaded);
        }

        /// <summary>
        /// Precondition: both date boxes must hold a value, because Fecha.Value is read for the
        /// parameter array.
        /// </summary>
        private void ImprimirReporte()
        {
            string filtroEstado = string.Empty;
            string filtroCampo = string.Empty;

            IList<object> items = new List<object>();
            items.Add(txtFiltroEmpresa);
            items.Add(txtFiltroSucursal);
            items.Add(txtFiltroCliente);

            // The series and folio filters target the document columns for invoiced advances (type
            // 1) and the advance columns otherwise. They are set here before the boxes are passed
            // to ObtenerFiltros.
            if (cboTipo.SelectedId == 1) /* ANTICIPOS FACTURADOS */
            {
                txtSerieAnticipo.PropiedadFiltroReporte = "doc.serie";
                txtFolioAnticipo.PropiedadFiltroReporte = "doc.folio";
            }
            else
            {                
                txtSerieAnticipo.PropiedadFiltroReporte = "anticipo.serie";
                txtFolioAnticipo.PropiedadFiltroReporte = "anticipo.folio";
            }
            items.Add(txtSerieAnticipo);
            items.Add(txtFolioAnticipo);

            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out filtroEstado, out filtroCampo, "HM", "", "", items, true, "", "", false, 0, "", false, false, false);
            // Replace removes every occurrence of the lowercase word, leaving bare conditions that
            // the state condition can be appended to.
            filtroEstado = filtroEstado.Replace("where", "");

            // Joins with "and" only when there is already a condition and some state is selected.
            if (!string.IsNullOrEmpty(filtroEstado) && cboEstadoSAT.SelectedId > 0)
                filtroEstado += " and ";

            // State 1 (Vigentes) filters doc.estado = 1 and state 2 (Cancelados) filters
            // doc.estado = 0; any other value adds no condition.
            if (cboEstadoSAT.SelectedId == 1)
                filtroEstado += "doc.estado = 1 ";
            else if (cboEstadoSAT.SelectedId == 2)
                filtroEstado += "doc.estado = 0 ";     

            // Falls back to ordering 1 and writes it back to the combo, so the value sent below is
            // never 0.
            if (cboOrdenado.SelectedId == 0)
                cboOrdenado.SelectedId = 1;

            if (cboTipo.SelectedId == 0)
                cboTipo.SelectedId = 1;


            string sqlWhereFechas = sig.ObtenerRangoFechas(txtFechaInicio.Fecha, txtFechaFin.Fecha, 0, false);
            // Positional array, in this order: start date and end date as yyyyMMdd, state filter,
            // date clause, report name, ordering id, and the checkbox state as text. For example,
            // 5 March 2024 becomes 20240305.
            string[] parametros = { txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), filtroEstado, sqlWhereFechas, txtNombreReporte.Text,
                                    cboOrdenado.SelectedId.ToString(), chkSaldo.IsChecked.ToString()
                                  };

            string uriDestino = "";
            if (cboTipo.SelectedId == 1)
                uriDestino = "Ventas/ObtenerAnticiposFacturados";
            else if (cboTipo.SelectedId == 2)
                uriDestino = "Ventas/ObtenerAnticiposAplicados";

            // The parameter array above already captured the checkbox state as it was before this
            // line.
            if (cboTipo.SelectedId == 2) /* ANTICIPOS APLICADOS */
                chkSaldo.IsChecked = false;

            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = uriDestino,
                Params = new Dictionary<string, object>
                {
                    { "parametros", parametros}
                },
                AjaxResponse = (s, a) =>
                {
                    // The response body is not read here. The handler only ends the busy state,
                    // opens the viewer, saves the current form values for the next visit, and
                    // releases the print lock.
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    rptHistoricoComprobante hc = (rptHistoricoComprobante)this.LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(hc), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            }.Request(null);
        }

        /// <summary>
        /// Applies defaults first, then replaces them with the saved settings. If the stored text
        /// is blank or parses to null, the defaults stay. The balance checkbox is shown only when
        /// the saved Ordenado2 equals 1.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string datos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptHistoricoComprobante hc = new rptHistoricoComprobante();
            hc.NombreReporte = "ANTICIPOS FACTURADOS";
            hc.Ordenado = 1;
            this.LayoutRoot_Fuente.DataContext = hc;

            if (datos.Trim() != "")
            {
                hc = (rptHistoricoComprobante)JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), datos);
                if (hc != null)
                {
                    this.chkSaldo.Visibility = hc.Ordenado2 == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    this.LayoutRoot_Fuente.DataContext = hc;
                }
            }
        }
        
        private bool _loaded = false;
        /// <summary>
        /// Loaded can fire more than once for the same page, so _loaded keeps handlers from being
        /// attached twice and the combos from being refilled.
        /// </summary>
        private void DiarioAnticiposFacturados_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                PaginaBase.AyudaPagina = "Ayuda02-24Ventas-AuditoriaAnticipos.htm";
                txtFechaInicio.Fecha = DateTime.Today;
                txtFechaFin.Fecha = DateTime.Today;
                // The balance checkbox applies only to invoiced advances: it is hidden for other
                // types and unchecked for applied advances.
                cboTipo.ElementoSeleccionado += new EventHandler((s, a) =>
                {
                    this.chkSaldo.Visibility = cboTipo.SelectedId == 1 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    if (cboTipo.SelectedId == 2)
                        chkSaldo.IsChecked = false;
                });

                PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                // The print handler is attached to both the button bar and the page base;
                // _imprimiendo keeps overlapping runs from issuing a second request.
                PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(DiarioAnticiposFacturados_btnImprimir_onClick);
                PaginaBase.btnImprimir_onClick += new EventHandler(DiarioAnticiposFacturados_btnImprimir_onClick);
                PaginaBase.Titulo = "ANTICIPOS FACTURADOS";

                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                // Each filter box searches its own entity type by Clave when a key is pressed.
                this.txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, ""); });
                this.txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, ""); });
                this.txtFiltroCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtFiltroCliente, true, null, "Clave", 0, "", false, "", "", null, ""); });

                txtFechaInicio.Foco(500);

                _loaded = true;

                ListaConsultaGenerica listaConsultaGenericaEstado = new ListaConsultaGenerica();
                listaConsultaGenericaEstado.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
                listaConsultaGenericaEstado.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
                listaConsultaGenericaEstado.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
                this.cboEstadoSAT.ItemsSource = listaConsultaGenericaEstado;


                ListaConsultaGenerica listaConsultaGenericaOrdenado = new ListaConsultaGenerica();
                listaConsultaGenericaOrdenado.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal - Cliente", Nombre = "Empresa - Sucursal - Cliente", ClaveNombre = "Empresa - Sucursal - Cliente" });
                listaConsultaGenericaOrdenado.Add(new ConsultaGenerica() { Id = 2, Clave = "Empresa- Cliente", Nombre = "Empresa- Cliente", ClaveNombre = "Empresa- Cliente" });
                this.cboOrdenado.ItemsSource = listaConsultaGenericaOrdenado;


                // These ids choose the endpoint and the series/folio filter columns in
                // ImprimirReporte.
                ListaConsultaGenerica listaConsultaGenericaTipo = new ListaConsultaGenerica();
                listaConsultaGenericaTipo.Add(new ConsultaGenerica() { Id = 1, Clave = "Facturación de Anticipos", Nombre = "Facturación de Anticipos", ClaveNombre = "Facturación de Anticipos" });
                listaConsultaGenericaTipo.Add(new ConsultaGenerica() { Id = 2, Clave = "Aplicación de Anticipos", Nombre = "Aplicación de Anticipos", ClaveNombre = "Aplicación de Anticipos" });
                this.cboTipo.ItemsSource = listaConsultaGenericaTipo;


                // Runs last, after the combo lists are filled, so the restored DataContext applies
                // to populated combos.
                CargarUltimosTecleados();
            }
        }

        /// <summary>
        /// A report type is required before printing. Without one, an error alert is shown and
        /// focus returns to the type combo; the print lock is not taken.
        /// </summary>
        private void DiarioAnticiposFacturados_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (cboTipo.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe de indicar un Tipo de auditoría.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.ACEPTAR, (ss, aa) =>
                {
                    this.cboTipo.Foco(20);
                });
                return;
            }

            if (_imprimiendo)
                return;
            _imprimiendo = true;

            ImprimirReporte();
            
        }
    }
}
