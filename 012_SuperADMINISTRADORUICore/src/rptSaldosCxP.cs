/*
 * Holds a set of settings: a date, layout and page-break flags, integer sort and content codes,
 * text filters for company, branch, account, supplier and staff, and a decimal value. There is no
 * constructor, so strings start null, flags false, numbers 0 and Fecha at DateTime.MinValue. Most
 * setters pass their own name to RaisePropertyChange from PropertyChange, but a few only store the
 * value, as noted on them.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptSaldosCxP : PropertyChange
    {
        /// <summary>
        /// Stays DateTime.MinValue until assigned, because nothing here fills in the current date.
        /// </summary>
        private DateTime _fecha;
        private bool _renglonDireccionColonia;
        private bool _renglonTelefonosCorreo;        
        private string _nombreReporte;
        /// <summary>
        /// Contenido, Orden, OrdenadoPor1, OrdenadoPor2 and Vencimientos are bare integer codes.
        /// This class checks no range, so any int is accepted, including the default 0.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor1;
        private int _ordenadoPor2;
        private bool _saltoGrupoProveedores;
        private bool _saltoHoja;
        private bool _saltoEmpresaSucursal;

        
        private string _empresa;
        private string _sucursal;
        private string _cuenta;
        private string _vendedor;
        private string _trabajador;
        private string _proveedor;
        /// <summary>
        /// The day counts are kept as strings, not numbers. Empty, null or non-numeric text is
        /// stored without validation and has to be parsed by whoever reads it.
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
        /// <summary>
        /// Decimal that starts at 0. No rounding or range check is applied when it is set.
        /// </summary>
        private decimal _tCCierre;
        private bool _mostrarIVA;
        private bool _mostrarCondicionesCredito;




        /// <summary>
        /// The field is updated before the notification is raised, so a listener that reads the
        /// property in its handler sees the new value.
        /// </summary>
        public bool ImprimirUnaColumna
        {
            get { return _imprimirUnaColumna; }
            set
            {
                _imprimirUnaColumna = value;
                this.RaisePropertyChange("ImprimirUnaColumna");
            }
        }

        /// <summary>
        /// Every assignment raises the notification, even with the same date, because the setter
        /// does not compare old and new values.
        /// </summary>
        public DateTime Fecha
        {
            get { return _fecha; }
            set 
            {
                _fecha = value;
                this.RaisePropertyChange("Fecha");
            }
        }

        public bool RenglonDireccionColonia
        {
            get { return _renglonDireccionColonia; }
            set 
            {
                _renglonDireccionColonia = value;
                this.RaisePropertyChange("RenglonDireccionColonia");
            }
        }

        public bool RenglonTelefonosCorreo
        {
            get { return _renglonTelefonosCorreo; }
            set
            {
                _renglonTelefonosCorreo = value;
                this.RaisePropertyChange("RenglonTelefonosCorreo");
            }
        }


        /// <summary>
        /// Free text that is null until set. Nothing checks that it is non-empty.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                this.RaisePropertyChange("NombreReporte");
            }
        }

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                this.RaisePropertyChange("Contenido");
            }
        }

        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                this.RaisePropertyChange("Orden");
            }
        }

        /// <summary>
        /// OrdenadoPor1 and OrdenadoPor2 are stored separately. Nothing checks that they differ, so
        /// both can hold the same code.
        /// </summary>
        public int OrdenadoPor1
        {
            get { return _ordenadoPor1; }
            set
            {
                _ordenadoPor1 = value;
                this.RaisePropertyChange("OrdenadoPor1");
            }
        }

        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set
            {
                _ordenadoPor2 = value;
                this.RaisePropertyChange("OrdenadoPor2");
            }
        }

        public bool SaltoGrupoProveedores
        {
            get { return _saltoGrupoProveedores; }
            set 
            {
                _saltoGrupoProveedores = value;
                this.RaisePropertyChange("SaltoGrupoProveedores");
            }
        }

        public bool SaltoHoja
        {
            get { return _saltoHoja; }
            set 
            {
                _saltoHoja = value;
                this.RaisePropertyChange("SaltoSucursal");
            }
        }

        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set 
            {
                _saltoEmpresaSucursal = value;
                this.RaisePropertyChange("SaltoEmpresaSucursal");
            }
        }

        /// <summary>
        /// Empresa and Sucursal are plain strings here, null until set, unlike the EmpresaDTO and
        /// SucursalDTO objects held by SerieFolioComprobanteCompra.
        /// </summary>
        public string Empresa
        {
            get { return _empresa; }
            set 
            {
                _empresa = value;
                this.RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get { return _sucursal; }
            set 
            {
                _sucursal = value;
                this.RaisePropertyChange("Sucursal");
            }
        }

        /// <summary>
        /// Stores the value without calling RaisePropertyChange, so listeners are not told when it
        /// changes. DiasPorVencer, DiasVencidos, VendedorProveedor, GrupoProveedor and
        /// FacturaProveedor behave the same way.
        /// </summary>
        public bool MostrarHistorico
        {
            get { return _mostrarHistorico; }
            set 
            {
                _mostrarHistorico = value;
            }
        }

        public string DiasPorVencer
        {
            get { return _diasPorVencer; }
            set 
            {
                _diasPorVencer = value;
            }
        }

        public string DiasVencidos
        {
            get { return _diasVencidos; }
            set 
            {
                _diasVencidos = value;
            }
        }

        public string VendedorProveedor
        {
            get { return _vendedorProveedor; }
            set 
            {
                _vendedorProveedor = value;
            }
        }

        /// <summary>
        /// Text filter that is null until set. No trimming and no conversion from empty to null is
        /// done here.
        /// </summary>
        public string Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
            }
        }

        /// <summary>
        /// Proveedor and FacturaProveedor are separate strings, and only Proveedor raises a change
        /// when set.
        /// </summary>
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string GrupoProveedor
        {
            get { return _grupoProveedor; }
            set 
            {
                _grupoProveedor = value;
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

        public string Trabajador
        {
            get { return _trabajador; }
            set
            {
                _trabajador = value;
                RaisePropertyChange("Trabajador");
            }
        }

        /// <summary>
        /// This flag and the Vencimientos integer are stored separately, and neither one updates
        /// the other.
        /// </summary>
        public bool AgregarResumenVencimientos
        {
            get { return _agregarResumenVencimientos; }
            set
            {
                _agregarResumenVencimientos = value;
                RaisePropertyChange("AgregarResumenVencimientos");
            }
        }

        public string FacturaProveedor
        {
            get { return _facturaProveedor; }
            set 
            {
                _facturaProveedor = value;
            }
        }

        /// <summary>
        /// MostrarFacturasPagadas and SoloNegativos are independent flags. Nothing here stops both
        /// from being true at once.
        /// </summary>
        public bool MostrarFacturasPagadas
        {
            get { return _mostrarFacturasPagadas; }
            set
            {
                _mostrarFacturasPagadas = value;
                RaisePropertyChange("MostrarFacturasPagadas");
            }
        }

        /// <summary>
        /// UsarFechaActualPeriodo and UsarFechaProveedorVencimiento are independent, so setting one
        /// does not clear the other.
        /// </summary>
        public bool UsarFechaActualPeriodo
        {
            get { return _usarFechaActualPeriodo; }
            set
            {
                _usarFechaActualPeriodo = value;
                RaisePropertyChange("UsarFechaActualPeriodo");
            }
        }

        public bool UsarFechaProveedorVencimiento
        {
            get { return _usarFechaProveedorVencimiento; }
            set
            {
                _usarFechaProveedorVencimiento = value;
                RaisePropertyChange("UsarFechaProveedorVencimiento");
            }
        }

        public bool NoMostrarEmpleados
        {
            get { return _noMostrarEmpleados; }
            set
            {
                _noMostrarEmpleados = value;
                RaisePropertyChange("NoMostrarEmpleados");
            }
        }

        public bool SoloNegativos
        {
            get { return _soloNegativos; }
            set
            {
                _soloNegativos = value;
                RaisePropertyChange("SoloNegativos");
            }
        }

        public string Consignado
        {
            get { return _consignado; }
            set
            {
                _consignado = value;
                RaisePropertyChange("Consignado");
            }
        }

        /// <summary>
        /// Integer code that starts at 0 and is stored as given, with no range check.
        /// </summary>
        public int Vencimientos
        {
            get { return _vencimientos; }
            set
            {
                _vencimientos = value;
                RaisePropertyChange("Vencimientos");
            }
        }

        /// <summary>
        /// Kept at full decimal precision. Nothing is rounded on set, and the value starts at 0.
        /// </summary>
        public decimal TCCierre
        {
            get { return _tCCierre; }
            set
            {
                _tCCierre = value;
                RaisePropertyChange("TCCierre");
            }
        }

        public bool MostrarIVA
        {
            get { return _mostrarIVA; }
            set
            {
                _mostrarIVA = value;
                RaisePropertyChange("MostrarIVA");
            }
        }

        public bool MostrarCondicionesCredito
        {
            get { return _mostrarCondicionesCredito; }
            set
            {
                _mostrarCondicionesCredito = value;
                RaisePropertyChange("MostrarCondicionesCredito");
            }
        }





    }
}
