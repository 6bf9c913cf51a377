/*
 * A CRUD service for RetencionRemanente entities in which writes require company access. Every
 * public method simply calls its SL twin, and the SL methods hold the logic. SaveSL and UpdateSL
 * resolve ServiciosEmpresa from the Spring context and pass ValidarAcceso the company id taken
 * from the HTTP session, throwing when access is denied. Reads and DeleteSL go straight to the
 * DAO.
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
    public class ServiciosRetencionRemanente : ServiciosBarraBotones<RetencionRemanente, int>, IServiciosRetencionRemanente
    {

        private readonly IRetencionRemanenteDAO _DAO;
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        
        

        /// <summary>
        /// The DAO is passed to the ServiciosBarraBotones base and stored as the typed _DAO used by
        /// the SL methods.
        /// </summary>
        public ServiciosRetencionRemanente (IRetencionRemanenteDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        
        
        /// <summary>
        /// Forwards so that the access check exists only in SaveSL.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionRemanente Save(SuperADMINISTRADOR.Core.RetencionRemanente entity)
        {
            
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Throws VelleLioException with ERROR0001 when ValidarAcceso rejects the session company,
        /// so the entity is never saved.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionRemanente SaveSL(SuperADMINISTRADOR.Core.RetencionRemanente entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] has to be present and numeric: a missing entry fails at
            // ToString and a non-numeric one at Convert.ToInt32, before access is evaluated.
            bool tieneAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0,false);

            if (!tieneAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.RetencionRemanente FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// Looks up the entity through the DAO only; no session or access check is involved.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionRemanente FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.RetencionRemanente> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<SuperADMINISTRADOR.Core.RetencionRemanente> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.RetencionRemanente Update(SuperADMINISTRADOR.Core.RetencionRemanente entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Repeats the SaveSL gate: if ValidarAcceso refuses the session company, ERROR0001 is
        /// thrown and nothing is updated.
        /// </summary>
        public SuperADMINISTRADOR.Core.RetencionRemanente UpdateSL(SuperADMINISTRADOR.Core.RetencionRemanente entity)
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

        public void Delete(SuperADMINISTRADOR.Core.RetencionRemanente entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// MakeTransient runs here without the company validation used for saves and updates.
        /// </summary>
        public void DeleteSL(SuperADMINISTRADOR.Core.RetencionRemanente entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
