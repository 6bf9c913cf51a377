/*
 * Exposes create, read, update and delete for PerfilMenu as direct pass-throughs to the injected
 * DAO, with no key check or other logic before any call. The base class receives the same DAO
 * through the constructor.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosPerfilMenu : ServiciosBarraBotones<PerfilMenu, int>, IServiciosPerfilMenu
    {

        private IPerfilMenuDAO _DAO;

        public ServiciosPerfilMenu(IPerfilMenuDAO dao)
            : base(dao)
        {
            // Held separately so that these methods use the typed PerfilMenu DAO rather than the
            // base class's reference.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<PerfilMenu,int>

        public PerfilMenu Save(PerfilMenu entity)
        {
            return _DAO.Save(entity);
        }

        public PerfilMenu FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<PerfilMenu> FindAll()
        {
            return _DAO.FindAll();
        }

        public PerfilMenu Update(PerfilMenu entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(PerfilMenu entity)
        {
            // Deletion goes through the DAO's MakeTransient rather than a method named Delete.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
