/*
 * Saves, finds, updates and deletes RetencionDividOUtil records through an injected DAO. Each
 * public method forwards to its SL counterpart, which calls the DAO. SaveSL and UpdateSL first
 * take the ServiciosEmpresa service from the Spring context and ask it to validate access for the
 * company id stored in the HTTP session. When access is refused they throw VelleLioException with
 * Mensajes.ERROR0001. The find and delete methods run no such check.
 */
#region MyRegion

using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    #region RetencionDividOUtil

    public class ServiciosRetencionDividOUtil :
        ServiciosBarraBotones<RetencionDividOUtil, int>,
        IServiciosRetencionDividOUtil
    {
        #region Constructors

        private readonly IRetencionDividOUtilDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosRetencionDividOUtil(IRetencionDividOUtilDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IServiciosRetencionDividOUtil Members

        /// <summary>
        /// Goes through SaveSL, so the access check also applies to callers that use the plain
        /// interface method.
        /// </summary>
        public RetencionDividOUtil Save(RetencionDividOUtil entity)
        {
            return SaveSL(entity);
        }

        public RetencionDividOUtil SaveSL(RetencionDividOUtil entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric, or the conversion throws before
            // the validator is called. The values 0 and false are passed to it unchanged.
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The DAO is reached only once the company passes validation.
            return _DAO.Save(entity);
        }

        public RetencionDividOUtil FindById(int id)
        {
            return FindByIdSL(id);
        }

        public RetencionDividOUtil FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RetencionDividOUtil> FindAll()
        {
            return FindAllSL();
        }

        public IList<RetencionDividOUtil> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public RetencionDividOUtil Update(RetencionDividOUtil entity)
        {
            // Goes through UpdateSL, so updates face the same company access check as saves.
            return UpdateSL(entity);
        }

        public RetencionDividOUtil UpdateSL(RetencionDividOUtil entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(RetencionDividOUtil entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion makes the entity transient through the DAO, with no access check.
        /// </summary>
        public void DeleteSL(RetencionDividOUtil entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

    #endregion 
}
