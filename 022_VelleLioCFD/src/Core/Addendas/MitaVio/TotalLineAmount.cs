/*
 * Pairs the gross and net amounts of one line. With no XmlElement attribute, XmlSerializer names
 * each child after its property: GrossAmount and NetAmount.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
	/// <summary>
	/// Summary description for TotalLineAmount.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="totalLineAmount")]
	public class TotalLineAmount
	{
		GrossAmount _grossAmount;

		NetAmount _netAmount;

		public GrossAmount GrossAmount
		{
			get{ return _grossAmount; }
			set{ _grossAmount = value; }
		}

		public NetAmount NetAmount
		{
			get{ return _netAmount; }
			set{ _netAmount = value; }
		}
	}
}
