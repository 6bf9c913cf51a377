/*
 * Holds the options for one commission report as bindable properties. These are a name, a date
 * range, content, currency and sort choices, page-break flags, many text filters, a status code
 * and a prepared condition string. Every setter stores its value and then calls
 * RaisePropertyChange with the property's name, which the class inherits from PropertyChange. No
 * property is derived from another, so the caller may fill them in any order.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptComisionesLinea : PropertyChange
    {
        #region PROPIEDADES

        /// <summary>
        /// DetComAnt is a plain flag; nothing here reads it or ties it to another property.
        /// </summary>
        private bool _detComAnt;
        private string _nombreReporte;
        /// <summary>
        /// FechaInicio and FechaFin start at DateTime.MinValue, and nothing checks that the start
        /// comes before the end.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Contenido, Orden, OrdenadoPor and OrdenadoPor2 are bare ints with no range check. Each
        /// defaults to 0, and any other value is stored unchanged.
        /// </summary>
        private int _contenido;
        /// <summary>
        /// MonedaNacional is a separate flag from the Moneda text, and setting one leaves the other
        /// untouched.
        /// </summary>
        private bool _monedaNacional;
        private int _orden;
        private int _ordenadoPor;
        private int _ordenadoPor2;
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags that default to false.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// The filter fields from Empresa through UsuarioElabora are all strings, null until set.
        /// This class does not split, trim or validate them, so the format each one carries is
        /// fixed by the code that fills and reads it.
        /// </summary>
        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        /// <summary>
        /// EstadoSAT is an int among the string filters, and its default of 0 is stored like any
        /// other value.
        /// </summary>
        private int _estadoSAT;
        private string _cliente;
        private string _nivelSocioEconomico;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _categoriaArticulo;
        private string _tipoArticulo;
        private string _usuarioElabora;
        /// <summary>
        /// StrWhere is kept as opaque text. This class builds nothing from the other filters into
        /// it, so it stays as last assigned even after a filter changes.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is text set on its own, and changing FechaInicio or FechaFin does not update
        /// it.
        /// </summary>
        private string _rangoFechas;

        /// <summary>
        /// Empty constructor; every field keeps its language default until the caller sets it.
        /// </summary>
        public rptComisionesLinea()
        {
        }

        public bool DetComAnt
        {
            get
            {
                return _detComAnt;
            }
            set
            {
                _detComAnt = value;
                RaisePropertyChange("DetComAnt");
            }
        }

        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }
            set
            {
                _nombreReporte = value;
                RaisePropertyChange("NombreReporte");
            }
        }

        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                // Setting FechaInicio raises only "FechaInicio". RangoFechas and StrWhere change
                // only when they are assigned themselves.
                _fechaInicio = value;
                RaisePropertyChange("FechaInicio");
            }
        }

        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
                RaisePropertyChange("FechaFin");
            }
        }

        public int Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public bool MonedaNacional
        {
            get
            {
                return _monedaNacional;
            }
            set
            {
                _monedaNacional = value;
                RaisePropertyChange("MonedaNacional");
            }
        }

        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
                RaisePropertyChange("Orden");
            }
        }

        public int OrdenadoPor
        {
            get
            {
                return _ordenadoPor;
            }
            set
            {
                // Setting OrdenadoPor does not touch Orden or OrdenadoPor2; each sort value is
                // replaced on its own.
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }

        public int OrdenadoPor2
        {
            get
            {
                return _ordenadoPor2;
            }
            set
            {
                _ordenadoPor2 = value;
                RaisePropertyChange("OrdenadoPor2");
            }
        }

        public bool SaltoEmpresa
        {
            get
            {
                return _saltoEmpresa;
            }
            set
            {
                _saltoEmpresa = value;
                RaisePropertyChange("SaltoEmpresa");
            }
        }

        public bool SaltoSucursal
        {
            get
            {
                return _saltoSucursal;
            }
            set
            {
                _saltoSucursal = value;
                RaisePropertyChange("SaltoSucursal");
            }
        }

        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
                // Empresa and Sucursal here are strings, not the EmpresaDTO and SucursalDTO
                // objects used by other records in this namespace.
                _empresa = value;
                RaisePropertyChange("Empresa");
            }
        }

        public string Sucursal
        {
            get
            {
                return _sucursal;
            }
            set
            {
                _sucursal = value;
                RaisePropertyChange("Sucursal");
            }
        }

        public string TipoComprobante
        {
            get
            {
                return _tipoComprobante;
            }
            set
            {
                _tipoComprobante = value;
                RaisePropertyChange("TipoComprobante");
            }
        }

        public string Serie
        {
            get
            {
                return _serie;
            }
            set
            {
                _serie = value;
                RaisePropertyChange("Serie");
            }
        }

        public string Folio
        {
            get
            {
                return _folio;
            }
            set
            {
                _folio = value;
                RaisePropertyChange("Folio");
            }
        }

        public int EstadoSAT
        {
            get
            {
                return _estadoSAT;
            }
            set
            {
                // Any int is accepted, including negatives, and the setter raises "EstadoSAT" even
                // when the same value is assigned again.
                _estadoSAT = value;
                RaisePropertyChange("EstadoSAT");
            }
        }

        public string Cliente
        {
            get
            {
                return _cliente;
            }
            set
            {
                _cliente = value;
                RaisePropertyChange("Cliente");
            }
        }

        public string NivelSocioEconomico
        {
            get
            {
                return _nivelSocioEconomico;
            }
            set
            {
                _nivelSocioEconomico = value;
                RaisePropertyChange("NivelSocioEconomico");
            }
        }

        public string Moneda
        {
            get
            {
                return _moneda;
            }
            set
            {
                _moneda = value;
                RaisePropertyChange("Moneda");
            }
        }

        public string Vendedor
        {
            get
            {
                return _vendedor;
            }
            set
            {
                _vendedor = value;
                RaisePropertyChange("Vendedor");
            }
        }

        public string Trabajador
        {
            get
            {
                return _trabajador;
            }
            set
            {
                _trabajador = value;
                RaisePropertyChange("Trabajador");
            }
        }

        public string CategoriaArticulo
        {
            get
            {
                return _categoriaArticulo;
            }
            set
            {
                _categoriaArticulo = value;
                RaisePropertyChange("CategoriaArticulo");
            }
        }

        public string TipoArticulo
        {
            get
            {
                return _tipoArticulo;
            }
            set
            {
                _tipoArticulo = value;
                RaisePropertyChange("TipoArticulo");
            }
        }

        public string UsuarioElabora
        {
            get
            {
                return _usuarioElabora;
            }
            set
            {
                _usuarioElabora = value;
                RaisePropertyChange("UsuarioElabora");
            }
        }

        public string StrWhere
        {
            get
            {
                return _strWhere;
            }
            set
            {
                // Null and empty text are stored as given, and the setter raises "StrWhere" in
                // both cases.
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        public string RangoFechas
        {
            get
            {
                return _rangoFechas;
            }
            set
            {
                _rangoFechas = value;
                RaisePropertyChange("RangoFechas");
            }
        }
        #endregion
    }
}
