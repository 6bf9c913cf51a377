/*
 * Builds the petty cash verifier report screen. The constructor wires type-ahead search on each
 * filter box. The first Loaded event then hooks the host page's print button, fills the combos
 * with defaults and restores the last used settings from isolated storage. Once the request
 * manager reports the form complete, any pipe-delimited extra parameters are applied. Printing
 * turns the chosen filters, orderings and date range into a ten-element string array and posts it
 * to Tesoreria/GuardarParametrosVerificadorCajaChica; on response it opens the report viewer and
 * saves the bound settings object for the next visit.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Tesoreria.CajasChicas
{
    public partial class VerificadorCajaChica : PaginaBase
    {
        #region Eventos de la forma
        /// <summary>
        /// Returns the PaginaBase that AdministradorPersistencia.ObtenerPadre finds starting from
        /// this control, so toolbar, title and request manager calls go to that host; it can be
        /// null, which the Loaded handler checks before its host setup.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Default instance, replaced in the Loaded handler by the host's toolbar when a host is
        /// found.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Set at the end of the first Loaded run so the setup happens only once.
        /// </summary>
        bool _cargoForma = false;
        /// <summary>
        /// Raw text passed to the constructor; CargarParametrosExtras reads only its first '|'
        /// segment, as a date.
        /// </summary>
        string _parametrosExtras = "";
        /// <summary>
        /// Isolated storage file holding the JSON of the last printed settings; it is written after
        /// each print response and read on load.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "VerificadorCajaChica_rptVerificadorCajaChica.txt";
        bool Imprimiendo = false;

        public VerificadorCajaChica(string parametrosExtras = "")
        {
            InitializeComponent();
            _parametrosExtras = parametrosExtras;
            this.Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);

            // One search service is shared by all filter boxes, and each handler passes the entity
            // type that its box searches, so a key press in txtFiltroEmpresa searches Empresa and
            // a key press in txtFiltroCorte searches CorteCajaChica.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true); };
            txtFiltroTipoCajaChica.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key,typeof(TipoCajaChica), txtFiltroTipoCajaChica, true); };
            txtFiltroTipoCajaDetalle.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoCajaChicaDetalle), txtFiltroTipoCajaDetalle, true); };
            txtFiltroSubTipoCajaDetalle.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(TipoCajaChicaDetalleSubTipo), txtFiltroSubTipoCajaDetalle, true); };
            txtFiltroProveedor.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor, true); };
            txtFiltroCorte.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(CorteCajaChica), txtFiltroCorte, true); };
        }

        void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "Verificador de Caja Chica";
                    PaginaBase.AyudaPagina = "Ayuda07-20Tesoreria-VerificadorCajaChica.htm";
                }
                // CargarDatosIniciales runs first so the combos have items; CargarUltimoTeclado
                // then sets LayoutRoot_Fuente.DataContext from the saved file or from month
                // defaults.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;
                // Extra parameters are applied only when the form completes, so a date they carry
                // replaces the dates set during loading.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                ctrlPredefinidoImp.NombrePantalla = "VerificadorCajaChica";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptVerificadorMovimientosTesoreria);
                // Removing the handler, together with _cargoForma, keeps this setup from running
                // again on later Loaded events.
                this.Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
        }
        void RequestManager_FormComplete(object sender, EventArgs e)
        {
             CargarParametrosExtras();
        }
        #endregion
        #region Eventos de la barra de botones
        void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            // An empty selection falls back to the first item so the casts to ConsultaGenerica
            // below do not meet a null SelectedItem.
            if (cboOrdenadoPrimeroPor.SelectedItem == null) { cboOrdenadoPrimeroPor.SeleccionarPrimerItem(); }
            if (cboContenido.SelectedItem == null) { cboContenido.SeleccionarPrimerItem(); }
            if (cboOrdenadoDespuesPor2.SelectedItem == null) { cboOrdenadoDespuesPor2.SeleccionarPrimerItem(); }
            string strCuenta = string.Empty, strCuenta2 = string.Empty;
            IList<Object> listaControles = new List<object>();
            listaControles.Add(txtFiltroEmpresa);
            listaControles.Add(txtFiltroSucursal);

            listaControles.Add(txtFiltroTipoCajaChica);
            listaControles.Add(txtFiltroTipoCajaDetalle);
            listaControles.Add(txtFiltroSubTipoCajaDetalle);
            listaControles.Add(txtFiltroProveedor);

            if (cboEstado.SelectedId != 99)
            {
                listaControles.Add(cboEstado);
                listaControles.Add(cfFechaAplicadoAl);
            }
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            sig.ObtenerFiltros(out strCuenta, out strCuenta2, entidadPrincipal: "CajaChica", entidadOptimizar: "", tipoFechaImprimir: "", lstControles: listaControles);
            string _nombreReporte = txtNombreReporte.Text.ToUpper();
            string _contenido = ((ConsultaGenerica)cboContenido.SelectedItem).Id.ToString(), _ordenado1 = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString(),
            _ordenado2 = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString(), _saltoEmpresa = chkSaltoEmpresaSucursal.IsChecked.ToString();
            // Maps combo ids to the ordering text sent to the server: id 1 becomes cc.fecha, and
            // any other id would pass through as its number.
            switch (_ordenado1)
            {
                case "1":
                    _ordenado1 = "cc.fecha";
                    break;
            }

            // Id 1 becomes 'ninguno' and id 2 becomes e.Clave,s.Clave, that is company key then
            // branch key.
            switch (_ordenado2)
            {
                case "1":
                    _ordenado2 = "ninguno";
                    break;
                case "2":
                    _ordenado2 = "e.Clave,s.Clave";
                    break;
            }
            string _rangoFechas = sig.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // With the default name, the title becomes 'VERIFICADOR DE CAJA CHICA' followed by a
            // space and the text that ObtenerRangoFechas returns.
            _nombreReporte = _nombreReporte + " " + _rangoFechas;
            // The state text built by ObtenerFiltros is rewritten as a cheque condition: applied
            // rows are those with ccd.idCheque greater than zero, and unapplied rows have it equal
            // to zero.
            strCuenta = strCuenta.Replace("Estado = 'Aplicados'", "ccd.idCheque>0");
            strCuenta = strCuenta.Replace("Estado = 'No Aplicados'", "ccd.idCheque=0");
            string[] parametros = new string[] { _nombreReporte, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                _contenido, _ordenado1,_ordenado2, _saltoEmpresa, strCuenta, _rangoFechas,cboAutorizado.SelectedId.ToString() };
            // The busy indicator turns on even when a request is already pending; the response of
            // that pending request turns it off.
            busy_Verificador_Movtos_Tesorería.IsBusy = true;
            // Imprimiendo blocks a second request until the first response arrives.
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                AjaxRequest _ar = new AjaxRequest()
                {
                    Uri = "Tesoreria/GuardarParametrosVerificadorCajaChica",
                    Params = new Dictionary<string, object>() { { "parametrosSL", parametros } },
                };
                // The flag and busy indicator are reset before the viewer opens; then the current
                // DataContext is serialized so the next load restores these settings.
                _ar.AjaxResponse += delegate
                {
                    Imprimiendo = false;
                    busy_Verificador_Movtos_Tesorería.IsBusy = false;
                    Tools.AbrirVisualizadorReporte();
                    rptVerificadorMovimientosTesoreria _tmuc = (rptVerificadorMovimientosTesoreria)LayoutRoot_Fuente.DataContext;
                    //Guardar en memoria de ultimos tecleados
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_tmuc), _nombreArchivoUltimosTecleados);
                };
                _ar.Request();
            }
        }
        #endregion


        #region Métodos para enviar datos
        /// <summary>
        /// Only the first '|' segment is used: a non-empty value is parsed with DateTime.Parse and
        /// set as both start and end date, so the report covers that single day. Text that does not
        /// parse throws a FormatException.
        /// </summary>
        private void CargarParametrosExtras()
        {
            if (!string.IsNullOrEmpty(_parametrosExtras))
            {
                string[] _datos = _parametrosExtras.Split('|');
                if (!string.IsNullOrEmpty(_datos[0]))
                {                    
                    cfFechaDesde.Fecha = DateTime.Parse(_datos[0]);
                    cfFechaHasta.Fecha = DateTime.Parse(_datos[0]);
                }
            }
        }
        /// <summary>
        /// Resets the combos and sets today as both dates, the default title, content 'A Totales'
        /// (id 2) and the first choice of each ordering.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE CAJA CHICA";
            cboContenido.SelectedId = 2;
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }
        void cargarCombos()
        {
            var _lstReporte = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1, Clave = "A Detalle", Nombre = "A Detalle", ClaveNombre="A Detalle" },
                new ConsultaGenerica() { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre="A Totales" }
            };
            cboContenido.ItemsSource = _lstReporte;
            //Ordenado primero por
            ListaConsultaGenerica _lstOrdenado1 = new ListaConsultaGenerica
            {
                 new ConsultaGenerica() { Id = 1, Clave = "Tipo caja Chica - Fecha", Nombre = "Tipo caja Chica - Fecha", ClaveNombre="Tipo caja Chica - Fecha" }
            };
            cboOrdenadoPrimeroPor.ItemsSource = _lstOrdenado1;
            ListaConsultaGenerica _lstOrdenado2 = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre="Ninguno" },
                new ConsultaGenerica() { Id = 2, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre="Empresa - Sucursal" }
            };
            cboOrdenadoDespuesPor2.ItemsSource = _lstOrdenado2;
            ListaConsultaGenerica _lstEstado = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1, Clave = "Aplicados", Nombre = "Aplicados", ClaveNombre="Aplicados" },
                new ConsultaGenerica() { Id = 2, Clave = "No Aplicados", Nombre = "No Aplicados", ClaveNombre="No Aplicados" },
                new ConsultaGenerica() { Id = 99, Clave = "Todos", Nombre = "Todos", ClaveNombre="Todos" }
            };
            cboEstado.ItemsSource = _lstEstado;
            ListaConsultaGenerica _lstAutorizado = new ListaConsultaGenerica
            {
                new ConsultaGenerica() { Id = 1, Clave = "Todo", Nombre = "Todo", ClaveNombre="Todo" },
                new ConsultaGenerica() { Id = 2, Clave = "Si", Nombre = "Si", ClaveNombre="Si" },
                new ConsultaGenerica() { Id = 3, Clave = "No", Nombre = "No", ClaveNombre="No" }
            };
            cboAutorizado.ItemsSource = _lstAutorizado;
        }
        /// <summary>
        /// Non-empty file content is deserialized into rptVerificadorMovimientosTesoreria, reading
        /// the file a second time to do it. With no content, a new instance gets defaults for the
        /// whole current month, for example day 1 to day 30 when Tools.DiasXMes returns 30, and the
        /// form defaults are set again.
        /// </summary>
        void CargarUltimoTeclado()
        {
            string _lecturaArchivo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            Type _clase = typeof(rptVerificadorMovimientosTesoreria);
            dynamic _obj = Activator.CreateInstance(_clase);
            if (_lecturaArchivo != "")
            {
                _obj = JsonManager.ConvertJsonToObject(_clase, IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                _obj.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                _obj.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                _obj.Contenido = 1;
                _obj.Ordenado1 = 1;
                _obj.Ordenado2 = 1;
                _obj.Ordenado3 = 1;
                _obj.NombreReporte = "VERIFICADOR DE CAJA CHICA";
                _obj.NoMostrarEmpleados = false;
                _obj.SaltoCuenta = false;
                _obj.SaltoEmpresaSucursal = false;
                CargarDatosIniciales();
            }
            
            LayoutRoot_Fuente.DataContext = _obj;
        }
        #endregion

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
