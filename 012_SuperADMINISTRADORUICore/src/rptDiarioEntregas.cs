/*
 * Collects the filter and option values for a report, bound to a screen through property-change
 * notifications. Its fields fall into text filters (guide number, courier, users, currency, sales
 * account, series, driver, vehicle), chart-type flags, totals-by flags, extra filters, a nullable
 * date range, three ordering codes and a list of line filters. Every setter stores its value and
 * then calls RaisePropertyChange with the property's name. The class does no validation,
 * derivation or cross-checking between values. Whatever reads it must therefore cope with null
 * strings, unset dates and any mix of flags.
 */
using System;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// Every value starts at its default: strings and LineasFiltro are null, flags are false, the
    /// ints are 0 and both dates are null. A freshly built instance therefore means "nothing
    /// selected".
    /// </summary>
    public class rptDiarioEntregas : PropertyChange
    {
        #region atributos
        //Filtros
        private string _numeroGuia;
        private string _paqueteria;
        private string _usuarioCaptura;
        private string _usuarioAplica;
        private string _moneda;
        private string _cuentaVenta;
        private string _serie;
        private string _chofer;
        private string _usuario;
        private string _vehiculo;

        #region Tipo de Grafico
        /// <summary>
        /// The three chart-type flags are independent booleans, so nothing here stops more than one
        /// from being true or all three from being false. Exclusivity, if wanted, has to come from
        /// the bound controls.
        /// </summary>
        private bool _pastel;
        private bool _barra;
        private bool _puntos;
        #endregion
        #region Totales Por
        /// <summary>
        /// The totals-by flags are likewise separate booleans with no rule linking them. Any subset
        /// of them can be on at the same time.
        /// </summary>
        private bool _tCategoria;
        private bool _tLinea;
        private bool _tVendedor;
        #endregion
        //Filtros Extra.
        private string _categoria;
        private string _vendedor;
        private string _cliente;
        private string _empresa;
        private string _sucursal;
        private string _nombreReporte;
        /// <summary>
        /// Contenido and Tipo are stored as bare int codes with no range check. Their meaning lies
        /// with whatever fills and reads them, and an unset value is 0.
        /// </summary>
        private int _contenido;
        private int _tipo;
        private string _folio;
        private string _importeCheque;
        private string _numeroCheque;
        private string _banco;        //Filtros generales.
        /// <summary>
        /// Both ends of the date range are nullable, so null means the bound is unset. Nothing
        /// checks that FechaInicio comes before FechaFin.
        /// </summary>
        private DateTime? _fechaFin;
        private DateTime? _fechaInicio;
        /// <summary>
        /// Three ordering codes stored as ints, defaulting to 0. The class does not relate them to
        /// each other or check them against any list.
        /// </summary>
        private int _ordenado;
        private int _ordenadoUno;
        private int _ordenadoDos;




        //Lineas
        private List<string> _lineasFiltro;

        #endregion
        #region Propiedades
        public string NumeroGuia
        {
            get { return _numeroGuia; }
            set
            {
                _numeroGuia = value;
                RaisePropertyChange("NumeroGuia");
            }
        }
        public string Paqueteria
        {
            get { return _paqueteria; }
            set
            {
                _paqueteria = value;
                RaisePropertyChange("Paqueteria");
            }
        }
        public string UsuarioCaptura
        {
            get { return _usuarioCaptura; }
            set
            {
                _usuarioCaptura = value;
                RaisePropertyChange("UsuarioCaptura");
            }
        }
        public string UsuarioAplica
        {
            get { return _usuarioAplica; }
            set
            {
                _usuarioAplica = value;
                RaisePropertyChange("UsuarioAplica");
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
        public string CuentaVenta
        {
            get { return _cuentaVenta; }
            set 
            {
                _cuentaVenta = value;
                RaisePropertyChange("CuentaVenta");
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
        public string Chofer
        {
            get { return _chofer; }
            set
            {
                _chofer = value;
                RaisePropertyChange("Chofer");
            }
        }
        public string Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChange("Usuario");
            }
        }
        public string Vehiculo
        {
            get { return _vehiculo; }
            set
            {
                _vehiculo = value;
                RaisePropertyChange("Vehiculo");
            }
        }
        public bool Pastel
        {
            get { return _pastel; }
            set
            {
                _pastel = value;
                RaisePropertyChange("Pastel");
            }
        }
        public bool Barra
        {
            get { return _barra; }
            set
            {
                _barra = value;
                RaisePropertyChange("Barra");
            }
        }
        public bool Puntos
        {
            get { return _puntos; }
            set
            {
                _puntos = value;
                RaisePropertyChange("Puntos");
            }
        }
        public bool TCategoria
        {
            get { return _tCategoria; }
            set
            {
                _tCategoria = value;
                RaisePropertyChange("TCategoria");
            }
        }
        public bool TLinea
        {
            get { return _tLinea; }
            set
            {
                _tLinea = value;
                RaisePropertyChange("TLinea");
            }
        }
        public bool TVendedor
        {
            get { return _tVendedor; }
            set
            {
                _tVendedor = value;
                RaisePropertyChange("TVendedor");
            }
        }
        public string Categoria
        {
            get { return _categoria; }
            set
            {
                _categoria = value;
                RaisePropertyChange("Categoria");
            }
        }
        public string Vendedor
        {
            get { return _vendedor; }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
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
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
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
        public int Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
            }
        }
        public string Folio
        {
            get { return _folio; }
            set { 
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }
        public string ImporteCheque
        {
            get { return _importeCheque; }
            set {
                _importeCheque = value;
                RaisePropertyChange("ImporteCheque");
            }
        }
        public string NumeroCheque
        {
            get { return _numeroCheque; }
            set {
                _numeroCheque = value;
                RaisePropertyChange("NumeroCheque");
            }
        }
        public string Banco
        {
            get { return _banco; }
            set {
                _banco = value;
                RaisePropertyChange("Banco");
            }
        }
        /// <summary>
        /// A date picker bound here can clear the value to null, which is still stored and notified
        /// like any other value.
        /// </summary>
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        public int Ordenado
        {
            get { return _ordenado; }
            set
            {
                _ordenado = value;
                RaisePropertyChange("Ordenado");
            }
        }
        /// <summary>
        /// Declared like the other ordering codes: it stores the int and notifies under
        /// "OrdenadoUno".
        /// </summary>
        public int OrdenadoUno

        {
            get { return _ordenadoUno; }
            set
            {
                _ordenadoUno = value;
                RaisePropertyChange("OrdenadoUno");
            }
        }
        public int OrdenadoDos
        {
            get { return _ordenadoDos; }
            set
            {
                _ordenadoDos = value;
                RaisePropertyChange("OrdenadoDos");
            }
        }
        /// <summary>
        /// Only replacing the whole list raises a notification. Adding or removing items in the
        /// existing List&lt;string&gt; is silent, because List&lt;T&gt; raises no change events.
        /// </summary>
        public List<string> LineasFiltro
        {
            get
            {
                return _lineasFiltro;
            }
            set
            {
                _lineasFiltro = value;
                RaisePropertyChange("LineasFiltro");
            }
        }
        #endregion
    }
}
