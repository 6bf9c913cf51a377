/*
 * Serializable payment record: payment date, form, currency and exchange rate, amount, operation
 * number, the ordering and beneficiary accounts and banks, and a list of ComplementoPagoDetalle
 * rows for the documents it settles. It is linked to a Venta and to its detail rows, which point
 * back to it through their ComplementoPago property. Only members marked DataMember travel through
 * DataContractSerializer; Id, TieneNumeroDigitos and Venta stay local to the process.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ComplementoPagoVenta
    {
        private int _id;
        private DateTime _fechaPago;
        /// <summary>
        /// FechaPagoString is a separate field, not a formatted view of _fechaPago; setting one
        /// never updates the other, so callers must keep both in step.
        /// </summary>
        private string _fechaPagoString;
        private string _formaDePagoP;
        private string _monedaP;
        private string _tipoCambioP;
        private decimal _monto;
        private string _numOperacion;
        private string _rfcEmisorCtaOrd;
        private string _nomBancoOrdExt;
        private string _ctaOrdenante;
        private string _rfcEmisorCtaBen;
        private string _ctaBeneficiario;
        /// <summary>
        /// _detalle starts as null, not an empty list; code reading Detalle must handle null before
        /// iterating or adding.
        /// </summary>
        private IList<ComplementoPagoDetalle> _detalle;
        private Venta _venta;

        /// <summary>
        /// Id has no DataMember, so a serialized copy arrives with Id 0 on the receiving side.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public DateTime FechaPago
        {
            get { return _fechaPago; }
            set { _fechaPago = value; }
        }
        [DataMember]
        public string FechaPagoString
        {
            get { return _fechaPagoString; }
            set { _fechaPagoString = value; }
        }
        [DataMember]
        public string FormaDePagoP
        {
            get { return _formaDePagoP; }
            set { _formaDePagoP = value; }
        }
        [DataMember]
        public string MonedaP
        {
            get { return _monedaP; }
            set { _monedaP = value; }
        }
        [DataMember]
        public string TipoCambioP
        {
            get { return _tipoCambioP; }
            set { _tipoCambioP = value; }
        }

        /// <summary>
        /// TieneNumeroDigitos is an auto-property outside the contract; it is not sent and defaults
        /// to false.
        /// </summary>
        public bool TieneNumeroDigitos { get; set; }

        [DataMember]
        public decimal Monto
        {
            get { return _monto; }
            set { _monto = value; }
        }
        [DataMember]
        public string NumOperacion
        {
            get { return _numOperacion; }
            set { _numOperacion = value; }
        }
        [DataMember]
        public string RfcEmisorCtaOrd
        {
            get { return _rfcEmisorCtaOrd; }
            set { _rfcEmisorCtaOrd = value; }
        }
        [DataMember]
        public string NomBancoOrdExt
        {
            get { return _nomBancoOrdExt; }
            set { _nomBancoOrdExt = value; }
        }
        [DataMember]
        public string CtaOrdenante
        {
            get { return _ctaOrdenante; }
            set { _ctaOrdenante = value; }
        }
        [DataMember]
        public string RfcEmisorCtaBen
        {
            get { return _rfcEmisorCtaBen; }
            set { _rfcEmisorCtaBen = value; }
        }
        [DataMember]
        public string CtaBeneficiario
        {
            get { return _ctaBeneficiario; }
            set { _ctaBeneficiario = value; }
        }
        
        [DataMember]
        public IList<ComplementoPagoDetalle> Detalle
        {
            get { return _detalle; }
            set { _detalle = value; }
        }

        public Venta Venta
        {
            get { return _venta; }
            set { _venta = value; }
        }
    }
}
