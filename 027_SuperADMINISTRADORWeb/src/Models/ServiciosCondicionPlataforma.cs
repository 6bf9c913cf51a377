/*
 * Provides create, read, update and delete for CondicionPlataforma records by passing each call
 * straight to the injected ICondicionPlataformaDAO. The same DAO is also handed to the
 * ServiciosBarraBotones base class, so the base and this class work against one data-access
 * object.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{


	public class ServiciosCondicionPlataforma :
		ServiciosBarraBotones<CondicionPlataforma, int>, IServiciosCondicionPlataforma
	{
		private readonly ICondicionPlataformaDAO _DAO;

		public ServiciosCondicionPlataforma(ICondicionPlataformaDAO dao)
			: base(dao)
		{
			// Kept as the typed DAO so the methods below can call its CondicionPlataforma-specific
			// members directly.
			_DAO = dao;
		}

	

		#region IGenericServices<CondicionPlataforma,int> Members

		public CondicionPlataforma Save(CondicionPlataforma entity)
		{
            return _DAO.Save(entity);

		}

		public CondicionPlataforma FindById(int id)
		{
			return _DAO.FindById(id);
		}

		public IList<CondicionPlataforma> FindAll()
		{
			return _DAO.FindAll();
		}

		public CondicionPlataforma Update(CondicionPlataforma entity)
		{
            return _DAO.Update(entity);
		}

		public void Delete(CondicionPlataforma entity)
		{
			// Deletion goes through the DAO's MakeTransient, not a method named Delete.
			_DAO.MakeTransient(entity);
		}

		#endregion	
	}
}
