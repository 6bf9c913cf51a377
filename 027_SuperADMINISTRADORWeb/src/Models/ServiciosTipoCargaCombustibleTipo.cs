/*
 * Guards every save and update of TipoCargaCombustibleTipo records behind an access check. The
 * check asks the IServiciosEmpresa object registered as "ServiciosEmpresa" in the Spring context
 * whether the session's idEmpresa passes ValidarAcceso, and throws a VelleLioException with
 * Mensajes.ERROR0001 when it does not. Writes that pass, and all reads and deletes, go to the
 * injected ITipoCargaCombustibleTipoDAO, which the ServiciosBarraBotones base also receives.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCargaCombustibleTipo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo, Int32>, IServiciosTipoCargaCombustibleTipo
    {
        private readonly ITipoCargaCombustibleTipoDAO _DAO;
        public ServiciosTipoCargaCombustibleTipo(ITipoCargaCombustibleTipoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// The Spring context is queried on each call rather than held in a field, so the
        /// ServiciosEmpresa object is whatever the registry returns at that moment.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo Save(SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo entity)
        {
            Spring.Context.IApplicationContext app = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)app.GetObject("ServiciosEmpresa");
            // Reads Session["idEmpresa"] as text and converts it, so the request must carry a
            // session with a numeric idEmpresa; otherwise an exception is thrown before
            // ValidarAcceso runs.
            bool tarifasConsolidadas = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tarifasConsolidadas)
            {
                // Throwing here stops the method before _DAO.Save, so nothing is written for a
                // company that fails the check.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

         /// <summary>
         /// Same steps as Save, ending in the same DAO Save call.
         /// </summary>
         public SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo SaveSL(SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo entity)
         {
             Spring.Context.IApplicationContext app = Spring.Context.Support.ContextRegistry.GetContext();
             SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)app.GetObject("ServiciosEmpresa");
             bool tarifasConsolidadas = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
             if (!tarifasConsolidadas)
             {
                 throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
             }
             return _DAO.Save(entity);
         }

        /// <summary>
        /// Reads need no access check.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Repeats the check from Save before calling _DAO.Update.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo Update(SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo entity)
        {
            Spring.Context.IApplicationContext app = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)app.GetObject("ServiciosEmpresa");
            bool tarifasConsolidadas = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tarifasConsolidadas)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }


        /// <summary>
        /// Mirrors Update step for step.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo UpdateSL(SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo entity)
        {
            Spring.Context.IApplicationContext app = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)app.GetObject("ServiciosEmpresa");
            bool tarifasConsolidadas = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tarifasConsolidadas)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// No ValidarAcceso call here: deletion reaches MakeTransient for any caller.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.TipoCargaCombustibleTipo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
