/*
 * Manages RetencionImpRetenidos records. Every public method delegates to an SL variant. SaveSL
 * and UpdateSL fetch ServiciosEmpresa from the Spring context and validate the company id stored
 * in the web session before touching the DAO; a refusal throws VelleLioException with ERROR0001.
 * FindByIdSL, FindAllSL and DeleteSL call the DAO directly with no check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using NHibernate.Dialect;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRetencionImpRetenidos : ServiciosBarraBotones<RetencionImpRetenidos, int>, IServiciosRetencionImpRetenidos
    {
		private readonly IRetencionImpRetenidosDAO _DAO;


		private SessionManager sm = new SessionManager();
        public ServiciosRetencionImpRetenidos(IRetencionImpRetenidosDAO dao) : base(dao)
        {
            _DAO = dao;
        }

		public SuperADMINISTRADOR.Core.RetencionImpRetenidos Save(RetencionImpRetenidos entity)
        {
            return SaveSL(entity); 
        }

		public RetencionImpRetenidos SaveSL(RetencionImpRetenidos entity)
        {
            var context = ContextRegistry.GetContext();
            var acceso = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric; a missing key or a non-integer
            // string throws here instead of returning false.
            bool pase = acceso.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!pase)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Save(entity);
        }

         public RetencionImpRetenidos FindById(int id)
        {
            return FindByIdSL(id);
        }

		public RetencionImpRetenidos FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RetencionImpRetenidos> FindAll()
        {
            return FindAllSL();
        }

		public IList<RetencionImpRetenidos> FindAllSL()
        {
            return _DAO.FindAll();
        }


        public RetencionImpRetenidos Update(RetencionImpRetenidos entity)
        {
            return UpdateSL(entity);
        }

		/// <summary>
		/// Same access check as SaveSL; the entity itself is not validated before the update.
		/// </summary>
		public RetencionImpRetenidos UpdateSL(RetencionImpRetenidos entity)
        {
            var context = ContextRegistry.GetContext();
            var acceso = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool pase = acceso.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!pase)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            return _DAO.Update(entity);
        }

        public void Delete(RetencionImpRetenidos entity)
        {
            DeleteSL(entity);
        }

		/// <summary>
		/// Delete reaches the DAO without the access check that save and update apply.
		/// </summary>
		public void DeleteSL(RetencionImpRetenidos entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
