/*
 * Describes one component line of a unit production run: the inventory account, the component
 * article, quantities, unit cost and amounts, the entry/exit concept and a deleted flag. All
 * values are plain stored properties with no calculation, so quantities and amounts must be kept
 * consistent by the code that fills them. The links back to the owning article and production run
 * are left out of the data contract, so serialized copies carry only the line data.
 */
using System;
using System.Runtime.Serialization;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Only members tagged DataMember are serialized. ArticuloPertenece and ProduccionPertenece
    /// have no tag, so both are null after deserialization.
    /// </summary>
    [DataContract]
    public class ProduccionUnitariaArticulosComponentes
    {
        private long _id;
        private CuentaInventarioDTO _idCuentaInventario;
        private ArticuloDTO _articulo;
        private ArticuloDTO _articuloPertenece;
        private ProduccionUnitaria _produccionPertenece;
        /// <summary>
        /// Cantidad, CantidadProductoTerminado, TotalCantidad, CostoUnitario, Importe and
        /// ImporteTotal are independent. Setting one does not update the others.
        /// </summary>
        private decimal _cantidad;
        private decimal _cantidadProductoTerminado;
        private decimal _totalCantidad;
        private decimal _importeTotal;
        private decimal _costoUnitario;
        private decimal _importe;
        private ConceptoEntradaSalida _conceptoES;
        /// <summary>
        /// Eliminado is only a stored flag. Nothing here removes the line from its run's
        /// ComponentesDetalle, so callers have to check the flag themselves.
        /// </summary>
        private Boolean _eliminado;
        public ProduccionUnitariaArticulosComponentes()
        {
        }
        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public CuentaInventarioDTO CuentaInventario
        {
            get { return _idCuentaInventario; }
            set { _idCuentaInventario = value; }
        }
        [DataMember]
        public ArticuloDTO Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        /// <summary>
        /// This is a parent link kept outside the contract. The serialized line does not refer back
        /// to its article or its run.
        /// </summary>
        public ArticuloDTO ArticuloPertenece
        {
            get { return _articuloPertenece; }
            set { _articuloPertenece = value; }
        }
        public ProduccionUnitaria ProduccionPertenece
        {
            get { return _produccionPertenece; }
            set { _produccionPertenece = value; }
        }

        [DataMember]
        public decimal Cantidad
        {
            get { return _cantidad; }
            set { _cantidad = value; }
        }
        [DataMember]
        public decimal CantidadProductoTerminado
        {
            get { return _cantidadProductoTerminado; }
            set { _cantidadProductoTerminado = value; }
        }
        [DataMember]
        public decimal TotalCantidad
        {
            get { return _totalCantidad; }
            set { _totalCantidad = value; }
        }
        [DataMember]
        public decimal ImporteTotal
        {
            get { return _importeTotal; }
            set { _importeTotal = value; }
        }
        [DataMember]
        public decimal CostoUnitario
        {
            get { return _costoUnitario; }
            set { _costoUnitario = value; }
        }
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }
        [DataMember]
        public ConceptoEntradaSalida ConceptoES
        {
            get { return _conceptoES; }
            set { _conceptoES = value; }
        }
        [DataMember]
        public Boolean Eliminado
        {
            get { return _eliminado; }
            set { _eliminado = value; }
        }
    }
}
