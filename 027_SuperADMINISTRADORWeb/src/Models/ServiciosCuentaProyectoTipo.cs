/*
 * Manages CuentaProyectoTipo records; each public method and its SL twin have identical bodies.
 * Writes resolve the company service from the Spring context and check access for the session's
 * company, throwing ERROR0001 when access is refused. Inserts also run the base-class key check on
 * Clave. Reads and deletes go straight to the DAO without any check.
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
	public class ServiciosCuentaProyectoTipo : ServiciosBarraBotones<CuentaProyectoTipo, System.Int32>, IServiciosCuentaProyectoTipo
	{
		private readonly ICuentaProyectoTipoDAO _DAO;
		SessionManager sm = new SessionManager();
		public ServiciosCuentaProyectoTipo(ICuentaProyectoTipoDAO dao) : base(dao) { _DAO = dao; }

		#region Implementation

		public CuentaProyectoTipo Save(CuentaProyectoTipo entity)
		{
			// The Spring context is looked up on every call and the company service is fetched by
			// its registered name, so a definition named ServiciosEmpresa must exist in that
			// context.
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			// The session's company id is converted to int through its string form. Nothing is
			// saved when ValidarAcceso returns false.
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			// Field names and their values go to ExisteEntidadPorClave as parallel arrays, here
			// just Clave and the entity's Clave.
			string[] campos = { "Clave"};
			ExisteEntidadPorClave(campos, new object[]{ entity.Clave });
			return _DAO.Save(entity);
		}

		public CuentaProyectoTipo SaveSL(CuentaProyectoTipo entity)
		{
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			string[] campos = { "Clave"};
			ExisteEntidadPorClave(campos, new object[]{ entity.Clave });
			return _DAO.Save(entity);
		}

		//IServiciosCuentaProyectoTipo Members

		public CuentaProyectoTipo FindById(System.Int32 id)
		{
			return _DAO.FindById(id);
		}
		public CuentaProyectoTipo FindByIdSL(System.Int32 id)
		{
			return _DAO.FindById(id);
		}

		//IServiciosCuentaProyectoTipo Members

		public IList<CuentaProyectoTipo> FindAll()
		{
			return _DAO.FindAll();
		}

		public IList<CuentaProyectoTipo> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public CuentaProyectoTipo Update(CuentaProyectoTipo entity)
		{
			// Updates repeat the access check but skip the Clave check that inserts run.
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			return _DAO.Update(entity);
		}

		public CuentaProyectoTipo UpdateSL(CuentaProyectoTipo entity)
		{
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			return _DAO.Update(entity);
		}

		public void Delete(CuentaProyectoTipo entity)
		{
			// Deleting does no access check.
			_DAO.MakeTransient(entity);
		}

		public void DeleteSL(CuentaProyectoTipo entity)
		{
			_DAO.MakeTransient(entity);
		}

		#endregion

	}
}
