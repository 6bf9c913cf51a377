/*
 * XML-serializable wrapper holding one ReferenceIdentification child element; a null value leaves
 * that child out of the output.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "AdditionalInformation")]
    public class AdditionalInformation
    {
        private ReferenceIdentification _referenceIdentification;

        public ReferenceIdentification ReferenceIdentification
        {
            get { return _referenceIdentification; }
            set { _referenceIdentification = value; }
        }
    }
}
