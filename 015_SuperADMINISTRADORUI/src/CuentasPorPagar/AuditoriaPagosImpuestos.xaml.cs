/*
 * Builds a page that prints a payment and tax audit report for cuentas por pagar. On the first
 * Loaded it hides every toolbar button except print, defaults both dates to today, wires
 * key-driven searches for the empresa, sucursal and proveedor filters and fills the two option
 * combos. It then restores the last entries from isolated storage into LayoutRoot_Fuente's
 * DataContext. Printing gathers the filter text and other fields into a fixed-order string array,
 * posts it, opens the report viewer and saves the DataContext back to the same file, so the next
 * visit starts from those values. The _imprimiendo flag blocks a second print until the response
 * arrives.
 */
namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    using Divelements.SilverlightTools;
    using VelleLio.Silverlight.Base;
    using VelleLio.Silverlight.Controls;
    using VelleLio.Silverlight.Controls.Core;
    using VelleLio.Silverlight.Controls.EditorHTML;
    using Microsoft.Maps.MapControl;
    using SuperADMINISTRADOR.UI.Core;
    using SuperADMINISTRADOR.UI.Home;
    using SuperADMINISTRADOR.UI.Servicios;
    using SuperADMINISTRADOR.UI.ViewModels;
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.Windows;
    using System.Windows.Browser;
    using System.Windows.Controls;
    using System.Windows.Controls.DataVisualization.Charting;
    using System.Windows.Controls.Navigation;
    using System.Windows.Input;
    using System.Windows.Threading;

    public partial class AuditoriaPagosImpuestosCXP : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Set when a print starts and cleared only in the server response callback.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Loaded can be raised more than once; this flag keeps setup and handler wiring to a
        /// single pass.
        /// </summary>
        private bool _loaded;
        /// <summary>
        /// Isolated storage file that CargarUltimosTecleados reads and that every print response
        /// overwrites.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "AuditoriaPagosImpuestosCXP.txt";

        public AuditoriaPagosImpuestosCXP()
        {
            this.InitializeComponent();
            base.Loaded += new RoutedEventHandler(this.DiarioAnticiposFacturados_Loaded);
        }

        private void DiarioAnticiposFacturados_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Ignores clicks while a print request is outstanding.
            if (!this._imprimiendo)
            {
                this._imprimiendo = true;
                this.ImprimirReporte();
            }
        }

        private void DiarioAnticiposFacturados_Loaded(object sender, RoutedEventArgs e)
        {
            if (!this._loaded)
            {
                this.PaginaBase.AyudaPagina = "Ayuda02-24-1Ventas-AuditoriaComplementos.htm";
                this.txtFechaInicio.Fecha = new DateTime?(DateTime.Today);
                this.txtFechaFin.Fecha = new DateTime?(DateTime.Today);
                this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();
                this.PaginaBase.ObtenerBarraBotones().MostrarBoton(enumTipoBoton.btnImprimir, true);
                // The same handler is attached to the toolbar button and to PaginaBase's own print
                // event; the _imprimiendo guard keeps it to one request if both fire.
                this.PaginaBase.ObtenerBarraBotones().btnImprimir_onClick += new EventHandler(this.DiarioAnticiposFacturados_btnImprimir_onClick);
                this.PaginaBase.btnImprimir_onClick += new EventHandler(this.DiarioAnticiposFacturados_btnImprimir_onClick);
                this.PaginaBase.Titulo = "AUDITORÍA DE PAGOS E IMPUESTOS";
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                // Each filter box runs the generic search for its own entity type on key press. No
                // result callback is passed, unlike the client search on other screens.
                this.txtFiltroEmpresa.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, "");
                };
                this.txtFiltroSucursal.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, "");
                };
                this.txtFiltroProveedor.CajaTexto_KeyDown += delegate (object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), this.txtFiltroProveedor, true, null, "Clave", 0, "", false, "", "", null, "");
                };
                this.txtFechaInicio.Foco(500);
                this._loaded = true;
                ListaConsultaGenerica ListaIvaPagado = new ListaConsultaGenerica();
                ListaIvaPagado.Add(new ConsultaGenerica { Id = 1, Clave = "Solo con IVA Tasa 0 y Exento", Nombre = "Solo con IVA Tasa 0 y Exento", ClaveNombre = "Solo con IVA Tasa 0 y Exento" });
                ListaIvaPagado.Add(new ConsultaGenerica { Id = 2, Clave = "Solo con IVA 8%", Nombre = "Solo con IVA 8%", ClaveNombre = "Solo con IVA 8%" });
                ListaIvaPagado.Add(new ConsultaGenerica { Id = 3, Clave = "Solo con IVA 16%", Nombre = "Solo con IVA 16%", ClaveNombre = "Solo con IVA 16%" });
                ListaIvaPagado.Add(new ConsultaGenerica { Id = 4, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
                this.cboIncluir.ItemsSource = ListaIvaPagado;
                this.cboIncluir.SelectedId = 4;
                ListaConsultaGenerica ListaContenido = new ListaConsultaGenerica();
                ListaContenido.Add(new ConsultaGenerica { Id = 1, Clave = "Solo impuesto", Nombre = "Solo impuesto", ClaveNombre = "Solo impuesto" });
                ListaContenido.Add(new ConsultaGenerica { Id = 2, Clave = "Solo subtotales", Nombre = "Solo subtotales", ClaveNombre = "Solo subtotales" });
                this.cboContenido.ItemsSource = ListaContenido;
                this.cboIncluir.SelectedId = 1;
                // Runs last so the stored values replace the defaults in the bound DataContext.
                this.CargarUltimosTecleados();
            }
        }

        private void ImprimirReporte()
        {
            string FiltroEmpresa = string.Empty;
            string FiltroMenu = string.Empty;
            IList<object> Controles = new List<object>();
            Controles.Add(this.txtFiltroEmpresa);
            Controles.Add(this.txtFiltroSucursal);
            Controles.Add(this.txtFiltroProveedor);
            Controles.Add(this.txtFiltroConcepto);
            ServiciosImpresionGenerica Impresion = new ServiciosImpresionGenerica();
            // Builds filter text from the four filter controls and returns it through the out
            // parameters.
            Impresion.ObtenerFiltros(out FiltroEmpresa, out FiltroMenu, "HM", "", "", Controles, true, "", "", false, 0, "", false, false, false);
            // Removes the "where" keyword so the server receives only the conditions; for example
            // "where X" becomes " X".
            FiltroEmpresa = FiltroEmpresa.Replace("where", "");
            if (this.cboIncluir.SelectedId == 0)
            {
                this.cboIncluir.SelectedId = 4;
            }
            string FechasMostrar = Impresion.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0, false);
            // Nine positional strings whose order the server relies on. Both dates are written as
            // eight digits, year, month, day.
            string[] parametros = new string[] { this.txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), this.txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), FiltroEmpresa, this.txtSerieAnticipo.Text, this.txtFolioAnticipo.Text, FechasMostrar, this.txtNombreReporte.Text, this.cboIncluir.SelectedId.ToString(), this.cboContenido.SelectedId.ToString() };
            this.busy.IsBusy = true;
            new VelleLio.Silverlight.Base.AjaxRequest
            {
                Uri = "CuentasPorPagar/ImprimirAuditoriaPagosImpuestos",
                Params = new Dictionary<string, object> { { "parametros", parametros } },
                AjaxResponse = delegate (object s, UploadStringCompletedEventArgs a)
                {
                    this.busy.IsBusy = false;
                    // The viewer opens after any response, because the response text is not read.
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    rptHistoricoComprobante HistoricoConsultado = (rptHistoricoComprobante)this.LayoutRoot_Fuente.DataContext;
                    // Saves the current DataContext so CargarUltimosTecleados can restore these
                    // entries next time.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(HistoricoConsultado), this._nombreArchivoUltimosTecleados);
                    // Cleared last, which re-enables printing.
                    this._imprimiendo = false;
                }
            }.Request(null, null);
        }

        private Principal PaginaPrincipal
        {
            get
            {
                // Resolves the hosting Principal page through AdministradorPersistencia and casts
                // it.
                return (Principal) VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPaginaPrincipal(this);
            }
        }

        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                // Looks up the enclosing PaginaBase again on every access; the result is not
                // cached.
                return (VelleLio.Silverlight.Controls.PaginaBase) VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        private void CargarUltimosTecleados()
        {
            string UltimosTecleados = IsolatedStorage.LeerArchivo(this._nombreArchivoUltimosTecleados);
            // Defaults are bound before the file is read, so the form has values even when the
            // file is empty. Contenido 1 matches "Solo impuesto".
            rptHistoricoComprobante oTemporal = new rptHistoricoComprobante();
            oTemporal.NombreReporte = "AUDITORÍA DE PAGOS E IMPORTES";
            oTemporal.Ordenado = 4;
            oTemporal.Contenido = 1;
            this.LayoutRoot_Fuente.DataContext = oTemporal;
            if (UltimosTecleados.Trim() != "")
            {
                // The restored object replaces the defaults only when deserialization gives a
                // non-null result.
                oTemporal = (rptHistoricoComprobante) JsonManager.ConvertJsonToObject(typeof(rptHistoricoComprobante), UltimosTecleados);
                if (oTemporal != null)
                {
                    this.LayoutRoot_Fuente.DataContext = oTemporal;
                }
            }
        }
    }
}
