/*
 * Carries the searchable fields of a purchase document across a DataContract boundary. These cover
 * its identity (Id, Serie, Folio), company, branch, supplier, document type and status, emission
 * and cancellation timestamps, cost, and two further series-folio-type references. Every property
 * is a plain pass-through to a private field and is marked DataMember, so the serializer sees
 * property names, not field names. No DataMember sets an Order, so DataContractSerializer writes
 * them alphabetically, and reordering the declarations here leaves the wire format unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
	/// <summary>
	/// CompraBusqueda
	/// </summary>
    [DataContract]
	public class CompraBusqueda
	{
        private long _id;
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteCompra _tipoComprobanteCompra;
        private string _serie;
        private long _folio;
        private ProveedorDTO _proveedor;
        private bool _estado;
        /// <summary>
        /// The backing field is singular but its property is EstatusCompras, and that plural
        /// property name is the serialized member name.
        /// </summary>
        private EstatusCompra _estatusCompra;
        /// <summary>
        /// Emission date and hour are kept in two separate nullable DateTime values, so either may
        /// be null independently; nothing here merges them into one instant.
        /// </summary>
        private DateTime? _fechaEmision;
        private DateTime? _horaEmision;
        /// <summary>
        /// The DocuFuente trio and the DocumentoCopia trio each mirror this record's own Serie,
        /// Folio and TipoComprobanteCompra shape.
        /// </summary>
        private string _docuFuenteSerie;
        private long _docuFuenteFolio;
        private TipoComprobanteCompra _docuFuenteTipo;
        /// <summary>
        /// Despite the name this is a bool, not text, so it holds only true or false.
        /// </summary>
        private bool _textoObservaciones;
        private decimal _costoCompra;
        private string _serieDocumentoCopia;
        private long _folioDocumentoCopia;
        /// <summary>
        /// Four fields share the TipoComprobanteCompra type: the document's own type,
        /// DocuFuenteTipo, TipoComprobanteCompraCopia and TipoComprobanteAfecta; each is set
        /// independently.
        /// </summary>
        private TipoComprobanteCompra _tipoComprobanteAfecta;
        private TipoComprobanteCompra _tipoComprobanteCompraCopia;
        /// <summary>
        /// Cancellation date and hour follow the same split as emission, and null means no value
        /// was set.
        /// </summary>
        private DateTime? _fechaCancelacion;
        private DateTime? _horaCancelacion;
        private int _pagoA;
        private string _facturaProveedor;

        [DataMember]
        public TipoComprobanteCompra TipoComprobanteAfecta { get { return _tipoComprobanteAfecta; } set { _tipoComprobanteAfecta = value; } }
        [DataMember]
        public string FacturaProveedor { get { return _facturaProveedor; } set { _facturaProveedor = value; } }
        [DataMember]
        public EstatusCompra EstatusCompras { get { return _estatusCompra; } set { _estatusCompra = value; } }
        [DataMember]
        public EmpresaDTO Empresa { get { return _empresa; } set { _empresa = value; } }
        [DataMember]
        public TipoComprobanteCompra TipoComprobanteCompraCopia { get { return _tipoComprobanteCompraCopia; } set { _tipoComprobanteCompraCopia = value; } }
        [DataMember]
        public string SerieDocumentoCopia { get { return _serieDocumentoCopia; } set { _serieDocumentoCopia = value; } }
        [DataMember]
        public long FolioDocumentoCopia { get { return _folioDocumentoCopia; } set { _folioDocumentoCopia = value; } }
        [DataMember]
        public SucursalDTO Sucursal { get { return _sucursal; } set { _sucursal = value; } }
        [DataMember]
        public long Id { get { return _id; } set { _id = value; } }
        [DataMember]
        public string Serie { get { return _serie; } set { _serie = value; } }
        [DataMember]
        public long Folio { get { return _folio; } set { _folio = value; } }
        [DataMember]
        public bool Estado { get { return _estado; } set { _estado = value; } }
        [DataMember]
        public DateTime? FechaEmision { get { return _fechaEmision; } set { _fechaEmision = value; } }
        [DataMember]
        public DateTime? HoraEmision { get { return _horaEmision; } set { _horaEmision = value; } }
        [DataMember]
        public ProveedorDTO Proveedor { get { return _proveedor; } set { _proveedor = value; } }
        [DataMember]
        public bool TextoObservaciones { get { return _textoObservaciones; } set { _textoObservaciones = value; } }
        [DataMember]
        public decimal CostoCompra { get { return _costoCompra; } set { _costoCompra = value; } }
        [DataMember]
        public TipoComprobanteCompra TipoComprobanteCompra { get { return _tipoComprobanteCompra; } set { _tipoComprobanteCompra = value; } }
        [DataMember]
        public DateTime? FechaCancelacion { get { return _fechaCancelacion; } set { _fechaCancelacion = value; } }
        [DataMember]
        public DateTime? HoraCancelacion { get { return _horaCancelacion; } set { _horaCancelacion = value; } }
        [DataMember]
        public int PagoA { get { return _pagoA; } set { _pagoA = value; } }
        [DataMember]
        public string DocuFuenteSerie { get { return _docuFuenteSerie; } set { _docuFuenteSerie = value; } }
        [DataMember]
        public long DocuFuenteFolio { get { return _docuFuenteFolio; } set { _docuFuenteFolio = value; } }
        [DataMember]
        public TipoComprobanteCompra DocuFuenteTipo { get { return _docuFuenteTipo; } set { _docuFuenteTipo = value; } }
	}
}
