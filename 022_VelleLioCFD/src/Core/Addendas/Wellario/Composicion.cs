/*
 * Describes a material's composition. Material is written as a Material element and GrmRelleno as
 * a child named after its property, and a null member is omitted.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
	/// <summary>
	/// Summary description for Composicion.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="Composicion")]
	public class Composicion
	{
		string _material;
		GrmRelleno _grmRelleno;

		[XmlElement("Material")]
		public string Material
		{
			get{ return _material; }
			set{ _material = value; }
		}

		public GrmRelleno GrmRelleno
		{
			get{ return _grmRelleno; }
			set{ _grmRelleno = value; }
		}
	}
}
