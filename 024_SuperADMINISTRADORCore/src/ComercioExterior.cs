/*
 * Defines the data-contract model of a foreign-trade record: a ComercioExterior header with
 * recipient data, catalog references and a list of ComercioExteriorMercancia lines, plus two small
 * catalog types, MotivoTrasladoComercioExterior and ClavePedimentoComercioExterior, that each
 * carry Id, Clave and Nombre. Every member is a get/set property over a field, with no validation
 * and no derived values. Only properties marked DataMember are written by DataContractSerializer;
 * the rest, such as the emisor CURP and the two DireccionSAT addresses, stay in memory only. No
 * DataMember sets Name or Order, so wire names equal property names and members are written in
 * alphabetical order, and renaming a property changes the serialized contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Collections;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Header of the foreign-trade record. Catalog-like values (operation type, transfer reason,
    /// pedimento key, origin certificate, subdivision, Incoterm) are held as object references
    /// rather than keys, so a serialized header carries the whole nested object for each one that
    /// is set and null for each that is not.
    /// </summary>
    [DataContract]
    public class ComercioExterior
    {
        #region Atributos
        private int _id;
        private string _propietarioPais;
        /// <summary>
        /// This is the only field with an initializer, so a new instance starts with an empty
        /// string instead of null. DataContractSerializer does not run field initializers when it
        /// creates objects, so a deserialized header whose payload lacks this member holds null,
        /// and readers should handle both.
        /// </summary>
        private string _propietarioNumRegIdTrib = "";
        private string _curpEmisor;
        private string _curpReceptor;
        private string _numeroRegistroTributarioReceptor;
        private TipoOperacionComercioExterior _tipoOperacion;
        private MotivoTrasladoComercioExterior _motivoTraslado;
        private ClavePedimentoComercioExterior _clavePedimento;
        private CertificadoOrigen _certificadoOrigen;
        private string _numeroCertificadoOrigen;
        private string _numeroExportadorConfiable;
        private SubDivisionComercioExterior _subDivision;
        private TerminoInternacionalComercio _incoterm;
        private string _observaciones;
        /// <summary>
        /// TipoCambio and TotalTipoCambio are independent stored decimals; no member here computes
        /// one from the other or from the merchandise lines, so the code that fills the header sets
        /// both.
        /// </summary>
        private decimal _tipoCambio;
        private decimal _totalTipoCambio;
        /// <summary>
        /// The destinatario block (name, registration number, RFC, CURP and address parts) is kept
        /// as flat strings on the header rather than as a DireccionSAT like the emisor and receptor
        /// addresses, and all of it is serialized.
        /// </summary>
        private string _nombreDestinatario;
        private string _numeroRegistroDestinatario;
        private string _rfcDestinatario;
        private string _curpDestinatario;
        private string _paisDestinatario;
        private string _codigoPostalDestinatario;
        private string _estadoDestinatario;
        private string _ciudadDestinatario;
        private string _municipioDestinatario;
        private string _coloniaDestinatario;
        private string _calleDestinatario;
        private string _numeroInteriorDestinatario;
        private string _numeroExteriorDestinatario;
        /// <summary>
        /// Starts null because the class never creates the list, so callers assign it before adding
        /// lines and must allow for null when reading a header built without lines.
        /// </summary>
        private IList<ComercioExteriorMercancia> _detalleMercancia;

        /// <summary>
        /// Neither DireccionSAT property is a DataMember, so both are dropped by serialization and
        /// come back null on a deserialized header.
        /// </summary>
        private DireccionSAT _direccionEmisor;
        private DireccionSAT _direccionReceptor;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string PropietarioNumRegIdTrib
        {
            get { return _propietarioNumRegIdTrib; }
            set { _propietarioNumRegIdTrib = value; }
        }
        [DataMember]
        public string PropietarioPais
        {
            get { return _propietarioPais; }
            set { _propietarioPais = value; }
        }

        /// <summary>
        /// Unlike CurpReceptor, this property has no DataMember attribute, so its value is not sent
        /// with the contract.
        /// </summary>
        public string CurpEmisor
        {
            get { return _curpEmisor; }
            set { _curpEmisor = value; }
        }

        [DataMember]
        public string CurpReceptor
        {
            get { return _curpReceptor; }
            set { _curpReceptor = value; }
        }
        [DataMember]
        public string NumeroRegistroTributarioReceptor
        {
            get { return _numeroRegistroTributarioReceptor; }
            set { _numeroRegistroTributarioReceptor = value; }
        }
        [DataMember]
        public TipoOperacionComercioExterior TipoOperacion
        {
            get { return _tipoOperacion; }
            set { _tipoOperacion = value; }
        }
        [DataMember]
        public MotivoTrasladoComercioExterior MotivoTraslado
        {
            get { return _motivoTraslado; }
            set { _motivoTraslado = value; }
        }
        [DataMember]
        public ClavePedimentoComercioExterior ClavePedimento
        {
            get { return _clavePedimento; }
            set { _clavePedimento = value; }
        }
        [DataMember]
        public CertificadoOrigen CertificadoOrigen
        {
            get { return _certificadoOrigen; }
            set { _certificadoOrigen = value; }
        }
        [DataMember]
        public string NumeroCertificadoOrigen
        {
            get { return _numeroCertificadoOrigen; }
            set { _numeroCertificadoOrigen = value; }
        }
        [DataMember]
        public string NumeroExportadorConfiable
        {
            get { return _numeroExportadorConfiable; }
            set { _numeroExportadorConfiable = value; }
        }
        [DataMember]
        public SubDivisionComercioExterior SubDivision
        {
            get { return _subDivision; }
            set { _subDivision = value; }
        }
        [DataMember]
        public TerminoInternacionalComercio Incoterm
        {
            get { return _incoterm; }
            set { _incoterm = value; }
        }
        [DataMember]
        public string Observaciones
        {
            get { return _observaciones; }
            set { _observaciones = value; }
        }
        [DataMember]
        public decimal TipoCambio
        {
            get { return _tipoCambio; }
            set { _tipoCambio = value; }
        }
        [DataMember]
        public decimal TotalTipoCambio
        {
            get { return _totalTipoCambio; }
            set { _totalTipoCambio = value; }
        }
        [DataMember]
        public string NombreDestinatario
        {
            get { return _nombreDestinatario; }
            set { _nombreDestinatario = value; }
        }
        [DataMember]
        public string NumeroRegistroDestinatario
        {
            get { return _numeroRegistroDestinatario; }
            set { _numeroRegistroDestinatario = value; }
        }
        [DataMember]
        public string RfcDestinatario
        {
            get { return _rfcDestinatario; }
            set { _rfcDestinatario = value; }
        }
        [DataMember]
        public string CurpDestinatario
        {
            get { return _curpDestinatario; }
            set { _curpDestinatario = value; }
        }
        [DataMember]
        public string PaisDestinatario
        {
            get { return _paisDestinatario; }
            set { _paisDestinatario = value; }
        }
        [DataMember]
        public string CodigoPostalDestinatario
        {
            get { return _codigoPostalDestinatario; }
            set { _codigoPostalDestinatario = value; }
        }
        [DataMember]
        public string EstadoDestinatario
        {
            get { return _estadoDestinatario; }
            set { _estadoDestinatario = value; }
        }
        [DataMember]
        public string CiudadDestinatario
        {
            get { return _ciudadDestinatario; }
            set { _ciudadDestinatario = value; }
        }
        [DataMember]
        public string MunicipioDestinatario
        {
            get { return _municipioDestinatario; }
            set { _municipioDestinatario = value; }
        }
        [DataMember]
        public string ColoniaDestinatario
        {
            get { return _coloniaDestinatario; }
            set { _coloniaDestinatario = value; }
        }
        [DataMember]
        public string CalleDestinatario
        {
            get { return _calleDestinatario; }
            set { _calleDestinatario = value; }
        }
        [DataMember]
        public string NumeroInteriorDestinatario
        {
            get { return _numeroInteriorDestinatario; }
            set { _numeroInteriorDestinatario = value; }
        }
        [DataMember]
        public string NumeroExteriorDestinatario
        {
            get { return _numeroExteriorDestinatario; }
            set { _numeroExteriorDestinatario = value; }
        }
        /// <summary>
        /// Serialized as a collection of ComercioExteriorMercancia. Each line's Cabecera is not a
        /// DataMember, so the header-to-line back-reference does not form a cycle in the serialized
        /// graph.
        /// </summary>
        [DataMember]
        public IList<ComercioExteriorMercancia> DetalleMercancia
        {
            get { return _detalleMercancia; }
            set { _detalleMercancia = value; }
        }
        public DireccionSAT DireccionEmisor
        {
            get { return _direccionEmisor; }
            set { _direccionEmisor = value; }
        }
        public DireccionSAT DireccionReceptor
        {
            get { return _direccionReceptor; }
            set { _direccionReceptor = value; }
        }
        #endregion
    }

    /// <summary>
    /// One merchandise line of the header. It stores customs quantity, unit value, dollar value and
    /// item identification exactly as given; nothing is totalled or converted here, so
    /// ValorEnDolares is not derived from CantidadAduana and ValorUnitario by this class.
    /// </summary>
    [DataContract]
    public class ComercioExteriorMercancia
    {
        #region Atributos
        private int _id;
        private ComercioExterior _cabecera;
        private string _numeroIdentificacion;
        private decimal _cantidadAduana;
        private decimal _valorUnitario;
        /// <summary>
        /// Tariff fraction and unit of measure are object references, so each line serializes them
        /// in full.
        /// </summary>
        private FraccionArancelaria _fraccionArancelaria;
        private UnidadMedidaComercioExterior _unidadMedida;
        private decimal _valorEnDolares;
        private string _marca;
        private string _subModelo;
        private string _modelo;
        private string _numeroSerie;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Back-reference to the owning header, set by whoever builds the line. It is not
        /// serialized, so after deserialization it is null even when the line sits inside a
        /// header's DetalleMercancia, and code that needs the parent has to restore it.
        /// </summary>
        public ComercioExterior Cabecera
        {
            get { return _cabecera; }
            set { _cabecera = value; }
        }
        [DataMember]
        public string NumeroIdentificacion
        {
            get { return _numeroIdentificacion; }
            set { _numeroIdentificacion = value; }
        }
        [DataMember]
        public decimal CantidadAduana
        {
            get { return _cantidadAduana; }
            set { _cantidadAduana = value; }
        }
        [DataMember]
        public decimal ValorUnitario
        {
            get { return _valorUnitario; }
            set { _valorUnitario = value; }
        }
        [DataMember]
        public FraccionArancelaria FraccionArancelaria
        {
            get { return _fraccionArancelaria; }
            set { _fraccionArancelaria = value; }
        }
        [DataMember]
        public UnidadMedidaComercioExterior UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }
        [DataMember]
        public decimal ValorEnDolares
        {
            get { return _valorEnDolares; }
            set { _valorEnDolares = value; }
        }
        [DataMember]
        public string Marca
        {
            get { return _marca; }
            set { _marca = value; }
        }
        [DataMember]
        public string SubModelo
        {
            get { return _subModelo; }
            set { _subModelo = value; }
        }
        [DataMember]
        public string Modelo
        {
            get { return _modelo; }
            set { _modelo = value; }
        }
        [DataMember]
        public string NumeroSerie
        {
            get { return _numeroSerie; }
            set { _numeroSerie = value; }
        }
        /// <summary>
        /// Auto-property with no DataMember, so its value exists only in memory and is 0 on
        /// deserialized lines.
        /// </summary>
        public int Partida
        {
            get;
            set;
        }
        #endregion
    }

    /// <summary>
    /// Catalog entry referenced by ComercioExterior.MotivoTraslado; Id, the integer Clave and
    /// Nombre are all serialized.
    /// </summary>
    [DataContract]
    public class MotivoTrasladoComercioExterior
    {
        #region Atributos
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        [DataMember]
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }

    /// <summary>
    /// Catalog entry referenced by ComercioExterior.ClavePedimento. It has no DataContract or
    /// DataMember attributes, so when a header is serialized DataContractSerializer applies its
    /// rules for unattributed types, which cover its public read/write properties.
    /// </summary>
    public class ClavePedimentoComercioExterior
    {
        #region Variables
        private int _id;
        private int _clave;
        private string _nombre;
        #endregion

        #region Propiedades
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Clave
        {
            get { return _clave; }
            set { _clave = value; }
        }
        public string Nombre
        {
            get { return _nombre; }
            set { _nombre = value; }
        }
        #endregion
    }
}
