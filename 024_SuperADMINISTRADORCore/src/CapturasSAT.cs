/*
 * Groups the supporting documents captured for a policy entry into six typed lists: national
 * receipts, other national receipts, foreign receipts, cheques, transfers and other payment
 * methods. Each list has a matching count field. The constructor gives every list an empty
 * List<T>, so code that builds a CapturasSAT with new can add rows at once. Two row types follow,
 * and each row points back to its CapturasSAT and CapturaPolizaDetalle through object properties
 * that are not data members. Serialization therefore travels only from the container down to its
 * rows, and the counts are plain fields that nothing here updates.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class CapturasSAT
    {
        #region Atributos

        private long _id;
        /// <summary>
        /// Each list holds one kind of row; the element types are distinct classes, so a cheque row
        /// cannot be placed in Transferencias.
        /// </summary>
        private IList<CapturaPolizaDetalleComprobanteNacional> _comprobantesNacionales;
        private IList<CapturaPolizaDetalleComprobanteNacionalOtro> _comprobantesNacionalesOtros;
        private IList<CapturaPolizaDetalleComprobanteExtranjero> _comprobantesExtranjeros;
        private IList<CapturaPolizaDetalleCheque> _cheques;
        private IList<CapturaPolizaDetalleTransferencia> _transferencias;
        private IList<CapturaPolizaDetalleOtroMetodoPago> _comprobantesOtrosMetodosPago;

        /// <summary>
        /// Each count is stored apart from its list and is never computed from it. For example,
        /// adding three cheques to Cheques leaves NumeroCheques at 0 until a caller sets it to 3,
        /// so a count and its list can disagree.
        /// </summary>
        private int _numeroComprobantesNacionales;
        private int _numeroComprobantesNacionalesOtros;
        private int _numeroComprobantesExtranjeros;
        private int _numeroCheques;
        private int _numeroTransferencias;
        private int _numeroComprobantesOtrosMetodosPago;

        #endregion

        /// <summary>
        /// At this point every backing field is still null, so each check succeeds and all six
        /// lists start empty. DataContractSerializer does not run constructors when it
        /// deserializes, so a list missing from the incoming payload stays null on the received
        /// object despite these checks.
        /// </summary>
        public CapturasSAT()
        {
            if (ComprobantesNacionales == null)
            {
                ComprobantesNacionales = new List<CapturaPolizaDetalleComprobanteNacional>();
            }

            if (ComprobantesNacionalesOtros == null)
            {
                ComprobantesNacionalesOtros = new List<CapturaPolizaDetalleComprobanteNacionalOtro>();
            }

            if (ComprobantesExtranjeros == null)
            {
                ComprobantesExtranjeros = new List<CapturaPolizaDetalleComprobanteExtranjero>();
            }

            if (Cheques == null)
            {
                Cheques = new List<CapturaPolizaDetalleCheque>();
            }

            if (Transferencias == null)
            {
                Transferencias = new List<CapturaPolizaDetalleTransferencia>();
            }

            if (ComprobantesOtrosMetodosPago == null)
            {
                ComprobantesOtrosMetodosPago = new List<CapturaPolizaDetalleOtroMetodoPago>();
            }
        }

        #region Propiedades

        [DataMember]
        public long Id
        {
            get { return _id; }
            set { _id = value; }
        }

        [DataMember]
        public IList<CapturaPolizaDetalleComprobanteNacional> ComprobantesNacionales
        {
            get { return _comprobantesNacionales; }
            set { _comprobantesNacionales = value; }
        }

        [DataMember]
        public IList<CapturaPolizaDetalleComprobanteNacionalOtro> ComprobantesNacionalesOtros
        {
            get { return _comprobantesNacionalesOtros; }
            set { _comprobantesNacionalesOtros = value; }
        }

        [DataMember]
        public IList<CapturaPolizaDetalleComprobanteExtranjero> ComprobantesExtranjeros
        {
            get { return _comprobantesExtranjeros; }
            set { _comprobantesExtranjeros = value; }
        }

        [DataMember]
        public IList<CapturaPolizaDetalleCheque> Cheques
        {
            get { return _cheques; }
            set { _cheques = value; }
        }

        [DataMember]
        public IList<CapturaPolizaDetalleTransferencia> Transferencias
        {
            get { return _transferencias; }
            set { _transferencias = value; }
        }

        [DataMember]
        public IList<CapturaPolizaDetalleOtroMetodoPago> ComprobantesOtrosMetodosPago
        {
            get { return _comprobantesOtrosMetodosPago; }
            set { _comprobantesOtrosMetodosPago = value; }
        }

        [DataMember]
        public int NumeroComprobantesNacionales
        {
            get { return _numeroComprobantesNacionales; }
            set { _numeroComprobantesNacionales = value; }
        }

        [DataMember]
        public int NumeroComprobantesNacionalesOtros
        {
            get { return _numeroComprobantesNacionalesOtros; }
            set { _numeroComprobantesNacionalesOtros = value; }
        }

        [DataMember]
        public int NumeroComprobantesExtranjeros
        {
            get { return _numeroComprobantesExtranjeros; }
            set { _numeroComprobantesExtranjeros = value; }
        }

        [DataMember]
        public int NumeroCheques
        {
            get { return _numeroCheques; }
            set { _numeroCheques = value; }
        }

        [DataMember]
        public int NumeroTransferencias
        {
            get { return _numeroTransferencias; }
            set { _numeroTransferencias = value; }
        }

        [DataMember]
        public int NumeroComprobantesOtrosMetodosPago
        {
            get { return _numeroComprobantesOtrosMetodosPago; }
            set { _numeroComprobantesOtrosMetodosPago = value; }
        }
        #endregion
    }

    /// <summary>
    /// Row for a national receipt identified by series, folio and RFC, with an amount in Moneda, a
    /// TipoCambio and a MetodoPago.
    /// </summary>
    [DataContract]
    public class CapturaPolizaDetalleComprobanteNacionalOtro
    {
        #region Atributos
        private int _id;
        /// <summary>
        /// Orden is an integer position set by the caller; nothing here keeps the values unique or
        /// consecutive within a list.
        /// </summary>
        private int _orden;
        /// <summary>
        /// Despite its name this holds the parent CapturasSAT object itself, not a number.
        /// </summary>
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private string _serie;
        private string _folio;
        private string _rFC;
        /// <summary>
        /// Monto and TipoCambio are decimal, so cents stay exact in base 10; the class stores both
        /// but performs no conversion between them.
        /// </summary>
        private decimal _monto;
        private MonedaSAT _moneda;
        private decimal _tipoCambio;
        private MetodoPagoSAT _metodoPago;

        #endregion

        public CapturaPolizaDetalleComprobanteNacionalOtro()
        {
        }

        #region Propiedades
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
        /// Has no [DataMember], so DataContractSerializer skips this back-reference. Serializing
        /// the parent does not loop back into it through its rows, and on the receiving side the
        /// property is null.
        /// </summary>
        public CapturasSAT IdCapturaSAT
        {
            get { return _idCapturaSAT; }
            set { _idCapturaSAT = value; }
        }

        /// <summary>
        /// Also excluded from serialization, so after a round trip the link to the
        /// CapturaPolizaDetalle is null.
        /// </summary>
        public CapturaPolizaDetalle IdCapturaPolizaDetalle
        {
            get { return _idCapturaPolizaDetalle; }
            set { _idCapturaPolizaDetalle = value; }
        }

        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        [DataMember]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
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

    /// <summary>
    /// Row for a national receipt identified by UUID and idCFD. It carries SubTotal,
    /// SubTotalTasaCero, SubTotalExento, IVA, ISRRetenido, IVARetenido, Otro and Descuento beside
    /// MontoTotal.
    /// </summary>
    [DataContract]
    public class CapturaPolizaDetalleComprobanteNacional
    {
        #region Atributos
        private int _id;
        private int _idCFD;
        private int _orden;
        private CapturasSAT _idCapturaSAT;
        private CapturaPolizaDetalle _idCapturaPolizaDetalle;
        private System.DateTime _fecha;
        private string _uUID;
        private string _rFC;
        /// <summary>
        /// MontoTotal is stored, not summed, and nothing here checks it against the subtotals, tax
        /// fields, Otro and Descuento. For example, SubTotal 100, IVA 16 and MontoTotal 0 stay
        /// exactly as given until a caller sets MontoTotal.
        /// </summary>
        private decimal _montoTotal;
        private MonedaSAT _moneda;
        private decimal _tipoCambio;
        private MetodoPagoSAT _metodoPago;
        /// <summary>
        /// SeleccionadoGrid is a data member, so a selection flag set on one side travels with the
        /// row when it is serialized.
        /// </summary>
        private bool _seleccionadoGrid;
        /// <summary>
        /// One combined string, unlike the separate Serie and Folio of the other row type.
        /// </summary>
        private string _serieFolio;
        private decimal _subTotal;
        private decimal _subTotalTasaCero;
        private decimal _subTotalExento;
        private decimal _iVA;
        private decimal _iSRRetenido;
        private decimal _iVARetenido;
        private decimal _otro;
        private decimal _descuento;

        #endregion

        public CapturaPolizaDetalleComprobanteNacional()
        {
        }

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Lowercase idCFD is the element name DataContractSerializer writes, because DataMember
        /// sets no Name here. Renaming the property changes the serialized name that peers read.
        /// </summary>
        [DataMember]
        public int idCFD
        {
            get { return _idCFD; }
            set { _idCFD = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        /// <summary>
        /// Same one-way rule as the other row type: this parent back-reference and
        /// IdCapturaPolizaDetalle are not serialized.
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
        public System.DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        [DataMember]
        public string UUID
        {
            get { return _uUID; }
            set { _uUID = value; }
        }

        [DataMember]
        public string RFC
        {
            get { return _rFC; }
            set { _rFC = value; }
        }

        [DataMember]
        public decimal MontoTotal
        {
            get { return _montoTotal; }
            set { _montoTotal = value; }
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

        [DataMember]
        public bool SeleccionadoGrid
        {
            get { return _seleccionadoGrid; }
            set { _seleccionadoGrid = value; }
        }

        [DataMember]
        public string SerieFolio
        {
            get { return _serieFolio; }
            set { _serieFolio = value; }
        }

        [DataMember]
        public decimal SubTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        [DataMember]
        public decimal SubTotalTasaCero
        {
            get { return _subTotalTasaCero; }
            set { _subTotalTasaCero = value; }
        }

        [DataMember]
        public decimal SubTotalExento
        {
            get { return _subTotalExento; }
            set { _subTotalExento = value; }
        }

        [DataMember]
        public decimal IVA
        {
            get { return _iVA; }
            set { _iVA = value; }
        }

        [DataMember]
        public decimal ISRRetenido
        {
            get { return _iSRRetenido; }
            set { _iSRRetenido = value; }
        }

        [DataMember]
        public decimal IVARetenido
        {
            get { return _iVARetenido; }
            set { _iVARetenido = value; }
        }

        [DataMember]
        public decimal Otro
        {
            get { return _otro; }
            set { _otro = value; }
        }

        [DataMember]
        public decimal Descuento
        {
            get { return _descuento; }
            set { _descuento = value; }
        }
        #endregion
    }
}
