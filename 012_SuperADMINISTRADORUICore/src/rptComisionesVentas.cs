/*
 * Collects the parameters for a report as a bindable object: report name, date range, content and
 * ordering choices, page-break flags, and text filters for company, branch, voucher, customer,
 * currency, seller, worker, article and user. Every setter stores the value and then raises a
 * change notification under the property's name, so a form bound to it updates as fields are
 * filled. No property validates, defaults or derives from another; whatever a caller assigns is
 * what a reader gets.
 */
using System;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Core
{
    /// <summary>
    /// No constructor is declared, so fields start at their type defaults: strings null, numbers
    /// zero, booleans false, and both dates at 1 January of year 1.
    /// </summary>
    public class rptComisionesVentas : PropertyChange
    {
        #region Atributos

        private string _nombreReporte;
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private bool _monedaNacional;
        private int _orden;
        private int _ordenadoPor;
        private int _ordenadoPor2;
        private bool _saltoEmpresa;
        private bool _saltoSucursal;

        private string _empresa;
        private string _sucursal;
        private string _tipoComprobante;
        private string _serie;
        private string _folio;
        private int _estadoSAT;
        private string _cliente;
        private string _nivelSocioEconomico;
        private string _moneda;
        private string _vendedor;
        private string _trabajador;
        private string _categoriaArticulo;
        private string _tipoArticulo;
        private string _usuarioElabora;
        private string _strWhere;
        private string _rangoFechas;

        #endregion

        #region Propiedades

        /// <summary>
        /// The name string given to RaisePropertyChange in each setter must equal the property
        /// name; a mismatch would signal a change for a property that does not exist.
        /// </summary>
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

        /// <summary>
        /// FechaInicio and FechaFin are separate values, and nothing checks that the start is not
        /// after the end.
        /// </summary>
        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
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

        /// <summary>
        /// Contenido, Orden, OrdenadoPor and OrdenadoPor2 are bare integers with no range check.
        /// Any int is accepted, and their meaning is left to whatever reads them.
        /// </summary>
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

        /// <summary>
        /// Stored as a flag only; no amounts are converted in this class.
        /// </summary>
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

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags; setting one has no effect on the
        /// other.
        /// </summary>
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

        /// <summary>
        /// Empresa, Sucursal and the filter fields after them are strings rather than ids or
        /// objects, so each holds one text value and an unset filter reads as null.
        /// </summary>
        public string Empresa
        {
            get
            {
                return _empresa;
            }
            set
            {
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

        /// <summary>
        /// Folio is a string here, unlike the integer Folio of an inventory movement, so any text
        /// is kept without parsing.
        /// </summary>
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

        /// <summary>
        /// EstadoSAT is the only filter held as an integer. Zero is both its default and a value a
        /// caller may set, so the two cannot be told apart.
        /// </summary>
        public int EstadoSAT
        {
            get
            {
                return _estadoSAT;
            }
            set
            {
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

        /// <summary>
        /// UsuarioElabora is plain text like the other filters; no user lookup is done here.
        /// </summary>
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

        /// <summary>
        /// StrWhere is held as one opaque string and returned unchanged. It is not built from the
        /// individual filter properties, so setting Cliente or Vendedor does not alter it.
        /// </summary>
        public string StrWhere
        {
            get
            {
                return _strWhere;
            }
            set
            {
                _strWhere = value;
                RaisePropertyChange("StrWhere");
            }
        }

        /// <summary>
        /// RangoFechas is a separate string and is not generated from FechaInicio and FechaFin. A
        /// caller that changes the dates must also update it to keep the two in step.
        /// </summary>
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
