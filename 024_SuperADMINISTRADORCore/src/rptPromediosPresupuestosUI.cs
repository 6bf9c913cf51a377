/*
 * Carries the options for one report run: the report name, month and year, content and ordering
 * codes, page-break flags by company and branch, the company and branch names, the user who
 * prepares the report, a StrWhere text and a date-range label. Every member is a plain
 * serializable get/set property, so nothing here checks the values or combines them.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class rptPromediosPresupuestosUI
    {
        private string _nombreReporte;
        /// <summary>
        /// Mes and Anio are unchecked Int32 values that default to 0, so a Mes of 0 or 13 is stored
        /// as it is.
        /// </summary>
        private Int32 _mes;
        private Int32 _anio;
        private Int32 _contenido;
        private int _orden;
        /// <summary>
        /// Both page-break flags default to false.
        /// </summary>
        private Boolean _saltoEmpresa;
        private Boolean _saltoSucursal;

        private String _empresa;
        private String _sucursal;
        private String _usuarioElabora;
        /// <summary>
        /// StrWhere is held as free text, and this class passes it on unchanged.
        /// </summary>
        private String _strWhere;

        /// <summary>
        /// RangoFechas is a string rather than a pair of dates, so the range exists here only as
        /// text.
        /// </summary>
        private String _rangoFechas;

        [DataMember]
        public String NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }
        [DataMember]
        public Int32 Mes
        {
            get { return _mes; }
            set { _mes = value; }
        }
        [DataMember]
        public Int32 Anio
        {
            get { return _anio; }
            set { _anio = value; }
        }
        [DataMember]
        public Int32 Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }
        [DataMember]
        public Int32 Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }
        [DataMember]
        public Boolean SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }
        [DataMember]
        public Boolean SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        [DataMember]
        public String Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }
        [DataMember]
        public String Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }
        [DataMember]
        public String UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }
        [DataMember]
        public String StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        [DataMember]
        public String RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }
    }
}
