/*
 * Holds a preset set of article attributes. It records the company and branch it belongs to; ids
 * of the class, type, category, level, inventory account, currency, units of measure, tax and
 * preset type; two behaviour flags; a profit margin; and the SAT product/service key. Every
 * property passes straight through to its field with no validation, and the class carries no
 * data-contract attributes. Related records are referenced by plain int ids that default to zero,
 * so zero cannot be told apart from an unassigned reference.
 */
namespace SuperADMINISTRADOR.Core
{
    public class PredefinidoArticulo
    {
        private int _id;
        private int _idEmpresa;
        private int _idSucursal;
        private int _idClase;
        private int _idTipo;
        private int _idCategoria;
        private int _idNivel;
        private int _idCuentaInventario;
        private int _idMoneda;
        /// <summary>
        /// Two unit-of-measure ids are kept, this one and _idUnidadMedidaCompra; nothing here
        /// relates them or converts between them.
        /// </summary>
        private int _idUnidadMedidaUno;
        /// <summary>
        /// Both flags default to false when never set.
        /// </summary>
        private bool _permitirSalidasSinExistencia;
        private bool _manejaCentrodeCostosCompras;
        private int _idImpuesto;
        private int _idTipoPredefinidoArticulo;
        private int _idUnidadMedidaCompra;
        /// <summary>
        /// Stored with no range check, so negative or very large margins are kept as given.
        /// </summary>
        private decimal _margenUtilidad;
        /// <summary>
        /// The SAT key is held three ways, as an id plus its key text and name. Setting the id does
        /// not fill the two strings, so all three must be set together to stay consistent.
        /// </summary>
        private int _idClaveProductoServicioSAT;
        private string _claveProductoServicioSATClave;
        private string _claveProductoServicioSATNombre;

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public int IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }

        public int IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }

        public int IdClase
        {
            get { return _idClase; }
            set { _idClase = value; }
        }

        public int IdTipo
        {
            get { return _idTipo; }
            set { _idTipo = value; }
        }

        public int IdCategoria
        {
            get { return _idCategoria; }
            set { _idCategoria = value; }
        }

        public int IdNivel
        {
            get { return _idNivel; }
            set { _idNivel = value; }
        }

        public int IdCuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }

        public int IdMoneda
        {
            get { return _idMoneda; }
            set { _idMoneda = value; }
        }

        public int IdUnidadMedidaUno
        {
            get { return _idUnidadMedidaUno; }
            set { _idUnidadMedidaUno = value; }
        }

        public bool PermitirSalidasSinExistencia
        {
            get { return _permitirSalidasSinExistencia; }
            set { _permitirSalidasSinExistencia = value; }
        }

        public bool ManejaCentrodeCostosCompras
        {
            get { return _manejaCentrodeCostosCompras; }
            set { _manejaCentrodeCostosCompras = value; }
        }

        public int IdImpuesto
        {
            get { return _idImpuesto; }
            set { _idImpuesto = value; }
        }

        public int IdTipoPredefinidoArticulo
        {
            get { return _idTipoPredefinidoArticulo; }
            set { _idTipoPredefinidoArticulo = value; }
        }

        public int IdUnidadMedidaCompra
        {
            get { return _idUnidadMedidaCompra; }
            set { _idUnidadMedidaCompra = value; }
        }

        public decimal MargenUtilidad
        {
            get { return _margenUtilidad; }
            set { _margenUtilidad = value; }
        }

        public int IdClaveProductoServicioSAT
        {
            get { return _idClaveProductoServicioSAT; }
            set { _idClaveProductoServicioSAT = value; }
        }

        public string ClaveProductoServicioSATClave
        {
            get { return _claveProductoServicioSATClave; }
            set { _claveProductoServicioSATClave = value; }
        }

        public string ClaveProductoServicioSATNombre
        {
            get { return _claveProductoServicioSATNombre; }
            set { _claveProductoServicioSATNombre = value; }
        }
    }
}
