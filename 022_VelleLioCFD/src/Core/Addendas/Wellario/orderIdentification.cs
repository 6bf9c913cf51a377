/*
 * Identifies an order. ReferenceIdentification becomes a child element named after its property,
 * while ReferenceDate and FechaPromesaEnt are written as text elements.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
	/// <summary>
	/// Summary description for orderIdentification.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="orderIdentification")]
	public class orderIdentification
	{
		referenceIdentification _referenceIdentification;

		/// <summary>
		/// The dates are strings, so they go out in whatever format the caller assigns; nothing
		/// here parses or checks them.
		/// </summary>
		string _referenceDate;

		string _fechaPromesaEnt;

		public referenceIdentification ReferenceIdentification 
		{
			get{ return _referenceIdentification; }
			set{ _referenceIdentification = value; }
		}

		[XmlElement("ReferenceDate")]
		public string ReferenceDate
		{
			get{ return _referenceDate; }
			set{ _referenceDate = value; }
		}

		[XmlElement("FechaPromesaEnt")]
		public string FechaPromesaEnt
		{
			get{ return _fechaPromesaEnt; }
			set{ _fechaPromesaEnt = value; }
		}
	}
}
