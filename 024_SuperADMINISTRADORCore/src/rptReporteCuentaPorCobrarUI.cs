/*
 * Holds the options for a report as a data contract: date range and display strings, report and
 * layout names, content, order and a further order code, page breaks, orientation, a text filter
 * and a filter description. Every member is plain storage, and a list type gathers several
 * instances for binding.
 */
using System;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptReporteCuentaPorCobrarUI
    {
        /// <summary>
        /// The render strings and _rangoFechas are not derived from _fechaInicio and _fechaFin, so
        /// each must be set by the caller.
        /// </summary>
        string _fechaInicioRender;
        string _fechaFinRender;
        string _nombreReporte;
        /// <summary>
        /// _nombreRPX is a string separate from _nombreReporte, and this class does not check that
        /// either is set.
        /// </summary>
        string _nombreRPX;
        DateTime _fechaInicio;
        DateTime _fechaFin;
        int _contenido;
        int _orden;
        /// <summary>
        /// _despuesPor is a third int beside _contenido and _orden; like them, its codes are not
        /// defined here and it defaults to 0.
        /// </summary>
        int _despuesPor;
        bool _saltoEmpresa;
        bool _saltoSucursal;
        string _strWhere;
        string _rangoFechas;
        /// <summary>
        /// _horizontal defaults to false when never set.
        /// </summary>
        bool _horizontal;
        /// <summary>
        /// _filtros is free text separate from _strWhere, and nothing here derives one from the
        /// other.
        /// </summary>
        string _filtros;

        [DataMember]
        public string FechaInicioRender
        {
            get
            {
                return _fechaInicioRender;
            }
            set
            {
                _fechaInicioRender = value;
            }
        }

        [DataMember]
        public string FechaFinRender
        {
            get
            {
                return _fechaFinRender;
            }
            set
            {
                _fechaFinRender = value;
            }
        }

        [DataMember]
        public string NombreReporte
        {
            get
            {
                return _nombreReporte;
            }
            set
            {
                _nombreReporte = value;
            }
        }

        [DataMember]
        public string NombreRPX
        {
            get
            {
                return _nombreRPX;
            }
            set
            {
                _nombreRPX = value;
            }
        }

        /// <summary>
        /// Nothing checks that FechaInicio precedes FechaFin, and both default to
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime FechaInicio
        {
            get
            {
                return _fechaInicio;
            }
            set
            {
                _fechaInicio = value;
            }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get
            {
                return _fechaFin;
            }
            set
            {
                _fechaFin = value;
            }
        }

        [DataMember]
        public int Contenido
        {
            get
            {
                return _contenido;
            }
            set
            {
                _contenido = value;
            }
        }

        [DataMember]
        public int Orden
        {
            get
            {
                return _orden;
            }
            set
            {
                _orden = value;
            }
        }

        [DataMember]
        public int DespuesPor
        {
            get
            {
                return _despuesPor;
            }
            set
            {
                _despuesPor = value;
            }
        }

        [DataMember]
        public bool SaltoEmpresa
        {
            get
            {
                return _saltoEmpresa;
            }
            set
            {
                _saltoEmpresa = value;
            }
        }

        [DataMember]
        public bool SaltoSucursal
        {
            get
            {
                return _saltoSucursal;
            }
            set
            {
                _saltoSucursal = value;
            }
        }

        [DataMember]
        public string StrWhere
        {
            get
            {
                return _strWhere;
            }
            set
            {
                _strWhere = value;
            }
        }

        [DataMember]
        public string RangoFechas
        {
            get
            {
                return _rangoFechas;
            }
            set
            {
                _rangoFechas = value;
            }
        }

        [DataMember]
        public bool Horizontal
        {
            get
            {
                return _horizontal;
            }
            set
            {
                _horizontal = value;
            }
        }

        [DataMember]
        public string Filtros
        {
            get
            {
                return _filtros;
            }
            set
            {
                _filtros = value;
            }
        }
    }
    /// <summary>
    /// ObservableCollection notifies only on add, remove, move and reset; changes to an element's
    /// properties raise nothing.
    /// </summary>
    public class ListarptReporteCuentaPorCobrarUI : ObservableCollection<rptReporteCuentaPorCobrarUI> { }
}
