/*
 * Models the RequestCFD root for XmlSerializer. Version, IdPedido, IdSolicitudPago and Tipo become
 * attributes of the root. Documento and Proveedor become child elements named after their
 * properties. Recepciones is written under a Recepciones array element. Values are kept exactly as
 * assigned, with no validation or conversion in this class.
 */
using System;
using System.Xml.Serialization;

namespace VelleLio.CFD.Core.Addendas.Pepsico
{
	/// <summary>
	/// Summary description for RequestCFD.
	/// </summary>
	[Serializable]
	[XmlRoot(ElementName="RequestCFD")]
	public class RequestCFD : BaseEntity
	{	
		#region Variables

		string _version;		
		string _idPedido; 		
		string _idSolicitudPago; 		
		string _tipo;		
		Documento _documento;		
		Proveedor _proveedor;		
		Recepciones _recepciones;

		#endregion

		#region Propiedades
		
		/// <summary>
		///		opcional
		/// </summary>
		[XmlAttribute("version")]
		public string Version
		{
			get{ return _version; }
			set{ _version = value; }
		}

		/// <summary>
		///		opcional
		/// </summary>
		[XmlAttribute("idPedido")]
		public string IdPedido
		{
			get{ return _idPedido; }
			set{ _idPedido = value; }
		}

		/// <summary>
		///		opcional
		/// </summary>
		[XmlAttribute("idSolicitudPago")]
		public string IdSolicitudPago
		{
			get{ return _idSolicitudPago; }
			set{ _idSolicitudPago = value; }
		}

		/// <summary>
		///		opcional
		/// </summary>
		[XmlAttribute("tipo")]
		public string Tipo
		{
			get{ return _tipo; }
			set{ _tipo = value; }
		}

		/// <summary>
		///		obligatorio
		/// </summary>
		public Documento Documento
		{
			get{ return _documento; }
			set{ _documento = value; }
		}

		/// <summary>
		///		obligatorio
		/// </summary>
		public Proveedor Proveedor
		{
			get{ return _proveedor; }
			set{ _proveedor = value; }
		}
		
		/// <summary>
		///		obligatorio
		/// </summary>
		[XmlArray("Recepciones")]
		public Recepciones Recepciones
		{
			get{ return _recepciones; }
			set{ _recepciones = value; }
		}
		#endregion
	}
}
