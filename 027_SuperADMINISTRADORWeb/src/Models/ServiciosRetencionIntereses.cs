/*
 * Provides create, read, update and delete operations for RetencionIntereses records by passing
 * them to the injected DAO. Each public method forwards to a counterpart with the SL suffix, which
 * does the work. Save and Update first get the "ServiciosEmpresa" object from the Spring
 * application context and check access for the company id held in the HTTP session. When that
 * check fails they throw VelleLioException with ERROR0001. Reads and deletes go straight to the
 * DAO.
 */
using System;
using System.Collections.Generic;
using System.Web;


using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Objects.Factory;
using Spring.Context.Support;

using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRetencionIntereses : ServiciosBarraBotones<RetencionIntereses, int>, IServiciosRetencionIntereses
    {
        /// <summary>
        /// The DAO every operation uses; the constructor also passes the same object to the base
        /// class.
        /// </summary>
        private readonly IRetencionInteresesDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        public ServiciosRetencionIntereses(IRetencionInteresesDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public RetencionIntereses Save(RetencionIntereses entity)
        {
            // Public entry point; the access check and the DAO call are in SaveSL.
            return SaveSL(entity);
        }

        public RetencionIntereses SaveSL(RetencionIntereses entity)
        {
            // Validar si tiene acceso
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a current HTTP session holding "idEmpresa". The value is turned into a string
            // and then an int, so a missing key or a non-numeric value throws before the access
            // check runs.
            bool Valida = SE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!Valida) { throw new VelleLioException(Mensajes.ERROR0001); }

            IRetencionInteresesDAO oTipoComprobanteDAO = (IRetencionInteresesDAO)this._DAO;
            // Reached only after access is granted, so a denied caller never persists anything.
            return (RetencionIntereses)oTipoComprobanteDAO.Save(entity);
        }

        public RetencionIntereses FindById(int id)
        {
            return FindByIdSL(id);
        }

        public RetencionIntereses FindByIdSL(int id)
        {
            IRetencionInteresesDAO oTipoComprobanteDAO = (IRetencionInteresesDAO)this._DAO;
            // The DAO result is cast to RetencionIntereses, so whatever FindById returns is handed
            // back unchanged.
            return (RetencionIntereses)oTipoComprobanteDAO.FindById(id);
        }

        public IList<RetencionIntereses> FindAll()
        {
            return FindAllSL();
        }

        public IList<RetencionIntereses> FindAllSL()
        {
            
            IRetencionInteresesDAO oTipoComprobanteDAO = (IRetencionInteresesDAO)this._DAO;
            return oTipoComprobanteDAO.FindAll();
        }

        public RetencionIntereses Update(RetencionIntereses entity)
        {
            return UpdateSL(entity);
        }

        public RetencionIntereses UpdateSL(RetencionIntereses entity)
        {

            // Validar si tiene acceso
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa SE = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool Valida = SE.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            // Same session-based check as in SaveSL; it runs before the update so a denied caller
            // changes nothing.
            if (!Valida) { throw new VelleLioException(Mensajes.ERROR0001); }

            IRetencionInteresesDAO oTipoComprobanteDAO = (IRetencionInteresesDAO)this._DAO;
            return (RetencionIntereses)oTipoComprobanteDAO.Update(entity);
        }

        public void Delete(RetencionIntereses entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(RetencionIntereses entity)
        {
            IRetencionInteresesDAO oTipoComprobanteDAO = (IRetencionInteresesDAO)this._DAO;
            // Deletion goes through MakeTransient with no access check.
            oTipoComprobanteDAO.MakeTransient(entity);
        }
    }
}
