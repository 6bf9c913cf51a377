/*
 * Builds menu trees from Menu.xml or MenuCRM.xml, where each Item holds its Id, name, parent Id
 * and optional help text as child elements in that order. Both public readers load the document
 * through ObtenerMenuXML and link each item to a parent already read. They return a flat list
 * holding every item, roots and children alike.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Linq;

namespace SuperADMINISTRADOR.Data.Xml
{
    public class MenuDAO : GenericXMLDAO<Menu, int>, IMenuDAO
	{
		/// <summary>
		/// Obtiene el menu principal
		/// </summary>
		/// <returns></returns>
		public IList<Menu> ObtenerMenu()
		{
		    var menu = new List<Menu>();
			var xmlDocumento = this.ObtenerMenuXML();
			var nodos = xmlDocumento.SelectNodes("//Menu/Item");

			foreach(XmlNode node in nodos)
			{
				var nuevoMenu = new Menu();

				// Children are read by position, so reordering the elements inside an Item breaks
				// the mapping.
				nuevoMenu.Id = Convert.ToInt32(node.ChildNodes[0].InnerText);	// Id
            	nuevoMenu.Nombre = node.ChildNodes[1].InnerText;				// Nombre
				nuevoMenu.Ayuda = (node.ChildNodes.Count >= 4) ? node.ChildNodes[3].InnerText : "";

				if(node.ChildNodes[2].InnerText != "NULL") // padre
				{
					// The parent is looked up only among items already added, so a parent must
					// come before its children in the file; otherwise indexing the empty result
					// with [0] throws.
					nuevoMenu.Padre = menu.Where(f => f.Id.Equals(Convert.ToInt32(node.ChildNodes[2].InnerText))).ToList()[0];
					nuevoMenu.Padre.SubMenu.Add(nuevoMenu);
				}
				
				// Example: Nombre "Altas/Bajas" gives
				// ../content/css/iconos/menuUsuario/mnuAltasBajas.png.
				nuevoMenu.Icono = "../content/css/iconos/menuUsuario/mnu" + nuevoMenu.Nombre.Replace("/","") + ".png";

				menu.Add(nuevoMenu);
			}

			return menu;
		}

		/// <summary>
		/// Obtiene el menu principal para el CRM
		/// </summary>
		/// <returns></returns>
		public IList<Menu> ObtenerMenuCRM()
		{
			IList<Menu> menu = new List<Menu>();
			XmlDocument xmlDocumento = this.ObtenerMenuXML("MenuCRM.xml");
			XmlNodeList nodos = xmlDocumento.SelectNodes("//Menu/Item");

			foreach (XmlNode node in nodos)
			{
				Menu nuevoMenu = new Menu();

				nuevoMenu.Id = Convert.ToInt32(node.ChildNodes[0].InnerText);	// Id
				nuevoMenu.Nombre = node.ChildNodes[1].InnerText;				// Nombre
				nuevoMenu.Ayuda = (node.ChildNodes.Count >= 4) ? node.ChildNodes[3].InnerText : "";

				if (node.ChildNodes[2].InnerText != "NULL") // padre
				{
					nuevoMenu.Padre = menu.Where(f => f.Id.Equals(Convert.ToInt32(node.ChildNodes[2].InnerText))).ToList()[0];
					nuevoMenu.Padre.SubMenu.Add(nuevoMenu);
				}

				// Same logic as ObtenerMenu; only the file read and the icon folder differ.
				nuevoMenu.Icono = "../CRM/iconos/mnu" + nuevoMenu.Nombre.Replace("/", "") + ".png";

				menu.Add(nuevoMenu);
			}

			return menu;
		}

		public XmlDocument ObtenerMenuXML(string nombre = "Menu.xml")
		{
			return this.CargarXML(nombre, "SuperADMINISTRADOR.Web.dll");
		}
	}
}
