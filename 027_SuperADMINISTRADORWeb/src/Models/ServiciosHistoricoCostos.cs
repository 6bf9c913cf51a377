/*
 * Wraps the HistoricoCostos DAO in a service that the ServiciosBarraBotones base class also
 * receives. Save, Update, FindById, FindAll and Delete forward directly to the DAO. The SL
 * variants make the same calls as their plain counterparts, so either name gives identical
 * behaviour.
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

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosHistoricoCostos : ServiciosBarraBotones<HistoricoCostos, int>, IServiciosHistoricoCostos
    {
		private IHistoricoCostosDAO _DAO;

        public ServiciosHistoricoCostos(IHistoricoCostosDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public HistoricoCostos Save(HistoricoCostos entity)
        {
            return _DAO.Save(entity); 
        }

        /// <summary>
        /// Makes exactly the same DAO call as Save; no extra check is done on this path.
        /// </summary>
        public HistoricoCostos SaveSL(HistoricoCostos entity)
        {
            return _DAO.Save(entity);
        }

         public HistoricoCostos FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<HistoricoCostos> FindAll()
        {
            return _DAO.FindAll();
        }


        public HistoricoCostos Update(HistoricoCostos entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Identical to Update; both reach _DAO.Update with the entity unchanged.
        /// </summary>
        public HistoricoCostos UpdateSL(HistoricoCostos entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(HistoricoCostos entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
