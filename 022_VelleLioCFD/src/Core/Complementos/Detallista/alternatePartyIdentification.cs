/*
 * Maps an alternatePartyIdentification element whose type attribute qualifies the identifier held
 * in the element's text.
 */
namespace VelleLio.CFD.Core.Complementos.Detallista
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    [XmlRoot(ElementName = "detallista:alternatePartyIdentification")]
    [System.Serializable]
    public partial class alternatePartyIdentification
    {
        private string _type;
        private string _value;

        [XmlAttribute("type")]
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// XmlText writes Value as the element's inner text rather than as a child element.
        /// </summary>
        [XmlText()]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
