/*
 * Carries the options for one report run: the report name, an optional date, content and ordering
 * codes, page-break flags, and text filters for company, branch, voucher type, series, folio,
 * customer, seller, socioeconomic level, currency, driver, helper and article category, type and
 * name. It also holds a settlement state, the user who prepares the report, a StrWhere text, a
 * date-range label and a report type. Each member is a plain serializable get/set with no checks
 * or derived values.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptVentasBonosUI
    {
        private string _nombreReporte;
        /// <summary>
        /// Fecha is nullable and reads null on a new instance until a caller sets it.
        /// </summary>
        private DateTime? _fecha;
        /// <summary>
        /// Contenido and Orden are plain integers with no range check, and both start at 0.
        /// </summary>
        private Int32 _contenido;
        private int _orden;
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal both default to false on a new instance.
        /// </summary>
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;

        /// <summary>
        /// Every filter value is a string, Serie and Folio included, so a numeric folio arrives as
        /// text and null means the caller never set it.
        /// </summary>
        private String _empresa;
        private String _sucursal;
        private String _tipoComprobante;
        private String _serie;
        private String _folio;
        /// <summary>
        /// EstadoLiquidacion is the only integer filter. It defaults to 0 and accepts any Int32.
        /// </summary>
        private Int32 _estadoLiquidacion;
        private String _cliente;
        private String _vendedor;
        private String _nivelSocioEconomico;
        private String _moneda;
        private String _chofer;
        private String _ayudante;
        private String _categoriaArticulo;
        private String _tipoArticulo;
        private String _articulo;
        private String _usuarioElabora;
        /// <summary>
        /// StrWhere is stored as free text, and this class does not build it from the other
        /// filters.
        /// </summary>
        private String _strWhere;

        /// <summary>
        /// RangoFechas is text and independent of Fecha, so setting one does not change the other.
        /// </summary>
        private String _rangoFechas;
        /// <summary>
        /// An unset TipoReporte holds the enum's zero value, which is what default gives even when
        /// no named member equals zero.
        /// </summary>
        private enumTipoReporteComisionesVentasEntregadas _tipoReporte;

        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        [DataMember]
        public DateTime? Fecha
        {
            get { return _fecha;}
            set { _fecha = value; }
        }
        [DataMember]
        public Int32 Contenido
        {
            get { return _contenido;}
            set { _contenido = value; }
        }
        [DataMember]
        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }
        [DataMember]
        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        [DataMember]
        public String Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public String TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        [DataMember]
        public String Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public String Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public Int32 EstadoLiquidacion
        {
            get { return _estadoLiquidacion; }
            set { _estadoLiquidacion = value; }
        }
        [DataMember]
        public String Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public String Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        [DataMember]
        public String NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set { _nivelSocioEconomico = value; }
        }
        [DataMember]
        public String Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public String Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        [DataMember]
        public String Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }
        [DataMember]
        public String CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; }
        }
        [DataMember]
        public String TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        [DataMember]
        public String Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public String UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public String StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public String RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
        [DataMember]
        public enumTipoReporteComisionesVentasEntregadas TipoReporte
        {
            get { return _tipoReporte; }
            set { _tipoReporte = value; }
        }
    }
}
