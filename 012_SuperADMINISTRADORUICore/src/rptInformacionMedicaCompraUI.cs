/*
 * Carries the parameters of one report as properties: a report name, a date range in both DateTime
 * and text form, a year, company and branch names, policy and movement filters, account and
 * cost-center level strings, print and layout flags, and document filters such as series, folio,
 * supplier, consignee and classification. All state lives in the private fields declared together
 * at the top, with each property exposing exactly one of them. Most setters call the inherited
 * RaisePropertyChange with the property name. This class enforces no rule about how the values
 * combine, and it derives none of them from another.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// No constructor is declared, so the implicit parameterless one leaves every field at its
    /// default: strings null, ints 0 and flags false.
    /// </summary>
    public class rptInformacionMedicaCompraUI : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// _fechaInicio is nullable and starts null. _fechaFin is a plain DateTime that reads
        /// DateTime.MinValue until assigned, so an unset end date cannot be told apart from that
        /// value.
        /// </summary>
        private DateTime? _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// The two render strings are stored apart from the dates. Assigning FechaInicio or
        /// FechaFin does not refresh them, and RangoFechas is not built from either.
        /// </summary>
        private string _fechaInicioRender;
        private string _fechaFinRender;
        /// <summary>
        /// Anio defaults to 0, and no range is checked.
        /// </summary>
        private int _anio;
        /// <summary>
        /// Contenido, Orden, TipoMovimiento and Estado are plain ints defaulting to 0. This class
        /// defines no named values for them.
        /// </summary>
        private int _contenido;
        private bool _saltoCuentaMayor;
        private int _orden;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// Company and branch are plain strings here, unlike the EmpresaDTO and SucursalDTO objects
        /// that ClienteDTO carries.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoPoliza;
        private string _numeroPoliza;
        private int _tipoMovimiento;
        private int _estado;
        private string _usuarioElabora;
        private string _strWhere;
        private string _rangoFechas;
        private bool _esBalance;
        private bool _inlcuirExtraLibro;
        private bool _noImprimirFechaHora;
        private bool _noMostrarPorcentajes;
        /// <summary>
        /// The five account-level strings and the five cost-center-level strings below are ten
        /// independent values. Nothing requires level 1 to be filled before level 2, and so on.
        /// </summary>
        private string _cuentaNivel1;
        private string _cuentaNivel2;
        private string _cuentaNivel3;
        private string _cuentaNivel4;
        private string _cuentaNivel5;
        private string _centroNivel1;
        private string _centroNivel2;
        private string _centroNivel3;
        private string _centroNivel4;
        private string _centroNivel5;
        /// <summary>
        /// SoloImprimirCol1 and SoloImprimirCol2 can both be true at once, because neither setter
        /// clears the other.
        /// </summary>
        private bool _soloImprimirCol1;
        private bool _soloImprimirCol2;
        /// <summary>
        /// EsPresupuesto and the comparative flag are likewise independent and may both be set.
        /// </summary>
        private bool _esPresupuesto;
        private bool _esComparativo;
        private string _serie;
        private string _folio;
        private string _proveedor;
        private string _consignadoA;
        /// <summary>
        /// AgruparConsignadoA is stored regardless of whether ConsignadoA holds a value.
        /// </summary>
        private bool _agruparConsignadoA;
        private string _origenDestino;
        private string _grupo;
        private string _tipo;
        private string _categoria;
        private string _clase;
        private bool _descontarCartera;

        /// <summary>
        /// Each setter stores its value and then calls RaisePropertyChange with a literal equal to
        /// the property name, without first comparing old and new values.
        /// </summary>
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }
        /// <summary>
        /// Null is a valid start date, while the end date below has no null state.
        /// </summary>
        public DateTime? FechaInicio
        {
            get { return _fechaInicio; }
            set
            {
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }
        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set
            {
                _fechaInicioRender = value;
                RaisePropertyChange("FechaInicioRender");
            }
        }
        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set
            {
                _fechaFinRender = value;
                RaisePropertyChange("FechaFinRender");
            }
        }
        public int Anio
        {
            get { return _anio; }
            set
            {
                _anio = value;
                RaisePropertyChange("Anio");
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
        public bool SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor; }
            set
            {
                _saltoCuentaMayor = value;
                RaisePropertyChange("SaltoCuentaMayor");
            }
        }
        public int Orden
        {
            get { return _orden; }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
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
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set
            {
                _tipoPoliza = value;
                RaisePropertyChange("TipoPoliza");
            }
        }
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set
            {
                _numeroPoliza = value;
                RaisePropertyChange("NumeroPoliza");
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
        public int Estado
        {
            get { return _estado; }
            set
            {
                _estado = value;
                RaisePropertyChange("Estado");
            }
        }
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }
        public string StrWhere
        {
            get { return _strWhere; }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set
            {
                _rangoFechas = value;
                RaisePropertyChange("RangoFechas");
            }
        }
        public bool EsBalance
        {
            get { return _esBalance; }
            set { _esBalance = value; }
        }

        /// <summary>
        /// The literal passed to RaisePropertyChange repeats the property name exactly as declared,
        /// so a rename must keep the two identical.
        /// </summary>
        public bool InlcuirExtraLibro
        {
            get { return _inlcuirExtraLibro; }
            set
            {
                _inlcuirExtraLibro = value;
                RaisePropertyChange("InlcuirExtraLibro");
            }
        }
        public bool NoImprimirFechaHora
        {
            get { return _noImprimirFechaHora; }
            set
            {
                _noImprimirFechaHora = value;
                RaisePropertyChange("NoImprimirFechaHora");
            }
        }
        public bool NoMostrarPorcentajes
        {
            get { return _noMostrarPorcentajes; }
            set
            {
                _noMostrarPorcentajes = value;
                RaisePropertyChange("NoMostrarPorcentajes");
            }
        }

        public string CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set
            {
                _cuentaNivel1 = value;
                RaisePropertyChange("CuentaNivel1");
            }
        }

        public string CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set
            {
                _cuentaNivel2 = value;
                RaisePropertyChange("CuentaNivel2");
            }
        }
        public string CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set
            {
                _cuentaNivel3 = value;
                RaisePropertyChange("CuentaNivel3");
            }
        }
        public string CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set
            {
                _cuentaNivel4 = value;
                RaisePropertyChange("CuentaNivel4");
            }
        }
        public string CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set
            {
                _cuentaNivel5 = value;
                RaisePropertyChange("CuentaNivel5");
            }
        }
        public string CentroNivel1
        {
            get { return _centroNivel1; }
            set
            {
                _centroNivel1 = value;
                RaisePropertyChange("CentroNivel1");
            }
        }
        public string CentroNivel2
        {
            get { return _centroNivel2; }
            set
            {
                _centroNivel2 = value;
                RaisePropertyChange("CentroNivel2");
            }
        }
        public string CentroNivel3
        {
            get { return _centroNivel3; }
            set
            {
                _centroNivel3 = value;
                RaisePropertyChange("CentroNivel3");
            }
        }
        public string CentroNivel4
        {
            get { return _centroNivel4; }
            set
            {
                _centroNivel4 = value;
                RaisePropertyChange("CentroNivel4");
            }
        }
        public string CentroNivel5
        {
            get { return _centroNivel5; }
            set
            {
                _centroNivel5 = value;
                RaisePropertyChange("CentroNivel5");
            }
        }

        public bool SoloImprimirCol1
        {
            get { return _soloImprimirCol1; }
            set
            {
                _soloImprimirCol1 = value;
                RaisePropertyChange("SoloImprimirCol1");
            }
        }
        public bool SoloImprimirCol2
        {
            get { return _soloImprimirCol2; }
            set
            {
                _soloImprimirCol2 = value;
                RaisePropertyChange("SoloImprimirCol2");
            }
        }
        public bool EsPresupuesto
        {
            get { return _esPresupuesto; }
            set
            {
                _esPresupuesto = value;
                RaisePropertyChange("EsPresupuesto");
            }
        }

        /// <summary>
        /// This name starts lowercase, unlike its neighbours, and the literal passed to
        /// RaisePropertyChange copies that casing exactly.
        /// </summary>
        public bool esComparativo
        {
            get { return _esComparativo; }
            set
            {
                _esComparativo = value;
                RaisePropertyChange("esComparativo");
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
        public string Proveedor
        {
            get { return _proveedor; }
            set
            {
                _proveedor = value;
                RaisePropertyChange("Proveedor");
            }
        }

        public string ConsignadoA
        {
            get { return _consignadoA; }
            set
            {
                _consignadoA = value;
                RaisePropertyChange("ConsignadoA");
            }
        }
        public bool AgruparConsignadoA
        {
            get { return _agruparConsignadoA; }
            set
            {
                _agruparConsignadoA = value;
                RaisePropertyChange("AgruparConsignadoA");
            }
        }

        public string OrigenDestino
        {
            get { return _origenDestino; }
            set
            {
                _origenDestino = value;
                RaisePropertyChange("OrigenDestino");
            }
        }
        /// <summary>
        /// Grupo is a string here, whereas ClienteDTO.Grupo is typed Grupo, so values must be
        /// converted between the two.
        /// </summary>
        public string Grupo
        {
            get { return _grupo; }
            set
            {
                _grupo = value;
                RaisePropertyChange("Grupo");
            }
        }
        public string Tipo
        {
            get { return _tipo; }
            set
            {
                _tipo = value;
                RaisePropertyChange("Tipo");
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
        public string Clase
        {
            get { return _clase; }
            set
            {
                _clase = value;
                RaisePropertyChange("Clase");
            }
        }

        /// <summary>
        /// DescontarCartera defaults to false when it is never assigned.
        /// </summary>
        public bool DescontarCartera
        {
            get { return _descontarCartera; }
            set
            {
                _descontarCartera = value;
                RaisePropertyChange("DescontarCartera");
            }
        }
    }
}
