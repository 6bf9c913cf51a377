using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Cost-change record for one item in a supplier cost list; FechaModificacion, Costo and
    /// CostoAnterior together hold the old and new cost at that moment.
    /// </summary>
    [DataContract]
    public class HistoricoCostos
    {
        private int _id;
        private DateTime _fechaModificacion;
        private decimal _costo;
        private decimal _costoAnterior;
        private MantenimientoDetalleDeListaDeCosto _mantenimientoDetalleDeListaDeCosto;
        private UsuarioDTO _usuario;
        /// <summary>
        /// Free text, not an enum, so callers must write the same spelling for each kind of change
        /// or filters on this value will miss rows.
        /// </summary>
        private string _tipoModificacion;
        private ArticuloDTO _articulo;
        private ProveedorDTO _proveedor;
        /// <summary>
        /// Holds the cost list key as a plain number, so renumbering or deleting a cost list does
        /// not update existing history rows.
        /// </summary>
        private int _clavelistaDeCosto;
        /// <summary>
        ///  Identificador de la clase
        /// </summary>
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        ///  Fecha en la que se efectuó la modificación
        /// </summary>
        [DataMember]
        public DateTime FechaModificacion
        {
            get { return _fechaModificacion; }
            set { _fechaModificacion = value; }
        }

        /// <summary>
        ///  Proveedor al que pertenece la lista de costo que se actualiza
        /// </summary>
        [DataMember]
        public ProveedorDTO Proveedor
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }

        /// <summary>
        /// Precio nuevo del artículo
        /// </summary>
        [DataMember]
        public decimal Costo
        {
            get { return _costo; }
            set { _costo = value; }
        }

        /// <summary>
        /// Anterior precio del artículo
        /// </summary>
        [DataMember]
        public decimal CostoAnterior
        {
            get { return _costoAnterior; }
            set { _costoAnterior = value; }
        }

        /// <summary>
        ///  Mantenimineto de costos al que pertenece el regerstro
        /// </summary>
        [DataMember]
        public MantenimientoDetalleDeListaDeCosto MantenimientoDetalleDeListaDeCosto
        {
            get { return _mantenimientoDetalleDeListaDeCosto; }
            set { _mantenimientoDetalleDeListaDeCosto = value; }
        }

        /// <summary>
        ///  Usuario que realizó el cambio
        /// </summary>
        [DataMember]
        public UsuarioDTO Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }

        /// <summary>
        ///  Tipo de modificacion realizada [Modificacion, Eliminacion]
        /// </summary>
        [DataMember]
        public string TipoModificacion
        {
            get { return _tipoModificacion; }
            set { _tipoModificacion = value; }
        }

        /// <summary>
        ///  Articulo al que pertenece el cambio
        /// </summary>
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        /// <summary>
        ///  Clave de lista de costo utilizada para noo tener que hacer referneica a la clase lista de costos
        /// </summary>
        [DataMember]
        public int ClavelistaDeCosto
        {
            get { return _clavelistaDeCosto; }
            set { _clavelistaDeCosto = value; }
        }

        /// <summary>
        /// A parameterless constructor is kept because data contract deserialization and collection
        /// binding create empty instances.
        /// </summary>
        public HistoricoCostos() { }
        public HistoricoCostos(int id)
        {
            Id = id;
        }
    }

    /// <summary>
    /// An ObservableCollection so bound views refresh when history rows are added or removed.
    /// </summary>
    public class ListaHistoricoCostos : ObservableCollection<HistoricoCostos>
    {
        public ListaHistoricoCostos() : base() { }
    }
}
