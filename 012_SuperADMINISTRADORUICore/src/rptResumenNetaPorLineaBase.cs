/*
 * Holds the filter and layout choices for a report: PeriodoInicio/PeriodoFin and
 * AcumuladoInicio/AcumuladoFin date ranges, a Contenido selection, three Ordenado slots and
 * SaltoEmpresa/SaltoSucursal flags. It also carries text filters such as Empresa, Sucursal, Serie,
 * Folio, Cliente, Articulo and sublinea1 to sublinea5. Although it derives from PropertyChange,
 * every property is a plain get/set over its field with no RaisePropertyChange call.
 * rptResumenVentasNetaPorLinea inherits all of it and adds only an empty constructor.
 */
using System;
using System.ServiceModel.DomainServices.Client;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptResumenNetaPorLineaBase : PropertyChange
    {
        #region Propiedades
        /// <summary>
        /// Report name carried with the filters. Nothing here sets it, so it is null until
        /// assigned.
        /// </summary>
        private string _nombreReporte;

        /// <summary>
        /// Nullable, so null marks a bound that has not been chosen. Start and end are independent
        /// properties.
        /// </summary>
        private DateTime? _periodoInicio;

        private DateTime? _periodoFin;

        /// <summary>
        /// Defaults to 0 until set, as do Contenido, the three Ordenado fields, EstadoSAT and
        /// cboLineaSublinea.
        /// </summary>
        private int _cboAcumulado;

        private DateTime? _acumuladoInicio;

        private DateTime? _acumuladoFin;

        private int _contenido;

        /// <summary>
        /// Three ordering slots kept as separate ints rather than a list, so each order key is
        /// identified by its position, 1 to 3.
        /// </summary>
        private int _ordenado1;

        private int _ordenado2;

        private int _ordenado3;

        /// <summary>
        /// Flags default to false.
        /// </summary>
        private bool _saltoEmpresa;

        private bool _saltoSucursal;

        private bool _especial;

        /// <summary>
        /// Text filters default to null, not to an empty string, so null and an empty string are
        /// distinct values here.
        /// </summary>
        private string _empresa;

        private string _sucursal;

        private string _tipoComprobante;

        private string _serie;

        private string _folio;

        /// <summary>
        /// Kept as an int, unlike the string filters around it.
        /// </summary>
        private int _estadoSAT;

        private string _cliente;

        private string _moneda;

        private string _vendedor;

        private string _trabajador;

        private string _articulo;

        private string _cuentaInventario;

        private int _cboLineaSublinea;

        /// <summary>
        /// Five fixed subline slots. Nothing here limits which ones are filled or in what order.
        /// </summary>
        private string _sublinea1;

        private string _sublinea2;

        private string _sublinea3;

        private string _sublinea4;

        private string _sublinea5;

        #endregion

        #region Constructor
        /// <summary>
        /// Leaves every field at its default: null strings and dates, 0 ints and false flags.
        /// </summary>
        public rptResumenNetaPorLineaBase()
        {
        }
        #endregion

        #region "Propiedades del Reporte"

        /// <summary>
        /// Setters here only assign. No RaisePropertyChange call is made, so none of these changes
        /// reaches that base-class method.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        public DateTime? PeriodoInicio
        {
            get { return _periodoInicio; }
            set { _periodoInicio = value; }
        }

        public DateTime? PeriodoFin
        {
            get { return _periodoFin; }
            set { _periodoFin = value; }
        }

        public int CboAcumulado
        {
            get { return _cboAcumulado; }
            set { _cboAcumulado = value; }
        }

        public DateTime? AcumuladoInicio
        {
            get { return _acumuladoInicio; }
            set { _acumuladoInicio = value; }
        }

        public DateTime? AcumuladoFin
        {
            get { return _acumuladoFin; }
            set { _acumuladoFin = value; }
        }

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; }
        }

        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; }
        }

        public int Ordenado3
        {
            get { return _ordenado3; }
            set { _ordenado3 = value; }
        }

        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }

        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        public bool Especial
        {
            get { return _especial; }
            set { _especial = value; }
        }

        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value; }
        }

        public string Serie
        {
            get { return _serie; }
            set { _serie = value; }
        }

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; }
        }

        public int EstadoSAT
        {
            get { return _estadoSAT; }
            set { _estadoSAT = value; }
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }

        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }

        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }

        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }

        public string CuentaInventario
        {
            get { return _cuentaInventario; }
            set { _cuentaInventario = value; }
        }

        /// <summary>
        /// The lower-case names cboLineaSublinea and sublinea1 to sublinea5 are the public names as
        /// written, so anything referring to them by name must use that case.
        /// </summary>
        public int cboLineaSublinea
        {
            get { return _cboLineaSublinea; }
            set { _cboLineaSublinea = value; }
        }

        public string sublinea1
        {
            get { return _sublinea1; }
            set { _sublinea1 = value; }
        }

        public string sublinea2
        {
            get { return _sublinea2; }
            set { _sublinea2 = value; }
        }

        public string sublinea3
        {
            get { return _sublinea3; }
            set { _sublinea3 = value; }
        }

        public string sublinea4
        {
            get { return _sublinea4; }
            set { _sublinea4 = value; }
        }

        public string sublinea5
        {
            get { return _sublinea5; }
            set { _sublinea5 = value; }
        }

        #endregion
    }

    /// <summary>
    /// Subclass with no members beyond an empty constructor. It shares the whole base filter set.
    /// </summary>
    public class rptResumenVentasNetaPorLinea : rptResumenNetaPorLineaBase
    {
        #region Constructor
        public rptResumenVentasNetaPorLinea()
        {
        }
        #endregion
    }
}
