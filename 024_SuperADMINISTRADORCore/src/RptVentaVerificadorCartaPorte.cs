/*
 * Carries one flat row for a sales carta porte verification report. The row holds document header
 * data (company, branch, document type, series, folio, dates), four parties each with key, name,
 * RFC and address, transport data (operator, tractor and up to two trailers with plates), sale
 * totals, the fields of a single sale detail line and the values grouped under InterfazSub. Every
 * member is a plain getter and setter over its own field, so the class computes, converts and
 * validates nothing. Whoever fills the row decides every value. Nested
 * RptVentaVerificadorCartaPorteDet rows can be attached through CartaPorteDet. Only some
 * properties carry DataMember, and the class itself has no DataContract attribute.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// One object holds both the header values and the fields of one detail line, declared in the
    /// Propiedades Detalle region.
    /// </summary>
    public class RptVentaVerificadorCartaPorte
    {
        #region Global
        /// <summary>
        /// Exposed as IdDetalle; it is independent of _idVenta in the InterfazSub region and
        /// nothing links the two.
        /// </summary>
        private long _idDetalle;
        private int _empresaClave;
        private string _empresaNombre;
        private int _sucursalClave;
        private string _sucursalNombre;
        /// <summary>
        /// These two fields are exposed as DocumentoClave and DocumentoNombre, not under their own
        /// names, so a search for a TipoComprobante property finds nothing.
        /// </summary>
        private int _tipoComprobanteClave;
        private string _tipoComprobanteNombre;

        private string _serie;

        /// <summary>
        /// Declared long, so folios beyond the int range fit. Other keys in this class are int.
        /// </summary>
        private long _folio;

        private bool _estado;

        /// <summary>
        /// Issue date and issue time are two separate DateTime values. Nothing combines or
        /// truncates them, and both hold DateTime.MinValue if never set.
        /// </summary>
        private DateTime _fechaEmision;

        private DateTime _horaEmision;

        /// <summary>
        /// The only nullable date in the row. Its property, FechaCancelacion, is declared in the
        /// detail region rather than next to the other dates.
        /// </summary>
        private DateTime? _fechaCancelacion;

        /// <summary>
        /// Three party blocks follow (cliente, consignado a, destinatario), each shaped as int key,
        /// name, RFC and address. A fourth block of the same shape, consignado destino, comes after
        /// the detail list field.
        /// </summary>
        private int _clienteClave;

        private string _clienteNombre;

        private string _rfcCliente;

        private string _direccionCliente;

        private int _consignadoAClave;

        private string _consignadoANombre;

        private string _rfcConsignadoA;

        private string _direccionConsignado;

        private int _destinatarioClave;

        private string _destinatarioNombre;

        private string _rfcDestinatario;

        private string _direccionDestinatario;

        /// <summary>
        /// Not initialized, so CartaPorteDet is null on a fresh object until a caller assigns a
        /// list. Enumerating it before that throws NullReferenceException.
        /// </summary>
        private List<RptVentaVerificadorCartaPorteDet> _cartaPorteDet;

        private int _consignadoDestClave;

        private string _consignadoDestNombre;

        private string _rfcConsignadoDest;

        private string _direccionConsignadoDest;

        private string _comentarioGlobal;

        /// <summary>
        /// Stored independently of _tipoComprobanteClave and _tipoComprobanteNombre; nothing
        /// cross-checks the two document keys.
        /// </summary>
        private int _tipoDocumentoClave;

        private string _tipoCartaPorte;

        private string _tipoDocumentoNombre;

        private string _referenciaCartaPorteNombre;

        /// <summary>
        /// Sale amounts are stored as given. The total is not derived here from the subtotal, IVA
        /// or retained IVA, so a caller that changes one amount must update the others.
        /// </summary>
        private decimal _ventadetalleIVA;

        private decimal _ventadetalleIVARetenido;

        private decimal _ventadetalleTotal;

        private decimal _ventadetalleSubtotal;

        private string _venDetUnidadMedida1Nombre;

        private string _determinanteRecoleccion;

        private string _determinante;

        private string _plazoEntrega;

        /// <summary>
        /// Transport block: an operator, a tractor and two trailers, each with an int key and a
        /// name, plus a plate string for each vehicle. The second trailer repeats the first
        /// trailer's shape with a 2 suffix and stays at 0 and null unless set.
        /// </summary>
        private int _operadorClave;

        private string _operadorNombre;

        private int _tractorClave;

        private string _tractorNombre;

        private string _placaTractor;

        private int _remolqueClave;

        private string _remolqueNombre;

        private string _placaRemolque;

        private int _remolqueClave2;

        private string _remolqueNombre2;

        private string _placaRemolque2;

        /// <summary>
        /// Kept as free text, so no numeric check or unit applies to it here.
        /// </summary>
        private string _capacidad;

        private string _referencia;

        private string _embarque;

        private string _tipoMovimiento;

        private string _otrosDatosCartaPorte;

        /// <summary>
        /// Starts as an empty string, unlike every other string field in the row, which starts as
        /// null.
        /// </summary>
        private string autoriza = "";

        /// <summary>
        /// The setter accepts null, so the empty-string default only lasts until a caller assigns
        /// something else.
        /// </summary>
        public string Autoriza
        {
            get { return autoriza; }
            set { autoriza = value; }
        }

        /// <summary>
        /// None of the properties in the Global region carries DataMember, unlike most of those in
        /// the Propiedades region.
        /// </summary>
        public decimal VentadetalleIVA
        {
            get { return _ventadetalleIVA; }
            set { _ventadetalleIVA = value; }
        }

        public decimal VentadetalleIVARetenido
        {
            get { return _ventadetalleIVARetenido; }
            set { _ventadetalleIVARetenido = value; }
        }

        public string DeterminanteRecoleccion
        {
            get { return _determinanteRecoleccion; }
            set { _determinanteRecoleccion = value; }
        }

        public string PlazoEntrega
        {
            get { return _plazoEntrega; }
            set { _plazoEntrega = value; }
        }

        public string Determinante
        {
            get { return _determinante; }
            set { _determinante = value; }
        }

        public string TipoCartaPorte
        {
            get { return _tipoCartaPorte; }
            set { _tipoCartaPorte = value; }
        }

        public int TipoDocumentoClave
        {
            get { return _tipoDocumentoClave; }
            set { _tipoDocumentoClave = value; }
        }

        public string TipoDocumentoNombre
        {
            get { return _tipoDocumentoNombre; }
            set { _tipoDocumentoNombre = value; }
        }

        public string ReferenciaCartaPorteNombre
        {
            get { return _referenciaCartaPorteNombre; }
            set { _referenciaCartaPorteNombre = value; }
        }

        public int OperadorClave
        {
            get { return _operadorClave; }
            set { _operadorClave = value; }
        }

        public string OperadorNombre
        {
            get { return _operadorNombre; }
            set { _operadorNombre = value; }
        }

        public int TractorClave
        {
            get { return _tractorClave; }
            set { _tractorClave = value; }
        }

        public string TractorNombre
        {
            get { return _tractorNombre; }
            set { _tractorNombre = value; }
        }

        public string PlacaTractor
        {
            get { return _placaTractor; }
            set { _placaTractor = value; }
        }

        public int RemolqueClave
        {
            get { return _remolqueClave; }
            set { _remolqueClave = value; }
        }

        public string RemolqueNombre
        {
            get { return _remolqueNombre; }
            set { _remolqueNombre = value; }
        }

        public string PlacaRemolque
        {
            get { return _placaRemolque; }
            set { _placaRemolque = value; }
        }

        public int RemolqueClave2
        {
            get { return _remolqueClave2; }
            set { _remolqueClave2 = value; }
        }

        public string RemolqueNombre2
        {
            get { return _remolqueNombre2; }
            set { _remolqueNombre2 = value; }
        }

        public string PlacaRemolque2
        {
            get { return _placaRemolque2; }
            set { _placaRemolque2 = value; }
        }

        public string Capacidad
        {
            get { return _capacidad; }
            set { _capacidad = value; }
        }

        public string Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public string Embarque
        {
            get { return _embarque; }
            set { _embarque = value; }
        }

        public string TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        public string OtrosDatosCartaPorte
        {
            get { return _otrosDatosCartaPorte; }
            set { _otrosDatosCartaPorte = value; }
        }

        public string ComentarioGlobal
        {
            get { return _comentarioGlobal; }
            set { _comentarioGlobal = value; }
        }
        #endregion

        #region Propiedades

        /// <summary>
        /// Every property in this region carries DataMember except CartaPorteDet and the four
        /// ConsignadoDest properties.
        /// </summary>
        [DataMember]
        public long IdDetalle
        {
            get
            {
                return _idDetalle;
            }
            set
            {
                _idDetalle = value;
            }
        }

        [DataMember]
        public int EmpresaClave
        {
            get
            {
                return _empresaClave;
            }
            set
            {
                _empresaClave = value;
            }
        }

        [DataMember]
        public string EmpresaNombre
        {
            get
            {
                return _empresaNombre;
            }
            set
            {
                _empresaNombre = value;
            }
        }

        [DataMember]
        public int SucursalClave
        {
            get
            {
                return _sucursalClave;
            }
            set
            {
                _sucursalClave = value;
            }
        }

        [DataMember]
        public string SucursalNombre
        {
            get
            {
                return _sucursalNombre;
            }
            set
            {
                _sucursalNombre = value;
            }
        }

        /// <summary>
        /// The only way to read or write _tipoComprobanteClave; the property name differs from the
        /// field name.
        /// </summary>
        [DataMember]
        public int DocumentoClave
        {
            get
            {
                return _tipoComprobanteClave;
            }
            set
            {
                _tipoComprobanteClave = value;
            }
        }

        /// <summary>
        /// Pairs with DocumentoClave over _tipoComprobanteNombre; nothing checks that the name
        /// matches the key.
        /// </summary>
        [DataMember]
        public string DocumentoNombre
        {
            get
            {
                return _tipoComprobanteNombre;
            }
            set
            {
                _tipoComprobanteNombre = value;
            }
        }

        [DataMember]
        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
            }
        }

        [DataMember]
        public long Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
            }
        }

        [DataMember]
        public bool Estado
        {
            get
            {
                return _estado;
            }
            set
            {
                _estado = value;
            }
        }

        [DataMember]
        public DateTime FechaEmision
        {
            get
            {
                return _fechaEmision;
            }
            set
            {
                _fechaEmision = value;
            }
        }

        /// <summary>
        /// Separate from FechaEmision; the name is spelled with a lower-case e, and bindings must
        /// use it exactly as written.
        /// </summary>
        [DataMember]
        public DateTime Horaemision
        {
            get
            {
                return _horaEmision;
            }
            set
            {
                _horaEmision = value;
            }
        }

        [DataMember]
        public int ClienteClave
        {
            get
            {
                return _clienteClave;
            }
            set
            {
                _clienteClave = value;
            }
        }

        [DataMember]
        public string ClienteNombre
        {
            get
            {
                return _clienteNombre;
            }
            set
            {
                _clienteNombre = value;
            }
        }

        [DataMember]
        public string RfcCliente
        {
            get
            {
                return _rfcCliente;
            }
            set
            {
                _rfcCliente = value;
            }
        }

        [DataMember]
        public string DireccionCliente
        {
            get
            {
                return _direccionCliente;
            }
            set
            {
                _direccionCliente = value;
            }
        }

        [DataMember]
        public int ConsignadoAClave
        {
            get
            {
                return _consignadoAClave;
            }
            set
            {
                _consignadoAClave = value;
            }
        }

        [DataMember]
        public string ConsignadoANombre
        {
            get
            {
                return _consignadoANombre;
            }
            set
            {
                _consignadoANombre = value;
            }
        }

        [DataMember]
        public string RfcConsignadoA
        {
            get
            {
                return _rfcConsignadoA;
            }
            set
            {
                _rfcConsignadoA = value;
            }
        }

        [DataMember]
        public string DireccionConsignado
        {
            get
            {
                return _direccionConsignado;
            }
            set
            {
                _direccionConsignado = value;
            }
        }

        [DataMember]
        public int DestinatarioClave
        {
            get
            {
                return _destinatarioClave;
            }
            set
            {
                _destinatarioClave = value;
            }
        }

        [DataMember]
        public string DestinatarioNombre
        {
            get
            {
                return _destinatarioNombre;
            }
            set
            {
                _destinatarioNombre = value;
            }
        }

        [DataMember]
        public string RfcDestinatario
        {
            get
            {
                return _rfcDestinatario;
            }
            set
            {
                _rfcDestinatario = value;
            }
        }

        [DataMember]
        public string DireccionDestinatario
        {
            get
            {
                return _direccionDestinatario;
            }
            set
            {
                _direccionDestinatario = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself rather than a copy, so callers that add or remove items
        /// through the getter change this row's detail list. It has no DataMember attribute.
        /// </summary>
        public List<RptVentaVerificadorCartaPorteDet> CartaPorteDet
        {
            get
            {
                return _cartaPorteDet;
            }
            set
            {
                _cartaPorteDet = value;
            }
        }

        /// <summary>
        /// Fourth party block; unlike the other three, none of its properties carries DataMember.
        /// </summary>
        public int ConsignadoDestClave
        {
            get
            {
                return _consignadoDestClave;
            }
            set
            {
                _consignadoDestClave = value;
            }
        }

        public string ConsignadoDestNombre
        {
            get
            {
                return _consignadoDestNombre;
            }
            set
            {
                _consignadoDestNombre = value;
            }
        }

        public string RfcConsignadoDest
        {
            get
            {
                return _rfcConsignadoDest;
            }
            set
            {
                _rfcConsignadoDest = value;
            }
        }

        public string DireccionConsignadoDest
        {
            get
            {
                return _direccionConsignadoDest;
            }
            set
            {
                _direccionConsignadoDest = value;
            }
        }

        /// <summary>
        /// Carries DataMember, while VentadetalleIVA and VentadetalleIVARetenido in the Global
        /// region do not.
        /// </summary>
        [DataMember]
        public decimal VentadetalleTotal
        {
            get
            {
                return _ventadetalleTotal;
            }
            set
            {
                _ventadetalleTotal = value;
            }
        }

        [DataMember]
        public decimal VentadetalleSubtotal
        {
            get
            {
                return _ventadetalleSubtotal;
            }
            set
            {
                _ventadetalleSubtotal = value;
            }
        }

        /// <summary>
        /// Unit name for the first quantity; the matching unit key is stored separately as an int
        /// in VentadetalleUnidad1.
        /// </summary>
        [DataMember]
        public string VenDetUnidadMedida1Nombre
        {
            get
            {
                return _venDetUnidadMedida1Nombre;
            }
            set
            {
                _venDetUnidadMedida1Nombre = value;
            }
        }

        #endregion
        /// <summary>
        /// Fields of one sale detail line, declared between regions; their properties follow in
        /// Propiedades Detalle.
        /// </summary>
        private string _ventaDetalleDescripcion;

        private string _articuloClave;

        private string _articuloNombre;

        /// <summary>
        /// The first quantity is decimal, while _ventaDetalleCantidad2 below is a string. The
        /// second quantity therefore cannot be used in arithmetic without parsing.
        /// </summary>
        private decimal _ventaDetalleCantidad1;

        private int _ventadetalleUnidad1;

        private decimal _ventaDetallePrecioBase;

        /// <summary>
        /// One discount value per unit of measure, stored apart from _descuentoGlobal in
        /// InterfazSub; nothing here combines them.
        /// </summary>
        private decimal _detalleDescuentoUnidadMedida1;

        private string _ventaDetalleCantidad2;

        private decimal _ventaDetalleDescuentoUnidadMedida2;

        #region Propiedades Detalle

        [DataMember]
        public string VentaDetalleDescripcion
        {
            get
            {
                return _ventaDetalleDescripcion;
            }
            set
            {
                _ventaDetalleDescripcion = value;
            }
        }

        /// <summary>
        /// Wraps the header field _fechaCancelacion even though it sits in the detail region.
        /// </summary>
        [DataMember]
        public DateTime? FechaCancelacion
        {
            get
            {
                return _fechaCancelacion;
            }
            set
            {
                _fechaCancelacion = value;
            }
        }

        [DataMember]
        public string ArticuloClave
        {
            get
            {
                return _articuloClave;
            }
            set
            {
                _articuloClave = value;
            }
        }

        [DataMember]
        public string ArticuloNombre
        {
            get
            {
                return _articuloNombre;
            }
            set
            {
                _articuloNombre = value;
            }
        }

        [DataMember]
        public decimal VentaDetalleCantidad1
        {
            get
            {
                return _ventaDetalleCantidad1;
            }
            set
            {
                _ventaDetalleCantidad1 = value;
            }
        }

        [DataMember]
        public int VentadetalleUnidad1
        {
            get
            {
                return _ventadetalleUnidad1;
            }
            set
            {
                _ventadetalleUnidad1 = value;
            }
        }

        [DataMember]
        public decimal VentaDetallePrecioBase
        {
            get
            {
                return _ventaDetallePrecioBase;
            }
            set
            {
                _ventaDetallePrecioBase = value;
            }
        }

        [DataMember]
        public decimal DetalleDescuentoUnidadMedida1
        {
            get
            {
                return _detalleDescuentoUnidadMedida1;
            }
            set
            {
                _detalleDescuentoUnidadMedida1 = value;
            }
        }

        /// <summary>
        /// A string, unlike VentaDetalleCantidad1; formatting and parsing are left to whoever fills
        /// or reads the row.
        /// </summary>
        [DataMember]
        public string VentaDetalleCantidad2
        {
            get
            {
                return _ventaDetalleCantidad2;
            }
            set
            {
                _ventaDetalleCantidad2 = value;
            }
        }

        [DataMember]
        public decimal VentaDetalleDescuentoUnidadMedida2
        {
            get
            {
                return _ventaDetalleDescuentoUnidadMedida2;
            }
            set
            {
                _ventaDetalleDescuentoUnidadMedida2 = value;
            }
        }

        #endregion

        #region InterfazSub

        /// <summary>
        /// These values sit beside the header keys without being tied to them. For example,
        /// IdEmpresa and EmpresaClave are separate fields that can hold different numbers.
        /// </summary>
        private long _idVenta;

        private int _idEmpresa;

        private decimal _descuentoGlobal;

        /// <summary>
        /// A string, while the first unit appears both as an int key and as a name.
        /// </summary>
        private string _unidadMedida2;

        /// <summary>
        /// Kept apart from ArticuloNombre; setting one leaves the other unchanged.
        /// </summary>
        private string _articuloNombreSub;

        /// <summary>
        /// User key and name are stored as a pair that nothing cross-checks, like the other key and
        /// name pairs in this row.
        /// </summary>
        private int _usuarioClave;

        private string _usuarioNombre;

        [DataMember]
        public long IdVenta
        {
            get
            {
                return _idVenta;
            }
            set
            {
                _idVenta = value;
            }
        }

        [DataMember]
        public int IdEmpresa
        {
            get
            {
                return _idEmpresa;
            }
            set
            {
                _idEmpresa = value;
            }
        }

        [DataMember]
        public decimal DescuentoGlobal
        {
            get
            {
                return _descuentoGlobal;
            }
            set
            {
                _descuentoGlobal = value;
            }
        }

        [DataMember]
        public string UnidadMedida2
        {
            get
            {
                return _unidadMedida2;
            }
            set
            {
                _unidadMedida2 = value;
            }
        }

        [DataMember]
        public string ArticuloNombreSub
        {
            get
            {
                return _articuloNombreSub;
            }
            set
            {
                _articuloNombreSub = value;
            }
        }

        [DataMember]
        public int UsuarioClave
        {
            get
            {
                return _usuarioClave;
            }
            set
            {
                _usuarioClave = value;
            }
        }

        [DataMember]
        public string UsuarioNombre
        {
            get
            {
                return _usuarioNombre;
            }
            set
            {
                _usuarioNombre = value;
            }
        }
        #endregion
    }
}
