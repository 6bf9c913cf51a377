/*
 * Collects the options of a report request as notifying properties. These include text filters
 * such as company, branch, client, seller and category, several independent boolean switches, a
 * nullable date range, integer codes for ordering, and a list of line filters. Every setter stores
 * the value and calls RaisePropertyChange with the literal property name, so renaming a property
 * means updating that string as well. No property validates its value or relates it to another;
 * keeping them consistent is left to whoever reads the object.
 */
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptGraficaUtilidad : PropertyChange
    {
        /// <summary>
        /// String fields default to null rather than to an empty string, so any filter that was
        /// never assigned reads as null.
        /// </summary>
        private string _numeroGuia;
        public string NumeroGuia
        {
            get { return _numeroGuia; }
            set { _numeroGuia = value; RaisePropertyChange("NumeroGuia"); }
        }

        private string _paqueteria;
        public string Paqueteria
        {
            get { return _paqueteria; }
            set { _paqueteria = value; RaisePropertyChange("Paqueteria"); }
        }

        /// <summary>
        /// UsuarioCaptura and UsuarioAplica are separate strings alongside the general Usuario
        /// property. Each one is set and notified on its own.
        /// </summary>
        private string _usuarioCaptura;
        public string UsuarioCaptura
        {
            get { return _usuarioCaptura; }
            set { _usuarioCaptura = value; RaisePropertyChange("UsuarioCaptura"); }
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
        /// Pastel, Barra and Puntos are independent flags. Setting one does not clear the others,
        /// so any combination can occur, including all false.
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
        /// TCategoria, TLinea and TVendedor work the same way: three separate bools with no rule
        /// that exactly one is set.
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
        /// Categoria, Vendedor and Cliente hold plain text, not ids or objects.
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
        private string _nombreReporte;
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; RaisePropertyChange("NombreReporte"); }
        }
        /// <summary>
        /// Contenido and Tipo are plain integer codes with no range check; each keeps the default 0
        /// until it is assigned.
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
        /// The cheque amount is kept as a string, so any parsing into a number happens outside this
        /// class.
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
        /// Both ends of the range are nullable and independent. Either one may be missing, and
        /// nothing requires FechaInicio to fall on or before FechaFin.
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
        /// Ordenado, OrdenadoUno and OrdenadoDos are three integer ordering codes. Each is 0 until
        /// assigned, and nothing checks that they differ.
        /// </summary>
        private int _ordenado;
        public int Ordenado
        {
            get { return _ordenado; }
            set { _ordenado = value; RaisePropertyChange("Ordenado"); }
        }
        private int _ordenadoUno;
        public int OrdenadoUno
        {
            get { return _ordenadoUno; }
            set { _ordenadoUno = value; RaisePropertyChange("OrdenadoUno"); }
        }
        private int _ordenadoDos;
        public int OrdenadoDos
        {
            get { return _ordenadoDos; }
            set { _ordenadoDos = value; RaisePropertyChange("OrdenadoDos"); }
        }
        /// <summary>
        /// Only replacing the whole list raises a notification; adding items to or removing them
        /// from the List&lt;string&gt; does not. The list starts as null.
        /// </summary>
        private List<string> _lineasFiltro;
        public List<string> LineasFiltro
        {
            get { return _lineasFiltro; }
            set { _lineasFiltro = value; RaisePropertyChange("LineasFiltro"); }
        }
    }
}
