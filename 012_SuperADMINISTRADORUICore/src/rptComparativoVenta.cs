/*
 * Holds the option and filter values for a rptComparativoVenta report: a name, two date ranges, an
 * accumulated range with its CboAcumulado selector, the Contenido and Ordenado1 codes, the
 * Especial flag, and a set of text filters. Only ClienteExcluir calls RaisePropertyChange; every
 * other setter just stores the value. The constructor sets nothing, so dates start null, ints at
 * 0, Especial false and strings null.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptComparativoVenta : PropertyChange   
    {
        private string _clienteExcluir;
        private string _nombreReporte;
        private DateTime? _periodoInicio;
        private DateTime? _periodoFin;
        private DateTime? _periodoInicio2;
        private DateTime? _periodoFin2;
        private int _cboAcumulado;
        private DateTime? _acumuladoInicio;
        private DateTime? _acumuladoFin;
        private int _contenido;
        private int _ordenado1;
        private bool _especial;
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _categoria;
        private string _cliente;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _articulo;

        public rptComparativoVenta()
        {
        }

        /// <summary>
        /// This is the only property in the class whose setter calls RaisePropertyChange.
        /// </summary>
        public string ClienteExcluir
        {
            get { return _clienteExcluir; }
            set { _clienteExcluir = value; RaisePropertyChange("ClienteExcluir"); }
        }

        /// <summary>
        /// From this property on, setters store the value without calling RaisePropertyChange, so
        /// changes raise no property change.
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
        /// <summary>
        /// PeriodoInicio2 and PeriodoFin2 form a second date range stored beside the first. Each
        /// bound is nullable on its own, and nothing here checks that both are set or that the
        /// start comes before the end.
        /// </summary>
        public DateTime? PeriodoInicio2
        {
            get { return _periodoInicio2; }
            set { _periodoInicio2 = value; }
        }
        public DateTime? PeriodoFin2
        {
            get { return _periodoFin2; }
            set { _periodoFin2 = value; }
        }
        /// <summary>
        /// CboAcumulado, Contenido and Ordenado1 are plain ints with no meaning defined in this
        /// class. Each defaults to 0.
        /// </summary>
        public int CboAcumulado
        {
            get { return _cboAcumulado; }
            set { _cboAcumulado = value;}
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
            set { _contenido = value;}
        }

        public int Ordenado1
        {
            get { return _ordenado1; }
            set { _ordenado1 = value;}
        }
        public bool Especial
        {
            get { return _especial; }
            set { _especial = value; }
        }
        /// <summary>
        /// Empresa and Sucursal are strings here, not the EmpresaDTO and SucursalDTO used by
        /// rptProgramacionCheque, so whatever text the caller supplies is kept unchanged.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value;}
        }
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value;}
        }
        public string TipoComprobante
        {
            get { return _tipoComprobante; }
            set { _tipoComprobante = value;}
        }
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value;}
        }
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value;}
        }
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value;}
        }
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value;}
        }
        public string Trabajador
        {
            get { return _trabajador; }
            set { _trabajador = value;}
        }
        public string Articulo
        {
            get { return _articulo; }
            set { _articulo = value;}
        }
    }
}
