/*
 * Gives create, read, update and delete access to ColoniaSAT records by passing each call straight
 * to the injected IColoniaSATDAO, with no checks of its own. The same DAO instance is also handed
 * to the ServiciosBarraBotones base class, so both layers work through one data-access object.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using System.Web;
    using System.Collections;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using System.Data.SqlClient;

    using NHibernate;
    using NHibernate.Criterion;

    using VelleLio.Infraestructure.Core.DataInterfaces;
    using VelleLio.Base.Data;
    using VelleLio.Base.View;

    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    using Spring.Context;
    using Spring.Context.Support;
    using Spring.Objects.Factory;

    public class ServiciosColoniaSAT : ServiciosBarraBotones<ColoniaSAT, int>, IServiciosColoniaSAT
    {
        private readonly IColoniaSATDAO _DAO;

        public ServiciosColoniaSAT(IColoniaSATDAO dao) : base(dao)
        {
            // The DAO is kept here under its specific interface so the members below can call it
            // directly.
            _DAO = dao;
        }

        #region IColoniaSATDAO Members

        public ColoniaSAT Save(ColoniaSAT entity)
        {
            return _DAO.Save(entity);
        }

        public ColoniaSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ColoniaSAT> FindAll()
        {
            return _DAO.FindAll();
        }

        public ColoniaSAT Update(ColoniaSAT entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ColoniaSAT entity)
        {
            // Removal goes through the DAO's MakeTransient, not through a method named Delete.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
