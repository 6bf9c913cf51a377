/*
 * Provides create, read, update and delete for CodigoPostalSAT records keyed by int. Each call
 * goes straight to the injected ICodigoPostalSATDAO, with no checks of its own. The same DAO is
 * handed to the ServiciosBarraBotones base and kept in _DAO, so both use one data source.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCodigoPostalSAT : ServiciosBarraBotones<CodigoPostalSAT, int>, IServiciosCodigoPostalSAT
    {
        private readonly ICodigoPostalSATDAO _DAO;

        public ServiciosCodigoPostalSAT(ICodigoPostalSATDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public CodigoPostalSAT Save(CodigoPostalSAT entity)
        {
            return _DAO.Save(entity);
        }

        public CodigoPostalSAT FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CodigoPostalSAT> FindAll() 
        {
            return _DAO.FindAll();
        }

        public CodigoPostalSAT Update(CodigoPostalSAT entity) 
        {
            return _DAO.Update(entity);
        }

        public void Delete(CodigoPostalSAT entity) 
        {
            // Deletion goes through the DAO's MakeTransient, with no lookup or existence check
            // here first.
            _DAO.MakeTransient(entity);
        }
    }
}
