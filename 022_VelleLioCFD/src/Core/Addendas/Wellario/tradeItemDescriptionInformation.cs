namespace VelleLio.CFD.Core.Addendas.Wellario
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que reprecenta la LongText de Wellario
    /// </summary>
    [XmlRoot(ElementName = "tradeItemDescriptionInformation")]
    [System.Serializable]
    public partial class tradeItemDescriptionInformation
    {
        /// <summary>
        /// Idioma
        /// </summary>
        private string _language;

        /// <summary>
        /// Descripción
        /// </summary>
        private string _longText;

        /// <summary>
        /// Gets or sets Language
        /// </summary>
        [XmlAttribute("language")]
        public string Language
        {
            // Language is an attribute while longText is a child element; swapping them changes
            // the XML layout.
            get { return _language; }
            set { _language = value; }
        }

        /// <summary>
        /// Gets or sets Descripción
        /// </summary>
        [XmlElement("longText")]
        public string LongText
        {
            // Null omits the longText element.
            get { return _longText; }
            set { _longText = value; }
        }
    }
}
