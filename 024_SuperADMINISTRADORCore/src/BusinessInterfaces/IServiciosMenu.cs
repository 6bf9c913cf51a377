/*
 * Extends the generic int-keyed Menu service with a CRM menu list, a screen id lookup by name, DTO
 * mapping, save and update variants, and an XML form of the menu.
 */
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Xml;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosMenu : IGenericServices<Menu, int>
    {
        IList<Menu> ObtenerMenuCRM();
        int ObtenerIdPantalla(string nombrePantalla);
        MenuDTO obtenerMenuDTO(Menu mnu);
        /// <summary>
        /// UpdateSL and SaveSL each take a Menu and return a Menu.
        /// </summary>
        Menu UpdateSL(Menu entity);
        Menu SaveSL(Menu entity);
        /// <summary>
        /// Returns a System.Xml XmlDocument.
        /// </summary>
        XmlDocument ObtenerMenuXML();
    }
}
