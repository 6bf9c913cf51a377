namespace VelleLio.CFD.Core.Addendas.Wellario
{
    #region Namespaces

    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que representa seller
    /// </summary>
    [XmlRoot(ElementName = "seller")]
    [System.Serializable]
    public partial class seller
    {
        /// <summary>
        /// Gets or sets gln
        /// </summary>
        private string _gln;

        /// <summary>
        /// Gets or sets
        /// </summary>
        private alternatePartyIdentification _alternatePartyIdentification;

        /// <summary>
        /// Gets or sets
        /// </summary>
        private string _identificaTipoProv;

        /// <summary>
        /// Gets or sets gln
        /// </summary>
        [XmlElement("gln")]
        public string Gln
        {
            get
            {
                // Written as the gln child element; null omits it.
                return _gln;
            }
            set
            {
                _gln = value;
            }
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        public alternatePartyIdentification AlternatePartyIdentification
        {
            get
            {
                // No XmlElement attribute, so the element takes the property name
                // AlternatePartyIdentification with a capital A.
                return _alternatePartyIdentification;
            }
            set
            {
                _alternatePartyIdentification = value;
            }
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [XmlElement("IndentificaTipoProv")]
        public string IdentificaTipoProv
        {
            get
            {
                // The element name is spelled IndentificaTipoProv, unlike the property name; the
                // XML uses that spelling, so keep it.
                return _identificaTipoProv;
            }
            set
            {
                _identificaTipoProv = value;
            }
        }
    }
}
