/*
 * Describes one foreign-voucher entry tied to a detail of a captured accounting record: its order,
 * number, tax identifier, amount, currency, exchange rate and payment method. The two
 * back-references to CapturasSAT and CapturaPolizaDetalle lack DataMember, so a
 * DataContractSerializer leaves them out and they come back null after a round trip. The scalar
 * values and the MonedaSAT and MetodoPagoSAT objects are serialized.
 */
using System.Runtime.Serialization;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturaPolizaDetalleComprobanteExtranjero
    {
        #region ATRIBUTOS

        private int _id;
        private int _orden;
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private string _numero;
        private string _idTax;
        /// <summary>
        /// Monto and TipoCambio are stored separately and nothing here multiplies them, so any
        /// converted amount is computed by callers.
        /// </summary>
        private decimal _monto;
        private MonedaSAT _moneda;
        private decimal _tipoCambio;
        private MetodoPagoSAT _metodoPago;
        #endregion
        #region constructor
        /// <summary>
        /// The empty constructor leaves the object references null and the numbers at zero.
        /// </summary>
        public CapturaPolizaDetalleComprobanteExtranjero()
        { }
        #endregion
        #region PROPIEDADES       
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        /// <summary>
        /// Holds a whole CapturasSAT object rather than an integer, and is not serialized.
        /// </summary>
        public CapturasSAT IdCapturaSAT
        {
            get { return _idCapturaSAT; }
            set { _idCapturaSAT = value; }
        }
        public CapturaPolizaDetalle IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set { _idCapturaPolizaDetalle = value; }
        }
        [DataMember]
        public string Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }
        [DataMember]
        public string IdTax
        {
            get { return _idTax; }
            set { _idTax = value; }
        }
        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }
        [DataMember]
        public MonedaSAT Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        [DataMember]
        public MetodoPagoSAT MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }
        #endregion
    }
}
