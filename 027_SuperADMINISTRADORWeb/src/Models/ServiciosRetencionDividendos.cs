/*
 * Manages RetencionDividendos records through an injected DAO, with each public method forwarding
 * to an SL counterpart. SaveSL and UpdateSL check access for the session's company id through
 * ServiciosEmpresa and throw VelleLioException with ERROR0001 on refusal. SaveSL also first saves
 * an unsaved nested DividOUtil record through the ServiciosRetencionDividOUtil service taken from
 * the Spring context, then saves the parent with the returned instance. UpdateSL writes only
 * through this DAO and does not save the nested record separately.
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
    #region RetencionDividendos

    public class ServiciosRetencionDividendos :
        ServiciosBarraBotones<RetencionDividendos, int>,
        IServiciosRetencionDividendos
    {
        #region Constructors

        private readonly IRetencionDividendosDAO _DAO;
        SessionManager sm = new SessionManager();

        public ServiciosRetencionDividendos(IRetencionDividendosDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region IServiciosRetencionDividendos Members

        public RetencionDividendos Save(RetencionDividendos entity)
        {
            // Goes through SaveSL, so the access check and the nested save also happen for callers
            // of the plain method.
            return SaveSL(entity);
        }

        public RetencionDividendos SaveSL(RetencionDividendos entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosRetencionDividOUtil serviciosDivOUtil = (IServiciosRetencionDividOUtil)ctx.GetObject("ServiciosRetencionDividOUtil");

            // Session["idEmpresa"] must be present and numeric, or this throws before validation.
            bool valido = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!valido)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // A null DividOUtil is skipped. A DividOUtil whose Id is nonzero is treated as already
            // stored and is left as it is.
            if (entity.DividOUtil != null)
            {
                if (entity.DividOUtil.Id == 0)
                {
                    // Id 0 marks a new record. The nested service's Save runs its own SaveSL,
                    // which checks access again for the same session company. Its result replaces
                    // the reference, so the parent is saved pointing at the stored instance.
                    entity.DividOUtil = serviciosDivOUtil.Save(entity.DividOUtil);
                }
            }

            return _DAO.Save(entity);
        }

        public RetencionDividendos FindById(int id)
        {
            return FindByIdSL(id);
        }

        public RetencionDividendos FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RetencionDividendos> FindAll()
        {
            return FindAllSL();
        }

        public IList<RetencionDividendos> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public RetencionDividendos Update(RetencionDividendos entity)
        {
            // Goes through UpdateSL, which runs the access check only and leaves the nested
            // DividOUtil to the DAO update.
            return UpdateSL(entity);
        }

        public RetencionDividendos UpdateSL(RetencionDividendos entity)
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

        public void Delete(RetencionDividendos entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion goes straight to the DAO's MakeTransient, with no access check and no handling
        /// of the nested record.
        /// </summary>
        public void DeleteSL(RetencionDividendos entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }

    #endregion 
}
