/*
 * Builds the parameters for a kilometres report, sends them to the server as one pipe-delimited
 * string, and then opens the report viewer. On load the page hooks the host page's print button
 * and the driver box's forward navigation to Imprimir. It also fills the content combo and
 * restores the last-used inputs from isolated storage into LayoutRoot_Fuente's DataContext. When
 * the server answers, that DataContext is serialized back to the same file, so the next visit
 * starts from the previous values. The _imprimiendo flag keeps a second request from starting
 * while one is pending.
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
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Maestros;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class Kilometrajes : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file holding the JSON of the last-used report parameters;
        /// CargarUltimoTeclado reads it and Imprimir's response handler writes it.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "ARCHIVO_Kilometrajes";
        /// <summary>
        /// Set when a print request is built and cleared only in its response handler; while it is
        /// true, Imprimir does nothing.
        /// </summary>
        private bool _imprimiendo = false;
        /// <summary>
        /// Resolved on every access through AdministradorPersistencia.ObtenerPadre, so each use in
        /// Kilometrajes_Loaded repeats the lookup.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        public Kilometrajes()
        {
            InitializeComponent();
            // Setup that touches the host page is deferred to Loaded rather than done in the
            // constructor.
            Loaded += new RoutedEventHandler(Kilometrajes_Loaded);
        }

        void Kilometrajes_Loaded(object sender, RoutedEventArgs e)
        {
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            PaginaBase.btnImprimir_onClick += new EventHandler(delegate(object s, EventArgs a)
            {
                Imprimir();
            });
            PaginaBase.Titulo = "Impresión";
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            PaginaBase.AyudaPagina = "Ayuda02-10-8Ventas-Kilometrajes.htm";

            CargarCombos();
            CargarUltimoTeclado();

            txtNombreReporte.Foco(1);

            // One search service instance is shared by the four filter boxes' key handlers.
            ServiciosBusquedaGenerica s = new ServiciosBusquedaGenerica();
            txtFiltroEmpresa.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true);
            });
            txtFiltroSucursal.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            });
            txtVehiculo.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo, true);
            });
            txtChofer.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(delegate(object se, KeyEventArgs a)
            {
                s.FiltrarBusqueda(a.Key, typeof(Chofer), txtChofer, true);
            });
            // Moving forward out of the driver box, the last filter, starts printing directly.
            txtChofer.OnControlAdelante += new EventHandler(delegate(object s, EventArgs a)
            {
                Imprimir();
            });
        }

        private void CargarUltimoTeclado()
        {
            string xml = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptDiarioEntregas datos = new rptDiarioEntregas();

            // An empty read means nothing has been saved yet, so defaults are used: today for both
            // dates, report name KILOMETRAJES and content 1, which is the "A detalle" Id from
            // CargarCombos.
            if (xml != "")
            {
                // The file is read a second time here instead of reusing xml.
                datos = (rptDiarioEntregas)JsonManager.ConvertJsonToObject(typeof(rptDiarioEntregas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                datos.FechaInicio = DateTime.Now;
                datos.FechaFin = DateTime.Now;
                datos.NombreReporte = "KILOMETRAJES";
                datos.Contenido = 1;
            }
            LayoutRoot_Fuente.DataContext = datos;
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica tablaAyuda = new ListaConsultaGenerica();

            tablaAyuda = new ListaConsultaGenerica();
            tablaAyuda.Add(new ConsultaGenerica { Id = 1, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            tablaAyuda.Add(new ConsultaGenerica { Id = 2, Clave = "A Totales", Nombre = "A Totales", ClaveNombre = "A Totales" });
            this.cboContenido.ItemsSource = tablaAyuda;
            // The selected Id, 1 or 2, is what Imprimir sends as the content field.
            this.cboContenido.SelectedId = 1;
        }

        private void Imprimir()
        {
            if (_imprimiendo == false)
            {
                _imprimiendo = true;
                string where = string.Empty;
                string etiquetaFiltro = string.Empty;
                IList<object> listaBusquedas = new List<object>();
                listaBusquedas.Add(txtFiltroEmpresa);
                listaBusquedas.Add(txtFiltroSucursal);
                listaBusquedas.Add(txtVehiculo);
                listaBusquedas.Add(txtChofer);
                ServiciosImpresionGenerica sc = new ServiciosImpresionGenerica();
                // Builds the where clause from the four search boxes; the label in etiquetaFiltro
                // is not used afterwards.
                sc.ObtenerFiltros(out where, out etiquetaFiltro, "Kilometros", "", "", listaBusquedas, true, "", "", false, PaginaPrincipal._datosConexion.idUsuario);

                // Se consulta la fecha de entrada y salida para calcular los kilometros
                string nombre = txtNombreReporte.Text.ToUpper();
                // The date condition is built separately from the filter where clause and travels
                // as its own field.
                string where2 = sc.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);
                // Field order: end date as yyyyMMdd, upper-cased report name, content Id, filter
                // where, date where, start date as yyyyMMdd, and content Id again. Both .Value
                // calls require both dates to be set.
                string cadena = cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") + "|" + nombre + "|" + cboContenido.SelectedId + "|" + where + "|" + where2 + "|"  + cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") + "|" + cboContenido.SelectedId;
                busy_kilometraje.IsBusy = true;
                AjaxRequest request = new AjaxRequest();
                request.Uri = "Ventas/GuardarParametrosKilometraje";
                request.Params = new Dictionary<string, object>
                {
                    {"parametros",cadena}
                };
                // The inputs are persisted only here, after the request completes, and the
                // re-entry flag is released only here too.
                request.AjaxResponse += new UploadStringCompletedEventHandler(delegate(object s, UploadStringCompletedEventArgs a)
                {
                    busy_kilometraje.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);

                    object guardar = LayoutRoot_Fuente.DataContext;
                    
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(guardar), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                });
                request.Request();
            }
        }
    }
}
