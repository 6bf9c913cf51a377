/*
 * Holds a net amount as text, written by XmlSerializer as an Amount child element with the string
 * unchanged.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
	/// <summary>
	/// Summary description for netAmount.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="netAmount")]
	public class netAmount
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
