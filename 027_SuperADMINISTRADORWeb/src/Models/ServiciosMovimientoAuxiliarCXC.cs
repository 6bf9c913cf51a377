/*
 * Service for MovimientoAuxiliarCXC entities whose five methods each forward to the injected DAO,
 * with no key check or audit stamping. The same DAO is also handed to ServiciosBarraBotones
 * through the base constructor.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.ServiceModel;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosMovimientoAuxiliarCXC : ServiciosBarraBotones<MovimientoAuxiliarCXC, int>, IServiciosMovimientoAuxiliarCXC
    {
        private IMovimientoAuxiliarCXCDAO _DAO;

        public ServiciosMovimientoAuxiliarCXC(IMovimientoAuxiliarCXCDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public MovimientoAuxiliarCXC Save(MovimientoAuxiliarCXC entity)
        {
            return _DAO.Save(entity);
        }

        public MovimientoAuxiliarCXC FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<MovimientoAuxiliarCXC> FindAll()
        {
            return _DAO.FindAll();
        }

        public MovimientoAuxiliarCXC Update(MovimientoAuxiliarCXC entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Removal is delegated to MakeTransient, so the DAO's behaviour for an unknown or detached
        /// entity applies here unchanged.
        /// </summary>
        public void Delete(MovimientoAuxiliarCXC entity)
        {
            _DAO.MakeTransient(entity);
        }

	}

}
