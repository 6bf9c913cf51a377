/*
 * A thin service for PolizaModulo records. Every operation hands the entity or id straight to the
 * IPolizaModuloDAO given to the constructor, which the ServiciosBarraBotones base also receives.
 * Save and Update return whatever the DAO returns, and Delete goes through MakeTransient.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;
	using VelleLio.Infraestructure.Core.BusinessInterfaces;
	using System.Collections.Generic;
	
	public class ServiciosPolizaModulo : ServiciosBarraBotones<PolizaModulo, int>, IServiciosPolizaModulo
	{
		private readonly IPolizaModuloDAO _DAO;
		public ServiciosPolizaModulo(IPolizaModuloDAO dao) : base (dao)
		{
			_DAO = dao;
		}
		#region IGenericServices implementation
        public PolizaModulo Save(PolizaModulo entity)
		{
			return _DAO.Save(entity);
		}

		public PolizaModulo FindById(int id)
		{
			return _DAO.FindById(id);
		}

		public IList<PolizaModulo> FindAll()
		{
			return _DAO.FindAll();
		}
		
		public PolizaModulo Update(PolizaModulo entity)
		{
			return _DAO.Update(entity);
		}
        
		public void Delete(PolizaModulo entity)
		{
			_DAO.MakeTransient(entity);
		}
		
		#endregion
	}
}
