/*
 * Builds a daily deliveries report by collecting filters, sending them to the server and opening
 * the report viewer. When the page loads, it configures the hosting page and wires keyboard
 * searches to the filter boxes. It then fills the four combos and restores the last form values
 * from isolated storage into LayoutRoot_Fuente.DataContext. Imprimir joins the filters into one
 * pipe-separated string and posts it. In the response it opens the viewer and saves that same
 * DataContext as JSON, so the next load restores it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.ViewModels;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class ReporteEntregasDiarias : PaginaBase
    {
        #region Propiedades
        /// <summary>
        /// Isolated storage key used both to read the saved form in CargarUltimoTeclado and to
        /// write it after printing, so the two always refer to the same file.
        /// </summary>
        const string _nombreArchivoUltimosTecleados = "ARCHIVO_ENTREGAS_DIARIAS";
        /// <summary>
        /// Looked up again on every access through ObtenerPadre from this control; the as cast
        /// yields null when no such ancestor is found.
        /// </summary>
        private PaginaBase PaginaBase { get { return AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "") as PaginaBase; } }
        /// <summary>
        /// Main page whose connection data supplies the user id passed to ObtenerFiltros when
        /// printing.
        /// </summary>
        private Principal PaginaPrincipal { get { return AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "") as Principal; } }
        #endregion

        //Constructor de la página
        public ReporteEntregasDiarias()
        {
            InitializeComponent();
            // Setup waits for Loaded, where the hosting page is reached through the ancestor
            // lookups above.
            Loaded += ReporteEntregasDiarias_Loaded;
        }

        //Evento que se ejecuta cuando la página carga
        void ReporteEntregasDiarias_Loaded(object sender, RoutedEventArgs e)
        {
            #region Botón de PaginaBase
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            // The hosting page's print button goes through Imprimir, whose flag keeps overlapping
            // requests out.
            PaginaBase.btnImprimir_onClick += (s, a) =>
            {
                Imprimir();
            };
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-10-7Ventas-DiarioEntregas.htm";
            #endregion
            #region Búsquedas por Teclado
            // One search service instance is shared by the five boxes; each handler passes the
            // pressed key, the entity type to search and the box to fill.
            var _servicios = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => _servicios.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => _servicios.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            txtCliente.CajaTexto_KeyDown += (s, a) => _servicios.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true);
            txtVehiculo.CajaTexto_KeyDown += (s, a) => _servicios.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo, true);
            txtUsuario.CajaTexto_KeyDown += (s, a) => _servicios.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario, true);
            // Moving forward out of the folio box prints directly, so the report can be launched
            // from the keyboard.
            txtFiltroFolio.OnControlAdelante += (s, a) => Imprimir();
            #endregion
            // Combos are filled and given their defaults before the saved values become the
            // DataContext.
            CargarCombos();
            CargarUltimoTeclado();
            txtNombreReporte.Foco();
        }

        //Método para cargar el último teclado realizado directamente desde un arhivo guardado en Isolated Storage
        private void CargarUltimoTeclado()
        {
            // An empty result is treated as no saved entries, and the defaults below are used
            // instead.
            string ultimosTeclados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas ultimosTecladosClass = new rptDiarioEntregas();
            if (ultimosTeclados != "")
                ultimosTecladosClass = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            else
            {
                // Defaults cover a single day, today, as both start and end date.
                ultimosTecladosClass.FechaInicio = DateTime.Now;
                ultimosTecladosClass.FechaFin = DateTime.Now;
                ultimosTecladosClass.NombreReporte = "DIARIO DE ENTREGAS";
                ultimosTecladosClass.Contenido = 1;
            }
            // The form binds to this object, and the same object is serialized back to storage
            // after a print.
            LayoutRoot_Fuente.DataContext = ultimosTecladosClass;
        }

        //Método para cargar los datos del combo
        private void CargarCombos()
        {
            // Only the Id of the chosen ordering is sent to the server, so these Ids, not the
            // texts, carry the meaning; the default Id 1 means no ordering.
            ListaConsultaGenerica lstOrdenadoPor = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Ningúno", Nombre = "Ningúno", ClaveNombre = "Ningúno" },
                new ConsultaGenerica { Id = 2, Clave = "Usuario", Nombre = "Usuario", ClaveNombre = "Usuario" },
                new ConsultaGenerica { Id = 3, Clave = "Cliente", Nombre = "Cliente", ClaveNombre = "Cliente" },
                new ConsultaGenerica { Id = 4, Clave = "Vehículo", Nombre = "Vehículo", ClaveNombre = "Vehículo" },
                new ConsultaGenerica { Id = 5, Clave = "Estado de Entrega", Nombre = "Estado de Entrega", ClaveNombre = "Estado de Entrega" },
                new ConsultaGenerica { Id = 6, Clave = "Folio de Salida", Nombre = "Folio de Salida", ClaveNombre = "Folio de Salida" },
                new ConsultaGenerica { Id = 7, Clave = "Contado/Crédito", Nombre = "Contado/Crédito", ClaveNombre = "Contado/Crédito" },
            };
            cboOrdenadoPrimeroPor.ItemsSource = lstOrdenadoPor;
            cboOrdenadoPrimeroPor.SelectedId = 1;

            ListaConsultaGenerica lstEstado = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Sin Entrada", Nombre = "Sin Entrada", ClaveNombre = "Sin Entrada" },
                new ConsultaGenerica { Id = 2, Clave = "Entregada", Nombre = "Entregada", ClaveNombre = "Entregada" },
                new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" },
            };
            // The selected Id of the status combo, not its text, goes into the parameter string;
            // it starts on Id 1.
            cboEstado.ItemsSource = lstEstado;
            cboEstado.SelectedId = 1;

            ListaConsultaGenerica lstPagoA = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Contado", Nombre = "Contado", ClaveNombre = "Contado" },
                new ConsultaGenerica { Id = 2, Clave = "Crédito", Nombre = "Crédito", ClaveNombre = "Crédito" },
                new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" },
            };
            // Payment type starts on Id 3, the option covering both kinds.
            cboPagoA.ItemsSource = lstPagoA;
            cboPagoA.SelectedId = 3;

            ListaConsultaGenerica lstTieneFirmaRecibido = new ListaConsultaGenerica
            {
                new ConsultaGenerica { Id = 1, Clave = "Con Firma", Nombre = "Con Firma", ClaveNombre = "Con Firma" },
                new ConsultaGenerica { Id = 2, Clave = "Sin Firma", Nombre = "Sin Firma", ClaveNombre = "Sin Firma" },
                new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" },
            };
            // Signature filter also starts on Id 3, the option covering both cases.
            cboTieneFirmaRecibido.ItemsSource = lstTieneFirmaRecibido;
            cboTieneFirmaRecibido.SelectedId = 3;
        }

        //Método de imprimir el reporte
        private bool _imprimiendo = false;
        private void Imprimir()
        {
            // Repeated triggers while a request is pending are ignored.
            if (_imprimiendo)
                return;
            _imprimiendo = true;
            // ObtenerFiltros builds rango and filtros from the seven boxes listed next; only rango
            // is used afterwards.
            string rango = string.Empty, filtros = string.Empty;
            IList<object> parametros = new List<object>();
            parametros.Add(txtFiltroEmpresa);
            parametros.Add(txtFiltroSucursal);
            parametros.Add(txtCliente);
            parametros.Add(txtVehiculo);
            parametros.Add(txtUsuario);
            parametros.Add(txtFiltroSerie);
            parametros.Add(txtFiltroFolio);
            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();
            servicios.ObtenerFiltros(out rango, out filtros, "EntregaDiaria", "", "", parametros, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario, "" ,false,false,false);
            string nombreReporte = txtNombreReporte.Text.ToUpper();
            
            string parametrosDelReporte, rangoFechas, parametrosAMandar;
            // The combo's SelectedItem is cast to ConsultaGenerica to read its Id.
            var idOrdenadoPor = ((ConsultaGenerica)cboOrdenadoPrimeroPor.SelectedItem).Id;
            parametrosDelReporte = idOrdenadoPor.ToString();
            rangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
            // Nine positional fields joined by "|": end date, name, ordering Id, rango,
            // rangoFechas, start date, status, payment, signature. For example, with the defaults
            // and name "DIARIO DE ENTREGAS", the result is enddate|DIARIO DE
            // ENTREGAS|1|rango|rangoFechas|startdate|1|3|3. Note that the end date comes before
            // the start date.
            parametrosAMandar = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + nombreReporte + "|" + parametrosDelReporte + "|" + rango + "|" + rangoFechas + "|" + cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" + cboEstado.SelectedId + "|" + cboPagoA.SelectedId + "|" + cboTieneFirmaRecibido.SelectedId;

            // The busy indicator stays on until the server responds.
            busy_entregas.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/GuardarParametrosDiarioEntregas",
                Params = new Dictionary<string, object> { { "parametros", parametrosAMandar } },
                AjaxResponse = (s, a) =>
                {
                    busy_entregas.IsBusy = false;
                    // The viewer is opened only after the parameters have been stored on the
                    // server.
                    Tools.AbrirVisualizadorReporte();
                    object objeto = LayoutRoot_Fuente.DataContext;
                    // Saving happens only once a response arrives, so the restored values are
                    // those of the last print that reached this callback.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(objeto), _nombreArchivoUltimosTecleados);
                    // The guard is cleared only here, so a new print becomes possible once this
                    // callback has run.
                    _imprimiendo = false;
                }
            }.Request();
        }
    }
}
