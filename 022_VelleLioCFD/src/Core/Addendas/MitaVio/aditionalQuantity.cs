/*
 * Carries one quantity and its type for XmlSerializer. QuantityType becomes an attribute and Value
 * becomes the element's text, so QuantityType X with Value 5 serializes as an aditionalQuantity
 * element with QuantityType=X and text 5.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
	/// <summary>
	/// Summary description for aditionalQuantity.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="aditionalQuantity")]
	public class aditionalQuantity
	{
		string _quantityType;
		string _value;

		[XmlAttribute("QuantityType")]
		public string QuantityType
		{
			get{ return _quantityType; }
			set{ _quantityType = value; }
		}

		[XmlText]
		public string Value
		{
			get{ return _value; }
			set{ _value = value; }
		}
	}
}
