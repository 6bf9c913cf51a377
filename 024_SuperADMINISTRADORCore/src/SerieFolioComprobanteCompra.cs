/*
 * Describes the configuration of one document series and travels through data-contract
 * serialization. Besides keys, company, branch and document type, it carries printing formats,
 * texts such as Pagare, Observaciones and LeyendaAutorizacion, and flags for retention and row
 * capture. It also holds accounting options and a folio history. Almost every member is a plain
 * get/set marked DataMember, so values pass through unchanged and no flag enables or hides its
 * related text. The one method, ObtenerTipoDocumento, picks the document type to use and prefers
 * the filter type over the series' own type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// With DataContract, DataContractSerializer writes only members marked DataMember. Here those
    /// are the properties, so the private fields travel through the getters and setters. A property
    /// added without the attribute is silently left out of the serialized data.
    /// </summary>
    [DataContract]
    public class SerieFolioComprobanteCompra
    {
        /// <summary>
        /// Id and Clave are distinct Int32 values; neither is derived from the other or checked for
        /// uniqueness here.
        /// </summary>
        private int _id;

        private int _clave;

        private EmpresaDTO _empresa;

        private SucursalDTO _sucursal;

        /// <summary>
        /// Read by ObtenerTipoDocumento when TipoDoctoFiltro is null. In that case it must be
        /// non-null, or reading its Id throws NullReferenceException.
        /// </summary>
        private TipoComprobanteCompra _tipoComprobante;

        private string _serie;

        private string _nombre;

        private Esquema _esquema;

        /// <summary>
        /// Both filters are kept as raw strings. Nothing in this class splits or validates them, so
        /// their format is defined by the code that reads them.
        /// </summary>
        private string _filtroSucursales;

        private string _filtroTipoDoctos;

        /// <summary>
        /// Null until assigned, since the list is not created here. Adding folios to it does not
        /// move UltimoFolio.
        /// </summary>
        private IList<FolioCompra> _histFolios;

        private String _formatoImpresion;

        /// <summary>
        /// A second format name kept apart from FormatoImpresion; neither falls back to the other
        /// when null or empty.
        /// </summary>
        private String _segundoFormatoImpresion;

        private CuentaInventario _cuentaSAInventario;

        /// <summary>
        /// Stored only; this class does not require CuentaSAInventario to be set when the flag is
        /// true.
        /// </summary>
        private bool _cuentaContableObligatoria;

        /// <summary>
        /// The flag and the RazonesComprobantes text are independent. A true flag with null text,
        /// or text with a false flag, is stored without complaint.
        /// </summary>
        private bool _razonarComprobantes;

        private String _razonesComprobantes;

        private String _razonProveedor;

        /// <summary>
        /// A long, so it can exceed the Int32 range of Clave and Id. It is stored as given and
        /// never incremented by this class.
        /// </summary>
        private long _ultimoFolio;

        private InformacionGenerica _informacionGenerica;

        /// <summary>
        /// Stays 0 when never set or when absent from serialized data; no minimum page size is
        /// enforced.
        /// </summary>
        private Int32 _numeroRegistrosPagina;

        /// <summary>
        /// An optional override for the document type. When it is non-null, ObtenerTipoDocumento
        /// returns this very object instead of a copy built from TipoComprobante.
        /// </summary>
        private TipoComprobanteCompra _tipoDoctoFiltro;

        /// <summary>
        /// RetenerIVA and RetenerISR are independent flags. This class computes nothing from them
        /// and does not relate them to Tasa.
        /// </summary>
        private bool _retenerIVA;

        private bool _retenerISR;

        private bool _cartaPorte;

        /// <summary>
        /// Like ImprimirObservaciones, this flag sits beside its text, Pagare, without linking to
        /// it. The printing code, not this class, decides what the pair means.
        /// </summary>
        private bool _imprimirPagare;

        private bool _otrosCargos;

        private String _pagare;

        private bool _imprimirObservaciones;

        private String _observaciones;

        /// <summary>
        /// The Impuesto object and the Tasa field are separate; changing the tax object does not
        /// update Tasa.
        /// </summary>
        private ImpuestoVentaCompra _impuesto;

        /// <summary>
        /// Flags such as EsParaEnvioPlataforma and NoPermitirCapturarRenglones default to false. A
        /// series read from data that lacks them reads both as false.
        /// </summary>
        private Boolean _esParaEnvioPlataforma;

        private Boolean _noPermitirCapturarRenglones;

        /// <summary>
        /// Tasa de IVA para este comprobante
        /// </summary>
        private Decimal _tasa;

        private String _numeroAutorizacion;

        /// <summary>
        /// Nullable, so a missing authorization date serializes as nil rather than as
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _fechaAutorizacion;

        private String _leyendaAutorizacion;

        /// <summary>
        /// NombreLogotipo, NombreLogotipoTiquetera and NombreCedula hold names only; no file is
        /// read or checked when they are set.
        /// </summary>
        private String _nombreLogotipo;

        private String _nombreLogotipoTiquetera;

        private String _nombreCedula;
        private String _lema;

        /// <summary>
        /// Kept as one string; this class neither splits it nor checks it against TipoComprobante.
        /// </summary>
        private string _tiposAsignadosPorSerieCompra;

        private bool _solicitarDepartamentoDetalle;

        /// <summary>
        /// Another raw string that nothing here parses.
        /// </summary>
        private string _origenesDestinosPermitidos;

        /// <summary>
        /// CuerpoCorreo and FormatoAvisoPago are free text stored unchanged; both null and empty
        /// are accepted.
        /// </summary>
        private string _cuerpoCorreo;

        private string _formatoAvisoPago;

        private c_RegimenFiscal _regimenSAT;

        /// <summary>
        /// Two settings of the same type. The second is not a copy of the first, and each must be
        /// set on its own.
        /// </summary>
        private GenerarPolizaCatalogo _generarPolizaCatalogo;

        private GenerarPolizaCatalogo _generarPolizaCatalogo2;

        private bool _solicitarDatosMedicos;
        /// <summary>
        /// A DataMember without a Name uses the property name on the wire. Renaming any of these
        /// properties therefore changes the serialized contract seen by the other side.
        /// </summary>
        [DataMember]
        public Boolean NoPermitirCapturarRenglones
        {
            get
            {
                return this._noPermitirCapturarRenglones;
            }

            set
            {
                this._noPermitirCapturarRenglones = value;
            }
        }

        [DataMember]
        public CuentaInventario CuentaSAInventario
        {
            get
            {
                return this._cuentaSAInventario;
            }

            set
            {
                this._cuentaSAInventario = value;
            }
        }

        [DataMember]
        public bool CuentaContableObligatoria
        {
            get
            {
                return this._cuentaContableObligatoria;
            }

            set
            {
                this._cuentaContableObligatoria = value;
            }
        }

        [DataMember]
        public String OrigenesDestinosPermitidos
        {
            get
            {
                return this._origenesDestinosPermitidos;
            }

            set
            {
                this._origenesDestinosPermitidos = value;
            }
        }

        [DataMember]
        public Int32 Id
        {
            get
            {
                return this._id;
            }

            set
            {
                this._id = value;
            }
        }

        [DataMember]
        public Boolean EsParaEnvioPlataforma
        {
            get
            {
                return this._esParaEnvioPlataforma;
            }

            set
            {
                this._esParaEnvioPlataforma = value;
            }
        }

        /// <summary>
        /// Read and written as given; ObtenerTipoDocumento and the other members never consult it.
        /// </summary>
        [DataMember]
        public Decimal Tasa
        {
            get
            {
                return this._tasa;
            }

            set
            {
                this._tasa = value;
            }
        }

        [DataMember]
        public Int32 Clave
        {
            get
            {
                return this._clave;
            }

            set
            {
                this._clave = value;
            }
        }

        [DataMember]
        public EmpresaDTO Empresa
        {
            get
            {
                return this._empresa;
            }

            set
            {
                this._empresa = value;
            }
        }

        [DataMember]
        public SucursalDTO Sucursal
        {
            get
            {
                return this._sucursal;
            }

            set
            {
                this._sucursal = value;
            }
        }

        [DataMember]
        public TipoComprobanteCompra TipoComprobante
        {
            get
            {
                return this._tipoComprobante;
            }

            set
            {
                this._tipoComprobante = value;
            }
        }

        [DataMember]
        public String Serie
        {
            get
            {
                return this._serie;
            }

            set
            {
                this._serie = value;
            }
        }

        [DataMember]
        public String Nombre
        {
            get
            {
                return this._nombre;
            }

            set
            {
                this._nombre = value;
            }
        }

        [DataMember]
        public Esquema Esquema
        {
            get
            {
                return this._esquema;
            }

            set
            {
                this._esquema = value;
            }
        }

        /// <summary>
        /// The getter returns the stored list itself, so callers that add or remove folios change
        /// this object directly.
        /// </summary>
        [DataMember]
        public IList<FolioCompra> HistFolios
        {
            get
            {
                return this._histFolios;
            }

            set
            {
                this._histFolios = value;
            }
        }

        [DataMember]
        public long UltimoFolio
        {
            get
            {
                return this._ultimoFolio;
            }

            set
            {
                this._ultimoFolio = value;
            }
        }

        [DataMember]
        public ImpuestoVentaCompra Impuesto
        {
            get
            {
                return this._impuesto;
            }

            set
            {
                this._impuesto = value;
            }
        }

        [DataMember]
        public String CuerpoCorreo
        {
            get
            {
                return this._cuerpoCorreo;
            }

            set
            {
                this._cuerpoCorreo = value;
            }
        }

        [DataMember]
        public String FormatoAvisoPago
        {
            get
            {
                return this._formatoAvisoPago;
            }

            set
            {
                this._formatoAvisoPago = value;
            }
        }

        [DataMember]
        public String FiltroSucursales
        {
            get
            {
                return this._filtroSucursales;
            }

            set
            {
                this._filtroSucursales = value;
            }
        }

        [DataMember]
        public String FiltroTipoDoctos
        {
            get
            {
                return this._filtroTipoDoctos;
            }

            set
            {
                this._filtroTipoDoctos = value;
            }
        }

        [DataMember]
        public Int32 NumeroRegistrosPagina
        {
            get
            {
                return this._numeroRegistrosPagina;
            }

            set
            {
                this._numeroRegistrosPagina = value;
            }
        }

        [DataMember]
        public String FormatoImpresion
        {
            get
            {
                return this._formatoImpresion;
            }

            set
            {
                this._formatoImpresion = value;
            }
        }

        [DataMember]
        public String SegundoFormatoImpresion
        {
            get
            {
                return this._segundoFormatoImpresion;
            }

            set
            {
                this._segundoFormatoImpresion = value;
            }
        }

        [DataMember]
        public Boolean RazonarComprobantes
        {
            get
            {
                return this._razonarComprobantes;
            }

            set
            {
                this._razonarComprobantes = value;
            }
        }

        [DataMember]
        public String RazonesComprobantes
        {
            get
            {
                return this._razonesComprobantes;
            }

            set
            {
                this._razonesComprobantes = value;
            }
        }

        [DataMember]
        public String RazonProveedor
        {
            get
            {
                return this._razonProveedor;
            }

            set
            {
                this._razonProveedor = value;
            }
        }

        [DataMember]
        public Boolean RetenerISR
        {
            get
            {
                return this._retenerISR;
            }

            set
            {
                this._retenerISR = value;
            }
        }

        [DataMember]
        public Boolean RetenerIVA
        {
            get
            {
                return this._retenerIVA;
            }

            set
            {
                this._retenerIVA = value;
            }
        }

        [DataMember]
        public Boolean ImprimirPagare
        {
            get
            {
                return this._imprimirPagare;
            }

            set
            {
                this._imprimirPagare = value;
            }
        }

        [DataMember]
        public Boolean OtrosCargos
        {
            get
            {
                return this._otrosCargos;
            }

            set
            {
                this._otrosCargos = value;
            }
        }

        [DataMember]
        public String Pagare
        {
            get
            {
                return this._pagare;
            }

            set
            {
                this._pagare = value;
            }
        }

        [DataMember]
        public Boolean ImprimirObservaciones
        {
            get
            {
                return this._imprimirObservaciones;
            }

            set
            {
                this._imprimirObservaciones = value;
            }
        }

        [DataMember]
        public String Observaciones
        {
            get
            {
                return this._observaciones;
            }

            set
            {
                this._observaciones = value;
            }
        }

        [DataMember]
        public Boolean CartaPorte
        {
            get
            {
                return this._cartaPorte;
            }

            set
            {
                this._cartaPorte = value;
            }
        }

        [DataMember]
        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return this._informacionGenerica;
            }

            set
            {
                this._informacionGenerica = value;
            }
        }

        [DataMember]
        public TipoComprobanteCompra TipoDoctoFiltro
        {
            get
            {
                return this._tipoDoctoFiltro;
            }

            set
            {
                this._tipoDoctoFiltro = value;
            }
        }

        [DataMember]
        public String NumeroAutorizacion
        {
            get
            {
                return this._numeroAutorizacion;
            }

            set
            {
                this._numeroAutorizacion = value;
            }
        }

        [DataMember]
        public DateTime? FechaAutorizacion
        {
            get
            {
                return this._fechaAutorizacion;
            }

            set
            {
                this._fechaAutorizacion = value;
            }
        }

        [DataMember]
        public String LeyendaAutorizacion
        {
            get
            {
                return this._leyendaAutorizacion;
            }

            set
            {
                this._leyendaAutorizacion = value;
            }
        }

        [DataMember]
        public String NombreLogotipo
        {
            get
            {
                return this._nombreLogotipo;
            }

            set
            {
                this._nombreLogotipo = value;
            }
        }

        [DataMember]
        public String NombreLogotipoTiquetera
        {
            get
            {
                return this._nombreLogotipoTiquetera;
            }

            set
            {
                this._nombreLogotipoTiquetera = value;
            }
        }

        [DataMember]
        public String NombreCedula
        {
            get
            {
                return this._nombreCedula;
            }

            set
            {
                this._nombreCedula = value;
            }
        }

        [DataMember]
        public String Lema
        {
            get
            {
                return this._lema;
            }

            set
            {
                this._lema = value;
            }
        }

        [DataMember]
        public string TiposAsignadosPorSerieCompra
        {
            get
            {
                return this._tiposAsignadosPorSerieCompra;
            }

            set
            {
                this._tiposAsignadosPorSerieCompra = value;
            }
        }

        [DataMember]
        public bool SolicitarDepartamentoDetalle
        {
            get
            {
                return this._solicitarDepartamentoDetalle;
            }

            set
            {
                this._solicitarDepartamentoDetalle = value;
            }
        }

        /// <summary>
        /// Held as a c_RegimenFiscal reference without any check against TipoComprobante or
        /// Empresa.
        /// </summary>
        [DataMember]
        public c_RegimenFiscal RegimenSAT
        {
            get
            {
                return this._regimenSAT;
            }

            set
            {
                this._regimenSAT = value;
            }
        }

        [DataMember]
        public GenerarPolizaCatalogo GenerarPolizaCatalogo
        {
            get
            {
                return this._generarPolizaCatalogo;
            }

            set
            {
                this._generarPolizaCatalogo = value;
            }
        }

        [DataMember]
        public GenerarPolizaCatalogo GenerarPolizaCatalogo2
        {
            get
            {
                return this._generarPolizaCatalogo2;
            }

            set
            {
                this._generarPolizaCatalogo2 = value;
            }
        }

        [DataMember]
        public bool SolicitarDatosMedicos
        {
            get
            {
                return this._solicitarDatosMedicos;
            }

            set
            {
                this._solicitarDatosMedicos = value;
            }
        }

        /// <summary>
        /// Returns the filter type as-is when present. Otherwise it returns a new
        /// TipoComprobanteCompra holding Id, Clave, Nombre, Efecto, Tipo and Imprimir taken from
        /// TipoComprobante. For example, with TipoDoctoFiltro null and TipoComprobante having Id 5
        /// and Clave 3, the result is a fresh object with Id 5 and Clave 3, so changing its Nombre
        /// leaves TipoComprobante unchanged. With a filter set, the same filter instance comes
        /// back, and edits to it change this series.
        /// </summary>
        public TipoComprobanteCompra ObtenerTipoDocumento()
        {
            // Checked first so a filter wins even when TipoComprobante is also set. In that case a
            // null TipoComprobante is never touched.
            if (this._tipoDoctoFiltro != null)
            {
                return this._tipoDoctoFiltro;
            }

            var res = new TipoComprobanteCompra();

            // Only the six members assigned below are carried over; any other member of the result
            // keeps the default of a new TipoComprobanteCompra.
            res.Id = this._tipoComprobante.Id;
            res.Clave = this._tipoComprobante.Clave;
            res.Nombre = this._tipoComprobante.Nombre;
            res.Efecto = new EfectoCFD();
            res.Efecto = this._tipoComprobante.Efecto;
            res.Tipo = new ComprobanteTipoCompra();
            res.Tipo = this._tipoComprobante.Tipo;
            res.Imprimir = this._tipoComprobante.Imprimir;

            // Each call in this branch builds a new object, so two calls return different
            // instances with equal copied values.
            return res;
        }
    }
}
