/*
 * A sale with its outstanding balance: id, Serie, Folio, cancellation time, client, Saldo,
 * TotalFactura, Diferencia and the payment form as text and as a number, plus the derived EsPPD
 * flag.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class VentaSaldo
    {
        private long _id;
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        private long _folio;
        public long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        private System.Nullable<System.DateTime> _fechaCancelacion;
        /// <summary>
        /// Null when no cancellation time is recorded.
        /// </summary>
        public System.Nullable<System.DateTime> FechaCancelacion
        {
            get { return _fechaCancelacion; }
            set { _fechaCancelacion = value; }
        }
        private ClienteDTO _cliente;
        public ClienteDTO Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        private decimal _saldo;
        public decimal Saldo
        {
            get { return _saldo; }
            set { _saldo = value; }
        }
        private decimal _totalFactura;
        public decimal TotalFactura
        {
            get { return _totalFactura; }
            set { _totalFactura = value; }
        }
        private decimal _diferencia;
        /// <summary>
        /// Stored, not computed from TotalFactura and Saldo; it keeps whatever value was set.
        /// </summary>
        public decimal Diferencia
        {
            get { return _diferencia; }
            set { _diferencia = value; }
        }

        private String _formaPago;
        /// <summary>
        /// FormaPago text and TipoFormaPago are independent; only TipoFormaPago drives EsPPD.
        /// </summary>
        public String FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }
        private int _tipoFormaPago;
        public int TipoFormaPago
        {
            get { return _tipoFormaPago; }
            set { _tipoFormaPago = value; }
        }

        public bool EsPPD
        {
            get
            {
                // True only when TipoFormaPago is exactly 2; the default 0 and every other value,
                // such as 1 or 3, give false.
                if (this.TipoFormaPago != 2)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }



    }
}
