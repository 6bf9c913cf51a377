/*
 * Three flat XML-serializable records, Planesderetiro, Intereses and Intereseshipotecarios, each
 * written as a single element whose every value is a string attribute. The classes share no state
 * and call nothing: a caller fills their properties and hands them to XmlSerializer. Because every
 * value is a string, it is written exactly as set, with no parsing, rounding or range check, and a
 * null property drops its attribute. The XmlRoot names carry a prefix inside the name string and
 * apply only when the class itself is serialized as the root.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Constancia.Complementos
{
    #region Planederetiro

    /// <summary>
    /// The class checks no field against another, so any consistency between these values is left
    /// to the caller.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "planesderetiro:Planesderetiro")]
    public class Planesderetiro
    {
        private string _version;
        private string _sistemaFinanc;
        private string _montTotAportAnioInmAnterior;
        private string _montIntRealesDevengAniooInmAnt;
        private string _huboRetirosAnioInmAntPer;
        private string _montTotRetiradoAnioInmAntPer;
        private string _montTotExentRetiradoAnioInmAnt;
        private string _montTotExedenteAnioInmAnt;
        private string _huboRetirosAnioInmAnt;
        private string _montTotRetiradoAnioInmAnt;

        /// <summary>
        /// Version is set by the caller like any other attribute; no default is assigned, so
        /// leaving it null omits it.
        /// </summary>
        [XmlAttribute("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [XmlAttribute("SistemaFinanc")]
        public string SistemaFinanc
        {
            get { return _sistemaFinanc; }
            set { _sistemaFinanc = value; }
        }

        [XmlAttribute("MontTotAportAnioInmAnterior")]
        public string MontTotAportAnioInmAnterior
        {
            get { return _montTotAportAnioInmAnterior; }
            set { _montTotAportAnioInmAnterior = value; }
        }

        /// <summary>
        /// The XML name comes from the attribute string, character for character, not from the
        /// property name, so renaming the property leaves the output unchanged.
        /// </summary>
        [XmlAttribute("MontIntRealesDevengAniooInmAnt")]
        public string MontIntRealesDevengAniooInmAnt
        {
            get { return _montIntRealesDevengAniooInmAnt; }
            set { _montIntRealesDevengAniooInmAnt = value; }
        }

        /// <summary>
        /// Stored as a string and written unchanged; the class does not limit it to particular
        /// values.
        /// </summary>
        [XmlAttribute("HuboRetirosAnioInmAntPer")]
        public string HuboRetirosAnioInmAntPer
        {
            get { return _huboRetirosAnioInmAntPer; }
            set { _huboRetirosAnioInmAntPer = value; }
        }

        [XmlAttribute("MontTotRetiradoAnioInmAntPer")]
        public string MontTotRetiradoAnioInmAntPer
        {
            get { return _montTotRetiradoAnioInmAntPer; }
            set { _montTotRetiradoAnioInmAntPer = value; }
        }

        [XmlAttribute("MontTotExentRetiradoAnioInmAnt")]
        public string MontTotExentRetiradoAnioInmAnt
        {
            get { return _montTotExentRetiradoAnioInmAnt; }
            set { _montTotExentRetiradoAnioInmAnt = value; }
        }

        [XmlAttribute("MontTotExedenteAnioInmAnt")]
        public string MontTotExedenteAnioInmAnt
        {
            get { return _montTotExedenteAnioInmAnt; }
            set { _montTotExedenteAnioInmAnt = value; }
        }

        [XmlAttribute("HuboRetirosAnioInmAnt")]
        public string HuboRetirosAnioInmAnt
        {
            get { return _huboRetirosAnioInmAnt; }
            set { _huboRetirosAnioInmAnt = value; }
        }

        [XmlAttribute("MontTotRetiradoAnioInmAnt")]
        public string MontTotRetiradoAnioInmAnt
        {
            get { return _montTotRetiradoAnioInmAnt; }
            set { _montTotRetiradoAnioInmAnt = value; }
        }
    }

    #endregion

    #region Intereses
    /// <summary>
    /// Complemento de intereses.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "intereses:Intereses")]
    public class Intereses
    {
        /// <summary>
        /// Seven string fields, one per attribute, all null until set, so a record serialized
        /// without setting any of them produces an empty element.
        /// </summary>
        private string _version;
        private string _sistFinanciero;
        private string _retiroAORESRetInt;
        private string _operFinancDerivad;
        private string _montIntNominal;
        private string _montIntReal;
        private string _perdida;

        [XmlAttribute("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [XmlAttribute("SistFinanciero")]
        public string SistFinanciero
        {
            get { return _sistFinanciero; }
            set { _sistFinanciero = value; }
        }

        [XmlAttribute("RetiroAORESRetInt")]
        public string RetiroAORESRetInt
        {
            get { return _retiroAORESRetInt; }
            set { _retiroAORESRetInt = value; }
        }

        [XmlAttribute("OperFinancDerivad")]
        public string OperFinancDerivad
        {
            get { return _operFinancDerivad; }
            set { _operFinancDerivad = value; }
        }

        /// <summary>
        /// MontIntNominal and MontIntReal are independent strings; nothing here derives one from
        /// the other or compares them.
        /// </summary>
        [XmlAttribute("MontIntNominal")]
        public string MontIntNominal
        {
            get { return _montIntNominal; }
            set { _montIntNominal = value; }
        }

        [XmlAttribute("MontIntReal")]
        public string MontIntReal
        {
            get { return _montIntReal; }
            set { _montIntReal = value; }
        }

        /// <summary>
        /// Perdida is written as text like the rest, so its sign and number format are whatever the
        /// caller supplies.
        /// </summary>
        [XmlAttribute("Perdida")]
        public string Perdida
        {
            get { return _perdida; }
            set { _perdida = value; }
        }
    }
    #endregion

    #region Intereseshipotecarios
    /// <summary>
    /// Follows the same pattern as the two records above: eight string attributes and no
    /// constructor, so every value starts as null and must be set before serializing.
    /// </summary>
    [Serializable, XmlRoot(ElementName = "intereseshipotecarios:Intereseshipotecarios")]
    public class Intereseshipotecarios
    {
        private string _version;
        private string _creditoDeInstFinanc;
        private string _saldoInsoluto;
        private string _propDeducDelCredit;
        private string _montTotIntNominalesDev;
        private string _montTotIntNominalesDevYPag;
        private string _montTotIntRealPagDeduc;
        private string _numContrato;

        [XmlAttribute("Version")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }

        [XmlAttribute("CreditoDeInstFinanc")]
        public string CreditoDeInstFinanc
        {
            get { return _creditoDeInstFinanc; }
            set { _creditoDeInstFinanc = value; }
        }

        /// <summary>
        /// SaldoInsoluto and the amount attributes after it are not parsed, so a value such as
        /// "1,234.50" is written with its comma exactly as given.
        /// </summary>
        [XmlAttribute("SaldoInsoluto")]
        public string SaldoInsoluto
        {
            get { return _saldoInsoluto; }
            set { _saldoInsoluto = value; }
        }

        [XmlAttribute("PropDeducDelCredit")]
        public string PropDeducDelCredit
        {
            get { return _propDeducDelCredit; }
            set { _propDeducDelCredit = value; }
        }

        [XmlAttribute("MontTotIntNominalesDev")]
        public string MontTotIntNominalesDev
        {
            get { return _montTotIntNominalesDev; }
            set { _montTotIntNominalesDev = value; }
        }

        [XmlAttribute("MontTotIntNominalesDevYPag")]
        public string MontTotIntNominalesDevYPag
        {
            get { return _montTotIntNominalesDevYPag; }
            set { _montTotIntNominalesDevYPag = value; }
        }

        [XmlAttribute("MontTotIntRealPagDeduc")]
        public string MontTotIntRealPagDeduc
        {
            get { return _montTotIntRealPagDeduc; }
            set { _montTotIntRealPagDeduc = value; }
        }

        /// <summary>
        /// NumContrato is also a string, so leading zeros in a value like "00123" survive
        /// serialization.
        /// </summary>
        [XmlAttribute("NumContrato")]
        public string NumContrato
        {
            get { return _numContrato; }
            set { _numContrato = value; }
        }
    }
    #endregion
}
