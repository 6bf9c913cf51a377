/*
 * Collects the filters for a postdated checks and promissory notes report, sends them to the
 * server and then opens the report viewer. When the page loads it sets up the host page, hooks
 * search lookups and print triggers, and waits for the request manager's FormComplete event. That
 * event fills the combos, restores the last entered values from isolated storage and focuses the
 * report name. Imprimir packs the control values into one pipe-separated string and posts it. Its
 * response opens the viewer and saves the current DataContext as JSON for the next visit.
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
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class VerificadorChequesPosfechados : PaginaBase
    {
        /// <summary>
        /// Isolated storage file holding the form's last values as JSON; CargarUltimoTeclado reads
        /// it and each print response writes it.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_VERIFICADOR_POSFECHADOS";

        /// <summary>
        /// Looks up the PaginaBase parent through AdministradorPersistencia on every access; it is
        /// first used in the Loaded handler.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Parent Principal page; Imprimir reads the user id from its connection data.
        /// </summary>
        private Principal PaginaPrincipal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        public VerificadorChequesPosfechados()
        {
            InitializeComponent();
            // Setup waits for Loaded because it goes through the parent pages.
            this.Loaded += new RoutedEventHandler(VerificadorChequesPosfechados_Loaded);
        }

        /// <summary>
        /// Hides the host's record counter and button bar and sets its title and help page. It
        /// routes both the print button and moving forward from the last field to Imprimir. Loading
        /// data waits for FormComplete.
        /// </summary>
        void VerificadorChequesPosfechados_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = System.Windows.Visibility.Collapsed;
            PaginaBase.btnImprimir_onClick += (s, a) => Imprimir();
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = System.Windows.Visibility.Collapsed;

            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // Each key press in these boxes is passed to FiltrarBusqueda with the entity type to
            // search for that box.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal);
            txtCliente.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente);
            txtBanco.CajaTexto_KeyDown += (s, a) => sbg.FiltrarBusqueda(a.Key, typeof(Banco), txtBanco);

            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            txtNumeroCheque.OnControlAdelante += new EventHandler((s, a) => Imprimir());
            PaginaBase.AyudaPagina = "Ayuda03-19CuentasPorCobrar-Verificador-ChequesPosfechados-Pagares.htm";
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Combos are filled before the saved values are set as DataContext, and focus goes to
            // the report name last.
            cargarCombos();
            CargarUltimoTeclado();
            txtNombreReporte.Foco();
        }

        private void CargarUltimoTeclado()
        {
            string ultimosTeclados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas dataContext = new rptDiarioEntregas();

            // An empty read means there are no saved values, so defaults are built.
            if (ultimosTeclados != "")
            {
                dataContext = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                dataContext.FechaInicio = DateTime.Now;
                dataContext.FechaFin = DateTime.Now;
                dataContext.NombreReporte = "VERIFICADOR DE CHEQUES POSFECHADOS/PAGARÉS";
                // Id 1 in the combos built by cargarCombos is "A detalle" for content, "Folio -
                // Fecha aplicación" for the first ordering and "Ninguno" for the second.
                dataContext.Contenido = 1;
                dataContext.OrdenadoUno = 1;
                dataContext.OrdenadoDos = 1;
            }
            // The form's bindings read this object, and the same object is serialized after
            // printing.
            LayoutRoot_Fuente.DataContext = dataContext;
        }

        /// <summary>
        /// Fixed option lists; their Ids, not their texts, go into the report parameters.
        /// </summary>
        private void cargarCombos()
        {
            ListaConsultaGenerica item = new ListaConsultaGenerica();
            item.Add(new ConsultaGenerica() { Id = 1, Clave = "Folio - Fecha aplicación", Nombre = "Folio - Fecha aplicación", ClaveNombre = "Folio - Fecha aplicación" });
            cboOrdenadoPrimeroPor.ItemsSource = item;

            ListaConsultaGenerica item2 = new ListaConsultaGenerica();
            item2.Add(new ConsultaGenerica() { Id = 1, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            item2.Add(new ConsultaGenerica() { Id = 2, Clave = "Banco", Nombre = "Banco", ClaveNombre = "Banco" });
            item2.Add(new ConsultaGenerica() { Id = 3, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" });
            cboOrdenadoDespuesPor.ItemsSource = item2;

            ListaConsultaGenerica item3 = new ListaConsultaGenerica();
            item3.Add(new ConsultaGenerica() { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            item3.Add(new ConsultaGenerica() { Id = 2, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            cboContenido.ItemsSource = item3;

            ListaConsultaGenerica item4 = new ListaConsultaGenerica();
            item4.Add(new ConsultaGenerica() { Id = 1, Clave = "Depositados", Nombre = "Depositados", ClaveNombre = "Depositados" });
            item4.Add(new ConsultaGenerica() { Id = 2, Clave = "Pendiente", Nombre = "Pendiente", ClaveNombre = "Pendiente" });
            cboEstatus.ItemsSource = item4;
        }

        /// <summary>
        /// Guards against overlapping print requests; it is cleared only in the response callback.
        /// </summary>
        bool _imprimiendo = false;

        private void Imprimir()
        {
            if (_imprimiendo) return;
            _imprimiendo = true;
            // A combo with nothing selected reports Id 0. Content then falls back to 2 ("A
            // totales") and the second ordering to 1 ("Ninguno").
            if (cboContenido.SelectedId == 0)
            {
                cboContenido.SelectedId = 2;
            }
            if (cboOrdenadoDespuesPor.SelectedId == 0)
            {
                cboOrdenadoDespuesPor.SelectedId = 1;
            }
            string filtrosAlmacenes = string.Empty;
            string filtrosAgrupadores = string.Empty;


            IList<object> listaControles = new List<object>();
            listaControles.Add(txtFiltroEmpresa);
            listaControles.Add(txtFiltroSucursal);
            listaControles.Add(txtCliente);
            listaControles.Add(txtFolio);
            listaControles.Add(txtBanco);
            listaControles.Add(txtNumeroCheque);

            ServiciosImpresionGenerica serviciosImpresionGenerica = new ServiciosImpresionGenerica();

            // Builds filtrosAlmacenes from the listed filter controls for the "ChequePosfechado"
            // report, passing the user id from the main page.
            serviciosImpresionGenerica.ObtenerFiltros(out filtrosAlmacenes, out filtrosAgrupadores, "ChequePosfechado",
                "", "", listaControles, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "");

            string nombreReporte = txtNombreReporte.Text.ToUpper();

            string ordenadoDespuesPor = cboOrdenadoDespuesPor.SelectedId.ToString();
            string rangoFechas = serviciosImpresionGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            // Nine fields joined by "|": report name as typed, start and end dates as yyyyMMdd,
            // second ordering, filters, type, date range text, content and status Ids. Both date
            // pickers need a value, because .Value is read on each.
            string parametros = string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|{8}", txtNombreReporte.Text,
                cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"), cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                ordenadoDespuesPor, filtrosAlmacenes, cboTipo.SelectedId, rangoFechas, cboContenido.SelectedId, cboEstatus.SelectedId);

            // The busy indicator stays on until the server responds.
            busy_cheques_ver.IsBusy = true;
            new AjaxRequest() { Uri = "Ventas/GuardarParametrosChequesPosfechados", Params = new Dictionary<string, object>() { { "parametros", parametros } }, AjaxResponse = (s, a) =>
            {
                // The response turns off the busy indicator, opens the report viewer and allows
                // printing again. It then saves the form values for the next load.
                busy_cheques_ver.IsBusy = false;
                VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                _imprimiendo = false;

                var dataContext = LayoutRoot_Fuente.DataContext;
                IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(dataContext), _nombreArchivoUltimosTecleados);
            }}.Request();
        }
    }
}
