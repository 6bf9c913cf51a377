/*
 * Holds the purchase-side settings of an inventory article as a data contract: a purchase unit
 * quantity, an article class, a purchase measure unit, an inventory account id and two flags. Each
 * property is a plain get/set pair over a private field with no checks. All six carry DataMember,
 * so the whole object is serialized under its property names.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ArticuloInventarioCompra
    {
        private decimal _unidadVentaCompra;
        private int _claseArticuloClave;
        /// <summary>
        /// The prorating flag starts false and is only stored here; nothing in this class computes
        /// or reads it.
        /// </summary>
        private bool _esProrratiable;        
        private int _cuentaSaInventarioId;
        private int _unidadMedidaCompra;
        private bool _manejoCostoIdentificado;
        [DataMember]
        public bool ManejoCostoIdentificado
        {
            get { return _manejoCostoIdentificado; }
            set { _manejoCostoIdentificado = value; }
        }
        [DataMember]
        public int CuentaSaInventarioId
        {
            get { return _cuentaSaInventarioId; }
            set { _cuentaSaInventarioId = value; }
        }         
        /// <summary>
        /// Regresa la unidad de Venta
        /// </summary>
        [DataMember]
        public decimal UnidadVentaCompra
        {
            // Decimal, so fractional unit quantities such as 0.5 are kept exactly; it defaults to
            // 0 when never set.
            get { return _unidadVentaCompra; }
            set { _unidadVentaCompra = value; }
        }
        [DataMember]
        public int ClaseArticuloClave
        {
            get { return _claseArticuloClave; }
            set { _claseArticuloClave = value; }
        }
        [DataMember]
        public bool EsProrratiable
        {
            get { return _esProrratiable; }
            set { _esProrratiable = value; }
        }
        [DataMember]
        public int UnidadMedidaCompra
        {
            get { return _unidadMedidaCompra; }
            set { _unidadMedidaCompra = value; }
        }
    }
}
