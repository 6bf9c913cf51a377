/*
 * Holds the settings for an accounting report: a report name and NombreRPX, a date range stored
 * both as nullable dates and as ready-made strings, ordering choices, page-break flags, a filter
 * string and display text. Every setter stores the value and then calls RaisePropertyChange with
 * its own name. No property is derived from another, so the dates, their render strings and
 * RangoFechas stay in step only if whoever assigns them keeps them so.
 * ListarptReporteContabilidadUI collects instances in an ObservableCollection.
 */
using System;
using System.Collections.ObjectModel;

namespace SuperADMINISTRADOR.UI.Core
{
    public class rptReporteContabilidadUI : PropertyChange
    {
        public rptReporteContabilidadUI() { }

        /// <summary>
        /// Stored text, not computed from FechaInicio; setting FechaInicio leaves it unchanged and
        /// raises no notice for it.
        /// </summary>
        private string _fechaInicioRender;
        public string FechaInicioRender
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

        /// <summary>
        /// Like FechaInicioRender, this is independent of FechaFin.
        /// </summary>
        private string _fechaFinRender;
        public string FechaFinRender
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

        private string _nombreReporte;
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
        /// Kept apart from NombreReporte, so the displayed report name and NombreRPX may differ.
        /// </summary>
        private string _nombreRPX;
        public string NombreRPX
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
        /// Null means no start date was given; nothing here checks that FechaInicio is not after
        /// FechaFin.
        /// </summary>
        private DateTime? _fechaInicio;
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

        private DateTime? _fechaFin;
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

        /// <summary>
        /// Contenido, Orden and DespuesPor are bare integers with no range check or enum, and they
        /// are 0 until assigned.
        /// </summary>
        private int _contenido;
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

        private int _orden;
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

        private int _despuesPor;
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

        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags; both may be true at once.
        /// </summary>
        private bool _saltoEmpresa;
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

        private bool _saltoSucursal;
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
        /// Stored exactly as assigned, with no escaping or validation in this class.
        /// </summary>
        private string _strWhere;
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
        /// Separate from FechaInicio and FechaFin, and not rebuilt when either date changes.
        /// </summary>
        private string _rangoFechas;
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

        private bool _horizontal;
        public bool Horizontal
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

        /// <summary>
        /// Free text like StrWhere, held separately, so the two can differ.
        /// </summary>
        private string _filtros;
        public string Filtros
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

    public class ListarptReporteContabilidadUI : ObservableCollection<rptReporteContabilidadUI>
    {

    }
}
