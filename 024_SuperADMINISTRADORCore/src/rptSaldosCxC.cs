/*
 * Carries the settings of a saldos report as one mutable object. It holds filter strings such as
 * Empresa, Sucursal, Cliente, Region and Serie, on/off flags for what to show or where to break,
 * ordering numbers and dates. Unlike the data contracts around it, it has no serialization
 * attributes. Every property reads and writes its field directly, with no checks or derived
 * values. The only behavior is in the constructor, which leaves StrWhere empty rather than null.
 * Unset strings stay null, ints and decimals 0, and bools false.
 */
using System;

namespace SuperADMINISTRADOR.Core{
    public class rptSaldosCxC
    {
        #region Miembros
        /// <summary>
        /// Fecha and FechaAl start at DateTime.MinValue until set, so a fresh object holds that
        /// value, not today's date.
        /// </summary>
        private DateTime _fecha;
        private bool _renglonDireccionColonia;
        private bool _renglonTelefonosCorreo;
        private string _nombreReporte;
        /// <summary>
        /// Contenido is an int with no range check.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _saltoGrupoClientes;
        /// <summary>
        /// SaltoGrupoClientes, SaltoHoja and SaltoEmpresaSucursal are independent flags; nothing
        /// here stops more than one from being set.
        /// </summary>
        private bool _saltoHoja;
        private bool _saltoEmpresaSucursal;
        private bool _usarFechaActual;
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        private string _cliente;
        private string _grupoCliente;
        private string _grupo;
        private string _vendedorCliente;
        /// <summary>
        /// Both day limits are held as text. No parsing or number check happens here, so any
        /// string, including a non-numeric one, is accepted.
        /// </summary>
        private string _diasVencidos;
        private string _diasPorVencer;
        private bool _agregarResumenVencimientos;
        private bool _mostrarHistorico;
        private bool _mostrarFacturasPagadas;
        private string _clienteCabecera;
        private bool _noMostrarConsignado;
        private bool _imprimirUnaColumna;
        private string _vendedorFactura;
        private string _clienteCobrador;
        /// <summary>
        /// Menor, Igual and Mayor are three independent flags. Nothing stops all three, or none,
        /// from being true at once.
        /// </summary>
        private bool _menor;
        private bool _igual;
        private bool _mayor;
        private string _clienteRfc;
        private string _region;
        private string _cuentadeVentas;
        private bool	_noMostrarEmpleados;
        private bool _soloNegativos;
        private string _consignado;
        /// <summary>
        /// Vencimientos is a plain int with no allowed range enforced here.
        /// </summary>
        private int _vencimientos;
        private decimal _tCCierre;
        private bool _mostrarIVA;
        private bool _mostrarCondicionesCredito;
        private bool _considerarTodosAbonos;
        private bool _soloComprobantesConSaldo;
        /// <summary>
        /// RangoFechas is a separate string; it is not built from Fecha, FechaAl or FechaFin.
        /// </summary>
        private string _rangoFechas;
        private string _strWhere;
        /// <summary>
        /// FechaFin is a string, while Fecha and FechaAl are DateTime values. The three are not
        /// linked or converted into one another.
        /// </summary>
        private string _fechaFin;
        private DateTime _fechaAl;
        private string _serie;
        private string _folio;
        #endregion
        #region Propiedades
        public string Region
        {
            get { return _region; }
            set { _region = value; }
        }
        public string ClienteRfc
        {
            get { return _clienteRfc; }
            set { _clienteRfc = value; }
        }
        public bool Menor
        {
            get { return _menor; }
            set { _menor = value; }
        }
        public bool Igual
        {
            get { return _igual; }
            set { _igual = value; }
        }
        public bool Mayor
        {
            get { return _mayor; }
            set { _mayor = value; }
        }
        public string ClienteCobrador
        {
            get { return _clienteCobrador; }
            set { _clienteCobrador = value; }
        }
        public string VendedorFactura
        {
            get { return _vendedorFactura; }
            set { _vendedorFactura = value; }
        }
        public bool ImprimirUnaColumna
        {
            get { return _imprimirUnaColumna; }
            set { _imprimirUnaColumna = value; }
        }

        public bool NoMostrarConsignado
        {
            get { return _noMostrarConsignado; }
            set { _noMostrarConsignado = value; }
        }

        public string DiasPorVencer
        {
            get { return _diasPorVencer; }
            set { _diasPorVencer = value; }
        }

        public string DiasVencidos
        {
            get { return _diasVencidos; }
            set { _diasVencidos = value; }
        }

