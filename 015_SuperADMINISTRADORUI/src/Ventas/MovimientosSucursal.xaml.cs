/*
 * Report-parameter page for sales movements per branch: the user fills lookup filters, a date
 * range and two option combos, and printing sends the parameters to the server and then opens the
 * report viewer. The constructor wires keyboard lookups and date checks, and the first Loaded
 * fills the combos and restores the last-used parameters from isolated storage into
 * LayoutRoot_Fuente.DataContext. MetodoImprimir turns the filter controls into a WHERE clause,
 * stores it on that DataContext object and posts the object as JSON. The same JSON is written back
 * to isolated storage when the server responds, so the next visit reopens with the values last
 * printed.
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
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class MovimientosSucursal : PaginaBase
    {
        #region Declaarcion de variables
        /// <summary>
        /// True from the start of a print request until its response arrives, so a second trigger
        /// cannot send a duplicate request.
        /// </summary>
        bool _imprimiendo;
        /// <summary>
        /// Guards the Loaded handler, which can run again when the page re-enters the visual tree,
        /// against refilling combos, reloading saved values and subscribing to the print button a
        /// second time.
        /// </summary>
        bool _loaded;
        /// <summary>
        /// Isolated-storage file holding the JSON of the last parameters sent; written after each
        /// print response and read on first load.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "MovimientosSucursal_rptMovimientosSucursal.txt";
        #endregion Declaarcion de variables

        #region Metodo Constructor
        public MovimientosSucursal()
        {
            InitializeComponent();
            _imprimiendo = false;
            // A single lookup service instance is captured by every KeyDown handler below, so all
            // filter boxes share it for the page's lifetime.
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica _serviciosBusquedaGenerica = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            _loaded = false;
            Loaded += MovimientosSucursal_Loaded;

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true, null, "Clave");
            };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true, null, "Clave");
            };
            txtFiltroTipoComprobante.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TipoComprobanteVenta), txtFiltroTipoComprobante, true, null, "Clave");
            };
            txtFiltroCuentaVenta.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.CuentaVenta), txtFiltroCuentaVenta, true, null, "Clave");
            };
            txtFiltroSerie.CajaTexto_KeyDown += (s, a) =>
            {
                // Unlike the other lookups, the series filter passes false, an empty callback and
                // the "Serie" column instead of "Clave".
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.SerieFolioDocumento), txtFiltroSerie, false, (aa, ss) => { }, "Serie");
            };
            txtFiltroCliente.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtFiltroCliente, true, null, "Clave");
            };
            txtFiltroMoneda.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Moneda), txtFiltroMoneda, true, null, "Clave");
            };
            txtFiltroVendedor.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroVendedor, true, null, "Clave");
            };
            txtFiltroConceptoAbono.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoCargoAbonoCuentaPorCobrar), txtFiltroConceptoAbono, true, null, "Clave");
            };
            txtFiltroConceptoAbonoDiverso.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ConceptoCargoAbonoCuentaPorCobrar), txtFiltroConceptoAbonoDiverso, true, null, "Clave");
            };
            txtFiltroUsuarioElabora.CajaTexto_KeyDown += (s, a) =>
            {
                _serviciosBusquedaGenerica.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtFiltroUsuarioElabora, true, null, "Clave");
            };
            // Moving forward from the last filter box starts printing, the same as the base page's
            // print button.
            txtFiltroUsuarioElabora.OnControlAdelante += (s, a) =>
            {
                MetodoImprimir();
            };
            // When both dates are set and the start is later than the end, the alert's OK callback
            // clears the start date and refocuses it. For example, a start of the 10th with an end
            // of the 5th is rejected.
            cfFechaDesde.FechaSeleccionada += (s, a) =>
            {
                if ((cfFechaHasta.Fecha != null) && (cfFechaDesde.Fecha != null))
                {
                    if (cfFechaDesde.Fecha > cfFechaHasta.Fecha)
                    {
                        CajaAlerta.Mostrar("La fecha de Inicio no puede ser mayor a la fecha Fin", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cfFechaDesde.Fecha = null; cfFechaDesde.Foco(100); });
                    }
                }
            };
            // Mirror of the start-date check; an end date earlier than the start clears the end
            // date instead.
            cfFechaHasta.FechaSeleccionada += (s, a) =>
            {
                if ((cfFechaDesde.Fecha != null) && (cfFechaHasta.Fecha != null))
                {
                    if (cfFechaHasta.Fecha < cfFechaDesde.Fecha)
                    {
                        CajaAlerta.Mostrar("La fecha Fin no puede ser menor a la fecha de Inicio", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) => { cfFechaHasta.Fecha = null; cfFechaHasta.Foco(100); });
                    }
                }
            };
        }
        #endregion Metodo Constructor

        #region Metodos
        private void MovimientosSucursal_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                // Combos are filled before the DataContext is assigned in CargarUltimosTecleados.
                CargarCombos();
                CargarUltimosTecleados();
                // PaginaBase is looked up through the parent chain on each access, so the hosting
                // page must already exist when Loaded fires.
                PaginaBase.btnImprimir_onClick += PaginaBase_btnImprimir_onClick;
                PaginaBase.EsCatalogo = false;
                PaginaBase.Titulo = "Movimientos por Sucursal";
                PaginaBase.AyudaPagina = "Ayuda02-18Ventas-MmtosSucursal.htm";

                txtNombreReporte.Foco(150);
                ctrlPredefinidoImp.NombrePantalla = "MovimientosSucursal";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                // Tells the predefined-print control which parameter type lives in
                // LayoutRoot_Fuente.DataContext.
                ctrlPredefinidoImp.TipoUI = typeof(SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI);
                _loaded = true;
            }
        }
        private void CargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica reporte = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = reporte;

            reporte = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Vigentes", Nombre = "Vigentes", ClaveNombre = "Vigentes" });
            reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 2, Clave = "Cancelados", Nombre = "Cancelados", ClaveNombre = "Cancelados" });
            reporte.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstadoSAT.ItemsSource = reporte;
        }
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }
        void MetodoImprimir()
        {
            // Validation runs against the busy container's controls; nothing is sent if it fails
            // or a request is already in flight.
            if (!_imprimiendo && Tools.ValidarControles(busy_movimientos_sucursal))
            {
                _imprimiendo = true;
                string strWhere = string.Empty, rangoFechas = string.Empty, strPeriodoInicio = string.Empty, strPeriodoFinal = string.Empty;

                IList<object> ctrls = new List<object>();

                ctrls.Add(txtFiltroEmpresa);
                ctrls.Add(txtFiltroSucursal);
                ctrls.Add(txtFiltroSerie);
                ctrls.Add(txtFiltroFolio);

                if( this.cboEstadoSAT.SelectedId !=3)
                    ctrls.Add(this.cboEstadoSAT);

                ctrls.Add(txtFiltroCliente);
                ctrls.Add(txtFiltroMoneda);
                ctrls.Add(txtFiltroVendedor);
                ctrls.Add(txtFiltroUsuarioElabora);

                SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica serviciosImpresionGenerica = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                // Builds the WHERE text for the listed controls using the table alias "v".
                serviciosImpresionGenerica.ObtenerFiltros(out strWhere, out rangoFechas, "rptMovimientosSucursal", "", "", ctrls, true, "v");

                // The state combo yields its text label, so the label comparisons are rewritten
                // into numeric state tests. For example, "v.Estado = 'Cancelados'" becomes
                // "v.Estado = 0".
                strWhere = strWhere.Replace("v.Estado = 'Vigentes'", " (v.Estado = 1 or (Total > 0 and v.Estado = 1)) ");
                strWhere = strWhere.Replace("v.Estado = 'Cancelados'", "v.Estado = 0 ");
                
                // Relies on CargarUltimosTecleados having set a rptMovimientosSucursalUI as
                // DataContext, so this cast needs the first Loaded to have run.
                SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI _rpt = (SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI)this.LayoutRoot_Fuente.DataContext;
                _rpt.StrWhere = strWhere;
                // RangoFechas on the sent object is built from the two date pickers.
                _rpt.RangoFechas = serviciosImpresionGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);

                busy_movimientos_sucursal.IsBusy = true;
                AjaxRequest _request = new AjaxRequest();
                _request.Uri = "Ventas/GuardarParametrosMovimientosSucursal";
                _request.Params = new Dictionary<string, object>() { { "objParametros", JsonManager.ConvertObjectToJSON(_rpt) } };
                _request.AjaxResponse += (s, a) =>
                {
                    // The flag and busy indicator are reset only inside the response handler, so
                    // the page stays blocked until the server answers.
                    _imprimiendo = false;
                    busy_movimientos_sucursal.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);

                    // Saves the exact object that was sent, including StrWhere and RangoFechas, as
                    // the next session's defaults.
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                };
                _request.Request();
            }
        }
        private void CargarUltimosTecleados()
        {
            string Archivo = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI objetoUI = new global::SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI() { NombreReporte = "MOVIMIENTOS POR SUCURSAL", FechaInicio = DateTime.Now, FechaFin = DateTime.Now, Contenido = 1, EstadoSAT = 3 };
            LayoutRoot_Fuente.DataContext = objetoUI;

            // Saved values replace the defaults only when the file has non-blank text and
            // deserializes to a non-null object; otherwise the defaults stay bound.
            if (Archivo.Trim() != "")
            {
                objetoUI = (SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptMovimientosSucursalUI), Archivo);
                if (objetoUI != null)
                {
                    LayoutRoot_Fuente.DataContext = objetoUI;
                }
            }
        }
        PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }
        #endregion Metodos
    }
}
