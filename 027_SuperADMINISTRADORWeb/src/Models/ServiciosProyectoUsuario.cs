/*
 * Service for ProyectoUsuario records in which each public method simply calls its SL counterpart.
 * SaveSL and UpdateSL resolve the company service from the Spring context and check access for the
 * session's company before writing, throwing ERROR0001 on refusal. Reads and deletes go straight
 * to the DAO.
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
	public class ServiciosProyectoUsuario : ServiciosBarraBotones<ProyectoUsuario, System.Int32>, IServiciosProyectoUsuario
	{
		private readonly IProyectoUsuarioDAO _DAO;
		/// <summary>
		/// Session values such as idEmpresa are read through this instance at each write.
		/// </summary>
		SessionManager sm = new SessionManager();
		public ServiciosProyectoUsuario(IProyectoUsuarioDAO dao) : base(dao) { _DAO = dao; }

		#region Implementation

		public ProyectoUsuario Save(ProyectoUsuario entity)
		{
			return SaveSL(entity);
		}
		public ProyectoUsuario SaveSL(ProyectoUsuario entity)
		{
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			// The session company id is converted to int through its string form. If ValidarAcceso
			// returns false, nothing is written.
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			return _DAO.Save(entity);
		}

		//IServiciosProyectoUsuario Members

		public ProyectoUsuario FindById(System.Int32 id)
		{
			return FindByIdSL(id);
		}
		public ProyectoUsuario FindByIdSL(System.Int32 id)
		{
			return _DAO.FindById(id);
		}

		//IServiciosProyectoUsuario Members

		public IList<ProyectoUsuario> FindAll()
		{
			return FindAllSL();
		}

		public IList<ProyectoUsuario> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public ProyectoUsuario Update(ProyectoUsuario entity)
		{
			return UpdateSL(entity);
		}

		public ProyectoUsuario UpdateSL(ProyectoUsuario entity)
		{
			IApplicationContext appContext = ContextRegistry.GetContext();
			IServiciosEmpresa spEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
			// Same access check as SaveSL, run before the DAO update.
			bool tieneDerecho = spEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0);
			if (tieneDerecho == false) { throw new VelleLioException(Mensajes.ERROR0001); }
			return _DAO.Update(entity);
		}

		public void Delete(ProyectoUsuario entity)
		{
			DeleteSL(entity);
		}

		public void DeleteSL(ProyectoUsuario entity)
		{
			// No access check precedes deletion.
			_DAO.MakeTransient(entity);
		}

		#endregion

	}
}
