/*
 * A Silverlight page that collects filters, sort choices and a date for an accounts-payable
 * early-payment voucher report, sends them to the server and opens the report viewer. On its first
 * Loaded event it hooks into the hosting page's button bar and print event, fills the combo boxes,
 * restores the last-used parameters from isolated storage and subscribes to the request manager's
 * form-complete event. When the form completes, a date passed in the extra parameters string is
 * applied. Printing gathers the filter controls into a serialized string, maps the sort combo Ids
 * to column lists and posts everything. A flag blocks a second request while one is pending, and
 * the response saves the bound report object for the next visit.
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


using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class ComprobanteProntoPago : PaginaBase
    {
        /// <summary>
        /// PASO 1
        /// <summary>
        private BarraBotones _br = new BarraBotones();
        /// <summary>
        /// PASO 2
        /// Propiedad PaginaBase
        /// </summary>
        private PaginaBase PaginaBase
        {
            // Each read looks up the enclosing PaginaBase again through AdministradorPersistencia,
            // so it is not cached.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }
        /// <summary>
        /// Set after the first Loaded pass, so the setup and event subscriptions in the handler run
        /// once.
        /// </summary>
        private Boolean _cargoForma;
        /// <summary>
        /// Pipe-separated text from the constructor; only the first piece, a date, is read, in
        /// CargarParametrosExtras.
        /// </summary>
        private String _parametrosExtras = "";
        /// <summary>
        /// Isolated storage file holding the JSON of the last parameters printed; it is read on
        /// load and written after each print response.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "ComprobanteProntoPago_rptProntoPago.txt";
        /// <summary>
        /// When equal to 2, printing adds the supplier invoice filter and uses the filter key
        /// suffix "P" instead of "C".
        /// </summary>
        private Int32 Tipo;
        /// <summary>
        /// True while a print request is pending; it is cleared only in the request's response
        /// handler.
        /// </summary>
        private Boolean Imprimiendo;
        public ComprobanteProntoPago(String parametrosExtras = "")
        {
            this.InitializeComponent();
            _parametrosExtras = parametrosExtras;
            this.Loaded += new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            // One search service instance is shared by the three filter boxes, each searching its
            // own entity type.
            var sbg = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            });
            txtFiltroProveedor.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>((s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), txtFiltroProveedor);
            });
        }
        /// <summary>
        /// PASO 7
        /// Evento cargar
        /// </summary>
        private void VerificadorMovimientosCuentasXCobrar_Loaded(object sender, RoutedEventArgs e)
        {
            // Guards against a repeated Loaded event re-running setup and adding duplicate
            // handlers.
            if (!_cargoForma)
            {
                //PASO 3
                if (PaginaBase != null)
                {
                    //PASO 4 
                    //Iniciar la Barra de Botones
                    _br = PaginaBase.ObtenerBarraBotones();
                    //PASO 5
                    //Crear los eventos para los botones.
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    //Propiedades de la pagina base.
                    PaginaBase.EsCatalogo = false;
                    PaginaBase.Titulo = "COMPROBANTES PARA PRONTO PAGO";
                   
                    PaginaBase.AyudaPagina = "Ayuda06-07CuentasPorPagar-Comprobantes-ProntoPago.htm";
                }
                //PASO 7
                CargarDatosIniciales();
                // Runs after CargarDatosIniciales, so the combos already hold their items when the
                // restored object becomes the DataContext.
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);
                _cargoForma = true;
                // The handler applies the date from _parametrosExtras, so a passed date replaces
                // the current or restored one.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);

                ctrlPredefinidoImp.NombrePantalla = "ComprobanteProntoPago";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(rptComprobantesProntoPago);
                // Unsubscribing plus _cargoForma keeps the setup from running twice.
                this.Loaded -= new RoutedEventHandler(VerificadorMovimientosCuentasXCobrar_Loaded);
            }
        }
        /// <summary>
        /// PASO 7A
        /// Método Carga Forma
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            CargarParametrosExtras();
        }
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            var filtrosSerializar = string.Empty;
            var filtrosDescripcion = string.Empty;
            var controles = new List<object>();
            controles.Add(txtFiltroEmpresa);
            controles.Add(txtFiltroSucursal);
            controles.Add(txtFiltroProveedor);
            controles.Add(txtFiltroSerie);
            controles.Add(txtFiltroDocumento);
            var serviciosImpresionGenerica = new ServiciosImpresionGenerica();
            if (Tipo == 2) {
            controles.Add(txtFiltroFacturaProveedor);
            }
            // The filter key becomes "VerificaMovtosCxP" when Tipo is 2 and "VerificaMovtosCxC"
            // otherwise.
            serviciosImpresionGenerica.ObtenerFiltros(out filtrosSerializar, out filtrosDescripcion, "VerificaMovtosCx" + (Tipo == 2 ? "P" : "C"), "", "", controles);

            // Turns the quoted labels into boolean literals, so "'Automático'" becomes True and
            // "'Manual'" becomes False in the filter text.
            if (filtrosSerializar.IndexOf("'Automático'") != -1)
                filtrosSerializar = filtrosSerializar.Replace("'Automático'", "True");
            if (filtrosSerializar.IndexOf("'Manual'") != -1)
                filtrosSerializar = filtrosSerializar.Replace("'Manual'", "False");

            var nombre = txtNombreReporte.Text.ToUpper();
            // Id 1 maps to "d.FechaVencimiento" and Id 2 to "p.Clave,d.FechaVencimiento". Any
            // other Id is sent as its number text.
            var ordenadoPrimeroPor = 
            ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id.ToString();
            switch (ordenadoPrimeroPor)
            {
                case "1":
                    ordenadoPrimeroPor = "d.FechaVencimiento";
                    break;
                case "2":
                    ordenadoPrimeroPor = "p.Clave,d.FechaVencimiento";
                    break;

            }
            // Id 1 sends the word "ninguno" and Id 2 sends "e.Clave,s.Clave". These match the
            // items built in cargarCombos.
            var ordenadoDespuesPor = ((ConsultaGenerica)cboOrdenadoDespuesPor2.SelectedItem).Id.ToString();
            switch (ordenadoDespuesPor)
            {
                case "1":
                    ordenadoDespuesPor = "ninguno";
                    break;
                case "2":
                    ordenadoDespuesPor = "e.Clave,s.Clave";
                    break;

            }
            // IsChecked is a nullable bool, so this gives "True" or "False", or an empty string
            // when unset.
            var salto = chkSaltoEmpresaSucursal.IsChecked.ToString();
            // The position of each value in this array is the order the server receives: name,
            // date, first sort, second sort, break flag, filters.
            string[] parametrosSL = { nombre, cfFechaAl.Text, ordenadoPrimeroPor, ordenadoDespuesPor, salto, filtrosSerializar };
            
           
            // The busy indicator is set before the guard, so a second click while printing leaves
            // it on until the pending response clears it.
            busy_Verificador_Movtos_CxC.IsBusy = true;
            if (!Imprimiendo)
            {
                Imprimiendo = true;
                var request = new AjaxRequest
                {
                    Uri = "CuentasPorPagar/GuardarParametrosProntoPagoCXPSL",
                    Params = new Dictionary<string, object> { { "parametrosSL", parametrosSL } }
                };
                // The response resets the flag and busy state first, then opens the viewer and
                // saves the current DataContext as JSON for CargarUltimoTeclado.
                request.AjaxResponse += (s, a) =>
                {
                    Imprimiendo = false;
                    busy_Verificador_Movtos_CxC.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    var filtros = ((rptComprobantesProntoPago)this.LayoutRoot_Fuente.DataContext);

                    //Guardar el Último Registro BUSCADO
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(filtros), _nombreArchivoUltimosTecleados);
                };
                request.Request();
            }
        }
        /// <summary>
        /// PASO 7B
        /// Método para cargar los parámetros extras de la pantalla
        /// </summary>
        private void CargarParametrosExtras()
        {
            if (!String.IsNullOrEmpty(_parametrosExtras))
            {
                // Split always yields at least one element, so parametros[0] exists even when no
                // pipe is present. For example, "x|y" gives "x" as the date text, which
                // DateTime.Parse must be able to read.
                var parametros = _parametrosExtras.Split(new Char[] { '|' });
                if (!String.IsNullOrEmpty(parametros[0]))
                    cfFechaAl.Fecha = DateTime.Parse(parametros[0]);
            }
        }
        /// <summary>
        /// PASO 7C
        /// Método para cargar Datos Iniciales
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            // The default date is today. It can later be replaced by the restored object or by the
            // extra parameters.
            cfFechaAl.Fecha = DateTime.Now;
            txtNombreReporte.Text = "COMPROBANTES PARA PRONTO PAGO";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
            // Id 3 is "Ambos" in the movement type list.
            cboTipoMovto.SelectedId = 3;
        }
        private void cargarCombos() {
            var consultaCombo = new ListaConsultaGenerica();
            // Each list is rebuilt with fixed Ids. The Ids of the two sort lists are the ones the
            // switches in br_btnImprimir_onClick translate.
            consultaCombo = new ListaConsultaGenerica{
                new ConsultaGenerica{Id=1,Clave="Fecha", Nombre="Fecha", ClaveNombre="Fecha"},
                new ConsultaGenerica{Id=2,Clave="Proveedor - Fecha", Nombre="Proveedor - Fecha", ClaveNombre="Proveedor - Fecha"}};
            cboOrdenadoPrimeroPor.ItemsSource = consultaCombo;

            consultaCombo = new ListaConsultaGenerica();
            consultaCombo = new ListaConsultaGenerica{
                new ConsultaGenerica{Id=1,Clave="Ninguno", Nombre="Ninguno", ClaveNombre="Ninguno"},
                new ConsultaGenerica{Id=2,Clave="Empresa - Sucursal", Nombre="Empresa - Sucursal", ClaveNombre="Empresa - Sucursal"}};
            cboOrdenadoDespuesPor2.ItemsSource = consultaCombo;

            consultaCombo = new ListaConsultaGenerica();
            consultaCombo = new ListaConsultaGenerica{
                new ConsultaGenerica{Id=1,Clave="Manual", Nombre="Manual", ClaveNombre="Manual"},
                new ConsultaGenerica{Id=2,Clave="Automático", Nombre="Automático", ClaveNombre="Automático"},
                new ConsultaGenerica{Id=3,Clave="Ambos", Nombre="Ambos", ClaveNombre="Ambos"}};
            cboTipoMovto.ItemsSource = consultaCombo;

        }
        private void CargarUltimoTeclado()
        {
            var archivoString = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            var consultaRegistro = new rptComprobantesProntoPago();
            // Only an empty result counts as no saved file. Any other text is deserialized.
            if (archivoString != "")
            {
                // The file is read a second time here rather than reusing archivoString.
                consultaRegistro = (rptComprobantesProntoPago)JsonManager.ConvertJsonToObject(typeof(rptComprobantesProntoPago), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                //Asignación INICIAL DE PARÁMETROS
                consultaRegistro.Fecha = DateTime.Now;
                consultaRegistro.Ordenado1 = 1;
                consultaRegistro.Ordenado2 = 1;
                consultaRegistro.NombreReporte = "COMPROBANTES PARA PRONTO PAGO";
                consultaRegistro.SaltoEmpresaSucursal = false;
                // With no saved file, the defaults are applied to the controls again after filling
                // the new object's fields.
                CargarDatosIniciales();
            }
            // This object is what the print response later serializes, so the saved state mirrors
            // whatever is bound here.
            this.LayoutRoot_Fuente.DataContext = consultaRegistro;
        }
    }
}
