/*
 * Bundles the settings of one accounting report request into a data contract. It holds the date
 * range both as DateTime values and as display strings, report names, grouping and ordering codes,
 * page-break flags, orientation, and filter text. Every property is a DataMember and a plain field
 * wrapper, so nothing here derives one value from another or validates it. The caller that fills
 * the object decides what each code means and keeps related values in step.
 */
namespace SuperADMINISTRADOR.Core {
    using System;
    using System.Runtime.Serialization;
    using System.Linq.Expressions;
    using System.ServiceModel;


    [DataContractAttribute()]
    public class rptReporteContabilidadUI {
        
        #region Attributes
        /// <summary>
        /// FechaInicioRender and FechaFinRender are separate from FechaInicio and FechaFin, so
        /// changing a DateTime does not update its text, and vice versa.
        /// </summary>
        private string _fechaInicioRender;
        
        private string _fechaFinRender;
        
        private string _nombreReporte;
        
        private string _nombreRPX;
        
        /// <summary>
        /// Non-nullable DateTime, so if never set, both ends of the range read as
        /// DateTime.MinValue. Nothing here checks that FechaInicio is not after FechaFin.
        /// </summary>
        private System.DateTime _fechaInicio;
        
        private System.DateTime _fechaFin;
        
        /// <summary>
        /// Contenido, Orden and DespuesPor are bare integers with no range check, and each defaults
        /// to 0 when unset.
        /// </summary>
        private int _contenido;
        
        private int _orden;
        
        private int _despuesPor;
        
        /// <summary>
        /// SaltoEmpresa and SaltoSucursal are independent flags that may both be true at once, and
        /// both default to false.
        /// </summary>
        private bool _saltoEmpresa;
        
        private bool _saltoSucursal;
        
        /// <summary>
        /// StrWhere, RangoFechas and Filtros are free text passed through unchanged; this class
        /// builds none of them from the other properties.
        /// </summary>
        private string _strWhere;
        
        private string _rangoFechas;
        
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        private bool _horizontal;
        
        private string _filtros;
        #endregion
        
        #region Constructor
        public rptReporteContabilidadUI() {
        }
        #endregion
        
        #region Properties
        [DataMemberAttribute()]
        public string FechaInicioRender {
            get {
                return _fechaInicioRender;
            }
            set {
                _fechaInicioRender = value;
            }
        }
        
        [DataMemberAttribute()]
        public string FechaFinRender {
            get {
                return _fechaFinRender;
            }
            set {
                _fechaFinRender = value;
            }
        }
        
        [DataMemberAttribute()]
        public string NombreReporte {
            get {
                return _nombreReporte;
            }
            set {
                _nombreReporte = value;
            }
        }
        
        [DataMemberAttribute()]
        public string NombreRPX {
            get {
                return _nombreRPX;
            }
            set {
                _nombreRPX = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime FechaInicio {
            get {
                return _fechaInicio;
            }
            set {
                _fechaInicio = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.DateTime FechaFin {
            get {
                return _fechaFin;
            }
            set {
                _fechaFin = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Contenido {
            get {
                return _contenido;
            }
            set {
                _contenido = value;
            }
        }
        
        [DataMemberAttribute()]
        public int Orden {
            get {
                return _orden;
            }
            set {
                _orden = value;
            }
        }
        
        [DataMemberAttribute()]
        public int DespuesPor {
            get {
                return _despuesPor;
            }
            set {
                _despuesPor = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SaltoEmpresa {
            get {
                return _saltoEmpresa;
            }
            set {
                _saltoEmpresa = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool SaltoSucursal {
            get {
                return _saltoSucursal;
            }
            set {
                _saltoSucursal = value;
            }
        }
        
        [DataMemberAttribute()]
        public string StrWhere {
            get {
                return _strWhere;
            }
            set {
                _strWhere = value;
            }
        }
        
        [DataMemberAttribute()]
        public string RangoFechas {
            get {
                return _rangoFechas;
            }
            set {
                _rangoFechas = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool Horizontal {
            get {
                return _horizontal;
            }
            set {
                _horizontal = value;
            }
        }
        
        [DataMemberAttribute()]
        public string Filtros {
            get {
                return _filtros;
            }
            set {
                _filtros = value;
            }
        }
        #endregion
    }
}
