using System;
using System.Collections.Generic;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{


	public class ServiciosTipoRetencion :
		ServiciosBarraBotones<TipoRetencion, int>, IServiciosTipoRetencion
	{
		private readonly ITipoRetencionDAO _DAO;
		private SessionManager sm = new SessionManager();

		public ServiciosTipoRetencion(ITipoRetencionDAO dao)
			: base(dao)
		{
			_DAO = dao;
		}

		/// <summary>
		/// Each public operation forwards to its SL counterpart, so both entry points share the
		/// same checks.
		/// </summary>
		public TipoRetencion Save(TipoRetencion entity)
		{
			return SaveSL (entity);
		}

		/// <summary>
		/// Lo hago para llamarlo desde la clase Silverlight del SyncRenbevex
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public TipoRetencion SaveSL(TipoRetencion entity)
		{
			IApplicationContext contex = ContextRegistry.GetContext();
			IServiciosEmpresa _sEmpresa = (IServiciosEmpresa)contex.GetObject("ServiciosEmpresa");

			// This needs HttpContext.Current and a numeric "idEmpresa" in the session. Calling it
			// from outside a web request, or without that key, throws before anything is saved.
			bool tieneAccesoaEmpresa = _sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);

			if (!tieneAccesoaEmpresa)
				throw new VelleLioException(Mensajes.ERROR0001);
			// Uniqueness is checked on Clave only. Whatever ExisteEntidadPorClave returns is
			// discarded, so only an exception thrown inside it can stop the save.
			string[] claves = new string[] {"Clave"};
			ExisteEntidadPorClave(claves, new object[] {entity.Clave });
			return _DAO.Save(entity);
		}

		public TipoRetencion FindById(int id)
		{
			return FindByIdSL(id);
		}

		/// <summary>
		/// Lo hago para llamarlo desde la clase Silverlight del SyncRenbevex
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public TipoRetencion FindByIdSL(int id)
		{
			return _DAO.FindById(id);
		}
		public IList<TipoRetencion> FindAll()
		{
			return FindAllSL();
		}

		/// <summary>
		/// Lo hago para llamarlo desde la clase Silverlight del SyncRenbevex
		/// </summary>
		/// <returns></returns>
		public IList<TipoRetencion> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public TipoRetencion Update(TipoRetencion entity)
		{
			return UpdateSL(entity);
		}

		/// <summary>
		/// Lo hago para llamarlo desde la clase Silverlight del SyncRenbevex
		/// </summary>
		/// <param name="entity"></param>
		/// <returns></returns>
		public TipoRetencion UpdateSL(TipoRetencion entity)
		{
			// Unlike SaveSL, this does not check for a duplicate Clave, so an update can change
			// Clave without that check.
			IApplicationContext contex = ContextRegistry.GetContext();
			IServiciosEmpresa _sEmpresa = (IServiciosEmpresa)contex.GetObject("ServiciosEmpresa");

			bool tieneAccesoaEmpresa = _sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);

			if (!tieneAccesoaEmpresa)
				throw new VelleLioException(Mensajes.ERROR0001);

			return _DAO.Update(entity);
		}

		public void Delete(TipoRetencion entity)
		{
			DeleteSL(entity);
		}

		/// <summary>
		/// Lo hago para llamarlo desde la clase Silverlight del SyncRenbevex
		/// </summary>
		/// <param name="entity"></param>
		public void DeleteSL(TipoRetencion entity)
		{
			// Delete does no access check, unlike SaveSL and UpdateSL.
			_DAO.MakeTransient(entity);
		}
	}
}
