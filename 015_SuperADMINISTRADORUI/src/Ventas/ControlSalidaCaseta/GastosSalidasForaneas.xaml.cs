/*
 * Sets up a report-parameter page: a parameter object is bound to the form, filter boxes search by
 * key, and printing sends those parameters to the server before the report viewer opens. On
 * Loaded, the header and search handlers are wired, the option lists are filled and the parameter
 * object is bound through CargarUltimoTeclado. Imprimir reads back that same bound object, so it
 * depends on Loaded having run first. After each successful request, the parameters are written to
 * isolated storage so the next visit restores them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.Ventas.ControlSalidaCaseta
{
    public partial class GastosSalidasForaneas : PaginaBase
    {
        #region [ Constantes ]
        /// <summary>
        /// Isolated-storage file that holds the JSON of the last parameters sent.
        /// CargarUltimoTeclado reads it and the print response writes it.
        /// </summary>
        private const string _nombreArchivoUltimosTecleados = "archivo_gastos_salidas_foraneas"; 
        #endregion

        #region [ Inicio ]

        public GastosSalidasForaneas()
        {
            InitializeComponent();
            this.Loaded += new System.Windows.RoutedEventHandler(GastosSalidasForaneas_Loaded);
        }

        /// <summary>
        /// The print button and the folio box both lead to Imprimir, which relies on the
        /// DataContext set at the end of this handler's setup.
        /// </summary>
        private void GastosSalidasForaneas_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            //  Ocultar el label con el total de registros.
            PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

            //  Evento boton Imprimir.
            PaginaBase.btnImprimir_onClick += (s, a) => { Imprimir(); };
            PaginaBase.Titulo = "Impresión";

            //  Ocultamos la barra de botones del contenedor principal.
            PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;

            //  Busqueda generica.
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // All five boxes share one search service and search by the "Clave" field; only the
            // entity type differs between them.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtFiltroEmpresa, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtCliente.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Cliente), txtCliente, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtVehiculo.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Vehiculo), txtVehiculo, true, null, "Clave", 0, "", false, "", "", null, ""); };
            txtUsuario.CajaTexto_KeyDown += (s, a) => { sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario, true, null, "Clave", 0, "", false, "", "", null, ""); };
            // Moving forward from the folio box, the last filter, starts printing without the
            // button.
            txtFiltroFolio.OnControlAdelante += (s, a) => { Imprimir(); };

            //  Cargamos los combos.
            CargarCombos();

            //  Cargamos el ultimo teclado usado por el usuario.
            CargarUltimoTeclado();

            //  Ayuda
            PaginaBase.AyudaPagina = "Ayuda02-10-11Ventas-GastosSalidasForaneas.htm";

            //  Foco inicial.
            txtNombreReporte.Foco(1);
        }
        #endregion

        #region [ Propiedades ]

        /// <summary>
        /// Instance member accesses written as PaginaBase.X in this class go through this property
        /// to the enclosing container found by AdministradorPersistencia. The lookup is not cached
        /// and repeats on every access.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                PaginaBase padre = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
                return padre;
            }
        }

        /// <summary>
        /// Used by Imprimir to get the current user's id from the connection data of the main page.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal PaginaPrincipal
        {
            get
            {
                SuperADMINISTRADOR.UI.Home.Principal padre = (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
                return padre;
            }
        }

        #endregion

        #region [ Metodos ]

        private void CargarUltimoTeclado()
        {
            string ultimoPedido = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptGastosSalidasForaneas rpt = new rptGastosSalidasForaneas();
            
            if (ultimoPedido != "")
            {
                rpt = (rptGastosSalidasForaneas)JsonManager.ConvertJsonToObject(typeof(rptGastosSalidasForaneas), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                rpt.FechaInicio = DateTime.Now;
                rpt.FechaFin = DateTime.Now;
                rpt.NombreReporte = "GASTOS DE SALIDAS FORÁNEAS";
                rpt.Contenido = 1;
                rpt.Ordenado = 2;
                rpt.Estado = 3;
            }
            // Imprimir casts this DataContext back to rptGastosSalidasForaneas, so it must be set
            // before any print.
            LayoutRoot_Fuente.DataContext = rpt;
        }

        private void CargarCombos()
        {
            ListaConsultaGenerica resultado = new ListaConsultaGenerica();
            resultado = new ListaConsultaGenerica();
            resultado.Add(new ConsultaGenerica { Id = 1, Clave = "A totales", Nombre = "A totales", ClaveNombre = "A totales" });
            resultado.Add(new ConsultaGenerica { Id = 2, Clave = "A detalle", Nombre = "A detalle", ClaveNombre = "A detalle" });
            cboContenido.ItemsSource = resultado;
            cboContenido.SelectedId = 1;

            resultado = new ListaConsultaGenerica();
            resultado.Add(new ConsultaGenerica { Id = 1, Clave = "Empresa - Sucursal", Nombre = "Empresa - Sucursal", ClaveNombre = "Empresa - Sucursal" });
            resultado.Add(new ConsultaGenerica { Id = 2, Clave = "Ninguno", Nombre = "Ninguno", ClaveNombre = "Ninguno" });
            cboOrdenadoPrimeroPor.ItemsSource = resultado;

            ListaConsultaGenerica resultado2 = new ListaConsultaGenerica();
            resultado2 = new ListaConsultaGenerica();
            resultado2.Add(new ConsultaGenerica { Id = 1, Clave = "Sin Entrada", Nombre = "Sin Entrada", ClaveNombre = "Sin Entrada" });
            resultado2.Add(new ConsultaGenerica { Id = 2, Clave = "Entregada", Nombre = "Entregada", ClaveNombre = "Entregada" });
            resultado2.Add(new ConsultaGenerica { Id = 3, Clave = "Todos", Nombre = "Todos", ClaveNombre = "Todos" });
            cboEstado.ItemsSource = resultado2;
            cboEstado.SelectedId = 3;            
        }

        /// <summary>
        /// Set before the request and cleared only in the response callback, so clicks or folio
        /// advances while a request is pending return at once.
        /// </summary>
        private bool _imprimiendo = false;
        private void Imprimir()
        {
            if (_imprimiendo == true) return;
            _imprimiendo = true;

            string jsonSqlWhere = string.Empty;
            string jsonSqlGroup = string.Empty;
            // The filter controls are handed to ObtenerFiltros, which turns their contents into
            // the JSON where text for the "GastoSalidaForanea" entity.
            IList<object> listFiltros = new List<object>();

            listFiltros.Add(txtFiltroEmpresa);
            listFiltros.Add(txtFiltroSucursal);
            listFiltros.Add(txtCliente);
            listFiltros.Add(txtVehiculo);
            listFiltros.Add(txtUsuario);
            listFiltros.Add(txtFiltroSerie);
            listFiltros.Add(txtFiltroFolio);

            ServiciosImpresionGenerica servicios = new ServiciosImpresionGenerica();

            servicios.ObtenerFiltros(out jsonSqlWhere, out jsonSqlGroup, "GastoSalidaForanea", "",
                    "", listFiltros, true, "", "",
                    false, PaginaPrincipal._datosConexion.idUsuario, "", false, false, false);

            txtNombreReporte.Text.ToUpper();

            //  Modificamos algunos filtros para el reporte
            jsonSqlWhere = jsonSqlWhere.Replace("v.Estado = 'Vigentes'", " (v.Estado = 1 or (Total > 0 and v.Estado = 1)) ");
            jsonSqlWhere = jsonSqlWhere.Replace("v.Estado = 'Cancelados'", "v.Estado = 0 ");

            // The bound object is changed in place, so the form values, StrWhere and the
            // date-range text all travel in one serialization.
            rptGastosSalidasForaneas _rpt = (rptGastosSalidasForaneas)LayoutRoot_Fuente.DataContext;
            _rpt.StrWhere = jsonSqlWhere;
            // Date-range text is built from the two date pickers, not from the object's own dates.
            _rpt.RangoFechas = servicios.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha, 0, false);

            // The indicator stays on until the response callback turns it off.
            busy_entregas.IsBusy = true;
            new AjaxRequest
            {
                // The parameters are sent as Base64 of their JSON under the key "objParametros".
                // The report viewer is opened only after this call answers.
                Uri = "Ventas/GuardarParametrosGastosSalidasForaneas",
                Params = new Dictionary<string, object>
                {
                    { "objParametros", Security.Base64Encode(JsonManager.ConvertObjectToJSON(_rpt)) }
                },
                AjaxResponse = (s, a) =>
                {
                    busy_entregas.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // The saved JSON includes StrWhere and RangoFechas as well as the form fields,
                    // so CargarUltimoTeclado restores all of them next time.
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_rpt), _nombreArchivoUltimosTecleados);
                    _imprimiendo = false;
                }
            }.Request();
        } 

        #endregion
    }
}
