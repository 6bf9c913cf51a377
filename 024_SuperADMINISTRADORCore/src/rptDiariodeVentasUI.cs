/*
 * Carries the parameters for the daily sales report: name, date range, content code, three sort
 * settings, page breaks by company, branch and voucher, a long set of text filters and display
 * options, the preparing user, a date range caption and a prebuilt filter string. Every property
 * is a data contract member with a direct backing field, so the whole parameter set can be
 * serialized and rebuilt as one object. No property validates its input or derives one value from
 * another.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptDiariodeVentasUI
    {
        #region miembros privados
        /// <summary>
        /// The report name is free text and is not tied to any of the options below.
        /// </summary>
        private string _nombreReporte;
        /// <summary>
        /// The two dates are not compared here. An inverted range is stored as given, and dates
        /// that are never set hold DateTime.MinValue.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, OrdenadoPor, TercerPor and Orden are int codes with no range check, and each
        /// is 0 until set.
        /// </summary>
        private int _contenido;
        private int _ordenadoPor;
        private int _tercerPor;
        private int _orden;
        /// <summary>
        /// These are three independent page-break flags, each false until set, and any combination
        /// is allowed.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private bool _saltoComprobante;
        /// <summary>
        /// The filter values from here on are strings, so numeric keys such as Folio travel as text
        /// and are not parsed here.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        /// <summary>
        /// EstadoSAT is an int filter and is 0 when unset.
        /// </summary>
        private int _estadoSAT;
        private string _cliente;
        private string _moneda;
        /// <summary>
        /// Vendedor, Trabajador and Atendio are three separate person filters; setting one does not
        /// fill the others.
        /// </summary>
        private string _vendedor;
        private string _trabajador;
        private string _atendio;
        private string _articulo;
        /// <summary>
        /// Subtotal is held as text, not as a decimal, like the other option fields around it.
        /// </summary>
        private string _subtotal;
        private string _cuentaInventario;
        /// <summary>
        /// Font type and size are also strings, so nothing checks that a size is numeric.
        /// </summary>
        private string _tipoLetra;
        private string _tamanoLetra;
        private string _lineaMayor;
        /// <summary>
        /// These three options are strings rather than booleans, unlike NoIncluirFacturasTicket
        /// below, so readers must interpret their text themselves.
        /// </summary>
        private string _soloFacturarEnRojo;
        private string _noFacturasEnRojo;
        private string _nCenPositivo;
        private string _usuarioElabora;
        /// <summary>
        /// CuentaVenta and CuentaInventario are separate account filters, both stored as text.
        /// </summary>
        private string _cuentaVenta;
        private string _codigoNomina;
        /// <summary>
        /// This is the only bool option among the filters, and it is false until set.
        /// </summary>
        private bool _noIncluirFacturasTicket;
        /// <summary>
        /// An int option that is 0 until set, while CodigoNomina above is text.
        /// </summary>
        private int _clientesNomina;
        private string _categoria;
        /// <summary>
        /// A caption that is not built from FechaInicio or FechaFin, so it can disagree with them
        /// if only one side is updated.
        /// </summary>
        private string _rangoFechas;
        /// <summary>
        /// Stored exactly as given and not regenerated when the individual filter properties
        /// change, so it and those fields can get out of step.
        /// </summary>
        private string _strWhere;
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
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; }
        }
        [DataMember]
        public int TercerPor
        {
            get { return _tercerPor; }
            set { _tercerPor = value; }
        }
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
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
        public bool SaltoComprobante
        {
            get { return _saltoComprobante; }
            set { _saltoComprobante = value; }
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
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        [DataMember]
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        [DataMember]
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }
        [DataMember]
        public string Atendio
        {
            get { return _atendio; }
            set { _atendio = value; }
        }
        [DataMember]
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
        [DataMember]
        public string Subtotal
        {
            get { return _subtotal; }
            set { _subtotal = value; }
        }
        [DataMember]
        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }
        [DataMember]
        public string TipoLetra
        {
            get { return _tipoLetra; }
            set { _tipoLetra = value; }
        }
        [DataMember]
        public string TamanoLetra
        {
            get { return _tamanoLetra; }
            set { _tamanoLetra = value; }
        }
        [DataMember]
        public string LineaMayor
        {
            get { return _lineaMayor; }
            set { _lineaMayor = value; }
        }
        [DataMember]
        public string SoloFacturarEnRojo
        {
            get { return _soloFacturarEnRojo; }
            set { _soloFacturarEnRojo = value; }
        }
        [DataMember]
        public string NoFacturasEnRojo
        {
            get { return _noFacturasEnRojo; }
            set { _noFacturasEnRojo = value; }
        }
        [DataMember]
        public string NCenPositivo
        {
            get { return _nCenPositivo; }
            set { _nCenPositivo = value; }
        }
        [DataMember]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; }
        }
        [DataMember]
        public string CodigoNomina
        {
            get { return _codigoNomina; }
            set { _codigoNomina = value; }
        }
        [DataMember]
        public bool NoIncluirFacturasTicket
        {
            get { return _noIncluirFacturasTicket; }
            set { _noIncluirFacturasTicket = value; }
        }
        [DataMember]
        public int ClientesNomina
        {
            get { return _clientesNomina; }
            set { _clientesNomina = value; }
        }
        [DataMember]
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }
        #endregion
    }
}
