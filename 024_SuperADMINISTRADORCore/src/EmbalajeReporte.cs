/*
 * Holds one packing-report row: a packing type, a capacity, sale and total quantities, loose
 * units, a mixed flag, an article key and description, and an address. Every property is a data
 * member and only stores its value. No quantity is derived from another here, so Sueltas is not
 * recomputed from Cantidad and Capacidad. The list class provides an observable collection of
 * rows.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class EmbalajeReporte
    {
        #region Atributos
        /// <summary>
        /// Quantities are ints, so only whole units can be held.
        /// </summary>
        private int _embalajeCantidad;
        private int _embalajeClave;
        private string _embalajeNombre;
        private int _capacidad;
        private int _capacidadClave;
        private string _capacidadNombre;
        private int _cantidadVenta;
        private int _cantidad;
        private int _sueltas;
        /// <summary>
        /// Stored as given; it is not inferred from the article or capacity fields.
        /// </summary>
        private bool _mixta;
        private string _articuloClave;
        private string _articuloDescripcion;
        private string _direccion;
        #endregion
        #region Propiedades
        [DataMember]
        public int EmbalajeCantidad { get { return _embalajeCantidad; } set { _embalajeCantidad = value; } }
        [DataMember]
        public int EmbalajeClave { get { return _embalajeClave; } set { _embalajeClave = value; } }
        [DataMember]
        public string EmbalajeNombre { get { return _embalajeNombre; } set { _embalajeNombre = value; } }
        [DataMember]
        public int Capacidad { get { return _capacidad; } set { _capacidad = value; } }
        [DataMember]
        public int CapacidadClave { get { return _capacidadClave; } set { _capacidadClave = value; } }
        [DataMember]
        public string CapacidadNombre { get { return _capacidadNombre; } set { _capacidadNombre = value; } }
        [DataMember]
        public int CantidadVenta { get { return _cantidadVenta; } set { _cantidadVenta = value; } }
        [DataMember]
        public int Cantidad { get { return _cantidad; } set { _cantidad = value; } }
        [DataMember]
        public int Sueltas { get { return _sueltas; } set { _sueltas = value; } }
        [DataMember]
        public bool Mixta { get { return _mixta; } set { _mixta = value; } }
        [DataMember]
        public string ArticuloClave { get { return _articuloClave; } set { _articuloClave = value; } }
        [DataMember]
        public string ArticuloDescripcion { get { return _articuloDescripcion; } set { _articuloDescripcion = value; } }
        /// <summary>
        /// Written out in long form, but it behaves the same as the other data-member properties.
        /// </summary>
        [DataMember]
        public string Direccion
        {
            get { return _direccion; }
            set { _direccion = value; }
        }
        #endregion
    }

    /// <summary>
    /// Adds no members; it names an ObservableCollection of rows for binding.
    /// </summary>
    public class ListaEmbalajeReporte : System.Collections.ObjectModel.ObservableCollection<EmbalajeReporte>
    {
    }
}
