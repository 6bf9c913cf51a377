/*
 * Models a Retenciones document. It holds the issuing company and branch, a TipoComprobanteVenta,
 * a SerieFolio object and a Serie string, payment, retention and tax types, a ConstanciaReceptor,
 * and the Sello, NumCert and Cert strings. It also holds issue and cancellation dates, CveRetenc
 * and DescRetenc, the nested Emisor, Receptor, Periodo, Totales and Complemento objects, and
 * cancellation and replacement data. Each setter stores its value and then calls
 * RaisePropertyChange with the property's name. The constructor sets Version and creates four of
 * the nested objects, which callers fill in afterwards. ListaRetenciones holds many documents in
 * an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class Retenciones : PropertyChange
    {
        #region Declaraciones
        /// <summary>
        /// These references, from Empresa through TipoImpRet, all start null; the constructor
        /// creates none of them.
        /// </summary>
        private EmpresaDTO _empresa;
        private SucursalDTO _sucursal;
        private TipoComprobanteVenta _tipoComprobanteVenta;
        private SerieFolioDocumentoDTO _serieFolio;
        private TipoPagoRet _tipoPagoRet;
        private TipoRetencion _tipoRetencion;
        /// <summary>
        /// Kept apart from Receptor below; the two are different types, and setting one leaves the
        /// other unchanged.
        /// </summary>
        private ConstanciaReceptor _constanciaReceptor;
        private TipoImpRet _tipoImpRet;

        /// <summary>
        /// Serie is a plain string independent of SerieFolio; assigning a SerieFolioDocumentoDTO
        /// does not fill Serie, nor the reverse.
        /// </summary>
        private String _serie;
        /// <summary>
        /// Id and Clave are separate ints, both 0 until assigned.
        /// </summary>
        private int _id;
        private int _clave;
        private String _version;
        /// <summary>
        /// FolioInt is a String, so the folio is kept as text, not as a number.
        /// </summary>
        private String _folioInt;
        /// <summary>
        /// Sello, NumCert and Cert are plain strings stored as given; this class neither produces
        /// nor checks them.
        /// </summary>
        private String _sello;
        private String _numCert;
        private string _cert;
        /// <summary>
        /// FechaExp defaults to DateTime.MinValue until set; FechaCancelacion is nullable, and null
        /// means no cancellation date.
        /// </summary>
        private DateTime _fechaExp;
        private DateTime? _fechaCancelacion;
        /// <summary>
        /// CveRetenc and DescRetenc are separate strings; setting one does not look up or fill the
        /// other.
        /// </summary>
        private String _cveRetenc;
        private String _descRetenc;
        private RetencionEmisor _emisor;
        /// <summary>
        /// Receptor and InformacionGenerica are not created by the constructor, so on a new
        /// instance they read as null, while Emisor, Periodo, Totales and Complemento do not.
        /// </summary>
        private RetencionReceptor _receptor;
        private RetencionPeriodo _periodo;
        private RetencionTotales _totales;
        private RetencionComplemento _complemento;
        /// <summary>
        /// ComplementoNumero is an int stored alongside the Complemento object; nothing here keeps
        /// the two in step.
        /// </summary>
        private int _complementoNumero;
        private InformacionGenerica _informacionGenerica;
        /// <summary>
        /// MotivoCancelacionId, MotivoCancelacion and FolioSustitucion are independent fields; none
        /// is checked against the others or against FechaCancelacion.
        /// </summary>
        private int _motivoCancelacionId;
        private string _motivoCancelacion;
        private string _folioSustitucion;
        #endregion

        #region Propiedades

        /// <summary>
        /// Version is set through its setter first, so RaisePropertyChange runs for it during
        /// construction; the same applies to each nested object created below.
        /// </summary>
        public Retenciones()
        {
            // Every new instance starts with Version "1.0"; a caller may overwrite it through the
            // setter.
            Version = "1.0";
            // The fields have no initializers and the Version setter does not touch them, so each
            // check finds null. Periodo, Totales, Emisor and Complemento therefore start as new
            // empty objects.
            if(Periodo == null)
                Periodo = new RetencionPeriodo();
            if (Totales == null)
                Totales = new RetencionTotales();
            if (this.Emisor == null)
                this.Emisor = new RetencionEmisor();
            if (Complemento == null)
                Complemento = new RetencionComplemento();
        }

        public EmpresaDTO Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                this._empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public SucursalDTO Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                this._sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public TipoComprobanteVenta TipoComprobanteVenta
        {
            get
            {
                return _tipoComprobanteVenta;
            }
            set
            {
                this._tipoComprobanteVenta = value;
                RaisePropertyChange("TipoComprobanteVenta");
            }
        }
        public SerieFolioDocumentoDTO SerieFolio
        {
            get
            {
                return _serieFolio;
            }
            set
            {
                this._serieFolio = value;
                RaisePropertyChange("SerieFolio");
            }
        }
        public TipoPagoRet TipoPagoRet
        {
            get
            {
                return _tipoPagoRet;
            }
            set
            {
                this._tipoPagoRet = value;
                RaisePropertyChange("TipoPagoRet");
            }
        }
        public TipoRetencion TipoRetencion
        {
            get
            {
                return _tipoRetencion;
            }
            set
            {
                this._tipoRetencion = value;
                RaisePropertyChange("TipoRetencion");
            }
        }
        public ConstanciaReceptor ConstanciaReceptor
        {
            get
            {
                return _constanciaReceptor;
            }
            set
            {
                this._constanciaReceptor = value;
                RaisePropertyChange("ConstanciaReceptor");
            }
        }
        public TipoImpRet TipoImpRet
        {
            get
            {
                return _tipoImpRet;
            }
            set
            {
                this._tipoImpRet = value;
                RaisePropertyChange("TipoImpRet");
            }
        }

        /// <summary>
        /// Propiedad Serie
        /// </summary>
        public String Serie
        {
            get
            {
                return this._serie;
            }
            set
            {
                this._serie = value;
                RaisePropertyChange("Serie");
            }
        }

        /// <summary>
        /// Propiedad Id
        /// </summary>
        public int Id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
                RaisePropertyChange("Id");
            }
        }

        /// <summary>
        /// Propiedad Clave
        /// </summary>
        public int Clave
        {
            get
            {
                return this._clave;
            }
            set
            {
                this._clave = value;
                RaisePropertyChange("Clave");
            }
        }

        /// <summary>
        /// Propiedad Version
        /// </summary>
        public String Version
        {
            get
            {
                return this._version;
            }
            set
            {
                this._version = value;
                RaisePropertyChange("Version");
            }
        }

        /// <summary>
        /// Propiedad FolioInt
        /// </summary>
        public String FolioInt
        {
            get
            {
                return this._folioInt;
            }
            set
            {
                this._folioInt = value;
                RaisePropertyChange("FolioInt");
            }
        }

        /// <summary>
        /// Propiedad Sello
        /// </summary>
        public String Sello
        {
            get
            {
                return this._sello;
            }
            set
            {
                this._sello = value;
                RaisePropertyChange("Sello");
            }
        }

        /// <summary>
        /// Propiedad NumCert
        /// </summary>
        public String NumCert
        {
            get
            {
                return this._numCert;
            }
            set
            {
                this._numCert = value;
                RaisePropertyChange("NumCert");
            }
        }

        /// <summary>
        /// Propiedad Cert
        /// </summary>
        public String Cert
        {
            get
            {
                return this._cert;
            }
            set
            {
                this._cert = value;
                RaisePropertyChange("Cert");
            }
        }

        /// <summary>
        /// Propiedad FechaExp
        /// </summary>
        public DateTime FechaExp
        {
            get
            {
                return this._fechaExp;
            }
            set
            {
                this._fechaExp = value;
                RaisePropertyChange("FechaExp");
            }
        }

        /// <summary>
        /// Propiedad FechaCancelacion
        /// </summary>
        public DateTime? FechaCancelacion
        {
            get
            {
                return this._fechaCancelacion;
            }
            set
            {
                this._fechaCancelacion = value;
                RaisePropertyChange("FechaCancelacion");
            }
        }

        /// <summary>
        /// Propiedad CveRetenc
        /// </summary>
        public String CveRetenc
        {
            get
            {
                return this._cveRetenc;
            }
            set
            {
                this._cveRetenc = value;
                RaisePropertyChange("CveRetenc");
            }
        }

        /// <summary>
        /// Propiedad DescRetenc
        /// </summary>
        public String DescRetenc
        {
            get
            {
                return this._descRetenc;
            }
            set
            {
                this._descRetenc = value;
                RaisePropertyChange("DescRetenc");
            }
        }

        /// <summary>
        /// Propiedad Emisor
        /// </summary>
        public RetencionEmisor Emisor
        {
            get
            {
                return this._emisor;
            }
            set
            {
                this._emisor = value;
                RaisePropertyChange("Emisor");
            }
        }

        /// <summary>
        /// Propiedad Receptor
        /// </summary>
        public RetencionReceptor Receptor
        {
            get
            {
                return this._receptor;
            }
            set
            {
                this._receptor = value;
                RaisePropertyChange("Receptor");
            }
        }

        /// <summary>
        /// Propiedad Periodo
        /// </summary>
        public RetencionPeriodo Periodo
        {
            get
            {
                return this._periodo;
            }
            set
            {
                this._periodo = value;
                RaisePropertyChange("Periodo");
            }
        }

        /// <summary>
        /// Propiedad Totales
        /// </summary>
        public RetencionTotales Totales
        {
            get
            {
                return this._totales;
            }
            set
            {
                this._totales = value;
                RaisePropertyChange("Totales");
            }
        }

        /// <summary>
        /// Propiedad Complemento
        /// </summary>
        public RetencionComplemento Complemento
        {
            get
            {
                return this._complemento;
            }
            set
            {
                this._complemento = value;
                RaisePropertyChange("Complemento");
            }
        }

        /// <summary>
        /// Propiedad ComplementoNumero
        /// </summary>
        public int ComplementoNumero
        {
            get
            {
                return this._complementoNumero;
            }
            set
            {
                this._complementoNumero = value;
                RaisePropertyChange("ComplementoNumero");
            }
        }

        /// <summary>
        /// Propiedad InformacionGenerica
        /// </summary>
        public InformacionGenerica InformacionGenerica
        {
            get
            {
                return this._informacionGenerica;
            }
            set
            {
                this._informacionGenerica = value;
                RaisePropertyChange("InformacionGenerica");
            }
        }

        /// <summary>
        /// Propiedad MotivoCancelacionId
        /// </summary>
        public int MotivoCancelacionId
        {
            get
            {
                return this._motivoCancelacionId;
            }
            set
            {
                this._motivoCancelacionId = value;
                RaisePropertyChange("MotivoCancelacionId");
            }
        }

        /// <summary>
        /// Propiedad MotivoCancelacion
        /// </summary>
        public string MotivoCancelacion
        {
            get
            {
                return this._motivoCancelacion;
            }
            set
            {
                this._motivoCancelacion = value;
                RaisePropertyChange("MotivoCancelacion");
            }
        }

        /// <summary>
        /// Written in the short form but behaves like the other properties: it stores the value,
        /// then calls RaisePropertyChange with "FolioSustitucion".
        /// </summary>
        public string FolioSustitucion
        {
            get { return _folioSustitucion; }
            set { _folioSustitucion = value; RaisePropertyChange("FolioSustitucion"); }
        }

        #endregion

    }

    /// <summary>
    /// ObservableCollection of documents; adding or removing one raises CollectionChanged.
    /// </summary>
    public class ListaRetenciones : ObservableCollection<Retenciones>
    {

        public ListaRetenciones()
            : base()
        { }

    }
}
