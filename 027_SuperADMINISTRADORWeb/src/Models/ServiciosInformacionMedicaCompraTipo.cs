/*
 * Service for InformacionMedicaCompraTipo records, in which each public method forwards to an SL
 * counterpart. SaveSL checks that the session's company is accessible through ServiciosEmpresa
 * from the Spring context. It then calls the base class's ExisteEntidadPorClave with the entity's
 * Clave and finally saves through the DAO. UpdateSL runs only the company check, and finds and
 * deletes call the DAO directly.
 */
namespace SuperADMINISTRADOR.Web.Models
{
	#region

	using System;
	using System.Collections.Generic;
	using VelleLio.Base.View;
	using VelleLio.Infraestructure.Core;
	using SuperADMINISTRADOR.Core;
	using SuperADMINISTRADOR.Core.BusinessInterfaces;
	using SuperADMINISTRADOR.Core.DataInterfaces;
	using VelleLio.Base.Excepciones;


	#endregion

	public class ServiciosInformacionMedicaCompraTipo : ServiciosBarraBotones<InformacionMedicaCompraTipo, int>, IServiciosInformacionMedicaCompraTipo
	{
		private readonly IInformacionMedicaCompraTipoDAO _DAO;
		private SessionManager sm = new SessionManager();

		public ServiciosInformacionMedicaCompraTipo(IInformacionMedicaCompraTipoDAO dao) : base(dao)
		{
			_DAO = dao;
		}

		
		/// <summary>
		/// Save and SaveSL share one path, so either entry point runs both checks.
		/// </summary>
		public InformacionMedicaCompraTipo Save(InformacionMedicaCompraTipo entity)
		{
			return SaveSL(entity);
		}

		public InformacionMedicaCompraTipo SaveSL(InformacionMedicaCompraTipo entity)
		{
            // Valida si el usuario tiene acceso a la empresa
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servEmpresa = (Spring.Context.Support.ContextRegistry.GetContext()).GetObject("ServiciosEmpresa") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa;
            // Session["idEmpresa"] must hold a numeric id. When access is denied, a
            // VelleLioException with ERROR0001 is thrown and neither the Clave check nor the save
            // runs.
            if (!servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            //Valida que el campo Clave no se repita
            base.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            // The Clave check happens only on this insert path; UpdateSL does not call it.
            return _DAO.Save(entity);
		}
		
		public InformacionMedicaCompraTipo FindById(int id)
		{
			return FindByIdSL(id);
		}

		public InformacionMedicaCompraTipo FindByIdSL(int id)
		{
			return _DAO.FindById(id);
		}
		
		public IList<InformacionMedicaCompraTipo> FindAll()
		{
			return FindAllSL();
		}

		public IList<InformacionMedicaCompraTipo> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public InformacionMedicaCompraTipo Update(InformacionMedicaCompraTipo entity)
		{
			return UpdateSL(entity);
		}

		public InformacionMedicaCompraTipo UpdateSL(InformacionMedicaCompraTipo entity)
		{
            // Valida si el usuario tiene acceso a la empresa
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servEmpresa = (Spring.Context.Support.ContextRegistry.GetContext()).GetObject("ServiciosEmpresa") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa;
            if (!servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

			return _DAO.Update(entity);
		}
		
		public void Delete(InformacionMedicaCompraTipo entity)
		{
			DeleteSL(entity);
		}

		/// <summary>
		/// Deletion maps to the DAO's MakeTransient with no company check.
		/// </summary>
		public void DeleteSL(InformacionMedicaCompraTipo entity)
		{
			_DAO.MakeTransient(entity);
		}
	}
}
