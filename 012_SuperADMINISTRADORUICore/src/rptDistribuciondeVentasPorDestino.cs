/*
 * Carries the options for a sales distribution report. These are text filters for voucher type,
 * concept, users, currency, account, series, driver, vehicle, category, seller, client, company
 * and branch, plus the display flags Pastel, Barra and Puntos, grouping flags, ordering codes, a
 * date range, check data and a list of line filters. Every setter stores the value and calls
 * RaisePropertyChange with the property name. The class only holds these choices: it validates
 * none of them and builds no query itself.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptDistribuciondeVentasPorDestino : PropertyChange
    {

        /// <summary>
        /// Filters such as TipoComprobanteVentas are held as plain text rather than as the related
        /// objects, and each starts null.
        /// </summary>
        private string _tipoComprobanteVentas;
        public string TipoComprobanteVentas
        {
            get { return _tipoComprobanteVentas; }
            set { _tipoComprobanteVentas = value; RaisePropertyChange("TipoComprobanteVentas"); }
        }

        private string _conceptoEntradaSalida;

        public string ConceptoEntradaSalida
        {
            get { return _conceptoEntradaSalida; }
            set { _conceptoEntradaSalida = value; RaisePropertyChange("ConceptoEntradaSalida"); }
        }

        private string _usuarioAplica;
        public string UsuarioAplica
        {
            get { return _usuarioAplica; }
            set { _usuarioAplica = value; RaisePropertyChange("UsuarioAplica"); }
        }

        private string _moneda;
        public string Moneda
        {
            get { return _moneda; }
            set { _moneda = value; RaisePropertyChange("Moneda"); }
        }

        private string _cuentaVenta;

        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set { _cuentaVenta = value; RaisePropertyChange("CuentaVenta"); }
        }

        private string _serie;
        public string Serie
        {
            get { return _serie; }
            set { _serie = value; RaisePropertyChange("Serie"); }
        }

        private string _chofer;
        public string Chofer
        {
            get { return _chofer; }
            set { _chofer = value; RaisePropertyChange("Chofer"); }
        }

        /// <summary>
        /// Usuario is separate from UsuarioAplica; the two are independent strings.
        /// </summary>
        private string _usuario;
        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; RaisePropertyChange("Usuario"); }
        }

        private string _vehiculo;
        public string Vehiculo
        {
            get { return _vehiculo; }
            set { _vehiculo = value; RaisePropertyChange("Vehiculo"); }
        }

        /// <summary>
        /// Pastel, Barra and Puntos are independent booleans; nothing here stops more than one from
        /// being true or all from being false.
        /// </summary>
        private bool _pastel;
        public bool Pastel
        {
            get { return _pastel; }
            set { _pastel = value; RaisePropertyChange("Pastel"); }
        }

        private bool _barra;
        public bool Barra
        {
            get { return _barra; }
            set { _barra = value; RaisePropertyChange("Barra"); }
        }

        private bool _puntos;
        public bool Puntos
        {
            get { return _puntos; }
            set { _puntos = value; RaisePropertyChange("Puntos"); }
        }

        /// <summary>
        /// TCategoria, TLinea and TVendedor are likewise independent flags, each false until set.
        /// </summary>
        private bool _tCategoria;
        public bool TCategoria
        {
            get { return _tCategoria; }
            set { _tCategoria = value; RaisePropertyChange("TCategoria"); }
        }

        private bool _tLinea;
        public bool TLinea
        {
            get { return _tLinea; }
            set { _tLinea = value; RaisePropertyChange("TLinea"); }
        }

        private bool _tVendedor;
        public bool TVendedor
        {
            get { return _tVendedor; }
            set { _tVendedor = value; RaisePropertyChange("TVendedor"); }
        }

        /// <summary>
        /// Categoria and Vendedor are text filters separate from the TCategoria and TVendedor
        /// flags, so setting one does not change the other.
        /// </summary>
        private string _categoria;
        public string Categoria
        {
            get { return _categoria; }
            set { _categoria = value; RaisePropertyChange("Categoria"); }
        }

        private string _vendedor;
        public string Vendedor
        {
            get { return _vendedor; }
            set { _vendedor = value; RaisePropertyChange("Vendedor"); }
        }

        private string _cliente;
        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; RaisePropertyChange("Cliente"); }
        }

        private string _empresa;
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; RaisePropertyChange("Empresa"); }
        }

        private string _sucursal;
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; RaisePropertyChange("Sucursal"); }
        }

        /// <summary>
        /// NombreReporte is stored as given and not derived from the other options.
        /// </summary>
        private string _nombreReporte;

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }

        /// <summary>
        /// Contenido and Tipo are plain ints that start at zero with no range check, and this class
        /// gives them no fixed set of values.
        /// </summary>
        private int _contenido;

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; RaisePropertyChange("Contenido"); }
        }

        private int _tipo;

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; RaisePropertyChange("Tipo"); }
        }

        private string _folio;

        public string Folio
        {
            get { return _folio; }
            set { _folio = value; RaisePropertyChange("Folio"); }
        }

        /// <summary>
        /// ImporteCheque and NumeroCheque are strings, so no amount parsing or format check happens
        /// here; an amount such as 1,250.00 stays exactly as typed.
        /// </summary>
        private string _importeCheque;

        public string ImporteCheque
        {
            get { return _importeCheque; }
            set { _importeCheque = value; RaisePropertyChange("ImporteCheque"); }
        }

        private string _numeroCheque;

        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set { _numeroCheque = value; RaisePropertyChange("NumeroCheque"); }
        }

        private string _banco;

        public string Banco
        {
            get { return _banco; }
            set { _banco = value; RaisePropertyChange("Banco"); }
        }

        /// <summary>
        /// FechaFin and FechaInicio are nullable, so either can be null on its own, and nothing
        /// checks that FechaInicio comes before FechaFin.
        /// </summary>
        private DateTime? _fechaFin;

        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; RaisePropertyChange("FechaFin"); }
        }

        private DateTime? _fechaInicio;
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; RaisePropertyChange("FechaInicio"); }
        }

        /// <summary>
        /// Ordenado, OrdenadoUno and OrdenadoDos are three separate int codes starting at zero, and
        /// nothing prevents them from holding the same value.
        /// </summary>
        private int _ordenado;
        public int Ordenado { get { return _ordenado; } set { _ordenado = value; RaisePropertyChange("Ordenado"); } }

        private int _ordenadoUno;
        public int OrdenadoUno { get { return _ordenadoUno; } set { _ordenadoUno = value; RaisePropertyChange("OrdenadoUno"); } }

        private int _ordenadoDos;
        public int OrdenadoDos { get { return _ordenadoDos; } set { _ordenadoDos = value; RaisePropertyChange("OrdenadoDos"); } }

        /// <summary>
        /// LineasFiltro starts null. The setter raises "LineasFiltro" only when the whole list is
        /// replaced, since List&lt;string&gt; raises no event when items are added or removed.
        /// </summary>
        private List<string> _lineasFiltro;
        public List<string> LineasFiltro { get { return _lineasFiltro; } set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); } }

    }
}
