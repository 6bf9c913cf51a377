/*
 * Runs the payments and taxes audit report page. The first Loaded event sets up the parent page so
 * that only the print button shows. It also wires the company, branch and customer lookups, fills
 * the two combos and restores the last values entered from isolated storage into the DataContext
 * of LayoutRoot_Fuente. Clicking print, guarded by _imprimiendo, calls ImprimirReporte, which
 * gathers filters, dates and combo choices into a positional string array and posts it to the
 * server. When the response arrives it opens the report viewer and saves the DataContext as JSON
 * for the next visit.
 */
using SuperADMINISTRADOR.UI.ViewModels;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
/*Componentes Nuevos*/
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class AuditoriaPagosImpuestos : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Set by the print click handler and cleared only in the response callback, so a second
        /// click while a request is pending sends nothing.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Ensures the setup in the Loaded handler runs once, so handlers and combo lists are not
        /// attached again if Loaded fires again.
        /// </summary>
        private bool _loaded;

        /// <summary>
        /// Looks up the enclosing PaginaBase through ObtenerPadre on every access; the toolbar,
        /// title, help page and record-count box are all reached through it.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this); }
        }


        /// <summary>
        /// Isolated-storage file that holds the JSON of the form's bound object;
        /// CargarUltimosTecleados reads it and every completed print overwrites it.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "AuditoriaPagosImpuestos.txt";

        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPaginaPrincipal(this) as SuperADMINISTRADOR.UI.Home.Principal; }
        }

        public AuditoriaPagosImpuestos()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(DiarioAnticiposFacturados_Loaded);


            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // This lookup is wired in the constructor rather than in the Loaded handler, so it is
            // attached once per page instance and matches entries by their "Clave".
            this.txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(TipoComprobanteVenta), this.txtFiltroTipoComprobante, true, null, "Clave");
            };
        }

        /// <summary>
        /// Must be entered with _imprimiendo already set; only the AjaxResponse callback clears it.
        /// </summary>
        private void ImprimirReporte()
        {
            //Pasa información a las variables de tipo string los campos, los rangos de fecha, 
            //los filtros de empresa, sucursal y cliente.

            string filtrosHuman = string.Empty;
            string filtrosMachine = string.Empty;


            //Obteniendo los filtros
            //Cambiando para enviar una lista
            IList<object> obj = new List<object>();
            // These three lookup boxes are what ObtenerFiltros turns into the filter text; the
            // tipo comprobante box travels separately as its own parameter.
            obj.Add(txtFiltroEmpresa);
            obj.Add(txtFiltroSucursal);
            obj.Add(txtFiltroCliente);
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica imp = new ServiciosImpresionGenerica();

            imp.ObtenerFiltros(out filtrosMachine, out filtrosHuman, "HM", "", "", obj, true, "", "", false, 0, "", false, false,false);                                              //Obteniendo los filtros de la forma find
            // String.Replace removes every occurrence of "where", so the server receives only the
            // conditions.
            filtrosMachine = filtrosMachine.Replace("where", "");
            //Rango de fecha
            string rango = imp.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0, false);
            if (cboIncluir.SelectedId == 0)
            {
                cboIncluir.SelectedId = 4;
            }
            // Positional array with no names attached, so reordering or inserting an element
            // changes what each slot means. Fecha.Value throws if either date is empty. Dates
            // become eight digits in yyyyMMdd form. IsChecked is a nullable bool, so its slots
            // carry "True", "False", or an empty string when it is null.
            string[] parametros = { this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                                  this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd"),
                                  filtrosMachine,
                                  this.txtSerieAnticipo.Text,
                                  this.txtFolioAnticipo.Text,
                                  rango,
                                  this.txtNombreReporte.Text,
                                  this.cboIncluir.SelectedId.ToString(),
                                  this.cboContenido.SelectedId.ToString(),
                                  this.chkPesos.IsChecked.ToString(),
                                  this.txtFiltroTipoComprobante.Text,
                                  this.chkNoConsiderarPreAplicaciones.IsChecked.ToString()
                                };


            busy.IsBusy = true;

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ImprimirAuditoriaPagosImpuestos",
                Params = new Dictionary<string, object>() 
                {
                    {"parametros",parametros}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;

                    // The viewer is opened only after the server has answered for these
                    // parameters.
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);

                    // The cast relies on CargarUltimosTecleados having bound a
                    // rptHistoricoComprobante. Saving it keeps whatever the bound controls wrote
                    // into it for the next load.
                    rptHistoricoComprobante obj1 = (rptHistoricoComprobante)this.LayoutRoot_Fuente.DataContext;

                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(obj1), _nombreArchivoUltimosTecleados);

                    _imprimiendo = false;
                }
            }.Request();
        }

        /// <summary>
        /// Binds a default object first, so the form has values when the stored text is blank or
        /// cannot be parsed into an object. A stored object then replaces it.
        /// </summary>
        private void CargarUltimosTecleados()
        {
            string datos = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptHistoricoComprobante obj = new rptHistoricoComprobante();

            obj.NombreReporte = "AUDITORÍA DE PAGOS E IMPUESTOS";
            // Defaults used only when no saved data replaces them.
            obj.Ordenado = 4;
            obj.Contenido = 1;

            LayoutRoot_Fuente.DataContext = obj;

            if (datos.Trim() != "")
            {
                obj = (rptHistoricoComprobante)JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), datos);

                // A null deserialization result leaves the defaults bound.
                if (obj != null)
                {
                    LayoutRoot_Fuente.DataContext = obj;
                }
            }
        }


        void DiarioAnticiposFacturados_Loaded(object sender, RoutedEventArgs e)
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica respuestaRel;
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica respuestaTasa;

            if (!_loaded)
            {

                // Help topic shown by the parent page for this screen.
                this.PaginaBase.AyudaPagina = "Ayuda02-24-1Ventas-AuditoriaComplementos.htm";

                this.txtFechaInicio.Fecha = DateTime.Today;
                this.txtFechaFin.Fecha = DateTime.Today;

                this.PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
                // Hides every toolbar button, then re-shows only Imprimir.
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.Imprimir, true);
                this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(DiarioAnticiposFacturados_btnImprimir_onClick);
                // The same handler is attached to both the toolbar's event and the page's event.
                // If both are raised for one click, the _imprimiendo guard lets only the first
                // through.
                this.PaginaBase.btnImprimir_onClick += new EventHandler(DiarioAnticiposFacturados_btnImprimir_onClick);
                this.PaginaBase.Titulo = "AUDITORÍA DE PAGOS E IMPUESTOS";

                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

                this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave");
                };
                this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave");
                };
                this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true, null, "Clave");
                };

                this.txtFechaInicio.Foco(500);

                _loaded = true;

                respuestaRel = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

                respuestaRel.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Solo con IVA Tasa 0 y Exento", Nombre = "Solo con IVA Tasa 0 y Exento", ClaveNombre = "Solo con IVA Tasa 0 y Exento" });
                respuestaRel.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Solo con IVA 8%", Nombre = "Solo con IVA 8%", ClaveNombre = "Solo con IVA 8%" });
                respuestaRel.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Solo con IVA 16%", Nombre = "Solo con IVA 16%", ClaveNombre = "Solo con IVA 16%" });
                respuestaRel.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 4, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });

                this.cboIncluir.ItemsSource = respuestaRel;
                this.cboIncluir.SelectedId = 4;

                respuestaTasa = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

                // Contenido choices. The default object sets Contenido to 1, the "Solo impuesto"
                // entry.
                respuestaTasa.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Solo impuesto", Nombre = "Solo impuesto", ClaveNombre = "Solo impuesto" });
                respuestaTasa.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Solo subtotales", Nombre = "Solo subtotales", ClaveNombre = "Solo subtotales" });

                this.cboContenido.ItemsSource = respuestaTasa;
                this.cboIncluir.SelectedId = 1;

                // Runs last, after both combos have their items, and replaces the DataContext with
                // the default or restored object.
                CargarUltimosTecleados();
            }

        }

        /// <summary>
        /// Ignores clicks while a print request is outstanding; otherwise it marks one as started
        /// and builds and sends the request.
        /// </summary>
        void DiarioAnticiposFacturados_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (_imprimiendo)
            {
                return;
            }
            _imprimiendo = true;

            ImprimirReporte();
        }
    }
}
