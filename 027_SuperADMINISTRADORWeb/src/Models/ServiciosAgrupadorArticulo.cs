/*
 * Exposes AgrupadorArticulo persistence to the web layer by forwarding each call to one injected
 * DAO, with no checks of its own. Save and SaveSL are identical, as are Update and UpdateSL, so
 * callers of either name get the same DAO call, and the inherited ServiciosBarraBotones base
 * receives that same DAO through the constructor.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAgrupadorArticulo : ServiciosBarraBotones<AgrupadorArticulo,int>, IServiciosAgrupadorArticulo,IGenericServices<AgrupadorArticulo,int>
    {
        /// <summary>
        /// The same instance is handed to the base constructor, so this class and
        /// ServiciosBarraBotones share one DAO.
        /// </summary>
        private readonly IAgrupadorArticuloDAO _DAO;

         public ServiciosAgrupadorArticulo(IAgrupadorArticuloDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns whatever the DAO's Save returns rather than the argument passed in.
        /// </summary>
        public AgrupadorArticulo Save(AgrupadorArticulo entity)
        {
            return _DAO.Save(entity);
        }

        public AgrupadorArticulo SaveSL(AgrupadorArticulo entity)
        {
            return _DAO.Save(entity);
        }

        public AgrupadorArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AgrupadorArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public AgrupadorArticulo Update(AgrupadorArticulo entity)
        {
            return _DAO.Update(entity);
        }

        public AgrupadorArticulo UpdateSL(AgrupadorArticulo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(AgrupadorArticulo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
