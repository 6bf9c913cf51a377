/*
 * Manages RetencionNacional records through an injected DAO, with each public method forwarding to
 * an SL counterpart that calls the DAO. SaveSL and UpdateSL first validate access for the company
 * id in the HTTP session through the ServiciosEmpresa service from the Spring context. They throw
 * VelleLioException with ERROR0001 if it is refused. Lookups and deletion run no check.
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
    #region RetencionNacional

    public class ServiciosRetencionNacional :
        ServiciosBarraBotones<RetencionNacional, int>,
        IServiciosRetencionNacional
    {
        #region Constructors

        private readonly IRetencionNacionalDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosRetencionNacional(IRetencionNacionalDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IServiciosRetencionNacional Members

        public RetencionNacional Save(RetencionNacional entity)
        {
            // Goes through SaveSL so that saving requires the company access check.
            return SaveSL(entity);
        }

        public RetencionNacional SaveSL(RetencionNacional entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric, or the conversion throws. The
            // values 0 and false are passed to the validator as they are.
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public RetencionNacional FindById(int id)
        {
            return FindByIdSL(id);
        }

        public RetencionNacional FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RetencionNacional> FindAll()
        {
            return FindAllSL();
        }

        public IList<RetencionNacional> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public RetencionNacional Update(RetencionNacional entity)
        {
            // Goes through UpdateSL, so updates face the same access check.
            return UpdateSL(entity);
        }

        public RetencionNacional UpdateSL(RetencionNacional entity)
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

        public void Delete(RetencionNacional entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Removal makes the entity transient through the DAO, without any access check.
        /// </summary>
        public void DeleteSL(RetencionNacional entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

    #endregion 
}
