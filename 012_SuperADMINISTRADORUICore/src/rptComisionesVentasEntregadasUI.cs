/*
 * Holds the filters and layout choices for a sales-commission report. These are a report name, a
 * date range, integer content and sort options, and two page-break flags. It also carries text
 * filters for company, branch, document, customer, currency, Chofer, Ayudante and articles, an
 * integer SAT status, a where text, a date-range caption and the report type. Every setter except
 * TipoReporte's stores the value and passes its property name to RaisePropertyChange. The class
 * only carries values; it neither validates them nor derives one from another.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptComisionesVentasEntregadasUI : PropertyChange
    {
        #region Campos

        private string _nombreReporte;
        /// <summary>
        /// Both dates are non-nullable, so an unset bound reads as DateTime.MinValue. Nothing here
        /// checks that FechaInicio is on or before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, Orden and OrdenadoPor are bare integers, each 0 until set, with no range
        /// check.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor;
        /// <summary>
        /// Both break flags default to false.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// These filters, through UsuarioElabora, are kept as text rather than as DTOs or ids; each
        /// is null until set.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        /// <summary>
        /// Unlike the other document filters this one is an integer, 0 until set.
        /// </summary>
        private int _estadoSAT;
        private string _cliente;
        private string _nivelSocioEconomico;
        private string _moneda;
        private string _chofer;
        private string _ayudante;
        private string _categoriaArticulo;
        private string _tipoArticulo;
        private string _articulo;
        private string _usuarioElabora;
        /// <summary>
        /// The class does not build this text from the filters above; it holds only what a caller
        /// assigns.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// A separate caption string: setting FechaInicio or FechaFin does not update it.
        /// </summary>
        private string _rangoFechas;
        /// <summary>
        /// Holds the report type; its property alone raises no notification.
        /// </summary>
        private enumTipoReporteComisionesVentasEntregadas _tipoReporte;
        #endregion Fin de Campos

        #region Constructor

        /// <summary>
        /// The constructor sets nothing, so every field starts at its type's default: null strings,
        /// 0 integers, false flags, DateTime.MinValue dates and the enum's zero value.
        /// </summary>
        public rptComisionesVentasEntregadasUI()
        { 
        }

        #endregion Fin de Constructor

        #region Propiedades

        /// <summary>
        /// Like every notifying setter here, it calls RaisePropertyChange even when the new value
        /// equals the old one.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        /// <summary>
        /// Kept apart from Orden; the two are stored independently with no link between them.
        /// </summary>
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set
            {
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }
        public string Empresa
        {
            get { return _empresa; }
            set
            {
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }
        public string Serie
        {
            get { return _serie; }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }
        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        /// <summary>
        /// Takes any integer; no set of valid states is enforced here.
        /// </summary>
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set
            {
                _estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
        }
        public string Cliente
        {
            get { return _cliente; }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }
        public string NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set
            {
                _nivelSocioEconomico = value;
                RaisePropertyChange("NivelSocioEconomico");
            }
        }
        public string Moneda
        {
            get { return _moneda; }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }
        public string Chofer
        {
            get { return _chofer; }
            set
            {
                _chofer = value;
                RaisePropertyChange("Chofer");
            }
        }
        public string Ayudante
        {
            get { return _ayudante; }
            set
            {
                _ayudante = value;
                RaisePropertyChange("Ayudante");
            }
        }
        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set
            {
                _categoriaArticulo = value;
                RaisePropertyChange("CategoriaArticulo");
            }
        }
        public string TipoArticulo
        {
            get { return _tipoArticulo; }
            set
            {
                _tipoArticulo = value;
                RaisePropertyChange("TipoArticulo");
            }
        }
        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set
            {
                _rangoFechas = value;
                RaisePropertyChange("RangoFechas");
            }
        }
        /// <summary>
        /// Its setter stores the value without calling RaisePropertyChange, so a change of report
        /// type is not announced to listeners.
        /// </summary>
        public enumTipoReporteComisionesVentasEntregadas TipoReporte
        {
            get { return _tipoReporte; }
            set
            {
                _tipoReporte = value;
            }
        }

        #endregion Fin de Propidades
    }
}
