/*
 * Holds an amount, a CXC concept id and a CXC detail id that MovimientoPagoDetalle carries as its
 * AbonoLiquida object; the class is a DataContract and all three properties are DataMembers.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContractAttribute]
    public class MovimientoPagoDetalleAbonoLiquida
    {
        #region Attributes
        private decimal _importeAbono;
        private int _idConceptoCXC;
        /// <summary>
        /// A non-nullable long, so an unset id reads as 0, while the matching property on
        /// MovimientoPagoDetalle is long? and reads as null.
        /// </summary>
        private long _idMovimientoCXCDetalleAbonoLiquida;
        #endregion Attributes

        //Constructores
        public MovimientoPagoDetalleAbonoLiquida() { }

        #region Propiedades
        [DataMemberAttribute]
        public decimal ImporteAbono
        {
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }
        [DataMemberAttribute]
        public int IdConceptoCXC
        {
            get { return _idConceptoCXC; }
            set { _idConceptoCXC = value; }
        }
        [DataMemberAttribute]
        public long IdMovimientoCXCDetalleAbonoLiquida
        {
            get { return _idMovimientoCXCDetalleAbonoLiquida; }
            set { _idMovimientoCXCDetalleAbonoLiquida = value; }
        }
        #endregion Properties
    }
}
