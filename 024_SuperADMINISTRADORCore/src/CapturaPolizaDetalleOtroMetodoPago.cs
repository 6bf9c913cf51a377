/*
 * Holds one payment entry made by another payment method within a poliza detail line: order, SAT
 * payment method, date, beneficiary, RFC, amount, currency and exchange rate. It is a data
 * contract of plain get/set properties. The two properties that point back to parent records are
 * not data members, so serialization sends only the payment data.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaDetalleOtroMetodoPago
    {
        #region Atributos
        private int _id;
        private int _orden;
        /// <summary>
        /// Despite the Id prefix, these two fields hold whole parent objects, not keys.
        /// </summary>
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private MetodoPagoSAT _metodoPago;
        private DateTime _fecha;
        private string _beneficiario;
        private string _rFC;
        /// <summary>
        /// Monto and TipoCambio are stored separately. Nothing here multiplies them or converts to
        /// another currency, and a TipoCambio of zero is accepted.
        /// </summary>
        private decimal _monto;
        private MonedaSAT _moneda;
        private decimal _tipoCambio;
        #endregion

        #region Constructores
        public CapturaPolizaDetalleOtroMetodoPago()
        {
        }
        #endregion

        #region Propiedades

        [DataMember()]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// This property is not a data member, so DataContractSerializer skips it. A deserialized
        /// entry has it null until it is reassigned, and the same holds for IdCapturaPolizaDetalle.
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

        [DataMember()]
        public MetodoPagoSAT MetodoPago
        {
            get { return _metodoPago; }
            set { _metodoPago = value; }
        }

        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public string Beneficiario
        {
            get { return _beneficiario; }
            set { _beneficiario = value; }
        }

        [DataMember()]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }

        [DataMember()]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }

        [DataMember()]
        public MonedaSAT Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        [DataMember()]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        #endregion
    }
}
