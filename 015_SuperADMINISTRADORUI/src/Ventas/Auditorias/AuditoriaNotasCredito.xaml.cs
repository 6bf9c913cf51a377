/*
 * A Silverlight page that gathers a date range, lookup filters and three option lists for a
 * credit-note audit report, posts them to the server and opens the report viewer. On first load it
 * sets up the host page so that only the Print button shows, wires search-as-you-type on four
 * filter boxes, fills the combos and restores the last-used inputs from isolated storage as the
 * form's data context. The _imprimiendo flag guards printing. It is set on click and cleared when
 * a validation fails or when the server response is handled. When the response arrives, the
 * current data context is written back to the same file, so the next visit starts from those
 * values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using SLVisifire.Charts;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.Auditorias
{
    public partial class AuditoriaNotasCredito : PaginaBase
    {
        private Home.Principal PaginaPrincipal { get { return (Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPaginaPrincipal(this); } }
        /// <summary>
        /// Resolves the nearest ancestor of type PaginaBase on every access. Inside this class,
        /// this.PaginaBase means this property, the host page whose toolbar, title and help this
        /// screen configures, not the base type.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase { get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); } }
        /// <summary>
        /// Isolated-storage file holding the last inputs as JSON. CargarUltimosTecleados reads it,
        /// and each handled print response writes it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "auditoriaNotascredito.txt";
        /// <summary>
        /// True from a print click until a validation fails or the response is handled. While it is
        /// true, further print clicks are ignored.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Makes the setup below run once, so handlers are not subscribed again if Loaded fires a
        /// second time.
        /// </summary>
        private bool _loaded;

        public AuditoriaNotasCredito()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(AuditoriaNotasCredito_Loaded);
        }

        private void AuditoriaNotasCredito_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                _loaded = true;

                // Ayuda de la pantalla
                this.PaginaBase.AyudaPagina = "Ayuda02-24-2Ventas-AuditoriaNotasCredito.htm";

                this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                // Both the toolbar and the host page events lead to the same handler. Its
                // _imprimiendo guard keeps a repeat call from starting a second request while one
                // is pending.
                this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                this.PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                this.txtFechaInicial.Fecha = this.txtFechaFinal.Fecha = DateTime.Today;
                this.PaginaBase.Titulo = "AUDITORÍA DE NOTAS DE CRÉDITO";

                // One ServiciosBusquedaGenerica instance is shared by all four lambdas. Each
                // passes the pressed key, the entity type to search and the box to fill.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa); };
                this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal); };
                this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente); };
                this.txtFiltroCajero.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroCajero); };

                // The combos are filled first, then the saved inputs replace the data context, and
                // finally focus goes to the report name.
                CargarCombos();
                CargarUltimosTecleados();
                this.txtNombreReporte.Foco();
            }
        }

        /// <summary>
        /// Builds fixed option lists. The Id values are what ImprimirReporte sends as contenido,
        /// estado and tipo, so renumbering an item changes the value the server receives.
        /// </summary>
        private void CargarCombos()
        {
            ListaConsultaGenerica lista = new ListaConsultaGenerica();

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            this.cboContenido.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            this.cboEstado.ItemsSource = lista;

            lista = new ListaConsultaGenerica();
            lista.Add(new ConsultaGenerica() { Id = 1, Clave = "Diferencia de cantidad", Nombre = "Diferencia de cantidad", ClaveNombre = "Diferencia de cantidad" });
            lista.Add(new ConsultaGenerica() { Id = 2, Clave = "Diferencia de precio", Nombre = "Diferencia de precio", ClaveNombre = "Diferencia de precio" });
            lista.Add(new ConsultaGenerica() { Id = 3, Clave = "Producto no existe en factura", Nombre = "Producto no existe en factura", ClaveNombre = "Producto no existe en factura" });
            lista.Add(new ConsultaGenerica() { Id = 4, Clave = "No copió factura", Nombre = "No copió factura", ClaveNombre = "No copió factura" });
            lista.Add(new ConsultaGenerica() { Id = 5, Clave = "Diferencias de RFC", Nombre = "Diferencias de RFC", ClaveNombre = "Diferencias de RFC" });
            lista.Add(new ConsultaGenerica() { Id = 6, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            this.cboTipo.ItemsSource = lista;
        }

        /// <summary>
        /// Returns at once while a print is in progress. Otherwise it marks printing as started and
        /// hands off to ImprimirReporte, which must clear the flag on every exit path.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo)
                return;
            _imprimiendo = true;

            ImprimirReporte();
        }

        /// <summary>
        /// Checks the dates, turns the six filter controls into a query clause, then posts the
        /// request. Each early return shows an alert, moves focus to the offending field and clears
        /// _imprimiendo.
        /// </summary>
        private void ImprimirReporte()
        {
            string hql = string.Empty;
            string where = string.Empty;

            // These six controls, in this order, are the input from which ObtenerFiltros builds
            // the clause.
            IList<object> filtros = new List<object>();

            filtros.Add(this.txtFiltroEmpresa);
            filtros.Add(this.txtFiltroSucursal);
            filtros.Add(this.txtFiltroCliente);
            filtros.Add(this.txtSerieAnticipo);
            filtros.Add(this.txtFolioAnticipo);
            filtros.Add(this.txtFiltroCajero);

            #region Validaciones
            if (String.IsNullOrEmpty(this.txtFechaInicial.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha inicial.",
                    enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.BotonesAceptar,
                    new EventHandler((ss, aa) =>
                    {
                        this.txtFechaInicial.Foco();
                    }));

                _imprimiendo = false;
                return;
            }

            if (String.IsNullOrEmpty(this.txtFechaFinal.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la Fecha final.",
                    enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.BotonesAceptar,
                    new EventHandler((ss, aa) =>
                    {
                        this.txtFechaFinal.Foco();
                    }));

                _imprimiendo = false;
                return;
            }

            // Reached only when both date texts are non-empty, so Fecha is read without a null
            // check. Equal dates pass; an end date one day before the start date is rejected.
            if (this.txtFechaFinal.Fecha.Value < this.txtFechaInicial.Fecha.Value)
            {
                CajaAlerta.Mostrar("La fecha final no debe ser menor a la fecha inicial.",
                    enumTipoAlerta.Error,
                    enumTipoSecuenciaBotones.BotonesAceptar,
                    new EventHandler((ss, aa) =>
                    {
                        this.txtFechaFinal.Foco();
                    }));

                _imprimiendo = false;
                return;
            }
            #endregion

            ServiciosImpresionGenerica ConsultaGenerica = new ServiciosImpresionGenerica();
            // Fills both out parameters from the filter controls; only hql is used after this
            // point.
            ConsultaGenerica.ObtenerFiltros(out hql, out where, "HM", "", "", filtros, true, "", "", false, 0, "", false, false, false);
            // Removes each occurrence of the lowercase text "where" from the clause before it is
            // sent.
            hql = hql.Replace("where", "");
            string rangoFechas = ConsultaGenerica.ObtenerRangoFechas(txtFechaInicial.Fecha, txtFechaFinal.Fecha);
            // An Id of 0 means no content option is chosen. It falls back to 1, "Empresa -
            // Sucursal", so the request never carries 0.
            if (cboContenido.SelectedId == 0)
            {
                cboContenido.SelectedId = 1;
            }

            busy.IsBusy = true;
            // The & in the clause becomes _amp_ and the + in the report name becomes _mas_. Both
            // characters carry meaning in URL-encoded parameters. Dates go as eight digits, year
            // first, and rangoFechas carries the service's text form of the same range.
            AjaxRequest ajax = new AjaxRequest
            {
                Uri = "Ventas/ImprimirAuditoriaNotasCredito",
                Params = new Dictionary<string, object>
                {
                    { "hql", hql.Replace("&", "_amp_") },
                    { "nombreReporte", this.txtNombreReporte.Text.Replace("+", "_mas_") },
                    { "fechaInicio", this.txtFechaInicial.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", this.txtFechaFinal.Fecha.Value.ToString("yyyyMMdd") },
                    { "rangoFechas", rangoFechas },
                    { "soloInconsistencias", this.chkInconsistencias.IsChecked },
                    { "contenido", this.cboContenido.SelectedId },
                    { "estado", this.cboEstado.SelectedId },
                    { "tipo", this.cboTipo.SelectedId }
                },
                AjaxResponse = (s, a) =>
                {
                    // The response arguments are not inspected: busy is cleared, the viewer opens
                    // and the inputs are saved on every callback. _imprimiendo is released last.
                    busy.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // The as cast yields null if the data context is not an
                    // rptHistoricoComprobante, and that null is what gets serialized.
                    var ultimosTecleados = LayoutRoot_Fuente.DataContext as rptHistoricoComprobante;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(ultimosTecleados), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            };

            ajax.Request();
        }

        /// <summary>
        /// Installs defaults first, then replaces them with the saved inputs when the file holds
        /// JSON that converts to rptHistoricoComprobante.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string sUltimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptHistoricoComprobante ultimosTecleados = new rptHistoricoComprobante();
            ultimosTecleados.NombreReporte = "AUDITORÍA DE NOTAS DE CRÉDITO";
            ultimosTecleados.FechaInicio = ultimosTecleados.FechaFin = DateTime.Today;
            ultimosTecleados.Contenido = 1;
            ultimosTecleados.Estado = 3;
            this.LayoutRoot_Fuente.DataContext = ultimosTecleados;

            // A whitespace-only file keeps the defaults. So does a conversion that returns null,
            // because the defaults were already bound above.
            if (sUltimosTecleados.Trim() != "")
            {
                ultimosTecleados = JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), sUltimosTecleados) as rptHistoricoComprobante;
                if (ultimosTecleados != null)
                {
                    this.LayoutRoot_Fuente.DataContext = ultimosTecleados;
                }
            }
        }
    }
}
