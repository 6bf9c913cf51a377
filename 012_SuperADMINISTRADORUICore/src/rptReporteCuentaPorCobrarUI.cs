/*
 * Collects the parameters for one report run, with changes reported. It holds report names, a date
 * range as nullable DateTime values and as preformatted text, three integer choices, three flags,
 * a where-clause string, a date-range caption and a filters caption. Each property is a stored
 * field whose setter calls RaisePropertyChange with its own name. Nothing is computed, so pairs
 * such as FechaInicio and FechaInicioRender only agree if the caller sets both.
 */
using System;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptReporteCuentaPorCobrarUI : PropertyChange
    {
        /// <summary>
        /// Stored text, not derived from _fechaInicio or _fechaFin. Changing a date leaves these
        /// strings as they were.
        /// </summary>
        private String _fechaInicioRender;
        private String _fechaFinRender;
        private String _nombreReporte;
        private String _nombreRPX;
        private DateTime? _fechaInicio;
        private DateTime? _fechaFin;
        /// <summary>
        /// Contenido, Orden and DespuesPor default to 0 and hold whatever integer the caller
        /// assigns; no range is checked here.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _despuesPor;
        /// <summary>
        /// SaltoEmpresa, SaltoSucursal and Horizontal default to false until they are set.
        /// </summary>
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;
        /// <summary>
        /// Held as plain text and returned as given; this class neither builds nor checks it.
        /// </summary>
        private String _strWhere;
        private String _rangoFechas;
        private Boolean _horizontal;
        private String _filtros;

        /// <summary>
        /// Sets nothing, so both dates start null, every string starts null, the integers start at
        /// 0 and the flags start false.
        /// </summary>
        public rptReporteCuentaPorCobrarUI()
        {
        }



        public String FechaInicioRender
        {
            get
            {
                return _fechaInicioRender;
            }
            set
            {
                _fechaInicioRender = value;
                RaisePropertyChange("FechaInicioRender");
            }
        }

        public String FechaFinRender
        {
            get
            {
                return _fechaFinRender;
            }
            set
            {
                _fechaFinRender = value;
                RaisePropertyChange("FechaFinRender");
            }
        }

        public String NombreReporte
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

        public String NombreRPX
        {
            get
            {
                return _nombreRPX;
            }
            set
            {
                _nombreRPX = value;
                RaisePropertyChange("NombreRPX");
            }
        }

        /// <summary>
        /// Nullable: null means the bound is not set. FechaInicioRender is not updated from this
        /// value.
        /// </summary>
        public DateTime? FechaInicio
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

        public DateTime? FechaFin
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

        public int DespuesPor
        {
            get
            {
                return _despuesPor;
            }
            set
            {
                _despuesPor = value;
                RaisePropertyChange("DespuesPor");
            }
        }

        public Boolean SaltoEmpresa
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

        public Boolean SaltoSucursal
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

        public String StrWhere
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
        /// Free text, kept separately from FechaInicio and FechaFin and not computed from them.
        /// </summary>
        public String RangoFechas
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

        public Boolean Horizontal
        {
            get
            {
                return _horizontal;
            }
            set
            {
                _horizontal = value;
                RaisePropertyChange("Horizontal");
            }
        }

        public String Filtros
        {
            get
            {
                return _filtros;
            }
            set
            {
                _filtros = value;
                RaisePropertyChange("Filtros");
            }
        }
    }
}
