/*
 * Create, read, update and delete for ConfiguracionCfdiPUE records. Each method forwards unchanged
 * to the injected DAO with no validation or access check, and Delete maps to the DAO's
 * MakeTransient.
 */
namespace SuperADMINISTRADOR.Web.Models
{
	#region

	using System.Collections.Generic;
	using VelleLio.Base.View;
	using VelleLio.Infraestructure.Core;
	using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;


	#endregion

	public class ServiciosConfiguracionCfdiPUE : ServiciosBarraBotones<ConfiguracionCfdiPUE, int>, IServiciosConfiguracionCfdiPUE
	{
		/// <summary>
		/// The same DAO is also given to the ServiciosBarraBotones base, so both layers work on one
		/// data source.
		/// </summary>
		private readonly IConfiguracionCfdiPUEDAO _DAO;
		public ServiciosConfiguracionCfdiPUE(IConfiguracionCfdiPUEDAO dao) : base(dao)
		{
			_DAO = dao;
		}

		public ConfiguracionCfdiPUE Save(ConfiguracionCfdiPUE entity)
		{
			return _DAO.Save(entity);
		}
		
		public ConfiguracionCfdiPUE FindById(int id)
		{
			return _DAO.FindById(id);
		}
		
		public IList<ConfiguracionCfdiPUE> FindAll()
		{
			return _DAO.FindAll();
		}

		public ConfiguracionCfdiPUE Update(ConfiguracionCfdiPUE entity)
		{
			return _DAO.Update(entity);
		}
		
		public void Delete(ConfiguracionCfdiPUE entity)
		{
			_DAO.MakeTransient(entity);
		}

	}
}
