/*
 * Holds one serializable settings record that groups text selections (CuentasCXC, ConceptosCXC,
 * CuentasCXP, ComprobantesCompra, ComprobantesCombustible, VendedoresExcluir,
 * TipoComprobanteVenta) with overdue thresholds and mail server values. Every property is a
 * DataMember and a plain pass-through to its field, so all values travel together when the object
 * is serialized. None of them is parsed, checked or defaulted here. Fields left unset stay null
 * for strings, 0 for the numbers and false for UtilizaSSL.
 */
using System;
using System.Runtime.Serialization;

namespace SuperADMINISTRADOR.Core
{
    [DataContract]
    public class ConfiguracionPanelInformacionGlobal
    {
        #region variables
        private int _id;
        /// <summary>
        /// Held as a single string; this class does not split or parse it.
        /// </summary>
        private string _cuentasCXC;
        private string _conceptosCXC;
        /// <summary>
        /// The overdue day count and amount are stored with no range check, so values such as -5
        /// are accepted as given.
        /// </summary>
        private int _diasVencidos;
        private decimal _importeVencido;
        private string _cuentasCXP;
        private string _comprobantesCompra;
        private string _comprobantesCombustible;
        /// <summary>
        /// Like the other selection fields, this is kept as one unparsed string.
        /// </summary>
        private string _vendedoresExcluir;
        private string _servidor;
        /// <summary>
        /// Puerto is kept as text rather than a number, and nothing here converts or validates it.
        /// </summary>
        private string _puerto;
        private Boolean _utilizaSSL;
        private string _usuario;
        private string _contrasena;
        private string _correo;
        /// <summary>
        /// A single string kept separate from Correo; the class neither splits nor combines the
        /// two.
        /// </summary>
        private string _correosPredefinidos;
        private string _tipoComprobanteVenta;
        #endregion variables

        #region get/set
        [DataMember]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        [DataMember]
        public string CuentasCXC
        {
            get { return _cuentasCXC; }
            set { _cuentasCXC = value; }
        }
        [DataMember]
        public string ConceptosCXC
        {
            get { return _conceptosCXC; }
            set { _conceptosCXC = value; }
        }
        [DataMember]
        public int DiasVencidos
        {
            get { return _diasVencidos; }
            set { _diasVencidos = value; }
        }
        [DataMember]
        public decimal ImporteVencido
        {
            get { return _importeVencido; }
            set { _importeVencido = value; }
        }
        [DataMember]
        public string CuentasCXP
        {
            get { return _cuentasCXP; }
            set { _cuentasCXP = value; }
        }
        [DataMember]
        public string ComprobantesCompra
        {
            get { return _comprobantesCompra; }
            set { _comprobantesCompra = value; }
        }
        [DataMember]
        public string ComprobantesCombustible
        {
            get { return _comprobantesCombustible; }
            set { _comprobantesCombustible = value; }
        }
        [DataMember]
        public string VendedoresExcluir
        {
            get { return _vendedoresExcluir; }
            set { _vendedoresExcluir = value; }
        }
        [DataMember]
        public string Servidor
        {
            get { return _servidor; }
            set { _servidor = value; }
        }
        [DataMember]
        public string Puerto
        {
            get { return _puerto; }
            set { _puerto = value; }
        }
        [DataMember]
        public Boolean UtilizaSSL
        {
            get { return _utilizaSSL; }
            set { _utilizaSSL = value; }
        }
        [DataMember]
        public string Usuario
        {
            get { return _usuario; }
            set { _usuario = value; }
        }
        [DataMember]
        public string Contrasena
        {
            get { return _contrasena; }
            set { _contrasena = value; }
        }
        [DataMember]
        public string Correo
        {
            get { return _correo; }
            set { _correo = value; }
        }
        [DataMember]
        public string CorreosPredefinidos
        {
            get { return _correosPredefinidos; }
            set { _correosPredefinidos = value; }
        }
        [DataMember]
        public string TipoComprobanteVenta
        {
            get { return _tipoComprobanteVenta; }
            set { _tipoComprobanteVenta = value; }
        }
        #endregion get/set
    }
}
