/*
 * Holds report parameters: NombreReporte, a TipoReporte code, a FechaInicio to FechaFin range,
 * Contenido and two sort codes, and SaltoEmpresa and SaltoSucursal switches. It also holds origin
 * and destination company and branch strings, Serie and Folio, an Estado code, article filters,
 * UsuarioElabora, a StrWhere text, a RangoFechas caption and a Cancelado code. Each setter stores
 * the value and raises a change notification named after the property. No setter updates any other
 * property, so related values such as the dates, RangoFechas and StrWhere are kept in step by the
 * caller.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptListadoTraspasosUT : PropertyChange
    {
        private string _nombreReporte;
        /// <summary>
        /// TipoReporte, Contenido, OrdenadoPor, OrdenadoDespuesPor, Estado and Cancelado are plain
        /// int codes whose meanings are not defined in this class; each defaults to 0.
        /// </summary>
        private int _tipoReporte;
        /// <summary>
        /// FechaInicio and FechaFin are non-nullable and default to DateTime.MinValue. Nothing here
        /// requires FechaInicio to be on or before FechaFin.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        private int _contenido;
        private int _ordenadoPor;
        private int _ordenadoDespuesPor;
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent, so both may be true at once.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        /// <summary>
        /// Company and branch filters are strings here, not EmpresaDTO or SucursalDTO objects as in
        /// TransferenciaBancaria.
        /// </summary>
        private string _empresaOrigen;
        private string _sucursalOrigen;
        private string _empresaDestino;
        private string _sucursalDestino;
        private string _serie;
        private string _folio;
        private int _estado;
        private string _articulo;
        private string _categoriaArticulo;
        private string _tipoArticulo;
        private string _usuarioElabora;
        /// <summary>
        /// StrWhere is stored exactly as given and is not built from the other filters in this
        /// class, so changing a filter does not update it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// RangoFechas is kept apart from FechaInicio and FechaFin, and setting the dates does not
        /// refresh it.
        /// </summary>
        private string _rangoFechas;
        /// <summary>
        /// Cancelado is an int rather than a bool, so it accepts any integer code.
        /// </summary>
        private int _cancelado;

        /// <summary>
        /// Leaves every field at its default: null strings, zero codes, false switches and
        /// DateTime.MinValue dates.
        /// </summary>
        public rptListadoTraspasosUT()
        {
            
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

        public int TipoReporte
        {
            get { return _tipoReporte; }
            set
            {
                _tipoReporte = value;
                RaisePropertyChange("TipoReporte");
            }
        }

        /// <summary>
        /// Setting FechaInicio raises only its own notification, not one for RangoFechas.
        /// </summary>
        public DateTime FechaInicio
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

        public int Contenido
        {
            get { return _contenido; }
            set
            {
                _contenido = value;
                RaisePropertyChange("Contenido");
            }
        }

        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set
            {
                _ordenadoPor = value;
                RaisePropertyChange("OrdenadoPor");
            }
        }

        public int OrdenadoDespuesPor
        {
            get { return _ordenadoDespuesPor; }
            set
            {
                _ordenadoDespuesPor = value;
                RaisePropertyChange("OrdenadoDespuesPor");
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

        public string EmpresaOrigen
        {
            get { return _empresaOrigen; }
            set
            {
                _empresaOrigen = value;
                RaisePropertyChange("EmpresaOrigen");
            }
        }

        public string SucursalOrigen
        {
            get { return _sucursalOrigen; }
            set
            {
                _sucursalOrigen = value;
                RaisePropertyChange("SucursalOrigen");
            }
        }

        public string EmpresaDestino
        {
            get { return _empresaDestino; }
            set
            {
                _empresaDestino = value;
                RaisePropertyChange("EmpresaDestino");
            }
        }

        public string SucursalDestino
        {
            get { return _sucursalDestino; }
            set
            {
                _sucursalDestino = value;
                RaisePropertyChange("SucursalDestino");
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

        public string Articulo
        {
            get { return _articulo; }
            set
            {
                _articulo = value;
                RaisePropertyChange("Articulo");
            }
        }

        public string CategoriaArticulo
        {
            get { return _categoriaArticulo; }
            set
            {
                _categoriaArticulo = value;
                RaisePropertyChange("CategoriaArticulo");
            }
        }

        public string TipoArticulo
        {
            get { return _tipoArticulo; }
            set
            {
                _tipoArticulo = value;
                RaisePropertyChange("TipoArticulo");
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

        /// <summary>
        /// Assigning a new StrWhere raises only the StrWhere notification and touches no other
        /// parameter.
        /// </summary>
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

        public int Cancelado
        {
            get { return _cancelado; }
            set
            {
                _cancelado = value;
                RaisePropertyChange("Cancelado");
            }
        }


    }
}
