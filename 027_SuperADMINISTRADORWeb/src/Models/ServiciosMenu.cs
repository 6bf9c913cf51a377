using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Xml;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{   
    /// <summary>
    /// Menu services. Every lookup goes through the menu list that _DAO.ObtenerMenu returns, not
    /// through a keyed query.
    /// </summary>
    public class ServiciosMenu : ServiciosBarraBotones<Menu, int>,
		IServiciosMenu
    {
        private readonly IMenuDAO _DAO;

        public ServiciosMenu(IMenuDAO dao) : base(dao)
		{
			_DAO = dao; 
		}

        /// <summary>
        /// Metodo que guarda un registro en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>El registro creado</returns>
        public Menu Save(Menu entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo que guarda un registro en la base de datos desde la capa web
        /// </summary>
        /// <param name="entity">Entidad a persistir</param>
        /// <returns>El registro creado</returns>
        public Menu SaveSL(Menu entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Metodo que obtiene un registro de la base de datos a partir de una llave dada
        /// </summary>
        /// <param name="id">Llave del registro que se desa obtener</param>
        /// <returns>El registro que se desea encontrar. En caso de no existir el registro, se regresa null</returns>
        public Menu FindById(int id)
        {
            IList<Menu> items = FindAll();
            // Loads the whole menu list and filters it in memory. The cost grows with the menu
            // size. An id with no match gives null.
            return items.Where(f => f.Id.Equals(id)).ToList().FirstOrDefault();
        }

        public IList<Menu> ObtenerMenuCRM()
        {
            return _DAO.ObtenerMenuCRM();
        }

        /// <summary>
        /// Metodo que obtiene todos los registro disponibles en la base de datos
        /// </summary>
        /// <returns>Lista de registros</returns>
        public IList<Menu> FindAll()
        {
            return _DAO.ObtenerMenu();
        }
        /// <summary>
        /// Metodo que obtiene el Id de un menu a partir de su nombre
        /// </summary>
        /// <param name="nombrePantalla">Nombre del menu del que se desea obtener el Id</param>
        /// <returns>El Id del menu dado su nombre. En caso de no existir el registro se regresa 0</returns>
        public int ObtenerIdPantalla(string nombrePantalla)
        {
            int idPantalla = 0;
            IList<Menu> menus = this.FindAll();
            foreach (Menu m in menus)
            {
                // Nombre is compared with ordinal, case-sensitive Equals. The first match wins, so
                // duplicate names resolve to the earlier entry. A menu with a null Nombre throws
                // here.
                if (m.Nombre.Equals(nombrePantalla))
                {
                    idPantalla = m.Id;
                    break;
                }
            }
            // Stays 0 when no menu has that name, so callers must treat 0 as not found.
            return idPantalla;
        }

        /// <summary>
        /// Copies a Menu into a DTO and walks up the Padre chain recursively. A cycle in Padre
        /// would recurse until the stack overflows.
        /// </summary>
        public MenuDTO obtenerMenuDTO(Menu mnu) {
            MenuDTO objMenu = new MenuDTO()
            {
                Consulta = mnu.Consulta,
                Id = mnu.Id,
                Mantenimiento = mnu.Mantenimiento,
                Nombre = mnu.Nombre,
                Padre = null //se pone null sino manda a llamar a la propiedad
            };
            // Padre is assigned only when a parent exists, so the root DTO keeps the null set in
            // the initializer.
            if (mnu.Padre != null) {
                objMenu.Padre = obtenerMenuDTO(mnu.Padre);
            }
            return objMenu;
        }

        public XmlDocument ObtenerMenuXML()
        {
            return _DAO.ObtenerMenuXML("Menu.xml");
        }


        /// <summary>
        /// Metodo que modifica un registro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>El registro actualizado</returns>
        public Menu Update(Menu entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Metodo que modifica un registro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>El registro actualizado</returns>
        public Menu UpdateSL(Menu entity)
        {
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Metodo que elimina un registro en la base de datos
        /// </summary>
        /// <param name="entity">Entidad a eliminar</param>
        public void Delete(Menu entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
