/*
 * Describes a report entry by Id, Clave, Nombre, Reporte and TieneRangoFechas, and carries four
 * option lists that the constructor fills with fixed choices. Each stored setter calls
 * RaisePropertyChange with its own name. The Render properties turn these into fixed display text:
 * Si or No for the date-range flag, and a constant label for each of the four lists.
 */
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class ReporteContabilidad : PropertyChange
    {
        private int _id;
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChange("Id"); }
        }

        private int _clave;
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; RaisePropertyChange("Clave"); }
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; RaisePropertyChange("Nombre"); }
        }

        private string _reporte;
        public string Reporte
        {
            get { return _reporte; }
            set { _reporte = value; RaisePropertyChange("Reporte"); }
        }

        private bool _tieneRangoFechas;
        public bool TieneRangoFechas
        {
            get { return _tieneRangoFechas; }
            set { _tieneRangoFechas = value; RaisePropertyChange("TieneRangoFechas"); }
        }

        private ListaContenidoDetalleContabilidad _contenidoDetalle;
        public ListaContenidoDetalleContabilidad ContenidoDetalle
        {
            get { return _contenidoDetalle; }
            set { _contenidoDetalle = value; RaisePropertyChange("ContenidoDetalle"); }
        }

        private ListaOrdenadoPrimeroDetalleContabilidad _ordenadoPrimeroDetalle;
        public ListaOrdenadoPrimeroDetalleContabilidad OrdenadoPrimeroDetalle
        {
            get { return _ordenadoPrimeroDetalle; }
            set { _ordenadoPrimeroDetalle = value; RaisePropertyChange("OrdenadoPrimeroDetalle"); }
        }

        private ListaDespuesPorDetalleContabilidad _despuesPorDetalle;
        public ListaDespuesPorDetalleContabilidad DespuesPorDetalle
        {
            get { return _despuesPorDetalle; }
            set { _despuesPorDetalle = value; RaisePropertyChange("DespuesPorDetalle"); }
        }

        private ListaFiltrosDetalleContabilidad _filtrosDetalle;
        public ListaFiltrosDetalleContabilidad FiltrosDetalle
        {
            get { return _filtrosDetalle; }
            set { _filtrosDetalle = value; RaisePropertyChange("FiltrosDetalle"); }
        }
        

        /// <summary>
        /// Every null check is true at construction because no field has been set yet, so each new
        /// instance gets fresh lists. Object-initializer assignments run after this constructor and
        /// replace them.
        /// </summary>
        public ReporteContabilidad()
        {
            if (this.ContenidoDetalle == null)
            {
                ListaContenidoDetalleContabilidad contenido = new ListaContenidoDetalleContabilidad();
                // ContenidoDetalle offers two choices, Clave 1 and Clave 2, in that order.
                contenido.Add(new ContenidoDetalleContabilidad() { Clave = 1, Nombre = "A Totales" });
                contenido.Add(new ContenidoDetalleContabilidad() { Clave = 2, Nombre = "A Detalle" });
                this.ContenidoDetalle = contenido;
            }

            if (this.OrdenadoPrimeroDetalle == null)
            {
                ListaOrdenadoPrimeroDetalleContabilidad ordenado = new ListaOrdenadoPrimeroDetalleContabilidad();
                // OrdenadoPrimeroDetalle likewise offers Clave 1 and Clave 2.
                ordenado.Add(new OrdenadoPrimeroDetalleContabilidad() { Clave = 1, Nombre = "Ascendente" });
                ordenado.Add(new OrdenadoPrimeroDetalleContabilidad() { Clave = 2, Nombre = "Descendente" });
                this.OrdenadoPrimeroDetalle = ordenado;
            }

            if (this.DespuesPorDetalle == null)
            {
                ListaDespuesPorDetalleContabilidad despuesPor = new ListaDespuesPorDetalleContabilidad();
                // DespuesPorDetalle gets a single choice with Clave 1.
                despuesPor.Add(new DespuesPorDetalleContabilidad() { Clave = 1, Nombre = "Ninguno" });
                this.DespuesPorDetalle = despuesPor;
            }

            if (this.FiltrosDetalle == null)
            {
                // FiltrosDetalle starts as an empty list rather than null, so readers can
                // enumerate it without a null check.
                this.FiltrosDetalle = new ListaFiltrosDetalleContabilidad();                
            }

            

        }

        #region Funciones auxiliares para cuando se deba mostrar en detalle

        /// <summary>
        /// Reads the backing field directly and gives "No" for false and "Si" for true.
        /// </summary>
        public string TieneRangoFechasRender
        {
            get
            {
                if(!this._tieneRangoFechas)
                {
                    return "No";
                }
                return "Si";
            }
            set{}
        }

        /// <summary>
        /// Returns the same constant label on every read, whatever the list holds; the next three
        /// Render properties follow this pattern.
        /// </summary>
        public string ContenidoDetalleRender
        {
            get { return "Contenido"; }
            set { }
        }

        public string OrdenadoPrimeroDetalleRender
        {
            get { return "Ordenado"; }
            set { }
        }

        public string DespuesPorDetalleRender
        {
            get { return "DespuesPor"; }
            set { }
        }

        public string FiltrosDetalleRender
        {
            get { return "Filtros"; }
            set { }
        }

        #endregion Funciones auxiliares para cuando se deba mostrar en detalle
    }
}
