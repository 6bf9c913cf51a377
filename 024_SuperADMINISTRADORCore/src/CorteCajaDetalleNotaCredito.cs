/*
 * Two serializable records describe credit-note lines within a cash cut. Each line carries send
 * and receive flags, optional reception and deposit dates, cheque and protection-account strings,
 * a sale id, series-folio text, an amount and a client name. The two classes declare the same
 * members with the same types and attributes but share no code, so a change to one must be
 * repeated by hand in the other. Every member except CorteCaja is marked for DataContract
 * serialization; CorteCaja points back to the owning cash cut and stays out of the serialized
 * form.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The two status flags are separate booleans, so any combination can be stored, including
    /// received without sent; nothing here enforces an order between them.
    /// </summary>
    [DataContract]
    public class CorteCajaDetalleNotaCredito
    {
        private int _id;
        private bool _enviada;
        private bool _recibida;
        private DateTime? _fechaRecepcion;
        private string _numCheque;
        private string _ctaProteccion;
        private DateTime? _fechaDeposito;
        private string _observaciones;
        /// <summary>
        /// The sale identifier is a long while the line's own Id is an int, so the two hold
        /// different ranges.
        /// </summary>
        private long _idVenta;
        private string _serieFolio;
        private decimal _importe;
        private string _nombreCliente;
        private CorteCajaGeneral _corteCaja;


        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public bool Enviada
        {
            get { return _enviada; }
            set { _enviada = value; }
        }

        [DataMember]
        public bool Recibida
        {
            get { return _recibida; }
            set { _recibida = value; }
        }

        /// <summary>
        /// Nullable, so a line with no reception recorded keeps null rather than DateTime.MinValue;
        /// FechaDeposito below works the same way.
        /// </summary>
        [DataMember]
        public DateTime? FechaRecepcion
        {
            get { return _fechaRecepcion; }
            set { _fechaRecepcion = value; }
        }

        [DataMember]
        public string NumCheque
        {
            get { return _numCheque; }
            set { _numCheque = value; }
        }

        [DataMember]
        public string CtaProteccion
        {
            get { return _ctaProteccion; }
            set { _ctaProteccion = value; }
        }

        [DataMember]
        public DateTime? FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        /// <summary>
        /// Decimal keeps the amount exact in base ten, so summing lines adds no binary rounding
        /// error.
        /// </summary>
        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        /// <summary>
        /// No DataMember here, so DataContractSerializer skips this property and a deserialized
        /// line has CorteCaja null until the caller reassigns it.
        /// </summary>
        public CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }

    }

    /// <summary>
    /// Because this is a distinct contract type, its serialized form carries its own type name even
    /// though its members match the class above.
    /// </summary>
    [DataContract]
    public class CorteCajaDetalleNotaCreditoContado
    {
        private int _id;
        private bool _enviada;
        private bool _recibida;
        private DateTime? _fechaRecepcion;
        private string _numCheque;
        private string _ctaProteccion;
        private DateTime? _fechaDeposito;
        private string _observaciones;
        private long _idVenta;
        private string _serieFolio;
        private decimal _importe;
        private string _nombreCliente;
        private CorteCajaGeneral _corteCaja;

        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public bool Enviada
        {
            get { return _enviada; }
            set { _enviada = value; }
        }

        [DataMember]
        public bool Recibida
        {
            get { return _recibida; }
            set { _recibida = value; }
        }

        [DataMember]
        public DateTime? FechaRecepcion
        {
            get { return _fechaRecepcion; }
            set { _fechaRecepcion = value; }
        }

        [DataMember]
        public string NumCheque
        {
            get { return _numCheque; }
            set { _numCheque = value; }
        }

        [DataMember]
        public string CtaProteccion
        {
            get { return _ctaProteccion; }
            set { _ctaProteccion = value; }
        }

        [DataMember]
        public DateTime? FechaDeposito
        {
            get { return _fechaDeposito; }
            set { _fechaDeposito = value; }
        }

        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }

        [DataMember]
        public long IdVenta
        {
            get { return _idVenta; }
            set { _idVenta = value; }
        }

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        [DataMember]
        public decimal Importe
        {
            get { return _importe; }
            set { _importe = value; }
        }

        [DataMember]
        public string NombreCliente
        {
            get { return _nombreCliente; }
            set { _nombreCliente = value; }
        }

        /// <summary>
        /// Excluded from serialization like the matching property in the first class, so it is null
        /// after deserialization.
        /// </summary>
        public CorteCajaGeneral CorteCaja
        {
            get { return _corteCaja; }
            set { _corteCaja = value; }
        }
    }
}
