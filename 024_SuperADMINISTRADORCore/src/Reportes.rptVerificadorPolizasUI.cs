/*
 * Carries a report's selection and layout parameters as one serializable object. Every property is
 * marked DataMember and only stores what it is given, so the object can pass whole through a
 * DataContract serializer and be rebuilt on the other side. Nothing here derives or checks values.
 * The date range is held both as DateTime values and as separate strings. Account and cost-center
 * filters come in five independent levels each, and numeric options are stored as bare int codes.
 */
namespace SuperADMINISTRADOR.Core
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class rptVerificadorPolizasUI
    {
        /// <summary>
        /// The flag and option fields have no initializers, so bools start false, ints 0 and
        /// strings null until they are set or deserialized.
        /// </summary>
        private bool _porCentroCosto;
        /// <summary>
        /// These preformatted date strings are separate from FechaInicio and FechaFin and are not
        /// updated when those change.
        /// </summary>
        private string _fechaInicioRender;
        private string _fechaFinRender;
        private string _nombreReporte;
        /// <summary>
        /// If never assigned, each DateTime holds DateTime.MinValue.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Int option codes stored exactly as given. This class neither defines nor checks their
        /// allowed values.
        /// </summary>
        private int _contenido;
        private int _orden;
        private int _ordenadoPor;
        private int _ordenadoPor2;
        /// <summary>
        /// Two independent flags; setting one does not affect the other.
        /// </summary>
        private bool _saltoEmpresa;
        private bool _saltoSucursal;
        private string _empresa;
        private string _sucursal;
        private string _tipoPoliza;
        private string _numeroPoliza;
        private int _tipoMovimiento;
        private int _estado;
        private string _usuarioElabora;
        /// <summary>
        /// A free-form string passed along as it is; this class neither builds nor inspects it.
        /// </summary>
        private string _strWhere;
        /// <summary>
        /// A third text form of the date range, independent of both the DateTime fields and the
        /// Render strings.
        /// </summary>
        private string _rangoFechas;
        private bool _imprimirCapturaSAT;
        private string _factura;
        /// <summary>
        /// Five account-filter levels and, below, five cost-center levels, each an independent
        /// string. No level here depends on another or is checked against it.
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
        private bool _noEncabezados;
        /// <summary>
        /// Three RFC filter strings, stored without any format check.
        /// </summary>
        private string _rFCEmisor;
        private string _rFCEmisorReceptor;
        private string _rFCReceptor;

        [DataMember]
        public bool PorCentroCosto
        {
            get { return _porCentroCosto; }
            set { _porCentroCosto = value; }
        }

        [DataMember]
        public string FechaInicioRender
        {
            get { return _fechaInicioRender; }
            set { _fechaInicioRender = value; }
        }

        [DataMember]
        public string FechaFinRender
        {
            get { return _fechaFinRender; }
            set { _fechaFinRender = value; }
        }

        [DataMember]
        public string NombreReporte
        {
            get { return _nombreReporte; }
            set { _nombreReporte = value; }
        }

        /// <summary>
        /// An auto-property with no declared backing field. It is still serialized because it
        /// carries DataMember.
        /// </summary>
        [DataMember]
        public string Titulo { get; set; }

        [DataMember]
        public DateTime FechaInicio
        {
            get { return _fechaInicio; }
            set { _fechaInicio = value; }
        }

        [DataMember]
        public DateTime FechaFin
        {
            get { return _fechaFin; }
            set { _fechaFin = value; }
        }

        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        [DataMember]
        public int OrdenadoPor
        {
            get { return _ordenadoPor; }
            set { _ordenadoPor = value; }
        }

        [DataMember]
        public int OrdenadoPor2
        {
            get { return _ordenadoPor2; }
            set { _ordenadoPor2 = value; }
        }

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
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        [DataMember]
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        [DataMember]
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        [DataMember]
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        [DataMember]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        /// <summary>
        /// The getter returns the string unchanged, with no trimming or validation.
        /// </summary>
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
        public bool ImprimirCapturaSAT
        {
            get { return _imprimirCapturaSAT; }
            set { _imprimirCapturaSAT = value; }
        }

        [DataMember]
        public string Factura
        {
            get { return _factura; }
            set { _factura = value; }
        }

        [DataMember]
        public string CuentaNivel1
        {
            get { return _cuentaNivel1; }
            set { _cuentaNivel1 = value; }
        }

        [DataMember]
        public string CuentaNivel2
        {
            get { return _cuentaNivel2; }
            set { _cuentaNivel2 = value; }
        }

        [DataMember]
        public string CuentaNivel3
        {
            get { return _cuentaNivel3; }
            set { _cuentaNivel3 = value; }
        }

        [DataMember]
        public string CuentaNivel4
        {
            get { return _cuentaNivel4; }
            set { _cuentaNivel4 = value; }
        }

        [DataMember]
        public string CuentaNivel5
        {
            get { return _cuentaNivel5; }
            set { _cuentaNivel5 = value; }
        }

        [DataMember]
        public string CentroNivel1
        {
            get { return _centroNivel1; }
            set { _centroNivel1 = value; }
        }

        [DataMember]
        public string CentroNivel2
        {
            get { return _centroNivel2; }
            set { _centroNivel2 = value; }
        }

        [DataMember]
        public string CentroNivel3
        {
            get { return _centroNivel3; }
            set { _centroNivel3 = value; }
        }

        [DataMember]
        public string CentroNivel4
        {
            get { return _centroNivel4; }
            set { _centroNivel4 = value; }
        }

        [DataMember]
        public string CentroNivel5
        {
            get { return _centroNivel5; }
            set { _centroNivel5 = value; }
        }

        /// <summary>
        /// A plain flag; no other property here reads it or reacts to it.
        /// </summary>
        [DataMember]
        public bool NoEncabezados
        {
            get { return _noEncabezados; }
            set { _noEncabezados = value; }
        }

        [DataMember]
        public string RFCEmisor
        {
            get { return _rFCEmisor; }
            set { _rFCEmisor = value; }
        }

        [DataMember]
        public string RFCEmisorReceptor
        {
            get { return _rFCEmisorReceptor; }
            set { _rFCEmisorReceptor = value; }
        }

        [DataMember]
        public string RFCReceptor
        {
            get { return _rFCReceptor; }
            set { _rFCReceptor = value; }
        }
    }
}
