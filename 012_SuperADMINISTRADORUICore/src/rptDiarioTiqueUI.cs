namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Clase contenedora de propiedades para el filtrado de los reportes
    /// </summary>
    public class rptDiarioTiqueUI : PropertyChange
    {
        /// <summary>
        /// Filters start at defaults: null strings, zero codes, false flags and DateTime.MinValue
        /// dates.
        /// </summary>
        public rptDiarioTiqueUI() { }

        #region Reportes Diario de Tiques

        private string _nombreReporte;
        /// <summary>
        /// Obtiene o establece nombre del filtrado de reporte.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Fecha inicio
        /// </summary>
        private System.DateTime _fechaInicio;
        /// <summary>
        /// No check keeps FechaInicio on or before FechaFin.
        /// </summary>
        public System.DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        /// <summary>
        /// Fecha fin
        /// </summary>
        private System.DateTime _fechaFin;
        public System.DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        /// <summary>
        /// Contenido is an integer code interpreted by the report consumer.
        /// </summary>
        private int _contenido;

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _orden;

        /// <summary>
        /// Crecientes ó Decrecientes
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; RaisePropertyChange("Orden"); }
        }
        private int _ordenadoPor;

        /// <summary>
        /// Nombre, PrecioX, Clave, ArticuloId.
        /// </summary>
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; RaisePropertyChange("OrdenadoPor"); }
        }

        private bool _saltoEmpresa;

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags; setting one does not change the
        /// other.
        /// </summary>
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; RaisePropertyChange("SaltoEmpresa"); }
        }

        private bool _saltoSucursal;

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; RaisePropertyChange("SaltoSucursal"); }
        }

        private string _empresa;
        /// <summary>
        /// Obtiene o establece la Empresa para filtrado.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        #region Sucursal

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        #endregion

        #region Serie

        /// <summary>
        /// Serie and Folio sit beside SerieTique and FolioTique as separate text filters, and
        /// nothing here keeps them in step.
        /// </summary>
        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        #endregion

        #region SerieTique

        private string _serieTique;
        /// <summary>
        /// Obtiene o establece la Serie del tique para filtrado.
        /// </summary>
        public string SerieTique
        {
            get { return _serieTique; }
            set { _serieTique = value; RaisePropertyChange("SerieTique"); }
        }

        #endregion

        #region Folio

        private string _folio;
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        #endregion

        #region FolioTique

        private string _folioTique;
        /// <summary>
        /// Obtiene o establece el Folio del tique para filtrado.
        /// </summary>
        public string FolioTique
        {
            get { return _folioTique; }
            set { _folioTique = value; RaisePropertyChange("FolioTique"); }
        }

        #endregion

        private int _estadoFacturacion;
        /// <summary>
        /// EstadoFacturacion and EstadoSAT are integer codes; zero is the default when unset.
        /// </summary>
        public int EstadoFacturacion
        {
            get { return _estadoFacturacion; }
            set { _estadoFacturacion = value; RaisePropertyChange("EstadoFacturacion"); }
        }


        private int _estadoSAT;
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; RaisePropertyChange("EstadoSAT"); }
        }

        #region Vendedor

        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        #endregion

        #region Trabajador

        private string _trabajador;
        /// <summary>
        /// Obtiene o establece trabajador para filtrado.
        /// </summary>
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; RaisePropertyChange("Trabajador"); }
        }

        #endregion

        #region UsuarioElabora

        private string _usuarioElabora;
        /// <summary>
        /// Obtiene ó establece el usuario incial o final del rango inicial de Usuario que elabora para filtrado
        /// </summary>
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; RaisePropertyChange("UsuarioElabora"); }
        }

        #endregion


        private string _strWhere;
        /// <summary>
        /// Obtiene ó establece el Where de los filtros para el procedimiento almacenado
        /// </summary>
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; RaisePropertyChange("StrWhere"); }
        }

        private string _rangoFechas;
        /// <summary>
        /// RangoFechas is free text and is not derived from FechaInicio and FechaFin, so callers
        /// must keep the two consistent.
        /// </summary>
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; RaisePropertyChange("RangoFechas"); }
        }

        #endregion
    }
}
