/*
 * Carries the parameters chosen for the commissions report on delivered sales: report name, date
 * range, content and sort codes, page-break flags, one text filter per field, the preparing user,
 * a prebuilt filter string and a report type. Each property is a data contract member that maps
 * straight to its backing field, so the whole set can cross a serialization boundary as one
 * object. Nothing here checks the values or keeps related fields consistent with each other.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptComisionesVentasEntregadasUI
    {
        #region miembros privados
        private string _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin are not compared, so an end before the start is stored as
        /// given; dates that are never set hold DateTime.MinValue.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, Orden and OrdenadoPor are plain int codes with no range check, and each is 0
        /// until set.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor;
        /// <summary>
        /// Both break flags are false when not assigned.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// The filters from here on are free text. This includes Folio, which is a string in this
        /// class rather than a number, so it is not parsed here.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        /// <summary>
        /// EstadoSAT is the only numeric filter, and it is 0 when unset.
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
        /// Stored exactly as given with no parsing. It sits apart from the individual filter fields
        /// and is not rebuilt when they change, so it can disagree with them.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// A text form of the range that is not derived from FechaInicio or FechaFin, so the two
        /// can differ if only one side is updated.
        /// </summary>
        private string _rangoFechas;
        /// <summary>
        /// When never assigned, this holds the enum's zero value.
        /// </summary>
        private enumTipoReporteComisionesVentasEntregadas _tipoReporte;
        #endregion

        #region Propiedades
        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }
        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }
        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; }
        }
        [DataMember]
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }
        [DataMember]
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }
        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }
        [DataMember]
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }
        [DataMember]
        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }
        [DataMember]
        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; }
        }
        [DataMember]
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        [DataMember]
        public string NivelSocioEconomico
        {
            get { return _nivelSocioEconomico; }
            set { _nivelSocioEconomico = value; }
        }
        [DataMember]
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public string Chofer
        {
            get { return _chofer; }
            set { _chofer = value; }
        }
        [DataMember]
        public string Ayudante
        {
            get { return _ayudante; }
            set { _ayudante = value; }
        }
        [DataMember]
        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set { _categoriaArticulo = value; }
        }
        [DataMember]
        public string TipoArticulo
        {
            get { return _tipoArticulo; }
            set { _tipoArticulo = value; }
        }
        [DataMember]
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }
        [DataMember]
        public string RangoFechas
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
        #endregion
    }
}
