/*
 * Passes CRUD requests for PolizaGenerarCatalogo records straight to the injected DAO, with no
 * access check or auditing. Save and SaveSL are identical, as are Update and UpdateSL.
 */
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Collections.Generic;
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
	public class ServiciosPolizaGenerarCatalogo : ServiciosBarraBotones<PolizaGenerarCatalogo, System.Int32>, IServiciosPolizaGenerarCatalogo
	{
		private readonly IPolizaGenerarCatalogoDAO _DAO;
		/// <summary>
		/// The DAO is handed to the base class and also kept in _DAO, which every method here calls
		/// directly.
		/// </summary>
		public ServiciosPolizaGenerarCatalogo(IPolizaGenerarCatalogoDAO dao) : base(dao) { _DAO = dao; }

		#region Implementation

		public PolizaGenerarCatalogo Save(PolizaGenerarCatalogo entity)
		{
			return _DAO.Save(entity);
		}

		public PolizaGenerarCatalogo SaveSL(PolizaGenerarCatalogo entity)
		{
			return _DAO.Save(entity);
		}

		//IServiciosPolizaGenerarCatalogo Members

		public PolizaGenerarCatalogo FindById(System.Int32 id)
		{
			return _DAO.FindById(id);
		}

		//IServiciosPolizaGenerarCatalogo Members

		public IList<PolizaGenerarCatalogo> FindAll()
		{
			return _DAO.FindAll();
		}

		public PolizaGenerarCatalogo Update(PolizaGenerarCatalogo entity)
		{
			return _DAO.Update(entity);
		}

		public PolizaGenerarCatalogo UpdateSL(PolizaGenerarCatalogo entity)
		{
			return _DAO.Update(entity);
		}

		public void Delete(PolizaGenerarCatalogo entity)
		{
			// Delete removes the entity through MakeTransient on the DAO, with nothing checked
			// first.
			_DAO.MakeTransient(entity);
		}

		#endregion

	}
}
