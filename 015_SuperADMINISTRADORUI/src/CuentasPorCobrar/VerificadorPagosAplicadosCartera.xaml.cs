/*
 * Gathers the filters for the applied-payments verifier report, sends them to the server and opens
 * the report viewer. When the page loads, it adjusts the host PaginaBase, wires search-as-you-type
 * on the lookup boxes, fills the two single-option combos and restores the last values typed by
 * binding them to LayoutRoot_Fuente.DataContext. Imprimir packs every filter into one
 * pipe-delimited, Base64-encoded string and posts it. Only after the server answers does it open
 * the viewer and save the DataContext to isolated storage, which is what CargarUltimoTeclado reads
 * back on the next load.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class VerificadorPagosAplicadosCartera : VelleLio.Silverlight.Controls.PaginaBase
    {
        /// <summary>
        /// Isolated-storage file name shared by CargarUltimoTeclado, which reads it, and the
        /// response handler in Imprimir, which writes it.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "ARCHIVO_VERPAGOS_APLICADOS";
        #region Constructor

        public VerificadorPagosAplicadosCartera()
        {
            InitializeComponent();
            this.Loaded += VerificadorPagosAplicadosCartera_Loaded;
        }

        /// <summary>
        /// PaginaBase is found by searching this control's ancestors, so this setup has to run once
        /// the page is attached, not in the constructor. If Loaded fires more than once, every
        /// handler below is added again.
        /// </summary>
        void VerificadorPagosAplicadosCartera_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();
            // Each lookup box gets its own search handler bound to the entity type it looks up;
            // both user boxes search Usuario.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true);
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Cliente), txtCliente, true);
            txtMetodoPago.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.MetodoPagoIngreso), txtMetodoPago, true);
            txtusuarioaplica.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtusuarioaplica, true);
            txtusuariocaptura.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Usuario), txtusuariocaptura, true);
            // Moving forward from the folio box starts printing, just as the print button does.
            txtFolio.OnControlAdelante += (s, a) => Imprimir();
            PaginaBase.AyudaPagina = "Ayuda03-07-02CuentasPorCobrar-VerificadorPagosAplicados.htm";
            cargarCombos();
            CargarUltimoTeclado();
            txtNombreReporte.Foco(1);
        }
        #endregion

        /// <summary>
        /// Resolved again on every access by searching the ancestors; the as cast yields null when
        /// the match is not a PaginaBase.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "") as VelleLio.Silverlight.Controls.PaginaBase; }
        }

        /// <summary>
        /// Same ancestor lookup for the main shell page; Imprimir reads the current user id from
        /// its _datosConexion.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get { return VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "") as SuperADMINISTRADOR.UI.Home.Principal; }
        }


        #region Metodos

        /// <summary>
        /// A non-empty stored file is deserialized as rptDiarioEntregas. An empty one (first use)
        /// falls back to defaults: both dates today, the default title, and option 1 in both
        /// combos, the only option cargarCombos offers.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string _ultimoarchivo = VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptDiarioEntregas _reporte = new SuperADMINISTRADOR.UI.Core.rptDiarioEntregas();
            if (_ultimoarchivo != "")
                _reporte = (SuperADMINISTRADOR.UI.Core.rptDiarioEntregas)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptDiarioEntregas), VelleLio.Silverlight.Base.IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                _reporte.FechaInicio = DateTime.Now;
                _reporte.FechaFin = DateTime.Now;
                _reporte.NombreReporte = "VERIFICADOR DE PAGOS APLICADOS";
                _reporte.Contenido = 1;
                _reporte.OrdenadoUno = 1;
            }
            LayoutRoot_Fuente.DataContext = _reporte;
        }

        /// <summary>
        /// Each combo gets a single entry with Id 1, which matches the defaults given to Contenido
        /// and OrdenadoUno.
        /// </summary>
        void cargarCombos()
        {
            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _OrdenadoPrimeroPor = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            _OrdenadoPrimeroPor.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "Usuario Aplica", Nombre = "Usuario Aplica", ClaveNombre = "Usuario Aplica" });
            cboOrdenadoPrimeroPor.ItemsSource = _OrdenadoPrimeroPor;

            VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica _Contenido = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            _Contenido.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = _Contenido;
        }

        Boolean _imprimiendo = false;
        void Imprimir()
        {
            // Re-entrancy guard: the flag is cleared only inside the AJAX response, so pressing
            // print or moving forward from folio again while a request is pending does nothing.
            if (_imprimiendo)
                return;
            // After the flag is set, an unselected content combo (id 0) is forced to its only
            // option, 1, before the filters are read.
            _imprimiendo = true;
            //crear filtros generales          
            if (cboContenido.SelectedId == 0)
                cboContenido.SelectedId = 1;

            String _datosFiltro = String.Empty;
            String _datosOrdenamiento = String.Empty;

            // These controls are handed to ObtenerFiltros as its exclusion list; empresa and
            // sucursal text are appended instead as their own fields of the parameter string
            // below.
            IList<Object> _listaAExcluir = new List<Object>()
            {
                txtFiltroEmpresa,txtFiltroSucursal,txtCliente,
                txtusuarioaplica,txtusuariocaptura,txtSerie,txtFolio
            };
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica sig = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            // Fills _datosFiltro and _datosOrdenamiento through out parameters; PaginaPrincipal
            // must resolve here or reading _datosConexion throws.
            sig.ObtenerFiltros(out _datosFiltro, out _datosOrdenamiento, "ChequePosfechado", "", "", _listaAExcluir, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);
            String _TituloReporte = txtNombreReporte.Text.ToUpper();
            String _rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
            // A date left empty falls back to today, and both dates are formatted yyyyMMdd, so
            // these two fields always hold eight digits.
            String _fechainicio = this.cfFechaDesde.Fecha == null ? DateTime.Now.ToString("yyyyMMdd") : cfFechaDesde.Fecha.Value.ToString("yyyyMMdd");
            String _fechafin = this.cfFechaHasta.Fecha == null ? DateTime.Now.ToString("yyyyMMdd") : cfFechaHasta.Fecha.Value.ToString("yyyyMMdd");

            // Nine positional fields joined by '|': report name, start date, end date, general
            // filters, date-range text, empresa, sucursal, national-currency flag and
            // pre-applications flag. Empty pieces still keep their separator, so adding or
            // reordering a field shifts every later position. The check boxes contribute "true" or
            // "false", or an empty field when IsChecked is null.
            String _filtrosTodosLosParametros =
            (!String.IsNullOrEmpty(txtNombreReporte.Text) ? txtNombreReporte.Text : "")
            + '|'
            + _fechainicio
            + '|'
            + _fechafin
            + '|'
            + (!String.IsNullOrEmpty(_datosFiltro) ? _datosFiltro : "")
            + '|'
            + (!String.IsNullOrEmpty(_rangoFechas) ? _rangoFechas : "")
            + '|'
            + (!String.IsNullOrEmpty(txtFiltroEmpresa.Text) ? txtFiltroEmpresa.Text : "")
            + '|'
            + (!String.IsNullOrEmpty(txtFiltroSucursal.Text) ? txtFiltroSucursal.Text : "")
            + '|'
            + chkMonedaNacional.IsChecked.ToString().ToLower()
            + '|'
            + chkPreAplicaciones.IsChecked.ToString().ToLower();


            // The whole string is Base64-encoded so that separators and accented text travel as
            // one plain request value.
            _filtrosTodosLosParametros = VelleLio.Silverlight.Base.Security.Base64Encode(_filtrosTodosLosParametros);
            busy_cheques_ver.IsBusy = true;
            // The busy indicator stays on from here until the server replies.
            new VelleLio.Silverlight.Base.AjaxRequest()
            {
                Uri = "CuentasPorCobrar/GuardarParametrosPagosAplicados",
                Params = new Dictionary<string, object>(){                
                        {"parametros",_filtrosTodosLosParametros},
                },
                AjaxResponse = (s, a) =>
                {
                    // On reply, the viewer opens, the guard is released, and the bound DataContext
                    // is saved as JSON so the next load restores these inputs; nothing is saved if
                    // no response arrives.
                    busy_cheques_ver.IsBusy = false;
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    _imprimiendo = false;
                    var _datosParaGuardar = LayoutRoot_Fuente.DataContext;
                    VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_datosParaGuardar), _nombreArchivoUltimosTecleados);

                },
            }.Request();
        }

        #endregion
    }
}
