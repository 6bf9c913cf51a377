/*
 * Collects filter values for a pending-payments report, sends them to the server as a single
 * pipe-delimited parameter string and then opens the report viewer. On load the page configures
 * its host page, wires lookup searches on the company, branch, customer and payment-method boxes,
 * fills its two combos and restores the values typed last time from isolated storage. The
 * `_imprimiendo` flag blocks a second print until the server answers. The bound model is written
 * back to storage only after a print has completed.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class VerificadorPagosPendientesAplicarCartera : PaginaBase
    {
        #region VARIABLES LOCALES

        /// <summary>
        /// Isolated-storage key under which the bound model is saved as JSON after each print and
        /// read back on load.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_VERPAGOS_NOAPLICADOS";
        /// <summary>
        /// Set at the start of Imprimir and cleared only in the server response handler, so print
        /// requests from the button or the folio box are ignored while one is pending.
        /// </summary>
        private bool _imprimiendo;

        /// <summary>
        /// Resolved through AdministradorPersistencia.ObtenerPadre on every read instead of being
        /// cached; both properties are used from the load handler and from Imprimir.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        private Principal PaginaPrincipal
        {
            get { return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, ""); }
        }

        #endregion

        #region EVENTOS

        #region RELACIONADOS CON LA PAGINA

        public VerificadorPagosPendientesAplicarCartera()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(VerificadorPagosPendientesAplicarCartera_Loaded);
        }

        private void VerificadorPagosPendientesAplicarCartera_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // Both the host's print button and moving forward out of the folio box end in
            // Imprimir, which its busy flag guards.
            PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();

            // Each lookup box runs the same ServiciosBusquedaGenerica instance on every key press,
            // searching the given entity type by its "Clave" property.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave"); };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave"); };

            txtCliente.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true, null, "Clave"); };

            txtMetodoPago.CajaTexto_KeyDown += (s, a) =>
            { sbg.FiltrarBusqueda(a.Key, typeof(MetodoPagoIngreso), txtMetodoPago, true, null, "Clave"); };

            txtFolio.OnControlAdelante += (s, a) => Imprimir();
            //ayuda
            PaginaBase.AyudaPagina = "Ayuda03-07-03CuentasPorCobrar-VerificadorPagosNoAplicados.htm";

            cargarCombos();
            CargarUltimoTeclado();
            txtNombreReporte.Foco(1);
        }

        /// <summary>
        /// Restores the previous session's filters, or builds defaults when nothing has been stored
        /// yet, and makes the result the binding source for the form.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string ultimosTecleados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);

            rptDiarioEntregas rptEntregas = new rptDiarioEntregas();
            // An empty read means no earlier print was saved; the file is read a second time for
            // the deserialization.
            if (ultimosTecleados != "")
                rptEntregas = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                rptEntregas.FechaInicio = DateTime.Now;
                rptEntregas.FechaFin = DateTime.Now;
                rptEntregas.NombreReporte = "VERIFICADOR DE PAGOS PENDIENTES POR APLICAR";
                // Contenido and OrdenadoUno are set to 1 because that is the Id of the only item
                // in each combo that cargarCombos fills.
                rptEntregas.Contenido = 1;
                rptEntregas.OrdenadoUno = 1;
            }

            LayoutRoot_Fuente.DataContext = rptEntregas;
        }

        #endregion /RELACIONADOS CON LA PAGINA

        #endregion /EVENTOS

        #region METODOS
 
        /// <summary>
        /// Each combo gets exactly one option with Id 1, so the stored or default selection always
        /// matches an existing item.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica lstOrdenados = new ListaConsultaGenerica()
            {
                new ConsultaGenerica() { Id = 1, Clave = "Método Pago - Cliente", Nombre = "Método Pago - Cliente", ClaveNombre = "Método Pago - Cliente" },
            };
            cboOrdenadoPrimeroPor.ItemsSource = lstOrdenados;

            ListaConsultaGenerica lstContenido = new ListaConsultaGenerica()
            {
                new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" }
            };
            cboContenido.ItemsSource = lstContenido;
        }

        private void Imprimir()
        {
            if (_imprimiendo)
                return;
             
            _imprimiendo = true;
            // With nothing chosen (SelectedId 0), the only content option is forced so that a
            // value is always bound.
            if (cboContenido.SelectedId == 0)
                cboContenido.SelectedId = 1;
             
            string sTemporalProceso = string.Empty, sTemporal = string.Empty;
            // The six filter boxes are handed over as controls, not text; ObtenerFiltros builds
            // from them the value returned in sTemporalProceso, which goes into the parameter
            // string.
            IList<object> columnasFiltradas = new List<object>();
            columnasFiltradas.Add(txtFiltroEmpresa);
            columnasFiltradas.Add(txtFiltroSucursal);
            columnasFiltradas.Add(txtCliente);
            columnasFiltradas.Add(txtMetodoPago);
            columnasFiltradas.Add(txtSerie);
            columnasFiltradas.Add(txtFolio);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            servicios.ObtenerFiltros(out sTemporalProceso, out sTemporal, "ChequePosfechado", "", "",
                columnasFiltradas, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);

            // The parameter string has eight fields in this order: report name, start date, end
            // date (both as yyyyMMdd, eight digits), filter text, date-range label, company box
            // text, branch box text and the national-currency checkbox as lowercase "true" or
            // "false". Its field order must match what the server endpoint splits.
            string etiquetaSeleccionadas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false),

                ruta = String.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}",
                txtNombreReporte.Text, cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                sTemporalProceso, etiquetaSeleccionadas, txtFiltroEmpresa.Text, txtFiltroSucursal.Text, chkMonedaNacional.IsChecked.ToString().ToLower());

            // The busy indicator stays on until the server replies; the reply also reopens
            // printing.
            busy_cheques_ver.IsBusy = true;
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/GuardarParametrosPagosNoAplicados",
                Params = new Dictionary<string, object>()
                {
                    { "parametros" , ruta}
                },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    busy_cheques_ver.IsBusy = false;
                    // The report viewer opens only after the parameters were saved, so it reads
                    // the values just sent.
                    Tools.AbrirVisualizadorReporte(true);
                    _imprimiendo = false;

                    // The form's current model is persisted here so that CargarUltimoTeclado can
                    // restore it on the next visit.
                    object modelo = LayoutRoot_Fuente.DataContext;
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(modelo), _nombreArchivoUltimosTecleados);
                })
            }.Request();
        }
        #endregion
    }
}
