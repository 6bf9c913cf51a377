/*
 * Exposes CRUD operations on CompraBusqueda records keyed by 64-bit ids. Each call passes straight
 * through to the injected DAO with no access check or auditing. Save and SaveSL do the same work,
 * as do Update and UpdateSL.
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
	public class ServiciosCompraBusqueda : ServiciosBarraBotones<CompraBusqueda, System.Int64>, IServiciosCompraBusqueda
	{
		private readonly ICompraBusquedaDAO _DAO;
		SessionManager sm = new SessionManager();
		/// <summary>
		/// The DAO is handed to the base class and also kept in _DAO, which every method here
		/// calls.
		/// </summary>
		public ServiciosCompraBusqueda(ICompraBusquedaDAO dao) : base(dao) { _DAO = dao; }

		#region Implementation

		public CompraBusqueda Save(CompraBusqueda entity)
		{
			return _DAO.Save(entity);
		}

		public CompraBusqueda SaveSL(CompraBusqueda entity)
		{
			return _DAO.Save(entity);
		}

		//IServiciosCompraBusqueda Members

		public CompraBusqueda FindById(System.Int64 id)
		{
			return _DAO.FindById(id);
		}

		//IServiciosCompraBusqueda Members

		public IList<CompraBusqueda> FindAll()
		{
			return _DAO.FindAll();
		}

		public CompraBusqueda Update(CompraBusqueda entity)
		{
			return _DAO.Update(entity);
		}

		public CompraBusqueda UpdateSL(CompraBusqueda entity)
		{
			return _DAO.Update(entity);
		}

		public void Delete(CompraBusqueda entity)
		{
			// Delete removes the entity through MakeTransient on the DAO.
			_DAO.MakeTransient(entity);
		}

		#endregion

	}
}
