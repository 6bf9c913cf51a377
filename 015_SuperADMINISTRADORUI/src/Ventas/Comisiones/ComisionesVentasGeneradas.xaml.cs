/*
 * Collects filters and options for a generated sales commissions report, sends them to the server
 * and opens the report viewer. On first load it fills the two combos, restores the last used
 * rptComisionesVentasGeneradas object from isolated storage as the DataContext of
 * LayoutRoot_Fuente, and wires the host's print button. Printing reads that same object back and
 * adds the WHERE text built from the filter boxes and the date range. It then posts the object as
 * Base64-encoded JSON to Ventas/GuardarParametrosComisionesVentasGeneradas, and on reply opens the
 * viewer and saves the object for next time.
 */
using Divelements.SilverlightTools.Controls.SolutionExplorerClasses;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;

namespace SuperADMINISTRADOR.UI.Ventas.Comisiones
{    
    public partial class ComisionesVentasGeneradas : PaginaBase
    {
        /// <summary>
        /// Set while a save request is in flight; MetodoImprimir ignores calls until the response
        /// handler clears it.
        /// </summary>
        private bool _imprimiendo;
        /// <summary>
        /// Keeps the Loaded setup to one run, since the handler stays attached and the print
        /// subscription would otherwise be added again.
        /// </summary>
        private bool _loaded;
        private Principal _principal;
        /// <summary>
        /// Isolated storage file holding the JSON of the last printed parameters.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "ComisionesVentasGeneradas_rptComisionesVentasGeneradas.txt";

