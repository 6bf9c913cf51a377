/*
 * Wraps one referenceIdentification object for XML serialization. The property has no XmlElement
 * attribute, so its element takes the name ReferenceIdentification.
 */
using System;
using System.Xml.Serialization;
using VelleLio.CFD.Core;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable]
    [XmlRoot(ElementName = "detallista:AdditionalInformation")]
    public class AdditionalInformation
    {
        private referenceIdentification _referenceIdentification;

        public referenceIdentification ReferenceIdentification
        {
            get { return _referenceIdentification; }
            set { _referenceIdentification = value; }
        }
    }
}
