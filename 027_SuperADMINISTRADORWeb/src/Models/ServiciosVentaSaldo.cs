/*
 * Service layer for VentaSaldo records keyed by long, with the same DAO passed to the base
 * button-bar service and kept in a readonly field. Every CRUD method here forwards straight to
 * that DAO, and unlike other services Save performs no key check first.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosVentaSaldo : ServiciosBarraBotones<VentaSaldo, long>, IServiciosVentaSaldo, IGenericServices<VentaSaldo, long>
    {
        private readonly IVentaSaldoDAO _DAO;

        public ServiciosVentaSaldo(IVentaSaldoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericService Members
        public VentaSaldo Save(VentaSaldo entity)
        {
            return _DAO.Save(entity);
        }

        public VentaSaldo FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<VentaSaldo> FindAll()
        {
            return _DAO.FindAll();
        }

        public VentaSaldo Update(VentaSaldo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(VentaSaldo entity)
        {
            // Deletion is done by the DAO's MakeTransient call.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
