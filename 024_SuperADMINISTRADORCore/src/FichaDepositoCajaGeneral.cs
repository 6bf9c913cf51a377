/*
 * Describes a deposit slip inside a general cash cut. It holds two amounts, bank, bank account,
 * payment method, reference, date, document type, series and folio, plus confirmation state with
 * its own notes. Each property is virtual and only stores its value, so a subclass can override
 * access without changing the data. Seventeen of the nineteen properties are DataMembers.
 * CorteCaja and FolioSustituye are not, so a DataContractSerializer copy arrives with CorteCaja
 * null and FolioSustituye zero.
 */
#region

using System.Runtime.Serialization;

#endregion

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class FichaDepositoCajaGeneral
    {
        #region Propiedades basicas

        /// <summary>
        /// Flags such as this one default to false on a new instance.
        /// </summary>
        private bool _tieneComplemento;
        private bool _confirmado;
        /// <summary>
        /// ImporteDeposito and Importe are separate decimals and nothing here keeps them equal, so
        /// each must be set on its own.
        /// </summary>
        private decimal _importeDeposito;
        /// <summary>
        /// Notes tied to confirmation, held apart from the general Observaciones.
        /// </summary>
        private string _observacionesConfirmado;
        private TipoComprobanteVentaDTO _tipoComprobante;
        private SerieFolioDocumentoDTO _serie;
        /// <summary>
        /// Folio, IdDatosDeposito and FolioSustituye are long, while Id is int.
        /// </summary>
        private long _folio;
        private MetodoPagoIngreso _formaPago;
        private Banco _banco;
        private string _observaciones;
        private bool _automatico;
        private long _idDatosDeposito;
        private CuentaBancaria _cuentaBancaria;
        private string _referencia;
        /// <summary>
        /// Fecha is not nullable, so it reads DateTime.MinValue until set.
        /// </summary>
        private System.DateTime _fecha;
        private decimal _importe;
        private int _id;
        private CorteCajaGeneral _corteCaja;
        private long _foliosustituye;

        [DataMember]
        public virtual bool TieneComplemento
        {
            get { return _tieneComplemento; }
            set { _tieneComplemento = value; }
        }

        [DataMember]
        public virtual bool Confirmado
        {
            get { return _confirmado; }
            set { _confirmado = value; }
        }

        [DataMember]
        public virtual decimal ImporteDeposito
        {
            get { return _importeDeposito; }
            set { _importeDeposito = value; }
        }

        [DataMember]
        public virtual string ObservacionesConfirmado
        {
            get { return _observacionesConfirmado; }
            set { _observacionesConfirmado = value; }
        }

        [DataMember]
        public virtual TipoComprobanteVentaDTO TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        [DataMember]
        public virtual SerieFolioDocumentoDTO Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public virtual long Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public virtual MetodoPagoIngreso FormaPago
        {
            get { return _formaPago; }
            set { _formaPago = value; }
        }

        [DataMember]
        public virtual Banco Banco
        {
            get { return _banco; }
            set { _banco = value; }
        }

        [DataMember]
        public virtual string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public virtual bool Automatico
        {
            get { return _automatico; }
            set { _automatico = value; }
        }

        [DataMember]
        public virtual long IdDatosDeposito
        {
            get { return _idDatosDeposito; }
            set { _idDatosDeposito = value; }
        }

        [DataMember]
        public virtual CuentaBancaria CuentaBancaria
        {
            get { return _cuentaBancaria; }
            set { _cuentaBancaria = value; }
        }

        [DataMember]
        public virtual string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        [DataMember]
        public virtual System.DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public virtual decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public virtual int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Not a DataMember: the link back to the cash cut is not serialized and is null in a
        /// deserialized copy.
        /// </summary>
        public virtual CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }
        /// <summary>
        /// Also excluded from the contract, so a serialized copy reads 0 here, which cannot be told
        /// apart from an unset value.
        /// </summary>
        public virtual long FolioSustituye
        {
            get { return _foliosustituye; }
            set { _foliosustituye = value; }
        }      
        #endregion
    }
}
