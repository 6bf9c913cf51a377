namespace VelleLio.CFD.Core.Constancia.Complementos
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Complemento Dividendos
    /// </summary>
    [XmlRoot(ElementName = "dividendos:Dividendos")]
    [System.Serializable]
    public partial class Dividendos
    {
        /// <summary>
        /// Atributo requerido con valor prefijado a 1.0
        /// </summary>
        private string _version;

        /// <summary>
        /// Element requerido
        /// </summary>
        private DividOUtil _dividOUtil;

        /// <summary>
        /// Obtiene o establece Version
        /// </summary>
        [XmlAttribute("Version")]
        public string Version
        {
            // Stored as text and written as given; nothing here sets the fixed value 1.0, so the
            // caller must assign it.
            get { return _version; }
            set { _version = value; }
        }

        /// <summary>
        /// Obtiene o establece DividOUtil
        /// </summary>
        public DividOUtil DividOUtil
        {
            // With no XmlElement attribute, this is written as an element named after the
            // property, DividOUtil; a null value leaves the element out.
            get { return _dividOUtil; }
            set { _dividOUtil = value; }
        }
    }

    /// <summary>
    /// Complemento DividOUtil
    /// </summary>
    [XmlRoot(ElementName = "dividendos:DividOUtil")]
    [System.Serializable]
    public partial class DividOUtil
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _cveTipDivOUtil;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montISRAcredRetMexico;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montISRAcredRetExtranjero;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montRetExtDivExt;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _tipoSocDistrDiv;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montISRAcredNal;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montDivAcumNal;

        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _montDivAcumExt;

        /// <summary>
        /// Element opcional
        /// </summary>
        private Remanente _remanente;

        /// <summary>
        /// Obtiene o establece CveTipDivOUtil
        /// </summary>
        [XmlAttribute("CveTipDivOUtil")]
        public string CveTipDivOUtil
        {
            // Every amount and key in this class is a string written exactly as set, so the caller
            // does the decimal formatting. A null value drops the attribute even though it is
            // required.
            get { return _cveTipDivOUtil; }
            set { _cveTipDivOUtil = value; }
        }

        /// <summary>
        /// Obtiene o establece MontISRAcredRetMexico
        /// </summary>
        [XmlAttribute("MontISRAcredRetMexico")]
        public string MontISRAcredRetMexico
        {
            // Amount text is never parsed or checked here; whatever string is set goes into the
            // document unchanged.
            get { return _montISRAcredRetMexico; }
            set { _montISRAcredRetMexico = value; }
        }

        /// <summary>
        /// Obtiene o establece MontISRAcredRetExtranjero
        /// </summary>
        [XmlAttribute("MontISRAcredRetExtranjero")]
        public string MontISRAcredRetExtranjero
        {
            get { return _montISRAcredRetExtranjero; }
            set { _montISRAcredRetExtranjero = value; }
        }

        /// <summary>
        /// Obtiene o establece MontRetExtDivExt
        /// </summary>
        [XmlAttribute("MontRetExtDivExt")]
        public string MontRetExtDivExt
        {
            get { return _montRetExtDivExt; }
            set { _montRetExtDivExt = value; }
        }

        /// <summary>
        /// Obtiene o establece TipoSocDistrDiv
        /// </summary>
        [XmlAttribute("TipoSocDistrDiv")]
        public string TipoSocDistrDiv
        {
            // Kept as free text; no check against any list of allowed values is made in this
            // class.
            get { return _tipoSocDistrDiv; }
            set { _tipoSocDistrDiv = value; }
        }

        /// <summary>
        /// Obtiene o establece MontISRAcredNal
        /// </summary>
        [XmlAttribute("MontISRAcredNal")]
        public string MontISRAcredNal
        {
            get { return _montISRAcredNal; }
            set { _montISRAcredNal = value; }
        }

        /// <summary>
        /// Obtiene o establece MontDivAcumNal
        /// </summary>
        [XmlAttribute("MontDivAcumNal")]
        public string MontDivAcumNal
        {
            get { return _montDivAcumNal; }
            set { _montDivAcumNal = value; }
        }

        /// <summary>
        /// Obtiene o establece MontDivAcumExt
        /// </summary>
        [XmlAttribute("MontDivAcumExt")]
        public string MontDivAcumExt
        {
            get { return _montDivAcumExt; }
            set { _montDivAcumExt = value; }
        }

        /// <summary>
        /// Obtiene o establece Remanente
        /// </summary>
        public Remanente Remanente
        {
            // Optional element: leaving it null omits Remanente from the output entirely.
            get { return _remanente; }
            set { _remanente = value; }
        }
    }

    /// <summary>
    /// Complemento Remanente
    /// </summary>
    [XmlRoot(ElementName = "dividendos:Remanente")]
    [System.Serializable]
    public partial class Remanente
    {
        /// <summary>
        /// Atributo requerido
        /// </summary>
        private string _proporcionRem;

        /// <summary>
        /// Obtiene o establece ProporcionRem
        /// </summary>
        [XmlAttribute("ProporcionRem")]
        public string ProporcionRem
        {
            // Proportion kept as text, so its scale and decimals are whatever the caller writes.
            get { return _proporcionRem; }
            set { _proporcionRem = value; }
        }
    }
}
