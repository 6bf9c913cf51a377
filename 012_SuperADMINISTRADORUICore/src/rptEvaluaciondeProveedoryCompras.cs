/*
 * Holds the filter and layout choices for a report as one parameter object. Only ClienteExcluir
 * calls RaisePropertyChange when set; every other property just assigns its field, so views bound
 * to them are not told of later changes. The class does no validation or computation, and the code
 * that runs the report decides what each value means.
 */
using System;
namespace SuperADMINISTRADOR.UI.Core
{
    public class rptEvaluaciondeProveedoryCompras : PropertyChange
    {
        /// <summary>
        /// The only property here that sends a change notice; its string is stored unparsed, so any
        /// list format inside it is left to the reader.
        /// </summary>
        private string _clienteExcluir;
        public string ClienteExcluir
        {
            get { return _clienteExcluir; }
            set
            {
                _clienteExcluir = value;
                RaisePropertyChange("ClienteExcluir");
            }
        }
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        /// <summary>
        /// Period bounds are nullable, so null means the bound has not been chosen; a start later
        /// than its end is not rejected here.
        /// </summary>
        private DateTime? _periodoInicio;
        public DateTime? PeriodoInicio
        {
            get { return _periodoInicio; }
            set { _periodoInicio = value; }
        }
        private DateTime? _periodoFin;
        public DateTime? PeriodoFin
        {
            get { return _periodoFin; }
            set { _periodoFin = value; }
        }
        /// <summary>
        /// A second, independent period pair that neither derives from nor constrains the first
        /// one.
        /// </summary>
        private DateTime? _periodoInicio2;
        public DateTime? PeriodoInicio2
        {
            get { return _periodoInicio2; }
            set { _periodoInicio2 = value; }
        }
        private DateTime? _periodoFin2;
        public DateTime? PeriodoFin2
        {
            get { return _periodoFin2; }
            set { _periodoFin2 = value; }
        }
        /// <summary>
        /// CboAcumulado, Contenido, Ordenado1 and Ordenado2 are plain ints that start at 0; no
        /// range is checked, and their meaning depends entirely on the code that reads them.
        /// </summary>
        private int _cboAcumulado;
        public int CboAcumulado
        {
            get { return _cboAcumulado; }
            set { _cboAcumulado = value; }
        }
        /// <summary>
        /// Accumulated bounds are nullable like the period bounds and are stored whatever value
        /// CboAcumulado holds; nothing here links the two.
        /// </summary>
        private DateTime? _acumuladoInicio;
        public DateTime? AcumuladoInicio
        {
            get { return _acumuladoInicio; }
            set { _acumuladoInicio = value; }
        }
        private DateTime? _acumuladoFin;
        public DateTime? AcumuladoFin
        {
            get { return _acumuladoFin; }
            set { _acumuladoFin = value; }
        }
        private int _contenido;
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        private int _ordenado1;
        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value; }
        }
        private int _ordenado2;
        public int Ordenado2
        {
            get { return _ordenado2; }
            set { _ordenado2 = value; }
        }
        /// <summary>
        /// False until set; no other property reads it inside this class.
        /// </summary>
        private bool _especial;
        public bool Especial
        {
            get { return _especial; }
            set { _especial = value; }
        }
        /// <summary>
        /// The remaining filters are strings that start as null; the class does not trim, split or
        /// check them, so an empty string and null stay distinct values for the report code to
        /// handle.
        /// </summary>
        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        private string _tipoComprobante1;
        public string TipoComprobante1
        {
            get { return _tipoComprobante1; }
            set { _tipoComprobante1 = value; }
        }
        private string _tipoComprobante2;
        public string TipoComprobante2
        {
            get { return _tipoComprobante2; }
            set { _tipoComprobante2 = value; }
        }
        private string _tipoComprobante3;
        public string TipoComprobante3
        {
            get { return _tipoComprobante3; }
            set { _tipoComprobante3 = value; }
        }
        private string _categoria;
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; }
        }
        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }
        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; }
        }
        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; }
        }
        private string _trabajador;
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value; }
        }
        private string _articulo;
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value; }
        }
    }
}
