using System;

using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Options for a sales report, carried as a data contract between the screen and the report
    /// service.
    /// </summary>
    [DataContract]
    public class rptReporteVentaUI
    {
        #region "Campos"

            private string _nombreReporte;
            private string _nombreRPX;
            private DateTime _fechaInicio;
            private DateTime _fechaFin;
            private int _contenido;
            private int _orden;
            private int _despuesPor;
            /// <summary>
            /// Page breaks by company and by branch are off unless the caller turns them on.
            /// </summary>
            private bool _saltoEmpresa = false;
            private bool _saltoSucursal = false; 
            /// <summary>
            /// Filter text for the report query, carried as a plain string. Whatever builds or
            /// reads it must agree on its format.
            /// </summary>
            private string _strWhere;
            private string _rangoFechas;
            /// <summary>
            /// Portrait layout unless the caller asks for a horizontal layout.
            /// </summary>
            private bool _horizontal = false;
            private string _filtros;

        #endregion

        #region "Constructor"
            public rptReporteVentaUI()
        {
        }
        #endregion

        #region "Propiedades"

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        [DataMember]
        public string NombreRPX
        {
            get { return _nombreRPX; }
            set { _nombreRPX = value; }
        }

        /// <summary>
        /// A non-nullable DateTime, so if it is never set it holds DateTime.MinValue rather than
        /// null.
        /// </summary>
        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        /// <summary>
        /// Propiedad para obtener la fecha fin del reporte
        /// </summary>
        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        /// <summary>
        /// Propiedad para obtener el tipo de reporte
        /// </summary>
        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        /// <summary>
        /// Propiedad para obtener el resumen o detallado del reporte
        /// </summary>
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public int DespuesPor
        {
            get { return _despuesPor; }
            set { _despuesPor = value; }
        }

        /// <summary>
        /// Propiedad para obtener el valos booleano que checkbox que esta despues de por
        /// </summary>
        [DataMember]
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }

        [DataMember]
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        [DataMember]
        public bool Horizontal
        {
            get { return _horizontal; }
            set { _horizontal = value; }
        }

        /// <summary>
        /// Propiedad para obtener la cadena de todos los nombres de los filtros
        /// seleccionados en la consulta y ser impreso en el reporte.
        /// </summary>
        [DataMember]
        public string Filtros
        {
            get { return _filtros; }
            set { _filtros = value; }
        }


        #endregion
    }
}
