/*
 * Service for FacturasAutorizadasParaComision records, in which each public method forwards to an
 * SL counterpart that holds the logic. SaveSL and UpdateSL first ask ServiciosEmpresa, resolved
 * from the Spring context, whether the user may access the company whose id is stored in the web
 * session. They call the DAO only if that check passes. Finds and deletes go straight to the DAO
 * with no such check.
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

	public class ServiciosFacturasAutorizadasParaComision : ServiciosBarraBotones<FacturasAutorizadasParaComision, int>, IServiciosFacturasAutorizadasParaComision
	{
		private readonly IFacturasAutorizadasParaComisionDAO _DAO;
		private SessionManager sm = new SessionManager();

		public ServiciosFacturasAutorizadasParaComision(IFacturasAutorizadasParaComisionDAO dao) : base(dao)
		{
			_DAO = dao;
		}

		
		/// <summary>
		/// Routing through SaveSL means callers of Save and of SaveSL get the same access check.
		/// </summary>
		public FacturasAutorizadasParaComision Save(FacturasAutorizadasParaComision entity)
		{
			return SaveSL(entity);
		}

		public FacturasAutorizadasParaComision SaveSL(FacturasAutorizadasParaComision entity)
		{
            // Valida si el usuario tiene acceso a la empresa
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servEmpresa = (Spring.Context.Support.ContextRegistry.GetContext()).GetObject("ServiciosEmpresa") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa;
            // Session["idEmpresa"] must be set and numeric: a missing key fails at ToString, and a
            // non-numeric value fails at Convert.ToInt32. A denied check throws VelleLioException
            // with ERROR0001 before anything reaches the DAO.
            if (!servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Save(entity);
		}
		
		public FacturasAutorizadasParaComision FindById(int id)
		{
			return FindByIdSL(id);
		}

		public FacturasAutorizadasParaComision FindByIdSL(int id)
		{
			return _DAO.FindById(id);
		}
		
		public IList<FacturasAutorizadasParaComision> FindAll()
		{
			return FindAllSL();
		}

		public IList<FacturasAutorizadasParaComision> FindAllSL()
		{
			return _DAO.FindAll();
		}

		public FacturasAutorizadasParaComision Update(FacturasAutorizadasParaComision entity)
		{
			return UpdateSL(entity);
		}

		public FacturasAutorizadasParaComision UpdateSL(FacturasAutorizadasParaComision entity)
		{
            // Valida si el usuario tiene acceso a la empresa
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servEmpresa = (Spring.Context.Support.ContextRegistry.GetContext()).GetObject("ServiciosEmpresa") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa;
            // Runs the same company gate as SaveSL before the update is passed to the DAO.
            if (!servEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString())))
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
		}
		
		public void Delete(FacturasAutorizadasParaComision entity)
		{
			DeleteSL(entity);
		}

		/// <summary>
		/// Removal uses the DAO's MakeTransient and performs no company check.
		/// </summary>
		public void DeleteSL(FacturasAutorizadasParaComision entity)
		{
			_DAO.MakeTransient(entity);
		}
	}
}
