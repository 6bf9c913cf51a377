/*
 * Holds per-company, per-branch settings for load and delivery processing as a data contract.
 * These cover a default unit of measure and client vehicle, four SerieFolioDocumento series, logo
 * data, two filter strings and a set of switches. Every property is a DataMember with no logic, so
 * the type only carries values between service and client and enforces no relation among them.
 * Company and branch are plain Int32 keys, unlike UnidadMedida, Vehiculo and the series, which
 * travel as whole objects.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfiguracionCargaEntrega
    {

        #region Constructors

        public ConfiguracionCargaEntrega() { }

        #endregion

        #region Declarations
        private Int32 _id;
        /// <summary>
        /// Plain keys: no EmpresaDTO or SucursalDTO is carried, so the caller resolves them
        /// elsewhere. Both are 0 on a new instance.
        /// </summary>
        private Int32 _idEmpresa;
        private Int32 _idSucursal;
        private UnidadMedida _unidadMedida;

        private Vehiculo _vehiculoCliente;

        /// <summary>
        /// Four separate references that may each be null on their own; code that uses, for
        /// example, SerieSurteMaterial must not assume that a set Serie means the others are set
        /// too.
        /// </summary>
        private SerieFolioDocumento _serie;
        private SerieFolioDocumento _serieRegresaMaterial;
        private SerieFolioDocumento _serieRegresa;
        private SerieFolioDocumento _serieSurteMaterial;

        /// <summary>
        /// Logotipo and LogotipoRuta are independent strings; setting one does not fill the other.
        /// </summary>
        private String _logotipo;
        private String _logotipoRuta;

        /// <summary>
        /// Untyped Int32 whose allowed values are not listed in this class; 0 on a new instance.
        /// </summary>
        private Int32 _tipo;

        /// <summary>
        /// Both are single strings whose list format is fixed by the code that writes and reads
        /// them; this class neither splits nor validates them.
        /// </summary>
        private String _tiposComprobantes;
        private String _categoriasExcluir;

        /// <summary>
        /// Every Boolean here starts as false, so a newly built instance has each switch off,
        /// including the ones whose names start with No.
        /// </summary>
        private Boolean _noGenerarOrdenDeCarga;
        private Boolean _imprimirEnPdf;

        private Boolean _noGenerarSalidasPorVenta;
        private Boolean _manejaSalidaEntradaVehiculos;
        private Boolean _vehiculoConEntradaPendiente;
        private Boolean _motivoObligatorio;
        private Boolean _recalcularAlCargar;

        private Boolean _mostrarChoferAyudanteOdometro;
        private Boolean _noMostrarPantallaComprobantesImprimir;
        private Boolean _noRecargarAutomatico;
        /// <summary>
        /// Stored alongside NoRecargarAutomatico, but nothing here ties the two together, rejects
        /// negative values or gives a default other than 0.
        /// </summary>
        private Int32 _minutosParaRecargar;
        private Boolean _marcarImpresa;

        /// <summary>
        /// MandarCorreoCliente and CuerpoCorreoCliente are independent: the body may be null while
        /// the flag is true.
        /// </summary>
        private Boolean _mandarCorreoCliente;
        private String _cuerpoCorreoCliente;

        /// <summary>
        /// Like the other switches, only a stored flag; any effect it has comes from the code that
        /// reads it.
        /// </summary>
        private Boolean _noAfectaNCSaldoFactura;
        
        #endregion

        #region Properties

        /// <summary>
        /// Each DataMember takes its property name as its contract name, so renaming a property
        /// changes what serialized clients expect.
        /// </summary>
        [DataMember]
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public Int32 IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        [DataMember]
        public Int32 IdSucursal
        {
            get { return _idSucursal; }
            set { _idSucursal = value; }
        }
        
        [DataMember]
        public UnidadMedida UnidadMedida
        {
            get { return _unidadMedida; }
            set { _unidadMedida = value; }
        }

        [DataMember]
        public Vehiculo VehiculoCliente
        {
            get { return _vehiculoCliente; }
            set { _vehiculoCliente = value; }
        }

        [DataMember]
        public SerieFolioDocumento Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        [DataMember]
        public SerieFolioDocumento SerieRegresaMaterial
        {
            get { return _serieRegresaMaterial; }
            set { _serieRegresaMaterial = value; }
        }

        [DataMember]
        public SerieFolioDocumento SerieRegresa
        {
            get { return _serieRegresa; }
            set { _serieRegresa = value; }
        }

        [DataMember]
        public SerieFolioDocumento SerieSurteMaterial
        {
            get { return _serieSurteMaterial; }
            set { _serieSurteMaterial = value; }
        }

        [DataMember]
        public String Logotipo
        {
            get { return _logotipo; }
            set { _logotipo = value; }
        }

        [DataMember]
        public String LogotipoRuta
        {
            get { return _logotipoRuta; }
            set { _logotipoRuta = value; }
        }

        [DataMember]
        public Int32 Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        [DataMember]
        public String TiposComprobantes
        {
            get { return _tiposComprobantes; }
            set { _tiposComprobantes = value; }
        }

        [DataMember]
        public String CategoriasExcluir
        {
            get { return _categoriasExcluir; }
            set { _categoriasExcluir = value; }
        }

        [DataMember]
        public Boolean NoGenerarOrdenDeCarga
        {
            get { return _noGenerarOrdenDeCarga; }
            set { _noGenerarOrdenDeCarga = value; }
        }
        
        [DataMember]
        public Boolean ImprimirEnPdf
        {
            get { return _imprimirEnPdf; }
            set { _imprimirEnPdf = value; }
        }

        [DataMember]
        public Boolean NoGenerarSalidasPorVenta
        {
            get { return _noGenerarSalidasPorVenta; }
            set { _noGenerarSalidasPorVenta = value; }
        }
        [DataMember]
        public Boolean ManejaSalidaEntradaVehiculos
        {
            get { return _manejaSalidaEntradaVehiculos; }
            set { _manejaSalidaEntradaVehiculos = value; }
        }
        [DataMember]
        public Boolean VehiculoConEntradaPendiente
        {
            get { return _vehiculoConEntradaPendiente; }
            set { _vehiculoConEntradaPendiente = value; }
        }
        [DataMember]
        public Boolean MotivoObligatorio
        {
            get { return _motivoObligatorio; }
            set { _motivoObligatorio = value; }
        }
        [DataMember]
        public Boolean RecalcularAlCargar
        {
            get { return _recalcularAlCargar; }
            set { _recalcularAlCargar = value; }
        }

        [DataMember]
        public Boolean MostrarChoferAyudanteOdometro
        {
            get { return _mostrarChoferAyudanteOdometro; }
            set { _mostrarChoferAyudanteOdometro = value; }
        }
        [DataMember]
        public Boolean NoMostrarPantallaComprobantesImprimir
        {
            get { return _noMostrarPantallaComprobantesImprimir; }
            set { _noMostrarPantallaComprobantesImprimir = value; }
        }
        [DataMember]
        public Boolean NoRecargarAutomatico
        {
            get { return _noRecargarAutomatico; }
            set { _noRecargarAutomatico = value; }
        }
        [DataMember]
        public Int32 MinutosParaRecargar
        {
            get { return _minutosParaRecargar; }
            set { _minutosParaRecargar = value; }
        }
        [DataMember]
        public Boolean MarcarImpresa
        {
            get { return _marcarImpresa; }
            set { _marcarImpresa = value; }
        }

        [DataMember]
        public Boolean MandarCorreoCliente
        {
            get { return _mandarCorreoCliente; }
            set { _mandarCorreoCliente = value; }
        }
        [DataMember]
        public String CuerpoCorreoCliente
        {
            get { return _cuerpoCorreoCliente; }
            set { _cuerpoCorreoCliente = value; }
        }
        [DataMember]
        public Boolean NoAfectaNCSaldoFactura
        {
            get { return _noAfectaNCSaldoFactura; }
            set { _noAfectaNCSaldoFactura = value; }
        }
        
        #endregion


        
    }
}
