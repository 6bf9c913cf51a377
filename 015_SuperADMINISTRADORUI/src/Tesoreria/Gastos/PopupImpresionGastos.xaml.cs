/*
 * Lets the user choose filters, a date range and sort options for an expense report, sends them to
 * the "Tesoreria/ObtenerGastos" endpoint, and opens the report viewer once the server answers. The
 * constructor fills the combo boxes, wires the button bar and attaches a generic lookup to each
 * filter text box. The Loaded handler then sets the default dates and selections and hooks the
 * Closed event. The print handler collects the filter controls and builds a positional parameter
 * array. A flag that the response callback clears allows only one request at a time.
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
using System.Windows.Resources;
using System.Windows.Printing;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Helper;
using SuperADMINISTRADOR.UI.Reportes.Facturacion;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Logistica.Controles;

namespace SuperADMINISTRADOR.UI.Tesoreria.Gastos
{
    public partial class PopupImpresionGastos : Popup
    {

        string _nombreArchivoUltimosTecleados = "Gastos_rptGastos.txt";

        #region constructor,closed,load y close
        /// <summary>
        /// The base popup is parented to the application's root visual; the `as` cast yields null
        /// when that root is not a UserControlContainer.
        /// </summary>
        public PopupImpresionGastos(Principal p = null)
            : base(Application.Current.RootVisual as UserControlContainer)
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(PopupImpresionSeriesFoliosComprobantes_Loaded);
            bbSeriesFoliosComprobantes.btnImprimir_onClick += new EventHandler(bbSeriesFoliosComprobantes_btnImprimir_onClick);                       
            bbSeriesFoliosComprobantes.btnSalir_onClick += (s, a) => { this.Close(); };
            // The combos are filled here, before Loaded runs, so their items already exist when
            // Loaded selects the first item of cboTercerOrdenado.
            cargarCombos();

// One lookup service instance is captured by all nine key handlers below, so every filter box
// shares it.
SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica _sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave", 0);
};
txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave", 0);
};
txtFiltroGasto.CajaTexto_KeyDown += (s, a) =>
{
	// Unlike the other boxes, this lookup searches ChequeraTesoreria, passes false for the fourth
	// argument and supplies an empty callback instead of null.
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ChequeraTesoreria), txtFiltroGasto, false, (aa,ss)=> {  } , "Clave", 0);
};
txtFiltroUsuario2.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuario2, true, null, "Clave", 0);
};
txtFiltroCategoria.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.GastoCategoria), txtFiltroCategoria, true, null, "Clave", 0);
};
txtFiltroProveedor.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroProveedor, true, null, "Clave", 0);
};
txtFiltroAcreedor.CajaTexto_KeyDown += (s, a) =>
{
	// The creditor box searches the same Proveedor type as the supplier box; only the target text
	// box differs.
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Proveedor), txtFiltroAcreedor, true, null, "Clave", 0);
};
txtFiltroTipo.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoGasto), txtFiltroTipo, true, null, "Clave", 0);
};
txtFiltroClase.CajaTexto_KeyDown += (s, a) =>
{
	_sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ClaseGasto), txtFiltroClase, true, null, "Clave", 0);
};
            
        }

        void PopupImpresionSeriesFoliosComprobantes_Loaded(object sender, RoutedEventArgs e)
        {
            // Closed is subscribed only once the popup has loaded, so CerroPopup is raised only
            // for popups that reached Loaded.
            this.Closed += new EventHandler(PopupImpresionGastos_Closed);
            
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Salir, false);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Imprimir, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Anterior, true);
            bbSeriesFoliosComprobantes.MostrarBoton(enumTipoBoton.Siguiente, true);
            // Both ends of the range start at the current moment, so by default the report covers
            // today only.
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            // cargarCombos sets no SelectedId for this combo, so this call is what gives it a
            // starting value, its first item "Ninguno".
            cboTercerOrdenado.SeleccionarPrimerItem();
            txtNombreReporte.Foco(1000);
        }       
        #endregion

        /// <summary>
        /// Set just before the request is sent and cleared in its response handler, so further
        /// print clicks send nothing while a request is pending.
        /// </summary>
        bool Imprimiendo = false;

        void bbSeriesFoliosComprobantes_btnImprimir_onClick(object sender, EventArgs e)
        {
            // These controls are handed to ObtenerFiltros, which builds the company filter string
            // from them.
            List<object> _listaObjetos = new List<object>();
            _listaObjetos.Add(txtFiltroEmpresa);
            _listaObjetos.Add(txtFiltroSucursal);
            _listaObjetos.Add(txtFiltroGasto);
            _listaObjetos.Add(txtFiltroProveedor);
            _listaObjetos.Add(txtFiltroAcreedor);
            _listaObjetos.Add(cboAplicado);
            _listaObjetos.Add(txtFiltroUsuario2);
            _listaObjetos.Add(txtFiltroCategoria);
            _listaObjetos.Add(txtFacturaProveedor);
            _listaObjetos.Add(txtFiltroClase);
            _listaObjetos.Add(txtFiltroTipo);
            // The applied-date control joins the filters only when cboAplicado reports a
            // SelectedId above zero ("Si" is 1, "No" is 2). cargarCombos sets no default for
            // cboAplicado.
            if (cboAplicado.SelectedId > 0)
            _listaObjetos.Add(cfFechaAplicadoAl);
            ServiciosImpresionGenerica _servicios = new ServiciosImpresionGenerica();


string _txtNombreReporte = txtNombreReporte.Text.ToUpper();
string _filtroEmpresa;
string _filtroSucursal;
// Filter strings are built on every click, even when a request is still pending and nothing will
// be sent.
_servicios.ObtenerFiltros(out _filtroEmpresa,out _filtroSucursal
                            ,"rptGasto", "", "", _listaObjetos);


if (!Imprimiendo)
{
    string _txtRangoFechas = _servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0);
    // The order of this array is fixed: report name, start date, end date, report type, first
    // order, second order, company filter, range text, third order, then the autorizado id. Dates
    // are written as year/month/day. `.Value` throws if either date picker holds no date.
    string[] _parametros = {_txtNombreReporte
                              ,cfFechaDesde.Fecha.Value.ToString("yyyy/MM/dd") , cfFechaHasta.Fecha.Value.ToString("yyyy/MM/dd")
                              , cboTipoReporte.Text, cboOrdenPor.Text, cboDespuesPor.Text
                              , _filtroEmpresa
                              , _txtRangoFechas
                              , cboTercerOrdenado.Text, cboAutorizado.SelectedId.ToString()
                           };
    Imprimiendo = true;
    AjaxRequest _ajax = new AjaxRequest();
    _ajax.Uri = "Tesoreria/ObtenerGastos";
_ajax.Params = new Dictionary<string, object> { { "parametrosSL", _parametros } };
    _ajax.AjaxResponse += (s, a) =>
    {            
        Imprimiendo = false;                
        // The response content is not read here; the callback only releases the flag and opens the
        // report viewer.
        Tools.AbrirVisualizadorReporte(true);
    };
    _ajax.Request();
}                        
            
        }

        /// <summary>
        /// Raised from the Closed handler with an empty string as sender, so subscribers should not
        /// rely on the sender argument.
        /// </summary>
        public event EventHandler CerroPopup;
        void PopupImpresionGastos_Closed(object sender, EventArgs e)
        {
            if (CerroPopup != null)
                CerroPopup("", new EventArgs());
        }

        #region cargarCombos
        /// <summary>
        /// Each combo gets a fresh list whose Clave, Nombre and ClaveNombre hold the same label.
        /// The print handler sends the Text of several combos rather than their ids, so renaming a
        /// label changes what reaches the server.
        /// </summary>
        private void cargarCombos()
        {

            // Tipo Reporte
            ListaConsultaGenerica _lista1 = new ListaConsultaGenerica();
            _lista1.Add(new ConsultaGenerica { Id = 1, Clave = "Completo", Nombre = "Completo", ClaveNombre = "Completo" });
            _lista1.Add(new ConsultaGenerica { Id = 2, Clave = "Basico", Nombre = "Basico", ClaveNombre = "Basico" });
            cboTipoReporte.ItemsSource = _lista1;
            cboTipoReporte.SelectedId = 1;
            // Ordenado Por
            _lista1 = new ListaConsultaGenerica();
            _lista1.Add(new ConsultaGenerica { Id = 1, Clave = "Numérico", Nombre = "Numérico", ClaveNombre = "Numérico" });
            _lista1.Add(new ConsultaGenerica { Id = 2, Clave = "Alfabético", Nombre = "Alfabético", ClaveNombre = "Alfabético" });
            cboOrdenPor.ItemsSource = _lista1;
            cboOrdenPor.SelectedId = 1;
            // Despues Por
            _lista1 = new ListaConsultaGenerica();
            _lista1.Add(new ConsultaGenerica { Id = 1, Clave = "Clave", Nombre = "Clave", ClaveNombre = "Clave" });
            _lista1.Add(new ConsultaGenerica { Id = 2, Clave = "Proveedor", Nombre = "Proveedor", ClaveNombre = "Proveedor" });
            _lista1.Add(new ConsultaGenerica { Id = 3, Clave = "Fecha Vencimiento", Nombre = "Fecha Vencimiento", ClaveNombre = "Fecha Vencimiento" });
            _lista1.Add(new ConsultaGenerica { Id = 4, Clave = "Proveedor - Factura", Nombre = "Proveedor - Factura", ClaveNombre = "Proveedor - Factura" });
            cboDespuesPor.ItemsSource = _lista1;
            // "Then by" starts on Id 2, "Proveedor", while type and first order start on their
            // first items.
            cboDespuesPor.SelectedId = 2;
            // Tercer Ordenado
            _lista1 = new ListaConsultaGenerica();
            _lista1.Add(new ConsultaGenerica { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            _lista1.Add(new ConsultaGenerica { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            cboTercerOrdenado.ItemsSource = _lista1;
            // cbo Aplicado
            _lista1 = new ListaConsultaGenerica();
            _lista1.Add(new ConsultaGenerica { Id = 1, Clave = "Si", Nombre = "Si", ClaveNombre = "Si" });
            _lista1.Add(new ConsultaGenerica { Id = 2, Clave = "No", Nombre = "No", ClaveNombre = "No" });
            // No SelectedId is set here, so cfFechaAplicadoAl joins the filters only after the
            // user picks Si or No.
            cboAplicado.ItemsSource = _lista1;
            // cbo Autorizado
            _lista1 = new ListaConsultaGenerica();
            _lista1.Add(new ConsultaGenerica { Id = 1, Clave = "Todo", Nombre = "Todo", ClaveNombre = "Todo" });
            _lista1.Add(new ConsultaGenerica { Id = 2, Clave = "Si", Nombre = "Si", ClaveNombre = "Si" });
            _lista1.Add(new ConsultaGenerica { Id = 3, Clave = "No", Nombre = "No", ClaveNombre = "No" });
            cboAutorizado.ItemsSource = _lista1;
        }                
        #endregion
        
    }
}
