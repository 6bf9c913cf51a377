/*
 * Service for OrdenadoPrimeroDetalleCuentaPorCobrar records, built as thin public methods that
 * each forward to an SL counterpart. SaveSL and UpdateSL gate writes on
 * ServiciosEmpresa.ValidarAcceso, resolved by name from the Spring context and fed the company id
 * kept in the web session. Only after that check do they call the DAO. Lookups, listing and
 * deletion reach the DAO without any check.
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

	public class ServiciosOrdenadoPrimeroDetalleCuentaPorCobrar : ServiciosBarraBotones<OrdenadoPrimeroDetalleCuentaPorCobrar, int>, IServiciosOrdenadoPrimeroDetalleCuentaPorCobrar
	{
		private readonly IOrdenadoPrimeroDetalleCuentaPorCobrarDAO _DAO;
		private SessionManager sm = new SessionManager();

		public ServiciosOrdenadoPrimeroDetalleCuentaPorCobrar(IOrdenadoPrimeroDetalleCuentaPorCobrarDAO dao) : base(dao)
		{
			_DAO = dao;
		}

		
		/// <summary>
		/// Forwarding to SaveSL keeps the access check on both the interface method and the SL
		/// method.
		/// </summary>
		public OrdenadoPrimeroDetalleCuentaPorCobrar Save(OrdenadoPrimeroDetalleCuentaPorCobrar entity)
		{
			return SaveSL(entity);
		}

		public OrdenadoPrimeroDetalleCuentaPorCobrar SaveSL(OrdenadoPrimeroDetalleCuentaPorCobrar entity)
		{
            // Valida si el usuario tiene acceso a la empresa
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servEmpresa = (Spring.Context.Support.ContextRegistry.GetContext()).GetObject("ServiciosEmpresa") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa;
            // Requires Session["idEmpresa"] to be present and convertible to an int. A user
            // without access gets a VelleLioException carrying ERROR0001, and the entity is never
            // handed to the DAO.
            if (!servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

			return _DAO.Save(entity);
		}
		
		public OrdenadoPrimeroDetalleCuentaPorCobrar FindById(int id)
		{
			return FindByIdSL(id);
		}

		public OrdenadoPrimeroDetalleCuentaPorCobrar FindByIdSL(int id)
		{
			return _DAO.FindById(id);
		}
		
		public IList<OrdenadoPrimeroDetalleCuentaPorCobrar> FindAll()
		{
			return FindAllSL();
		}

		public IList<OrdenadoPrimeroDetalleCuentaPorCobrar> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public OrdenadoPrimeroDetalleCuentaPorCobrar Update(OrdenadoPrimeroDetalleCuentaPorCobrar entity)
		{
			return UpdateSL(entity);
		}

		public OrdenadoPrimeroDetalleCuentaPorCobrar UpdateSL(OrdenadoPrimeroDetalleCuentaPorCobrar entity)
		{
            // Valida si el usuario tiene acceso a la empresa
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servEmpresa = (Spring.Context.Support.ContextRegistry.GetContext()).GetObject("ServiciosEmpresa") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa;
            // Same company gate as SaveSL, applied before the update is passed on.
            if (!servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
		}
		
		public void Delete(OrdenadoPrimeroDetalleCuentaPorCobrar entity)
		{
			DeleteSL(entity);
		}

		/// <summary>
		/// Removal goes to the DAO's MakeTransient with no company check.
		/// </summary>
		public void DeleteSL(OrdenadoPrimeroDetalleCuentaPorCobrar entity)
		{
			_DAO.MakeTransient(entity);
		}
	}
}
