namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    #region Namespaces

    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que reprecenta NetPrice
    /// </summary>
    [XmlRoot(ElementName = "netPrice")]
    [System.Serializable]
    public partial class NetPrice
    {
        /// <summary>
        /// Importe
        /// </summary>
        private string _amount;

        /// <summary>
        /// Gets ot sets el valor del atributo ligado al producto antes de iva
        /// </summary>
        [XmlElement("Amount")]
        public string Amount
        {
            get
            {
                // Stored as text and written as the child element Amount, not as an attribute; per
                // the property's own comment, it is the amount before VAT.
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }
    }
}