        public ComisionesVentasGeneradas(Principal principal)
        {
            InitializeComponent();
            
            _loaded = false;
            _imprimiendo = false;            
            _principal = principal;

            this.Loaded += ComisionesVentasGeneradas_Loaded;

            // One search service instance is shared by all six lookup boxes; the folio box gets no
            // lookup handler.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            this.txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true);
            this.txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true);
            this.txtFiltroSerie.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SerieFolioDocumento), this.txtFiltroSerie, false, (aa, ss) => { }, "Serie");
            this.txtFiltroCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true);
            this.txtFiltroVendedor.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroVendedor, true);
            this.txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroUsuarioElabora, true);

            // Unchecking empresa clears sucursal and checking sucursal checks empresa, so these
            // clicks never leave sucursal checked without empresa.
            this.chkEmpresa.ControlSiguiente = this.chkSucursal;
            this.chkEmpresa.Click += (s, a) =>
            {
                if (!this.chkEmpresa.IsChecked)
                    this.chkSucursal.IsChecked = false;
            };

            this.chkSucursal.ControlSiguiente = this.txtFiltroEmpresa;
            this.chkSucursal.Click += (s, a) =>
            {
                if (this.chkSucursal.IsChecked)
                    this.chkEmpresa.IsChecked = true;
            };

            // Either date pick re-runs ValidaFechas to keep the range ordered.
            this.cfFechaDesde.FechaSeleccionada += (s, a) => ValidaFechas();
            this.cfFechaHasta.FechaSeleccionada += (s, a) => ValidaFechas();
        }

        void ComisionesVentasGeneradas_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Combos are filled before the DataContext is set.
                CargarCombos();
                CargarUltimosTecleados();

                this.PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = "Comisiones Ventas Generadas";
                this.PaginaBase.AyudaPagina = "Ayuda02-06-2Ventas-EntregaComisionesXVtaDevengada.htm";
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                // The predefined-print control gets the screen name, the same data root and the
                // report type it works with.
                this.ctrlPredefinidoImp.NombrePantalla = "rptComisionesVentasGeneradas";
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(Core.rptComisionesVentasGeneradas);

                this.txtNombreReporte.Foco(150);
                _loaded = true;
            }
        }

        #region Metodos

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.MetodoImprimir();
        }

        private void MetodoImprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;

                string strWhere = string.Empty;
                string strFiltrado = string.Empty;

                IList<object> lstControles = new List<object>();
                lstControles.Add(this.txtFiltroEmpresa);
                lstControles.Add(this.txtFiltroSucursal);
                lstControles.Add(this.txtFiltroSerie);
                lstControles.Add(this.txtFiltroFolio);
                lstControles.Add(this.txtFiltroCliente);
                lstControles.Add(this.txtFiltroVendedor);
                lstControles.Add(this.txtFiltroUsuarioElabora);

                ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
                sig.ObtenerFiltros(out strWhere, out strFiltrado, "rptComisionesVentasGeneradas", "", "", lstControles, true, "cvg");

                // Strips the alias from joined venta columns: a condition starting with cvg.venta.
                // becomes venta., while other cvg. prefixes stay.
                strWhere = strWhere.Replace("cvg.venta.", "venta.");

                // Reads back the object CargarUltimosTecleados set as DataContext; the cast
                // requires it to still be an rptComisionesVentasGeneradas.
                SuperADMINISTRADOR.UI.Core.rptComisionesVentasGeneradas _rpt = (SuperADMINISTRADOR.UI.Core.rptComisionesVentasGeneradas)this.LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = strWhere;
                _rpt.RangoFechas = sig.ObtenerRangoFechas(this.cfFechaDesde.Fecha, this.cfFechaHasta.Fecha, 0, false);

                this.busy_comisiones_ventas.IsBusy = true;
                AjaxRequest ajax = new AjaxRequest();
                ajax.Uri = "Ventas/GuardarParametrosComisionesVentasGeneradas";
                // The report object is serialized to JSON and Base64-encoded under the single key
                // objParametros.
                ajax.Params = new Dictionary<string, object>() { { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) } };
                ajax.AjaxResponse += (s, a) =>
                {
                    _imprimiendo = false;
                    this.busy_comisiones_ventas.IsBusy = false;

                    Tools.AbrirVisualizadorReporte(true);
                    // Stored only inside the response handler, after the viewer is opened, so the
                    // next load restores these parameters.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };

                ajax.Request();
            }
        }


        private void CargarUltimosTecleados()
        {
            string ultimosTecleados = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            Core.rptComisionesVentasGeneradas rpt = new Core.rptComisionesVentasGeneradas()
            {
                NombreReporte = "COMISIONES VENTAS GENERADAS",
                FechaInicio = DateTime.Now,
                FechaFin = DateTime.Now,
                Contenido = 1,
                Orden = 1
            };

            // A non-blank saved file replaces the defaults wholesale; nothing is merged, so the
            // restored dates are the ones last printed, not today.
            if (ultimosTecleados.Trim() != "")
                rpt = (Core.rptComisionesVentasGeneradas)JsonManager.ConvertJsonToObject(typeof(Core.rptComisionesVentasGeneradas), ultimosTecleados);

            this.LayoutRoot_Fuente.DataContext = rpt;
        }

        private void CargarCombos()
        {
            // Each combo gets ids 1 and 2; the defaults in CargarUltimosTecleados set Contenido
            // and Orden to 1.
            AgregarItemCombo(this.cboContenido, 1, "A totales");
            AgregarItemCombo(this.cboContenido, 2, "A detalle");

            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 1, "Empresa - Sucursal");
            AgregarItemCombo(this.cboOrdenadoPrimeroPor, 2, "Ninguno");

        }

        private void AgregarItemCombo(ComboText cbo, int id, string nombre)
        {
            // The list is created on first use; later calls cast ItemsSource back to
            // ListaConsultaGenerica and append to it.
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            }

            ((VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica)cbo.ItemsSource).Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = id,
                Clave = nombre,
                Nombre = nombre,
                ClaveNombre = nombre
            });
        }

        private void ValidaFechas()
        {
            // Only when both dates are set, a start after the end pulls the end up to it; for
            // example, a start on day 10 and an end on day 5 leaves both on day 10.
            if (this.cfFechaDesde.Fecha != null && this.cfFechaHasta.Fecha != null)
            {
                if (cfFechaDesde.Fecha.Value > cfFechaHasta.Fecha.Value)
                {
                    cfFechaHasta.Fecha = cfFechaDesde.Fecha.Value;
                }
            }
        }

        #endregion

        #region Propiedades

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        PaginaBase PaginaBase
        {
            get
            {
                // Looked up again on every access, so each PaginaBase use in the Loaded handler
                // repeats the search.
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        #endregion
    }
}
