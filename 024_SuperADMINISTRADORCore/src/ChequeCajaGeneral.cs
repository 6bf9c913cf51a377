/*
 * Holds one cheque linked to a CorteCajaGeneral: number, bank, date, amount, voucher type, series
 * and folio, authorization and protection account numbers, and flags for complement, confirmation
 * and automatic entry. Every property is virtual, so a subclass can override any accessor. Every
 * stored property except CorteCaja is a DataMember. The computed SerieFolio is not serialized
 * either; it joins the series text of Serie with Folio on each read.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract()]
    public class ChequeCajaGeneral
    {
        /// <summary>
        /// With no constructor assigning values, the flags start false, Folio, Id and Importe start
        /// at 0, and every object reference, Serie included, starts null.
        /// </summary>
        private bool _tieneComplemento;
        private bool _confirmado;
        private bool _automatico;
        private long _idDatosCheque;
        private string _observaciones;
        private string _numeroCheque;
        private Banco _banco;
        private DateTime _fecha;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private SerieFolioDocumentoDTO _serie;
        private long _folio;
        private decimal _importe;
        private long _id;
        private string _nombre;
        private string _numeroAutorizacion;
        private string _numeroCuentaProteccion;
        private CorteCajaGeneral _corteCaja;

        [DataMember()]
        public virtual bool TieneComplemento
        {
            get { return _tieneComplemento; }
            set { _tieneComplemento = value; }
        }

        [DataMember()]
        public virtual bool Confirmado
        {
            get { return _confirmado; }
            set { _confirmado = value; }
        }

        [DataMember()]
        public virtual bool Automatico
        {
            get { return _automatico; }
            set { _automatico = value; }
        }

        [DataMember()]
        public virtual long IdDatosCheque
        {
            get { return _idDatosCheque; }
            set { _idDatosCheque = value; }
        }

        [DataMember()]
        public virtual string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember()]
        public virtual string NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; }
        }

        [DataMember()]
        public virtual Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember()]
        public virtual DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember()]
        public virtual TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        [DataMember()]
        public virtual SerieFolioDocumentoDTO Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember()]
        public virtual long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember()]
        public virtual decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember()]
        public virtual long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember()]
        public virtual string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }

        [DataMember()]
        public virtual string NumeroAutorizacion
        {
            get { return _numeroAutorizacion; }
            set { _numeroAutorizacion = value; }
        }

        [DataMember()]
        public virtual string NumeroCuentaProteccion
        {
            get { return _numeroCuentaProteccion; }
            set { _numeroCuentaProteccion = value; }
        }

        /// <summary>
        /// SerieFolio is read-only and has no DataMember, so it is recomputed on each read and
        /// never sent.
        /// </summary>
        public virtual string SerieFolio
        {
            get {
                // Serie must be assigned first, because with Serie null, reading Serie.Serie
                // throws NullReferenceException. A null or empty series yields an empty string
                // even when Folio is set.
                if (!string.IsNullOrEmpty(Serie.Serie))
                {
                    // This is plain concatenation with no separator or padding: series "A" with
                    // Folio 125 gives "A125", and with Folio 7 gives "A7".
                    return Serie.Serie + Folio.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// CorteCaja has no DataMember, so a deserialized cheque comes back without its CorteCaja
        /// link.
        /// </summary>
        public virtual CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }
    }
}
