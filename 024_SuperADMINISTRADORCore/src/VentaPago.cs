using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Representa un pago asociado a una venta.
    /// </summary>
    [DataContract]
    public class VentaPago 
    {
        /// <summary>
        /// Propiedad que contiene el valor del miembro id.
        /// </summary>
        private long _id;

        /// <summary>
        /// Propiedad que contiene el valor del miembro condición.
        /// </summary>
        private FormaPago _condicion;
        /// <summary>
        /// Metodo is the MetodoPago type, unlike the MetodoPagoIngreso used by
        /// MovimientoCXCDetalle.
        /// </summary>
        private MetodoPago _metodo;

        /// <summary>
        /// Propiedad que contiene el valor del miembro vencimiento.
        /// </summary>
        private DateTime? _vencimiento;

        /// <summary>
        /// Propiedad que contiene el valor del miembro importe.
        /// </summary>
        private decimal _importe;

        /// <summary>
        /// Representa el importe del pago, antes de cancelar el movimiento.
        /// </summary>
        private decimal _importeAntesCancelar;

        /// <summary>
        /// Representa el importe disponible para abonar, antes de cancelar el movimiento.
        /// </summary>
        private decimal _importeAbono;

        /// <summary>
        /// Propiedad que contiene el valor del miembro venta.
        /// </summary>
        private Venta _venta;

        /// <summary>
        /// Propiedad que contiene el valor del miembro Banco.
        /// </summary>
        private Banco _banco;

        /// <summary>
        /// Propiedad que contiene los dígitos de la tarjeta bancaria.
        /// </summary>
        private string _digitos;
        /// <summary>
        /// Guarda los datos del cheque asociado al pago.
        /// </summary>
        private DatosCheque _datosCheque;
        /// <summary>
        /// Guarda los datos exclusivos del pago de una cuenta por cobrar por terminal bancaria.
        /// </summary>
        private DatosTerminal _datosTerminal;
        /// <summary>
        /// Guarda los datos del pago por deposito bancario.
        /// </summary>
        private DatosDeposito _datosDeposito;
        /// <summary>
        /// Guarda el identificador de la confirmación del depósito.
        /// </summary>
        private Int64 idConfirmacionDeposito;
        /// <summary>
        /// Obtiene y establece el identificador de la confirmación del depósito.
        /// </summary>
        [DataMember]
        public Int64 IdConfirmacionDeposito
        {
            // IdConfirmacionDeposito defaults to 0 when no confirmation is recorded.
            get { return idConfirmacionDeposito; }
            set { idConfirmacionDeposito = value; }
        }
        /// <summary>
        /// Guarda los datos del pago por deposito bancario.
        /// </summary>
        [DataMember]
        public DatosDeposito DatosDeposito
        {
            // DatosDeposito, DatosTerminal and DatosCheque are independent, and nothing here keeps
            // only one of them set.
            get { return _datosDeposito; }
            set { _datosDeposito = value; }
        }

        /// <summary>
        /// Obtiene y establece los datos del pago por terminal bancaria.
        /// </summary>
        [DataMember]
        public DatosTerminal DatosTerminal
        {
            // DatosTerminal may be null.
            get { return _datosTerminal; }
            set { _datosTerminal = value; }
        }
                
        /// <summary>
        /// Guarda los datos del cheque asociado al pago.
        /// </summary>
        [DataMember]
        public DatosCheque DatosCheque
        {
            // DatosCheque may be null.
            get { return _datosCheque; }
            set { _datosCheque = value; }
        }       
        /// <summary>
        /// Gets or sets el valor del miembro id.
        /// </summary>
        /// <value>El valor del miembro id.</value>
        [DataMember]
        public long Id
        {
            // Id is a long.
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro condición.
        /// </summary>
        /// <value>El valor del miembro condición.</value>
        [DataMember]
        public FormaPago Condicion
        {
            // Condicion is serialized as a contract object.
            get
            {
                return _condicion;
            }
            set
            {
                _condicion = value;
            }
        }

        /// <summary>
        /// Metodo is serialized.
        /// </summary>
        [DataMember]
        public MetodoPago Metodo
        {
            get
            {
                return _metodo;
            }
            set
            {
                _metodo = value;
            }
        }

        /// <summary>
        /// Gets or sets el valor del miembro vencimiento.
        /// </summary>
        /// <value>El valor del miembro vencimiento.</value>
        [DataMember]
        public DateTime? Vencimiento
        {
            // Vencimiento is nullable.
            get { return _vencimiento; }
            set { _vencimiento = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro importe.
        /// </summary>
        /// <value>El valor del miembro importe.</value>
        [DataMember]
        public decimal Importe
        {
            // Importe is stored as set and is independent of ImporteAntesCancelar and
            // ImporteAbono.
            get { return _importe; }
            set { _importe = value; }
        }

        /// <summary>
        /// Representa el importe del pago, antes de cancelar el movimiento.
        /// </summary>
        [DataMember]
        public decimal ImporteAntesCancelar
        {
            // This keeps the pre-cancellation amount, and nothing here copies Importe into it.
            get { return _importeAntesCancelar; }
            set { _importeAntesCancelar = value; }
        }

        /// <summary>
        /// Representa el importe disponible para abonar, antes de cancelar el movimiento.
        /// </summary>
        [DataMember]
        public decimal ImporteAbono
        {
            // This is stored as set and is not derived from Importe.
            get { return _importeAbono; }
            set { _importeAbono = value; }
        }

        /// <summary>
        /// Gets or sets el valor del miembro venta.
        /// </summary>
        /// <value>El valor del miembro venta.</value>        
        public Venta Venta
        {
            // Venta has no DataMember, so it is dropped in serialization and arrives as null.
            get { return _venta; }
            set { _venta = value; }
        }

        /// <summary>
        /// Propiedad que contiene los dígitos de la tarjeta bancaria.
        /// </summary>
        [DataMember]
        public string Digitos
        {
            // Digitos is stored as given, with no length or format check.
            get 
            { 
                return _digitos; 
            }

            set 
            { 
                _digitos = value; 
            }
        }

        /// <summary>
        /// Propiedad que contiene el banco asociado al pago.
        /// </summary>
        [DataMember]
        public Banco Banco
        {
            // Banco may be null.
            get 
            { 
                return _banco; 
            }

            set 
            { 
                _banco = value; 
            }
        }   
    }
}
