/*
 * Parameter object for a comparative balance report, sent through DataContract serialization. It
 * carries two balance selectors with a year for each, integer codes for content, order, movement
 * type and state, page-break flags, company and branch names, a policy type and number, the
 * preparing user, a filter string, a date-range string and an EsBalance flag. Every property is a
 * DataMember with a plain get/set and no validation, so each value crosses the wire exactly as
 * set. The class only holds values; it applies none of them.
 */
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// Each DataMember takes its wire name from its property name, so renaming a property changes
    /// the serialized contract, and a peer using the old name would get the default value.
    /// </summary>
    [DataContract]
    public class rptBalanceComparativoUI
    {
        private string _nombreReporte;
        [DataMember]
        public string NombreReporte
        {
            get{ return _nombreReporte;}
            set{ _nombreReporte = value;}
        }

        /// <summary>
        /// Balance1 pairs with Balance1Anio and Balance2 with Balance2Anio by name only; no code
        /// here checks either pair.
        /// </summary>
        private int _balance1;
        [DataMember]
        public int Balance1
        {
            get { return _balance1; }
            set { _balance1 = value; }
        }

        private int _balance2;
        [DataMember]
        public int Balance2
        {
            get { return _balance2; }
            set { _balance2 = value; }
        }

        private int _balance1Anio;
        [DataMember]
        public int Balance1Anio
        {
            get { return _balance1Anio; }
            set { _balance1Anio = value; }
        }

        private int _balance2Anio;
        [DataMember]
        public int Balance2Anio
        {
            get { return _balance2Anio; }
            set { _balance2Anio = value; }
        }

        /// <summary>
        /// Contenido, Orden, TipoMovimiento and Estado are plain ints whose allowed values are not
        /// defined in this class; unset, they serialize as 0.
        /// </summary>
        private int _contenido;
        [DataMember]
        public int Contenido
        {
            get { return _contenido; }
            set { _contenido = value; }
        }

        /// <summary>
        /// SaltoCuentaMayor, SaltoEmpresa and SaltoSucursal are independent flags that default to
        /// false.
        /// </summary>
        private bool _saltoCuentaMayor;
        [DataMember]
        public bool SaltoCuentaMayor
        {
            get { return _saltoCuentaMayor; }
            set { _saltoCuentaMayor = value; }
        }

        private int _orden;
        [DataMember]
        public int Orden
        {
            get { return _orden; }
            set { _orden = value; }
        }

        private bool _saltoEmpresa;
        [DataMember]
        public bool SaltoEmpresa
        {
            get { return _saltoEmpresa; }
            set { _saltoEmpresa = value; }
        }

        private bool _saltoSucursal;
        [DataMember]
        public bool SaltoSucursal
        {
            get { return _saltoSucursal; }
            set { _saltoSucursal = value; }
        }

        private string _empresa;
        [DataMember]
        public string Empresa
        {
            get { return _empresa; }
            set { _empresa = value; }
        }

        private string _sucursal;
        [DataMember]
        public string Sucursal
        {
            get { return _sucursal; }
            set { _sucursal = value; }
        }

        private string _tipoPoliza;
        [DataMember]
        public string TipoPoliza
        {
            get { return _tipoPoliza; }
            set { _tipoPoliza = value; }
        }

        private string _numeroPoliza;
        [DataMember]
        public string NumeroPoliza
        {
            get { return _numeroPoliza; }
            set { _numeroPoliza = value; }
        }

        private int _tipoMovimiento;
        [DataMember]
        public int TipoMovimiento
        {
            get { return _tipoMovimiento; }
            set { _tipoMovimiento = value; }
        }

        private int _estado;
        [DataMember]
        public int Estado
        {
            get { return _estado; }
            set { _estado = value; }
        }

        private string _usuarioElabora;
        [DataMember]
        public string UsuarioElabora
        {
            get { return _usuarioElabora; }
            set { _usuarioElabora = value; }
        }

        /// <summary>
        /// Carries filter text verbatim; this class neither builds nor inspects it.
        /// </summary>
        private string _strWhere;
        [DataMember]
        public string StrWhere
        {
            get { return _strWhere; }
            set { _strWhere = value; }
        }

        /// <summary>
        /// The range is stored as preformatted text, not as dates, so nothing here parses or orders
        /// it.
        /// </summary>
        private string _rangoFechas;
        [DataMember]
        public string RangoFechas
        {
            get { return _rangoFechas; }
            set { _rangoFechas = value; }
        }

        private bool _esBalance;
        [DataMember]
        public bool EsBalance
        {
            get { return _esBalance; }
            set { _esBalance = value; }
        }
    }
}
