namespace VelleLio.CFD.Core.Addendas.Wellario
{
    #region Namespaces


    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que reprecenta GrmRelleno
    /// </summary>
    [XmlRoot(ElementName = "GrmRelleno")]
    [System.Serializable]
    public partial class GrmRelleno
    {
        /// <summary>
        /// Unidad de medida
        /// </summary>
        private string _udMedida;

        /// <summary>
        /// Valor del text
        /// </summary>
        private string _value;

        /// <summary>
        /// Gets or sets
        /// </summary>
        [XmlAttribute("Udmedida")]
        public string UdMedida
        {
            // The attribute is spelled Udmedida in the XML, which differs from the property
            // casing.
            get { return _udMedida; }
            set { _udMedida = value; }
        }

        /// <summary>
        /// Gets or sets
        /// </summary>
        [XmlText]
        public string Value
        {
            // XmlText: the value is written as the element's inner text next to the Udmedida
            // attribute.
            get { return _value; }
            set { _value = value; }
        }
    }
}
