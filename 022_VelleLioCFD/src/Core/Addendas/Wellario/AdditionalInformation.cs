namespace VelleLio.CFD.Core.Addendas.Wellario
{
    #region Namespaces


    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Clase que reprecenta AdditionalInformation
    /// </summary>
    [XmlRoot(ElementName = "AdditionalInformation")]
    [System.Serializable]
    public partial class AdditionalInformation
    {
        /// <summary>
        /// Identificación de referencia
        /// </summary>
        private referenceIdentification _referenceIdentification;

        /// <summary>
        /// Gets or sets
        /// </summary>
        public referenceIdentification ReferenceIdentification
        {
            get
            {
                // The element is named ReferenceIdentification after the property; null omits it.
                return _referenceIdentification;
            }
            set
            {
                _referenceIdentification = value;
            }
        }
    }
}