        public string VendedorCliente
        {
            get { return _vendedorCliente; }
            set { _vendedorCliente = value; }
        }

        public string GrupoCliente
        {
            get { return _grupoCliente; }
            set { _grupoCliente = value; }
        }

        public string Grupo
        {
            get { return _grupo; }
            set { _grupo = value; }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        public DateTime Fecha
        {
            get { return _fecha; }
            set { _fecha = value; }
        }

        public bool RenglonDireccionColonia
        {
            get { return _renglonDireccionColonia; }
            set { _renglonDireccionColonia = value; }
        }

        public bool RenglonTelefonosCorreo
        {
            get { return _renglonTelefonosCorreo; }
            set { _renglonTelefonosCorreo = value; }
        }

        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        /// <summary>
        /// Orden, OrdenadoPor1 and OrdenadoPor2 take any int, negative included. No list of allowed
        /// values is checked here.
        /// </summary>
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set { _ordenadoPor1 = value; }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; }
        }

        public bool SaltoGrupoClientes
        {
            get { return _saltoGrupoClientes; }
            set { _saltoGrupoClientes = value; }
        }

        public bool SaltoHoja
        {
            get { return _saltoHoja; }
            set { _saltoHoja = value; }
        }

        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set { _saltoEmpresaSucursal = value; }
        }

        /// <summary>
        /// Only a stored flag. Setting it does not change Fecha, which keeps whatever value was
        /// assigned.
        /// </summary>
        public bool UsarFechaActual
        {
            get { return _usarFechaActual; }
            set { _usarFechaActual = value; }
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

        /// <summary>
        /// IdCliente and the Cliente string are separate, and setting one leaves the other
        /// untouched. Both may need to be set to describe one client.
        /// </summary>
        public int IdCliente
        {
            get;
            set;
        }

        public string Cliente
        {
            get { return _cliente; }
            set { _cliente = value; }
        }

        public bool AgregarResumenVencimientos
        {
            get { return _agregarResumenVencimientos; }
            set { _agregarResumenVencimientos = value; }
        }

        public bool MostrarHistorico
        {
            get { return _mostrarHistorico; }
            set { _mostrarHistorico = value; }
        }

        public bool MostrarFacturasPagadas
        {
            get { return _mostrarFacturasPagadas; }
            set { _mostrarFacturasPagadas = value; }
        }

        public string ClienteCabecera
        {
            get { return _clienteCabecera; }
            set { _clienteCabecera = value; }
        }

        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set { _noMostrarEmpleados = value; }
        }

        public bool SoloNegativos
        {
            get { return _soloNegativos; }
            set { _soloNegativos = value; }
        }

        public string Consignado
        {
            get { return _consignado; }
            set { _consignado = value; }
        }

        public int Vencimientos
        {
            get { return _vencimientos; }
            set { _vencimientos = value; }
        }

        /// <summary>
        /// Defaults to 0 when left unset. The class does not require a positive value.
        /// </summary>
        public decimal TCCierre
        {
            get { return _tCCierre; }
            set { _tCCierre = value; }
        }

        public bool MostrarIVA
        {
            get { return _mostrarIVA; }
            set { _mostrarIVA = value; }
        }

        public bool MostrarCondicionesCredito
        {
            get { return _mostrarCondicionesCredito; }
            set { _mostrarCondicionesCredito = value; }
        }

        public bool ConsiderarTodosAbonos
        {
            get { return _considerarTodosAbonos; }
            set { _considerarTodosAbonos = value; }
        }

        public bool SoloComprobantesConSaldo
        {
            get { return _soloComprobantesConSaldo; }
            set { _soloComprobantesConSaldo = value; }
        }

        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        /// <summary>
        /// The setter accepts null. Code that counts on the empty start from the constructor cannot
        /// assume it once a caller has assigned null.
        /// </summary>
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }
        public string FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        public DateTime FechaAl
        {
            get { return _fechaAl; }
            set { _fechaAl = value; }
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

        /// <summary>
        /// CuentadeVentas is stored like the other filter strings and has no link to Cuenta.
        /// </summary>
        public string CuentadeVentas
        {
            get { return _cuentadeVentas; }
            set { _cuentadeVentas = value; }
        }
		#endregion
		 
       
		/// <summary>
		/// Fields start at their defaults, so StrWhere is always null on entry and the check always
		/// assigns. As a result, a newly built object never has a null StrWhere.
		/// </summary>
		public rptSaldosCxC()
        {
			if (StrWhere==null) {StrWhere = "";}
        }
    } 
}
