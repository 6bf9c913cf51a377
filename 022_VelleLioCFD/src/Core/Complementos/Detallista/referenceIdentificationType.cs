/*
 * XML-serializable pieces of a detallista structure: orderIdentification nests a
 * referenceIdentification and a ReferenceDate string, and ContactInformation nests a
 * personOrDepartmentName. specialInstruction and grossAmount each hold one or two strings.
 * referenceIdentification maps Value to the element text and Type to an attribute. The detallista:
 * prefix is written inside the name strings themselves, not set through a Namespace property.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Complementos.Detallista
{
    [Serializable, XmlRoot(ElementName = "detallista:orderIdentification")]
    public class orderIdentification
    {
        private referenceIdentification _referenceIdentification;
        private string _referenceDate;

        /// <summary>
        /// This property has no XmlElement, so the child is written under the property name
        /// ReferenceIdentification, without the prefix that ReferenceDate below carries.
        /// </summary>
        public referenceIdentification ReferenceIdentification
        {
            get { return _referenceIdentification; }
            set { _referenceIdentification = value; }
        }

        [XmlElement("detallista:ReferenceDate")]
        public string ReferenceDate
        {
            get { return _referenceDate; }
            set { _referenceDate = value; }
        }
    }

    [Serializable, XmlRoot(ElementName = "detallista:specialInstruction")]
    public class specialInstruction
    {
        private string _code;
        private string _text;

        /// <summary>
        /// Code is an attribute and Text is a child element, so setting both yields an element with
        /// a code attribute and a text child.
        /// </summary>
        [XmlAttribute("code")]
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        [XmlElement("detallista:text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }

    [Serializable, XmlRoot(ElementName = "detallista:personOrDepartmentName")]
    public class personOrDepartmentName
    {
        private string _text;

        [XmlElement("detallista:text")]
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
    }

    [Serializable, XmlRoot(ElementName = "detallista:grossAmount")]
    public class grossAmount
    {
        private string _amount;

        /// <summary>
        /// Amount is a string child element, so no numeric format is imposed.
        /// </summary>
        [XmlElement("detallista:Amount")]
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
    }

    [Serializable, XmlRoot(ElementName = "detallista:referenceIdentification")]
    public class referenceIdentification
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
        /// Value becomes the element's text content, so Type "X" with Value "123" yields an element
        /// with type="X" and text 123.
        /// </summary>
        [XmlText]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }

    [Serializable, XmlRoot(ElementName = "detallista:contactInformation")]
    public class ContactInformation
    {
        private personOrDepartmentName _personOrDepartmentName;

        /// <summary>
        /// Like ReferenceIdentification above, this member has no XmlElement, so its element name
        /// is the property name.
        /// </summary>
        public personOrDepartmentName PersonOrDepartmentName
        {
            get { return _personOrDepartmentName; }
            set { _personOrDepartmentName = value; }
        }

    }
}
