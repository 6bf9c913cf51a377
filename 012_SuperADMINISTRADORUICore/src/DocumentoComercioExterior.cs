/*
 * Holds the foreign-trade data of one document: receptor identifiers, the destination's
 * identifiers and address, the owner's tax number and country, exchange rates, and a goods list.
 * It also holds nested objects for TipoOperacion, ClavePedimento, MotivoTraslado,
 * CertificadoOrigen, SubDivision and Incoterm. The constructor creates five of those nested
 * objects up front, so their members can be read or bound without a null check. MotivoTraslado and
 * DetalleMercancia start null. MotivoTrasladoComercioExterior is a small Id, Clave and Nombre
 * holder, and every setter in the file raises the inherited RaisePropertyChange with its property
 * name.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core {
    public class ComercioExterior : PropertyChange {
        /// <summary>
        /// On a new object, Id is 0 and every reference field is null, so each guard below passes.
        /// Each nested object is assigned through its property setter, so one notification is
        /// raised per object while the constructor runs.
        /// </summary>
        public ComercioExterior()
        {
            // The inner null checks mean that an object already present is never replaced by the
            // constructor.
            if (this.Id == 0)
            {
                if (this.TipoOperacion == null)
                { this.TipoOperacion = new TipoOperacionComercioExterior(); }

                if (this.ClavePedimento == null)
                { this.ClavePedimento = new ClavePedimentoComercioExterior(); }

                if (this.CertificadoOrigen == null)
                { this.CertificadoOrigen = new CertificadoOrigen(); }

                if (this.SubDivision == null)
                { this.SubDivision = new SubDivisionComercioExterior(); }

                if (this.Incoterm == null)
                { this.Incoterm = new TerminoInternacionalComercio(); }
            }
        }

        private Int32 _id;
        /// <summary>
        /// Id is an Int32 that defaults to 0. Nothing else in this class reads it after the
        /// constructor.
        /// </summary>
        public Int32 Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private string _curpReceptor;
        public string CurpReceptor { get { return _curpReceptor; } set { _curpReceptor = value; RaisePropertyChange("CurpReceptor"); } }

        private string _numeroRegistroTributarioReceptor;
        public string NumeroRegistroTributarioReceptor { get { return _numeroRegistroTributarioReceptor; } set { _numeroRegistroTributarioReceptor = value; RaisePropertyChange("NumeroRegistroTributarioReceptor"); } }

        private TipoOperacionComercioExterior _tipoOperacion;
        public TipoOperacionComercioExterior TipoOperacion { get { return _tipoOperacion; } set { _tipoOperacion = value; RaisePropertyChange("TipoOperacion"); } }

        private ClavePedimentoComercioExterior _clavePedimento;
        public ClavePedimentoComercioExterior ClavePedimento { get { return _clavePedimento; } set { _clavePedimento = value; RaisePropertyChange("ClavePedimento"); } }

        /// <summary>
        /// The constructor does not create MotivoTraslado, so it stays null until assigned. Code
        /// reading MotivoTraslado.Clave or MotivoTraslado.Nombre must allow for that.
        /// </summary>
        private MotivoTrasladoComercioExterior _motivoTraslado;
        public MotivoTrasladoComercioExterior MotivoTraslado { get { return _motivoTraslado; } set { _motivoTraslado = value; RaisePropertyChange("MotivoTraslado"); } }


        private CertificadoOrigen _certificadoOrigen;
        public CertificadoOrigen CertificadoOrigen { get { return _certificadoOrigen; } set { _certificadoOrigen = value; RaisePropertyChange("CertificadoOrigen"); } }
        
        /// <summary>
        /// NumeroCertificadoOrigen is a separate string from the CertificadoOrigen object. Setting
        /// one does not change the other.
        /// </summary>
        private string _numeroCertificadoOrigen;
        public string NumeroCertificadoOrigen { get { return _numeroCertificadoOrigen; } set { _numeroCertificadoOrigen = value; RaisePropertyChange("NumeroCertificadoOrigen"); } }

        private string _numeroExportadorConfiable;
        public string NumeroExportadorConfiable { get { return _numeroExportadorConfiable; } set { _numeroExportadorConfiable = value; RaisePropertyChange("NumeroExportadorConfiable"); } }

        private SubDivisionComercioExterior _subDivision;
        public SubDivisionComercioExterior SubDivision { get { return _subDivision; } set { _subDivision = value; RaisePropertyChange("SubDivision"); } }

        private TerminoInternacionalComercio _incoterm;
        public TerminoInternacionalComercio Incoterm { get { return _incoterm; } set { _incoterm = value; RaisePropertyChange("Incoterm"); } }
        
        private string _observaciones;
        public string Observaciones { get { return _observaciones; } set { _observaciones = value; RaisePropertyChange("Observaciones"); } }

        /// <summary>
        /// TipoCambio and TotalTipoCambio are stored independently. Neither is computed from the
        /// other or from any goods amount here.
        /// </summary>
        private Decimal _tipoCambio;
        public Decimal TipoCambio { get { return _tipoCambio; } set { _tipoCambio = value; RaisePropertyChange("TipoCambio"); } }

        private Decimal _totalTipoCambio;
        public Decimal TotalTipoCambio { get { return _totalTipoCambio; } set { _totalTipoCambio = value; RaisePropertyChange("TotalTipoCambio"); } }

        private string _nombreDestinatario;
        public string NombreDestinatario { get { return _nombreDestinatario; } set { _nombreDestinatario = value; RaisePropertyChange("NombreDestinatario"); } }

        private string _numeroRegistroDestinatario;
        public string NumeroRegistroDestinatario { get { return _numeroRegistroDestinatario; } set { _numeroRegistroDestinatario = value; RaisePropertyChange("NumeroRegistroDestinatario"); } }

        /// <summary>
        /// This field and _propietarioPais start as an empty string, so reading them on a new
        /// object gives "". The other string properties in this class return null until set.
        /// </summary>
        private string _propietarioNumRegIdTrib = "";
        public string PropietarioNumRegIdTrib
        {
            get { return _propietarioNumRegIdTrib; }
            set
            {
                _propietarioNumRegIdTrib = value;
                RaisePropertyChange("PropietarioNumRegIdTrib");
            }
        }

        private string _propietarioPais = "";
        public string PropietarioPais
        {
            get { return _propietarioPais; }
            set
            {
                _propietarioPais = value;
                RaisePropertyChange("PropietarioPais");
            }
        }

        /// <summary>
        /// The destination's RFC, CURP, country, postal code and address parts are plain strings.
        /// Nothing here checks their format or length, and each starts null.
        /// </summary>
        private string _rfcDestinatario;
        public string RfcDestinatario { get { return _rfcDestinatario; } set { _rfcDestinatario = value; RaisePropertyChange("RfcDestinatario"); } }

        private string _curpDestinatario;
        public string CurpDestinatario { get { return _curpDestinatario; } set { _curpDestinatario = value; RaisePropertyChange("CurpDestinatario"); } }

        private string _paisDestinatario;
        public string PaisDestinatario { get { return _paisDestinatario; } set { _paisDestinatario = value; RaisePropertyChange("PaisDestinatario"); } }

        private string _codigoPostalDestinatario;
        public string CodigoPostalDestinatario { get { return _codigoPostalDestinatario; } set { _codigoPostalDestinatario = value; RaisePropertyChange("CodigoPostalDestinatario"); } }

        private string _estadoDestinatario;
        public string EstadoDestinatario { get { return _estadoDestinatario; } set { _estadoDestinatario = value; RaisePropertyChange("EstadoDestinatario"); } }

        private string _ciudadDestinatario;
        public string CiudadDestinatario { get { return _ciudadDestinatario; } set { _ciudadDestinatario = value; RaisePropertyChange("CiudadDestinatario"); } }

        private string _municipioDestinatario;
        public string MunicipioDestinatario { get { return _municipioDestinatario; } set { _municipioDestinatario = value; RaisePropertyChange("MunicipioDestinatario"); } }

        private string _coloniaDestinatario;
        public string ColoniaDestinatario { get { return _coloniaDestinatario; } set { _coloniaDestinatario = value; RaisePropertyChange("ColoniaDestinatario"); } }

        private string _calleDestinatario;
        public string CalleDestinatario { get { return _calleDestinatario; } set { _calleDestinatario = value; RaisePropertyChange("CalleDestinatario"); } }

        private string _numeroInteriorDestinatario;
        public string NumeroInteriorDestinatario { get { return _numeroInteriorDestinatario; } set { _numeroInteriorDestinatario = value; RaisePropertyChange("NumeroInteriorDestinatario"); } }

        private string _numeroExteriorDestinatario; 
        public string NumeroExteriorDestinatario { get { return _numeroExteriorDestinatario; } set { _numeroExteriorDestinatario = value; RaisePropertyChange("NumeroExteriorDestinatario"); } }

        /// <summary>
        /// The constructor does not create DetalleMercancia, so it is null at first. A
        /// ListaComercioExteriorMercancia must be assigned before any goods can be added through
        /// this property.
        /// </summary>
        private ListaComercioExteriorMercancia _detalleMercancia;
        public ListaComercioExteriorMercancia DetalleMercancia { get { return _detalleMercancia; } set { _detalleMercancia = value; RaisePropertyChange("DetalleMercancia"); } }
    }

    /// <summary>
    /// Id and Clave are both Int32 and set independently, and Nombre is unrelated text. Each setter
    /// notifies on every assignment, including one that sets the same value again.
    /// </summary>
    public class MotivoTrasladoComercioExterior : PropertyChange {
        private Int32 _id;
        public Int32 Id { get { return _id; } set { _id = value; RaisePropertyChange("Id"); } }

        private Int32 _clave;
        public Int32 Clave{ get { return _clave; } set { _clave = value; RaisePropertyChange("Clave"); } }

        private string _nombre;
        public string Nombre { get { return _nombre; } set { _nombre = value; RaisePropertyChange("Nombre"); } }
    }
}
