/*
 * Persists and reads CalificadordeProductoTerminado entities through a DAO that is given both to
 * this class and to its ServiciosBarraBotones base. Save, SaveSL, Update and UpdateSL share a
 * gate: each fetches the "ServiciosEmpresa" object from the Spring context, validates the
 * session's company id, and throws VelleLioException when access is refused. The two save methods
 * also pass the entity's Clave to the base class's ExisteEntidadPorClave before saving. Reads and
 * Delete go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
 


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCalificadordeProductoTerminado : ServiciosBarraBotones<CalificadordeProductoTerminado, int>, IServiciosCalificadordeProductoTerminado
    {
        /// <summary>
        /// Kept as the typed DAO so the write methods can call its Save and Update directly.
        /// </summary>
        private readonly ICalificadordeProductoTerminadoDAO _DAO;

        
        public ServiciosCalificadordeProductoTerminado(ICalificadordeProductoTerminadoDAO dao)
            :base(dao)
        {
            _DAO = dao;
        }

        public CalificadordeProductoTerminado Save(CalificadordeProductoTerminado entity)
        {
            
            // The enterprise service is looked up from the application context on every call.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            // The company id is read from the current HTTP session. A missing "idEmpresa" entry
            // throws on ToString, and a non-numeric value throws in Convert.ToInt32, so this needs
            // a live web request.
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                // A refused access check stops the call before anything reaches the DAO.
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] propNames = { "Clave" };

            // Property names and values are parallel arrays, so index 0 pairs "Clave" with
            // entity.Clave. The return value is ignored.
            this.ExisteEntidadPorClave(propNames, new object[] { entity.Clave });
             
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Runs the same steps as Save.
        /// </summary>
        public CalificadordeProductoTerminado SaveSL(CalificadordeProductoTerminado entity)
        {
            
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] propNames = { "Clave" };

            this.ExisteEntidadPorClave(propNames, new object[] { entity.Clave });
             
            return _DAO.Save(entity);
        }

        public CalificadordeProductoTerminado FindById(int id) 
        { 
            return _DAO.FindById(id); 
        } 

	    public IList<CalificadordeProductoTerminado> FindAll() 
        { 
            return _DAO.FindAll(); 
        } 

        public CalificadordeProductoTerminado Update(CalificadordeProductoTerminado entity) 
        { 

            
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            

            // Unlike the save methods, the update methods do no Clave lookup and persist after the
            // access check alone.
            return _DAO.Update(entity); 
        } 

        public CalificadordeProductoTerminado UpdateSL(CalificadordeProductoTerminado entity)
        {

            
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");


            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            

            return _DAO.Update(entity);
        }

        public void Delete(CalificadordeProductoTerminado entity) 
        {
            // Removal calls the DAO's MakeTransient directly, with no session or access lookup.
            _DAO.MakeTransient(entity); 
        }
      }
}
