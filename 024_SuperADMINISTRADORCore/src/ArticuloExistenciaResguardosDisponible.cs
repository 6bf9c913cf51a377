/*
 * Flat row describing one article's stock at a company, branch, inventory account, category and
 * line, for listing or reporting. Each grouping is kept as an id, a key number and a name side by
 * side, so a row can be shown without looking anything up again. Every value is plain get/set
 * storage: the quantity columns, total, unit cost and cost amount are not computed or checked
 * against each other here. Two lists can carry column headers and related Linea rows for the whole
 * result.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core
{
    public class ArticuloExistenciaResguardosDisponible
    {
        /// <summary>
        /// Row identifier; the only long, since every other id here is an int.
        /// </summary>
        private long _id;
        /// <summary>
        /// Company, branch, inventory account and category each appear as a triple of internal id,
        /// numeric key and display name, filled separately.
        /// </summary>
        private int _idEmpresa;
        private int _idEmpresaClave;
        private string _idEmpresaNombre;
        private int _idSucursal;
        private int _idSucursalClave;
        private string _idSucursalNombre;
        private int _idCuentaInventario;
        private int _idCuentaInventarioClave;
        private string _idCuentaInventarioNombre;
        private int _idCategoria;
        private int _idCategoriaClave;
        private string _idCategoriaNombre;
        /// <summary>
        /// The line has no internal id field, only a numeric key and a name, plus a separate pair
        /// of print-line text values.
        /// </summary>
        private int _lineaClave;
        private string _lineaNombre;
        private string _lineaImpresion;
        private string _lineaImpresionNombre;
        private int _articulo;
        /// <summary>
        /// The article key is a string, unlike the numeric keys of the groupings above; Articulo
        /// holds the internal int id.
        /// </summary>
        private string _articuloClave;
        private string _articuloNombre;
        private string _UnidadMedidaClave;
        private string _UnidadMedidaNombre;
        /// <summary>
        /// Four separate quantity buckets for the same article; ExistenciaDisponible is not derived
        /// from the other three here, so whoever fills the row must keep them consistent.
        /// </summary>
        private decimal _ExistenciaGeneral;
        private decimal _ExistenciaEnTransito;
        private decimal _ExistenciaEnResguardo;
        private decimal _ExistenciaDisponible;
        /// <summary>
        /// Total kept apart from the buckets above and assigned on its own.
        /// </summary>
        private decimal _totalExistencia;
        private decimal _costo;
        /// <summary>
        /// Stored as given; not recomputed from Costo and any quantity when either changes.
        /// </summary>
        private decimal _importeACosto;

        /// <summary>
        /// Both lists are null until assigned, because the constructor does not create them; check
        /// before iterating.
        /// </summary>
        private List<string> _nombreEncabezado;
        /// <summary>
        /// Exposed through the ListaLineas property despite the singular field name.
        /// </summary>
        private List<Linea> _listaLinea;

        /// <summary>
        /// Leaves every field at its default: zero for numbers, null for strings and lists.
        /// </summary>
        public ArticuloExistenciaResguardosDisponible()
	    {

	    }

        public long Id
        {
            set { _id = value; }
            get { return _id; }
        }

        public int IdEmpresa
        {
            set { _idEmpresa = value; }
            get { return _idEmpresa; }
        }

        public int IdEmpresaClave
        {
            set { _idEmpresaClave = value; }
            get { return _idEmpresaClave; }
        }

        public string IdEmpresaNombre
        {
            set { _idEmpresaNombre = value; }
            get { return _idEmpresaNombre; }
        }

        public int IdSucursal
        {
            set { _idSucursal = value; }
            get { return _idSucursal; }
        }

        public int IdSucursalClave
        {
            set { _idSucursalClave = value; }
            get { return _idSucursalClave; }
        }

        public string IdSucursalNombre
        {
            set { _idSucursalNombre = value; }
            get { return _idSucursalNombre; }
        }

        public int IdCuentaInventario
        {
            set { _idCuentaInventario = value; }
            get { return _idCuentaInventario; }
        }

        public int IdCuentaInventarioClave
        {
            set { _idCuentaInventarioClave = value; }
            get { return _idCuentaInventarioClave; }
        }

        public string IdCuentaInventarioNombre
        {
            set { _idCuentaInventarioNombre = value; }
            get { return _idCuentaInventarioNombre; }
        }

        public int IdCategoria
        {
            set { _idCategoria = value; }
            get { return _idCategoria; }
        }

        public int IdCategoriaClave
        {
            set { _idCategoriaClave = value; }
            get { return _idCategoriaClave; }
        }

        public string IdCategoriaNombre
        {
            set { _idCategoriaNombre = value; }
            get { return _idCategoriaNombre; }
        }

        public int LineaClave
        {
            set { _lineaClave = value; }
            get { return _lineaClave; }
        }

        public string LineaNombre
        {
            set { _lineaNombre = value; }
            get { return _lineaNombre; }
        }

        public string LineaImpresion
        {
            set { _lineaImpresion = value; }
            get { return _lineaImpresion; }
        }

        public string LineaImpresionNombre
        {
            set { _lineaImpresionNombre = value; }
            get { return _lineaImpresionNombre; }
        }

        public int Articulo
        {
            set { _articulo = value; }
            get { return _articulo; }
        }

        public string ArticuloClave
        {
            set { _articuloClave = value; }
            get { return _articuloClave; }
        }

        public string ArticuloNombre
        {
            set { _articuloNombre = value; }
            get { return _articuloNombre; }
        }

        public string UnidadMedidaClave
        {
            set { _UnidadMedidaClave = value; }
            get { return _UnidadMedidaClave; }
        }

        public string UnidadMedidaNombre
        {
            set { _UnidadMedidaNombre = value; }
            get { return _UnidadMedidaNombre; }
        }

        public decimal ExistenciaGeneral
        {
            set { _ExistenciaGeneral = value; }
            get { return _ExistenciaGeneral; }
        }

        public decimal ExistenciaEnTransito
        {
            set { _ExistenciaEnTransito = value; }
            get { return _ExistenciaEnTransito; }
        }

        public decimal ExistenciaEnResguardo
        {
            set { _ExistenciaEnResguardo = value; }
            get { return _ExistenciaEnResguardo; }
        }

        public decimal ExistenciaDisponible
        {
            set { _ExistenciaDisponible = value; }
            get { return _ExistenciaDisponible; }
        }

        public decimal TotalExistencia
        {
            set { _totalExistencia = value; }
            get { return _totalExistencia; }
        }

        public decimal Costo
        {
            set { _costo = value; }
            get { return _costo; }
        }

        public decimal ImporteACosto
        {
            set { _importeACosto = value; }
            get { return _importeACosto; }
        }

        public List<string> NombreEncabezado
        {
            set { _nombreEncabezado = value; }
            get { return _nombreEncabezado; }
        }

        /// <summary>
        /// Returns the same list instance that was assigned, so changes made through it are seen by
        /// every holder of the reference.
        /// </summary>
        public List<Linea> ListaLineas
        {
            set { _listaLinea = value; }
            get { return _listaLinea; }
        }

    }
}
