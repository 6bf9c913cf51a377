/*
 * Holds one payable amount as text, so XmlSerializer writes it as an Amount child element with the
 * string unchanged.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.MitaVio
{
	/// <summary>
	/// Summary description for PayableAmount.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="payableAmount")]
	public class PayableAmount
	{
		string _amount;

		[XmlElement("Amount")]
		public string Amount
		{
			get{ return _amount; }
			set{ _amount = value; }
		}
	}
}
