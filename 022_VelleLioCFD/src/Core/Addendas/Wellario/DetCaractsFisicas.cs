/*
 * Wraps a single Composicion, which serializes as a Composicion child element and is omitted when
 * null.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Wellario
{
	/// <summary>
	/// Summary description for DetCaractsFisicas.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="DetCaractsFisicas")]
	public class DetCaractsFisicas
	{
		Composicion _composicion;
		public Composicion Composicion
		{
			get{ return _composicion; }
			set{ _composicion = value; }
		}
	}
}
