/*
 * Describes a sales report entry with notifying properties and four option lists that the
 * constructor fills with fixed choices. Each option list is replaced as a whole through its
 * property setter, so a notification fires both at construction and on any later swap. The Render
 * properties give fixed display text and ignore writes. ListaReporteVenta is an observable
 * collection of reports.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ReporteVenta : PropertyChange
    {
        private int _id;
        public int Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }
        
        private int _clave;
        public int Clave { get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }

        private string _reporte;
        public string Reporte { get { return _reporte; } set { _reporte = value; RaisePropertyChange("Reporte"); } }

        private bool _tieneRangoFechas;
        public bool TieneRangoFechas { get { return _tieneRangoFechas; } set { _tieneRangoFechas = value; RaisePropertyChange("TieneRangoFechas"); } }

        private ListaContenidoDetalleVenta _contenidoDetalle;
        public ListaContenidoDetalleVenta ContenidoDetalle { get { return _contenidoDetalle; } set { _contenidoDetalle = value; RaisePropertyChange("ContenidoDetalle"); } }


	    private ListaOrdenadoPrimeroDetalleVenta _ordenadoPrimeroDetalle;
        public ListaOrdenadoPrimeroDetalleVenta OrdenadoPrimeroDetalle { get { return _ordenadoPrimeroDetalle; } set { _ordenadoPrimeroDetalle = value; RaisePropertyChange("OrdenadoPrimeroDetalle"); } }


	    private ListaDespuesPorDetalleVenta _despuesPorDetalle;
        public ListaDespuesPorDetalleVenta DespuesPorDetalle { get { return _despuesPorDetalle; } set { _despuesPorDetalle = value; RaisePropertyChange("DespuesPorDetalle"); } }


	    private ListaFiltrosDetalleVenta _filtrosDetalle;
        public ListaFiltrosDetalleVenta FiltrosDetalle { get { return _filtrosDetalle; } set { _filtrosDetalle = value; RaisePropertyChange("FiltrosDetalle"); } }

        /// <summary>
        /// The backing fields have no initializers, so every null check here succeeds and each list
        /// gets its defaults. The assignments go through the setters, so they raise notifications
        /// before any caller can subscribe.
        /// </summary>
        public ReporteVenta()
        {
            if (ContenidoDetalle == null)
            {
                ListaContenidoDetalleVenta listaRender = new ListaContenidoDetalleVenta();
                // The content choices are fixed here: Clave 1 for "A Totales" and Clave 2 for "A
                // Detalle".
                listaRender.Add(new ContenidoDetalleVenta { Clave = 1, Nombre = "A Totales" });
                listaRender.Add(new ContenidoDetalleVenta { Clave = 2, Nombre = "A Detalle" });
                ContenidoDetalle = listaRender;
            }

            if (OrdenadoPrimeroDetalle == null)
            {
                ListaOrdenadoPrimeroDetalleVenta listaRender = new ListaOrdenadoPrimeroDetalleVenta();
                // Sort choices: Clave 1 is ascending and Clave 2 is descending.
                listaRender.Add(new OrdenadoPrimeroDetalleVenta { Clave = 1, Nombre = "Ascendente" });
                listaRender.Add(new OrdenadoPrimeroDetalleVenta { Clave = 2, Nombre = "Descendente" });
                OrdenadoPrimeroDetalle = listaRender;

            }

            if (DespuesPorDetalle == null)
            {
                ListaDespuesPorDetalleVenta listaRender = new ListaDespuesPorDetalleVenta();
                // DespuesPorDetalle starts with a single choice, "Ninguno", under Clave 1.
                listaRender.Add(new DespuesPorDetalleVenta { Clave = 1, Nombre = "Ninguno" });
                DespuesPorDetalle = listaRender;
            }


            if (FiltrosDetalle == null)
            {
                // Filters start as an empty list rather than null, so items can be added to it
                // directly.
                ListaFiltrosDetalleVenta listaRender = new ListaFiltrosDetalleVenta();
                FiltrosDetalle = listaRender;
            }
        }


        #region Renderizado de objetos

        /// <summary>
        /// Returns "Si" when TieneRangoFechas is true and "No" otherwise. The empty setter lets
        /// two-way bindings write with no effect, and changing TieneRangoFechas raises no
        /// notification under this name.
        /// </summary>
        public string TieneRangoFechasRender
        {
            get
            {
                if(!_tieneRangoFechas)return "No";
                return "Si";
            }
            set{}
        }


	    /// <summary>
	    /// This property and the next three return a constant label whatever the lists contain.
	    /// Their empty setters discard any written value.
	    /// </summary>
	    public string ContenidoDetalleRender
        {
            get
            {
                return "Contenido";
            }
            set{}
        }
        public string OrdenadoPrimeroDetalleRender
        {
            get
            {
                return "Ordenado";
            }
            set{}
        }
        public string DespuesPorDetalleRender
        {
            get
            {
                return "DespuesPor";
            }
            set{}
        }
        public string FiltrosDetalleRender
        {
            get
            {
                return "Filtros";
            }
            set{}
        }
        #endregion
    }

    public class ListaReporteVenta : ObservableCollection<ReporteVenta> { }
}
