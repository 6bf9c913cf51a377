/*
 * Carries the parameters for the rptVerificadorMovimientosCxC report: NombreReporte, the
 * FechaInicio to FechaFin and VencimientoInicio to VencimientoFin ranges, Contenido, three sort
 * keys, four bool flags and a set of filters. Every setter stores its value and passes the
 * property name to RaisePropertyChange. Nothing validates a range, parses a string filter or
 * relates one field to another. ListarptVerificadorMovimientosCxC is an ObservableCollection of
 * these parameter sets.
 */
using System;
using System.ServiceModel;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptVerificadorMovimientosCxC : PropertyChange   
    {
        #region Atributos
        private string _nombreReporte;       
        /// <summary>
        /// These dates are nullable, unlike the sales report's FechaInicio and FechaFin, so either
        /// end of either range can be null. Nothing checks that a start comes before its end.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        private int _contenido;   
        /// <summary>
        /// Ordenado1, Ordenado2 and Ordenado3 are independent ints. Nothing stops the same value
        /// from appearing in two positions, and nothing requires Ordenado2 to be set when Ordenado1
        /// is.
        /// </summary>
        private int _ordenado1;
        private int _ordenado2;
        private int _ordenado3;   
        /// <summary>
        /// The four bool flags, NoMostrarEmpleados, SaltoCuenta, SaltoEmpresaSucursal and
        /// MostrarMotivoCancelacion, all start false.
        /// </summary>
        private bool _noMostrarEmpleados;   
        private bool _saltoCuenta;
        private bool _saltoEmpresaSucursal;
        /// <summary>
        /// Empresa and Sucursal are strings here, while MovimientoAuxiliarDetalle keeps them as
        /// ints. This class does no conversion between the two.
        /// </summary>
        private string  _empresa;
        private string  _sucursal;
        /// <summary>
        /// TipoPoliza, Estado and TipoMovimiento are ints that read 0 until set, and any int is
        /// accepted.
        /// </summary>
        private int _tipoPoliza;
        private string _cuenta;
        private string _cliente;
        private string _poliza;
        private string _concepto;    
        private string _serie;
        private string _folio;
        private int _estado;
        private int _tipoMovimiento;
        private string _comprobanteAfecta;
        /// <summary>
        /// Importe is a string, not a decimal, and nothing here gives it a numeric meaning or
        /// checks its format.
        /// </summary>
        private string _importe;
        private string _metodoPago;
        private DateTime? _vencimientoInicio;
        private DateTime? _vencimientoFin;
        private bool _mostrarMotivoCancelacion;
        /// <summary>
        /// AcumuladoMesAnio is a free string, and its format is not checked here.
        /// </summary>
        private string _acumuladoMesAnio;

        #endregion Atributos
        #region Propiedades
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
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
        public DateTime? FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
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

        public int Ordenado1
        {
            get { return _ordenado1; }
            set
            {
                _ordenado1 = value;
                RaisePropertyChange("Ordenado1");
            }
        }

        public int Ordenado2
        {
            get { return _ordenado2; }
            set
            {
                _ordenado2 = value;
                RaisePropertyChange("Ordenado2");
            }
        }

        public int Ordenado3
        {
            get { return _ordenado3; }
            set
            {
                _ordenado3 = value;
                RaisePropertyChange("Ordenado3");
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

        public bool SaltoCuenta
        {
            get { return _saltoCuenta; }
            set
            {
                _saltoCuenta = value;
                RaisePropertyChange("SaltoCuenta");
            }
        }
        public bool SaltoEmpresaSucursal
        {
            get { return _saltoEmpresaSucursal; }
            set
            {
                _saltoEmpresaSucursal = value;
                RaisePropertyChange("SaltoEmpresaSucursal");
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
        
        public int TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
                
            }
        }
        public string Cuenta
        {
            get { return _cuenta; }
            set
            {
                _cuenta = value;
                RaisePropertyChange("Cuenta");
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
        public string Poliza
        {
            get { return _poliza; }
            set
            {
                _poliza = value;
                RaisePropertyChange("Poliza");
            }
        }

        public string Concepto
        {
            get { return _concepto; }
            set
            {
                _concepto = value;
                RaisePropertyChange("Concepto");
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

        public string Folio
        {
            get { return _folio; }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public int Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set
            {
                _tipoMovimiento = value;
                RaisePropertyChange("TipoMovimiento");
            }
        }
        public string ComprobanteAfecta
        {
            get { return _comprobanteAfecta; }
            set
            {
                _comprobanteAfecta = value;
                RaisePropertyChange("ComprobanteAfecta");
            }
        }
        public string Importe
        {
            get { return _importe; }
            set
            {
                _importe = value;
                RaisePropertyChange("Importe");
            }
        }
        public string MetodoPago 
        {
            get { return _metodoPago; }
            set
            {
                _metodoPago = value;
                RaisePropertyChange("MetodoPago");
            }
        }
        public DateTime? VencimientoInicio
        {
            get { return _vencimientoInicio; }
            set
            {
                _vencimientoInicio = value;
                RaisePropertyChange("VencimientoInicio");
            }
        }
        public DateTime? VencimientoFin
        {
            get { return _vencimientoFin; }
            set
            {
                _vencimientoFin = value;
                RaisePropertyChange("VencimientoFin");
            }
        }
        public bool MostrarMotivoCancelacion
        {
            get { return _mostrarMotivoCancelacion; }
            set
            {
                _mostrarMotivoCancelacion = value;
                RaisePropertyChange("MostrarMotivoCancelacion");
            }
        }
        public string AcumuladoMesAnio
        {
            get { return _acumuladoMesAnio; }
            set {
                _acumuladoMesAnio = value;
                RaisePropertyChange("AcumuladoMesAnio");
            }
        }
        #endregion Propiedades
    }

    #region Lista
    /// <summary>
    /// Holds several parameter sets. The collection raises CollectionChanged for adds, removals and
    /// replacements, while edits to a set's properties do not raise CollectionChanged.
    /// </summary>
    public class ListarptVerificadorMovimientosCxC : System.Collections.ObjectModel.ObservableCollection<rptVerificadorMovimientosCxC>
    {
        #region Constructores
        public ListarptVerificadorMovimientosCxC() : base() { }
        #endregion Constructores
    }
    #endregion Lista
}
