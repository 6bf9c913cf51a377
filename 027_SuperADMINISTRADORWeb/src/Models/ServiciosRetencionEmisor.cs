/*
 * A CRUD service for RetencionEmisor that gates writes on company access. Each public method
 * forwards to an SL counterpart, which talks to the DAO. SaveSL and UpdateSL first fetch
 * ServiciosEmpresa from the Spring context and ask ValidarAcceso about the company id stored in
 * the HTTP session. FindByIdSL, FindAllSL and DeleteSL call the DAO directly, with no such check.
 */
using System;
using System.Collections.Generic;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;
using VelleLio.Base.Utils;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRetencionEmisor : ServiciosBarraBotones<RetencionEmisor, int>, IServiciosRetencionEmisor
    {

        private readonly IRetencionEmisorDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        
        

        /// <summary>
        /// The DAO goes to the ServiciosBarraBotones base and is also kept, typed, in _DAO for the
        /// SL methods.
        /// </summary>
        public ServiciosRetencionEmisor (IRetencionEmisorDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        
        
        /// <summary>
        /// Delegation keeps the access rule in SaveSL alone.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionEmisor Save(SuperADMINISTRADOR.Core.RetencionEmisor entity)
        {
            
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Throws VelleLioException with ERROR0001, and writes nothing, when ValidarAcceso denies
        /// the company stored in the session.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionEmisor SaveSL(SuperADMINISTRADOR.Core.RetencionEmisor entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must exist and be numeric. A missing entry fails on ToString
            // and a non-numeric one on Convert.ToInt32, both before ValidarAcceso is called.
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0,false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.RetencionEmisor FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// This is a plain DAO lookup; no session value is read.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionEmisor FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.RetencionEmisor> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<SuperADMINISTRADOR.Core.RetencionEmisor> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.RetencionEmisor Update(SuperADMINISTRADOR.Core.RetencionEmisor entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// The same gate as SaveSL: a denied company raises ERROR0001 and the entity is not
        /// updated.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionEmisor UpdateSL(SuperADMINISTRADOR.Core.RetencionEmisor entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0,false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.RetencionEmisor entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Removal goes to MakeTransient without the company check that Save and Update perform.
        /// </summary>
        public void DeleteSL(SuperADMINISTRADOR.Core.RetencionEmisor entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
