/*
 * Searches mobile prospects on the server and shows them page by page in a grid, with select-all,
 * select-none and export. The search button and the paginator both call ObtenerProspectosMoviles,
 * which chains two requests: the first fetches the current page of rows, and the second, with
 * esTotales set, fetches the total count. The stored page is handed to the paginator only after
 * the count arrives. The checkboxes also overwrite _listaProspectos with the grid's current data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.ViewModels;

namespace SuperADMINISTRADOR.UI.CRM.SuperLEAD
{
    public partial class PopupBusquedaLeads : Popup
    {
        #region Propiedades
        /// <summary>
        /// Current page of prospects, read from the server or from the grid, and kept between the
        /// two chained replies of a search.
        /// </summary>
        ListaProspectoMovil _listaProspectos;
        /// <summary>
        /// Total row count from the second reply, used by the paginator to size its pages.
        /// </summary>
        int _numeroRegistros;
        #endregion

        #region Constructor

        public PopupBusquedaLeads()
        {
            InitializeComponent();
            this.Loaded += PopupBusquedaLeads_Loaded;
        }
        #endregion

        #region Eventos
        private void PopupBusquedaLeads_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            gridDetalle.TipoEntidadCaptura = typeof(ProspectoMovil);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaProspectoMovil);
            
            ServiciosBusquedaGenerica busquedaServicios = new ServiciosBusquedaGenerica();

            txtCampana.CajaTexto_KeyDown += (s, a) => busquedaServicios.FiltrarBusqueda(a.Key, typeof(NivelPuntos), txtCampana, true);
            txtEstadoProspecto.CajaTexto_KeyDown += (s, a) => busquedaServicios.FiltrarBusqueda(a.Key, typeof(EstadoProspectoMovil), txtEstadoProspecto, true);

            txtUsuarioMovil.CajaTexto_KeyDown += (s, a) => busquedaServicios.FiltrarBusqueda(a.Key, typeof(UsuarioMovil), txtUsuarioMovil, true);
            btnBuscar.Boton_Click += btnBuscar_Boton_Click;

            btnExportar.MouseLeftButtonDown += (s, a) => a.Handled = true;
            btnExportar.MouseLeftButtonUp += (s, a) => gridDetalle.Exportar("Leads");
            chkTodos.Click += chkTodos_Click;
            chkNinguno.Click += chkNinguno_Click;
            // Linking the paginator to the grid lets it show the pages; its search click reruns
            // the query using its new start offset.
            paginador.GridDatos = gridDetalle;
            paginador.BusquedaClic += paginador_BusquedaClic;

            txtCampana.Foco(0);
        }

        void chkNinguno_Click(object sender, EventArgs e)
        {
            SeleccionarRegistros(false);
        }

        void chkTodos_Click(object sender, EventArgs e)
        {
            SeleccionarRegistros(true);
        }

        /// <summary>
        /// Sets the two checkboxes to opposite states, marks every row of the grid's current data
        /// and assigns the list back to the grid; with no data, only the checkboxes change.
        /// </summary>
        void SeleccionarRegistros(bool seleccionar)
        {
            chkTodos.IsChecked = seleccionar;
            chkNinguno.IsChecked = !seleccionar;

            _listaProspectos = gridDetalle.ObtenerListaDatos();

            if (_listaProspectos != null)
            {
                foreach (var p in _listaProspectos)
                {
                    p.Seleccionado = seleccionar;
                }
            }

            gridDetalle.FuenteDatos = _listaProspectos;
        }

        void paginador_BusquedaClic(object sender, EventArgs e)
        {
            ObtenerProspectosMoviles();
        }
        #endregion

        #region Servicios
        private void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            ObtenerProspectosMoviles();
        }

        /// <summary>
        /// esTotales false asks for a page of rows, true asks for the row count; callback runs only
        /// after the count reply.
        /// </summary>
        private void ObtenerProspectosMoviles(EventHandler callback = null, bool esTotales = false)
        {
            string filtroLista;
            string filtroWhere;
            IList<object> filtros = new List<object> { txtCampana, txtEstadoProspecto };

            ServiciosImpresionGenerica impresionServicios = new ServiciosImpresionGenerica();
            impresionServicios.ObtenerFiltros(out filtroLista, out filtroWhere,
                "ProspectoMovil",
                "",
                "",
                filtros,
                false);

            // The list part and the where part come back separately and are sent as one string.
            filtroLista = filtroLista + filtroWhere;

            new AjaxRequest
            {
                // Dates are sent as yyyyMMdd text, or as empty strings when unset; start and limit
                // come from the paginator's current page.
                Uri = "Crm/ObtenerProspectosMoviles",
                Params = new Dictionary<string, object>{
                    {"fechaInicio",cfFechaDesde.Fecha.HasValue ? cfFechaDesde.Fecha.Value.ToString("yyyyMMdd") : ""     },
                    {"fechaFin",cfFechaHasta.Fecha.HasValue ? cfFechaHasta.Fecha.Value.ToString("yyyyMMdd") : ""     },
                    { "where",filtroLista},
                    {"start",paginador.Inicio},
                    {"limit",paginador.NumeroRegistrosPorPagina},
                     {"esTotales", esTotales}
                },
                AjaxResponse = (sender, e) =>
                    {
                        // Second reply: the body is the total count, and int.Parse throws if it is
                        // not a whole number.
                        if (esTotales)
                        {
                            busy.IsBusy = false;
                            _numeroRegistros = int.Parse(e.Result);

                            paginador.AsignarRegistros(_listaProspectos, _numeroRegistros);

                            if (callback != null) callback(null, new EventArgs());
                        }
                        else
                        {
                            // First reply: keep the page, then send the query again with esTotales
                            // true, rebuilding the filters from the same boxes.
                            _listaProspectos = (ListaProspectoMovil)JsonManager.ConvertJsonToObject(typeof(ListaProspectoMovil), e.Result);

                            ObtenerProspectosMoviles(callback, true);
                        }
                    }
            }.Request();
        }
        #endregion
    }
}
