/*
 * Exposes create, read, update and delete for ChequeDevueltoHistorial records by passing each call
 * straight to the injected DAO, with no validation or access check of its own. The same DAO is
 * handed to the ServiciosBarraBotones base constructor, so base and derived methods work against
 * one data-access object.
 */
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using NHibernate.Dialect;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosChequeDevueltoHistorial : ServiciosBarraBotones<ChequeDevueltoHistorial, int>, IServiciosChequeDevueltoHistorial
    {
		private readonly IChequeDevueltoHistorialDAO _DAO;


        public ServiciosChequeDevueltoHistorial(IChequeDevueltoHistorialDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public SuperADMINISTRADOR.Core.ChequeDevueltoHistorial Save(ChequeDevueltoHistorial entity)
        {
            return _DAO.Save(entity); 
        }


         public ChequeDevueltoHistorial FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ChequeDevueltoHistorial> FindAll()
        {
            return _DAO.FindAll();
        }


        public ChequeDevueltoHistorial Update(ChequeDevueltoHistorial entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ChequeDevueltoHistorial entity)
        {
            // Deletion goes through the DAO's MakeTransient, with nothing checked here first.
            _DAO.MakeTransient(entity);
        }
    }
}
