/*
 * Describes a trade item in one language. Language is written as the language attribute and
 * LongText as a longText child element, and XmlSerializer leaves either out when it is null.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
	/// <summary>
	/// Summary description for tradeItemDescriptionInformation.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="tradeItemDescriptionInformation")]
	public class TradeItemDescriptionInformation
	{
		string _language;
		string _longText;

		[XmlAttribute("language")]
		public string Language
		{
			get{ return _language; }
			set{ _language = value; }
		}

		[XmlElement("longText")]
		public string LongText
		{
			get{ return _longText; }
			set{ _longText = value; }
		}
	}
}
