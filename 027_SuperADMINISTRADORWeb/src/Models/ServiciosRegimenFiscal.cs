/*
 * A thin service for RegimenFiscal records that forwards each call to the IRegimenFiscalDAO
 * supplied at construction. The same DAO is also passed to the ServiciosBarraBotones base.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;
	using VelleLio.Infraestructure.Core.BusinessInterfaces;
	using System.Collections.Generic;
	
	public class ServiciosRegimenFiscal : ServiciosBarraBotones<RegimenFiscal, int>, IServiciosRegimenFiscal
	{
		private readonly IRegimenFiscalDAO _DAO;
		public ServiciosRegimenFiscal(IRegimenFiscalDAO dao)
            : base(dao)
		{
			_DAO = dao;
		}
		#region IGenericServices implementation
        /// <summary>
        /// Behaves the same as Save: a direct DAO save with no key check and no choice between
        /// insert and update.
        /// </summary>
        public RegimenFiscal SaveSL(RegimenFiscal entity)
		{
            return _DAO.Save(entity);
		}

        
        public RegimenFiscal Save(RegimenFiscal entity)
        {
            return _DAO.Save(entity);
        }

		public RegimenFiscal FindById(int id)
		{
			return _DAO.FindById(id);
		}

		public IList<RegimenFiscal> FindAll()
		{
			return _DAO.FindAll();
		}
		
		public RegimenFiscal Update(RegimenFiscal entity)
		{
			return _DAO.Update(entity);
		}
        /// <summary>
        /// Identical to Update, and both return the DAO's result. Delete below removes through
        /// MakeTransient.
        /// </summary>
        public RegimenFiscal UpdateSL(RegimenFiscal entity)
        {
            return _DAO.Update(entity);
        }
		public void Delete(RegimenFiscal entity)
		{
			_DAO.MakeTransient(entity);
		}
		
		#endregion
	}
}
