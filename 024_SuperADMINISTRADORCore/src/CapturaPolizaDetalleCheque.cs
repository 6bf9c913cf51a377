/*
 * Describes one cheque linked to a CapturaPolizaDetalle and a CapturasSAT: its number, its bank or
 * a foreign issuing bank's name, source account, date, amount, beneficiary, RFC, currency and
 * exchange rate, positioned by Orden. The two parent links hold whole objects and have no
 * DataMember, so serialization sends the cheque data without them. No property validates or
 * converts anything; Monto and TipoCambio are stored as given.
 */
using System.Runtime.Serialization;
using System;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class CapturaPolizaDetalleCheque
    {
        private int _id;
        private int _orden;
        /// <summary>
        /// This field is typed as a CapturasSAT object despite the Id prefix. Both parent
        /// references stay null until assigned.
        /// </summary>
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private int _numero;
        private Banco _banco;
        private string _bancoEmisorExtranjero;
        private string _cuentaOrigen;
        private DateTime _fecha;
        private decimal _monto;
        private string _beneficiario;
        private string _rFC;
        private MonedaSAT _moneda;
        /// <summary>
        /// TipoCambio defaults to 0, and the class performs no conversion of Monto with it.
        /// </summary>
        private decimal _tipoCambio;
        public CapturaPolizaDetalleCheque()
        {
        }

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
        /// IdCapturaSAT and IdCapturaPolizaDetalle are not serialized, so a deserialized cheque
        /// comes back with both parent references null.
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
        public int Numero
        {
            get { return _numero; }
            set { _numero = value; }
        }

        [DataMember()]
        public Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        /// <summary>
        /// BancoEmisorExtranjero is free text kept alongside the Banco object. Nothing decides or
        /// enforces which of the two is filled.
        /// </summary>
        [DataMember()]
        public string BancoEmisorExtranjero
        {
            get { return _bancoEmisorExtranjero; }
            set { _bancoEmisorExtranjero = value; }
        }

        [DataMember()]
        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { _cuentaOrigen = value; }
        }

        [DataMember()]
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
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
