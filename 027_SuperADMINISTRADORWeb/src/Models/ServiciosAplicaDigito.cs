/*
 * Passes AplicaDigito create, read, update and delete calls straight to an IAplicaDigitoDAO and
 * adds no checks of its own. The same DAO instance is also handed to the ServiciosBarraBotones
 * base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAplicaDigito : ServiciosBarraBotones<AplicaDigito, int>, IServiciosAplicaDigito
    {
        private readonly IAplicaDigitoDAO _DAO;
        public ServiciosAplicaDigito(IAplicaDigitoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public AplicaDigito Save(AplicaDigito entity)
        {
            return _DAO.Save(entity);
        }

        public AplicaDigito FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AplicaDigito> FindAll()
        {
            return _DAO.FindAll();
        }

        public AplicaDigito Update(AplicaDigito entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(AplicaDigito entity)
        {
            // Delete is mapped to the DAO's MakeTransient, not to a method named Delete.
            _DAO.MakeTransient(entity);
        }
    }
}
