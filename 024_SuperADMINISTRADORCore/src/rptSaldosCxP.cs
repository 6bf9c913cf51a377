/*
 * Holds the options a caller sets before building the Saldos CxP report. These cover the report
 * date and name, int codes for content, order and two sort keys, boolean switches for page, group
 * and company breaks and for extra sections, several string values, and a decimal TCCierre. It is
 * a plain property bag with no logic, validation or serialization attributes, so every combination
 * of values is accepted. Interpreting those values is left to the code that reads the instance.
 */
using System;
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Esta clase define las propiedades necesarias para mostrar en el reporte de 
    /// Saldos Cxp
    /// </summary>
    public class rptSaldosCxP
    {
        /// <summary>
        /// Fecha is a non-nullable DateTime, so an instance that never sets it carries
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _fecha;
        private bool _renglonDireccionColonia;
        private bool _renglonTelefonosCorreo;
        private string _nombreReporte;
        /// <summary>
        /// Contenido, Orden, OrdenadoPor1, OrdenadoPor2 and Vencimientos are bare ints; the values
        /// they accept are not defined here, and all start at zero.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        /// <summary>
        /// Every bool option starts false, so a new instance has each flag off until the caller
        /// sets it.
        /// </summary>
        private bool _saltoGrupoProveedores;
        private bool _saltoHoja;
        private bool _saltoEmpresaSucursal;
        /// <summary>
        /// The string members start null, and nothing here tells null apart from empty, so the
        /// reading code decides how each case is treated.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        private string _vendedor;
        private string _trabajador;
        private string _proveedor;
        /// <summary>
        /// DiasVencidos and DiasPorVencer are strings, not numbers, so whatever day values they
        /// hold stay unparsed here and may contain any text.
        /// </summary>
        private string _diasVencidos;
        private string _diasPorVencer;
        private bool _agregarResumenVencimientos;
        private bool _mostrarHistorico;
        private string _facturaProveedor;
        private bool _mostrarFacturasPagadas;
        private bool _usarFechaActualPeriodo;
        private bool _usarFechaProveedorVencimiento;
        private bool _imprimirUnaColumna;
        private string _vendedorProveedor;
        private string _grupoProveedor;
        private bool _noMostrarEmpleados;
        private bool _soloNegativos;
        private string _consignado;
        private int _vencimientos;
        private decimal _tCCierre;
        private bool _mostrarIVA;
        private bool _mostrarCondicionesCredito;
        /// <summary>
        /// Properties appear in a different order from the fields, starting with
        /// ImprimirUnaColumna, but each still maps one-to-one to the field of the same name.
        /// </summary>
        public bool ImprimirUnaColumna
        {
            get { return _imprimirUnaColumna; }
            set { _imprimirUnaColumna = value; }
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
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are separate values with no check that they differ or that
        /// either is set.
        /// </summary>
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
        public bool SaltoGrupoProveedores
        {
            get { return _saltoGrupoProveedores; }
            set { _saltoGrupoProveedores = value; }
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
        public bool MostrarHistorico
        {
            get { return _mostrarHistorico; }
            set { _mostrarHistorico = value; }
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
        public string VendedorProveedor
        {
            get { return _vendedorProveedor; }
            set { _vendedorProveedor = value; }
        }
        public string Cuenta 
        {
            get { return _cuenta; }
            set { _cuenta = value; }
        }
        public string Proveedor 
        {
            get { return _proveedor; }
            set { _proveedor = value; }
        }
        public string GrupoProveedor
        {
            get { return _grupoProveedor; }
            set { _grupoProveedor = value; }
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
        public bool AgregarResumenVencimientos
        {
            get { return _agregarResumenVencimientos; }
            set { _agregarResumenVencimientos = value; }
        }
        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set { _facturaProveedor = value; }
        }
        public bool MostrarFacturasPagadas
        {
            get { return _mostrarFacturasPagadas; }
            set { _mostrarFacturasPagadas = value; }
        }
        public bool UsarFechaActualPeriodo
        {
            get { return _usarFechaActualPeriodo; }
            set { _usarFechaActualPeriodo = value; }
        }
        public bool UsarFechaProveedorVencimiento
        {
            get { return _usarFechaProveedorVencimiento; }
            set { _usarFechaProveedorVencimiento = value; }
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
        /// <summary>
        /// Vencimientos is an int while the related day values are strings, so the two are never
        /// checked against each other.
        /// </summary>
        public int Vencimientos
        {
            get { return _vencimientos; }
            set { _vencimientos = value; }
        }
        /// <summary>
        /// TCCierre has no rounding or range check; any decimal, including zero or a negative
        /// value, is stored as given.
        /// </summary>
        public decimal TCCierre
        {
            get { return _tCCierre; }
            set { _tCCierre = value; }
        }
        /// <summary>
        /// MostrarIVA and MostrarCondicionesCredito are declared last and, like every other flag,
        /// only store the caller's choice.
        /// </summary>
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
    }
}
