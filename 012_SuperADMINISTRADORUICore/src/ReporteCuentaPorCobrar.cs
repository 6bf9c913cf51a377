/*
 * Describes one ReporteCuentaPorCobrar entry: Id, Clave, Nombre, a Reporte string and a
 * TieneRangoFechas flag. It also carries four option lists: ContenidoDetalle,
 * OrdenadoPrimeroDetalle, DespuesPorDetalle and FiltrosDetalle. The constructor fills those lists
 * with fixed entries, and every settable property stores its value and then calls the inherited
 * RaisePropertyChange with its name. The Render properties return fixed labels, or a Si/No text
 * taken from TieneRangoFechas, and their setters discard assignments.
 */
namespace SuperADMINISTRADOR.UI.Core
{
    public class ReporteCuentaPorCobrar : PropertyChange
    {
        #region Declaracion
        private int _id;
        private int _clave;
        private string _nombre;
        /// <summary>
        /// Reporte is a free string, and nothing here checks what it contains.
        /// </summary>
        private string _reporte;
        private bool _tieneRangoFechas;
        private ListaContenidoDetalleCuentaPorCobrar _contenidoDetalle;
        private ListaOrdenadoPrimeroDetalleCuentaPorCobrar _ordenadoPrimeroDetalle;
        private ListaDespuesPorDetalleCuentaPorCobrar _despuesPorDetalle;
        private ListaFiltrosDetalleCuentaPorCobrar _filtrosDetalle;
        #endregion
        #region Propiedades
        public int Id 
		{
            get
            {
                return _id;
            }
            set
            {
                _id = value;
                RaisePropertyChange("Id");
            }
        }
        public int Clave 
		{
            get
            {
                return _clave;
            }
            set
            {
                _clave = value;
                RaisePropertyChange("Clave");
            }
        }
	 	public string Nombre
        {
            get
            {
                return _nombre;
            }
            set
            {
                _nombre = value;
                RaisePropertyChange("Nombre");
            }
        }
        public string Reporte 
		{
            get 
			{
                return _reporte;
            }
            set 
			{
                _reporte = value;
                RaisePropertyChange("Reporte");
            }
        }
        /// <summary>
        /// TieneRangoFechas also feeds TieneRangoFechasRender, but its setter raises a change only
        /// under its own name.
        /// </summary>
        public bool TieneRangoFechas
        {
            get
            {
                return _tieneRangoFechas;
            }
            set
            {
                _tieneRangoFechas = value;
                RaisePropertyChange("TieneRangoFechas");
            }
        }
        public ListaContenidoDetalleCuentaPorCobrar ContenidoDetalle 
		{
            get
            {
                return _contenidoDetalle;
            }
            set
            {
                _contenidoDetalle = value;
                RaisePropertyChange("ContenidoDetalle");
            }
        }
        public ListaOrdenadoPrimeroDetalleCuentaPorCobrar OrdenadoPrimeroDetalle
        {
            get
            {
                return _ordenadoPrimeroDetalle;
            }
            set
            {
                _ordenadoPrimeroDetalle = value;
                RaisePropertyChange("OrdenadoPrimeroDetalle");
            }
        }
        public ListaDespuesPorDetalleCuentaPorCobrar DespuesPorDetalle
        {
            get
            {
                return _despuesPorDetalle;
            }
            set
            {
                _despuesPorDetalle = value;
                RaisePropertyChange("DespuesPorDetalle");
            }
        }
        public ListaFiltrosDetalleCuentaPorCobrar FiltrosDetalle
        {
            get
            {
                return _filtrosDetalle;
            }
            set
            {
                _filtrosDetalle = value;
                RaisePropertyChange("FiltrosDetalle");
            }
        }
        #endregion
        #region Campos Render
        /// <summary>
        /// Returns "Si" when the flag is true and "No" when it is false. It reads the field
        /// directly, so it reflects the last value set.
        /// </summary>
        public string TieneRangoFechasRender
        {
            get
            {
                if (!_tieneRangoFechas)
                    return "No";

                return "Si";
            }
            set
            {

            }
        }
        /// <summary>
        /// Returns the fixed label "Contenido" whatever the list holds. The other detail Render
        /// properties below work the same way with their own labels.
        /// </summary>
        public string ContenidoDetalleRender
        {
            get
            {
                return "Contenido";
            }
            set
            {
                
            }
        }
        public string OrdenadoPrimeroDetalleRender
        {
            get
            {
                return "Ordenado";
            }
            set
            {
                
            }
        }
        public string DespuesPorDetalleRender
        {
            get
            {
                return "DespuesPor";
            }
            set
            {
                
            }
        }
        public string FiltrosDetalleRender
        {
            get
            {
                return "Filtros";
            }
            set
            {

            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Each property is still null when the constructor starts, because fields default to null,
        /// so all four blocks run and every instance begins with the same lists. ContenidoDetalle
        /// holds Clave 1 "A Totales" and Clave 2 "A Detalle". OrdenadoPrimeroDetalle holds 1
        /// "Ascendente" and 2 "Descendente". DespuesPorDetalle holds only 1 "Ninguno", and
        /// FiltrosDetalle is empty.
        /// </summary>
        public ReporteCuentaPorCobrar() 
		{
            if (ContenidoDetalle == null)
            {
                ListaContenidoDetalleCuentaPorCobrar contenidoDCXC = new ListaContenidoDetalleCuentaPorCobrar();
                contenidoDCXC.Add(new ContenidoDetalleCuentaPorCobrar { Clave = 1, Nombre = "A Totales" });
                contenidoDCXC.Add(new ContenidoDetalleCuentaPorCobrar { Clave = 2, Nombre = "A Detalle" });
                // Assigning through the property rather than the field raises a change for
                // ContenidoDetalle even during construction.
                ContenidoDetalle = contenidoDCXC;
            }
            if (OrdenadoPrimeroDetalle == null)
            {
                ListaOrdenadoPrimeroDetalleCuentaPorCobrar ordenadoDCXC = new ListaOrdenadoPrimeroDetalleCuentaPorCobrar();
                ordenadoDCXC.Add(new OrdenadoPrimeroDetalleCuentaPorCobrar { Clave = 1, Nombre = "Ascendente" });
                ordenadoDCXC.Add(new OrdenadoPrimeroDetalleCuentaPorCobrar { Clave = 2, Nombre = "Descendente" });
                OrdenadoPrimeroDetalle = ordenadoDCXC;
            }
            if (DespuesPorDetalle == null)
            {
                ListaDespuesPorDetalleCuentaPorCobrar despuesDCXC = new ListaDespuesPorDetalleCuentaPorCobrar();
                despuesDCXC.Add(new DespuesPorDetalleCuentaPorCobrar { Clave = 1, Nombre = "Ninguno" });
                // DespuesPorDetalle gets a single entry, so it offers only Clave 1 unless entries
                // are added after construction.
                DespuesPorDetalle = despuesDCXC;
            }
            if (FiltrosDetalle == null)
            {
                // FiltrosDetalle starts as an empty list rather than null, so code can add to it
                // without a null check.
                FiltrosDetalle = new ListaFiltrosDetalleCuentaPorCobrar();
            }
        }
        #endregion
    }
}
