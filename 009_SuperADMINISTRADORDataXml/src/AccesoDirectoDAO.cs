/*
 * Reads the AccesosDirectos XML document and turns the IdLink entries listed for one user of one
 * named database into AccesoDirecto objects that carry only an Id.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Xml;

namespace SuperADMINISTRADOR.Data.Xml
{
	public class AccesoDirectoDAO : GenericXMLDAO<AccesoDirecto, int>, IAccesoDirectoDAO
	{
		/// <summary>
		/// Obtiene que Accesos Directos tiene un Usuario
		/// </summary>
		/// <param name="baseDatosNombre"></param>
		/// <param name="idUsuario"></param>
		/// <returns></returns>
		public IList<AccesoDirecto> ObtenerAccesosDirectos(string baseDatosNombre, int idUsuario)
		{
			IList<AccesoDirecto> listComponenteUsuario = new List<AccesoDirecto>();

			XmlNodeList mynodes;

			XmlDocument xdoc = new XmlDocument();
			xdoc = this.CargarXML("AccesosDirectos");

			// The database name and user id go into the XPath as given. When no database or user
			// matches, the loop never runs and an empty list is returned.
			mynodes = xdoc.SelectNodes("//Accesos/BaseDatos[NombreBD='" + baseDatosNombre + "']/Usuarios/Usuario[IdUsuario=" + idUsuario.ToString() + "]/Permisos/IdLink");
			foreach(XmlNode node in mynodes)
			{
				listComponenteUsuario.Add(this.ObtenerAccesoDirectoPorNodo(node));
			}

			return listComponenteUsuario;
		}

		/// <summary>
		/// LLena un objeto AceesoDirecto
		/// </summary>
		/// <param name="nodo"></param>
		/// <returns></returns>
		private AccesoDirecto ObtenerAccesoDirectoPorNodo(XmlNode nodo)
		{
			// Only the Id is filled. Text that is not an integer makes Convert.ToInt32 throw,
			// which aborts the whole list.
			var accesodirecto = new AccesoDirecto { Id = Convert.ToInt32(nodo.InnerText) };
			return accesodirecto;
		}
	}
}
