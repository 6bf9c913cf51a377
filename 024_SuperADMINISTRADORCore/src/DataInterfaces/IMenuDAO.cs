/*
 * Data-access contract for Menu. Besides two list lookups, it returns a menu as an XmlDocument,
 * with nombre defaulting to Menu.xml.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Xml;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IMenuDAO : IGenericDAO<Menu, int>
    {
        IList<Menu> ObtenerMenuCRM();

        IList<Menu> ObtenerMenu();
        XmlDocument ObtenerMenuXML(String nombre = "Menu.xml");
    }
}
