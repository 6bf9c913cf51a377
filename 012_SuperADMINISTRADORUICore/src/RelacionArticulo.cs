/*
 * Models an article relation as a header and its lines. RelacionArticulo carries company, branch,
 * a global article, the RelacionarTodos flag, shared dates and comments, and a
 * ListaRelacionArticuloDetalle of lines. Each RelacionArticuloDetalle names one article and points
 * back to its header. None of these classes raises change notifications, and the two collection
 * classes are bare ObservableCollection types.
 */
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class RelacionArticulo
    {
        private int id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private int _descripcion;
        private ArticuloRelacion _articuloGlobal;
        private bool _relacionarTodos;
        private ListaRelacionArticuloDetalle _detalle;
        private InformacionGenerica _fechasyComentarios;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public EmpresaDTO Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        public SucursalDTO Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        public int Descripcion
        {
            get { return _descripcion; }
            set { _descripcion = value; }
        }

        public ArticuloRelacion ArticuloGlobal
        {
            get { return _articuloGlobal; }
            set { _articuloGlobal = value; }
        }
        public bool RelacionarTodos
        {
            get { return _relacionarTodos; }
            set { _relacionarTodos = value; }
        }
        /// <summary>
        /// Detalle starts null because no constructor creates the list, so it must be assigned
        /// before lines are added.
        /// </summary>
        public ListaRelacionArticuloDetalle Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }
        public InformacionGenerica FechasyComentarios
        {
            get { return _fechasyComentarios; }
            set { _fechasyComentarios = value; }
        }
    }
   public class RelacionArticuloDetalle
    {
        private int id;
        private ArticuloRelacion _articulo;
        private RelacionArticulo _relacionArticulo;
         public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public ArticuloRelacion Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        /// <summary>
        /// This back-reference and the header's Detalle list are set independently. Adding a line
        /// to Detalle does not fill this property, so both sides must be set for the header and
        /// line to point at each other.
        /// </summary>
        public RelacionArticulo RelacionArticulo
        {
            get { return _relacionArticulo; }
            set { _relacionArticulo = value; }
        }
    }
    #region Collection
    public class ListaRelacionArticulo : ObservableCollection<RelacionArticulo>
    {
    }
    public class ListaRelacionArticuloDetalle : ObservableCollection<RelacionArticuloDetalle>
    {
    }
    #endregion
}
