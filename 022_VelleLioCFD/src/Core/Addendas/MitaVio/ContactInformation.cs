/*
 * Holds one PersonOrDepartmentName value of a contact for XML serialization, under a root element
 * named contactInformation.
 */
using System;
using VelleLio.CFD.Core;
using System.Xml.Serialization;


namespace VelleLio.CFD.Core.Addendas.MitaVio
{
    [Serializable]
    [XmlRoot(ElementName = "contactInformation")]
    public class ContactInformation
    {
        private PersonOrDepartmentName _personOrDepartmentName;

        /// <summary>
        /// This property has no XmlElement attribute, so XmlSerializer writes it as a child element
        /// named PersonOrDepartmentName.
        /// </summary>
        public PersonOrDepartmentName PersonOrDepartmentName
        {
            get { return _personOrDepartmentName; }
            set { _personOrDepartmentName = value; }
        }
    }
}
