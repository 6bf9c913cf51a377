/*
 * Puts an access check in front of every write on TipoCargaCombustible records except deletion.
 * Save, SaveSL, Update and UpdateSL each resolve IServiciosEmpresa from the Spring context and
 * call ValidarAcceso with the idEmpresa stored in the current ASP.NET session. When it returns
 * false they throw a VelleLioException carrying Mensajes.ERROR0001; only when it returns true do
 * they reach the injected DAO. FindById, FindAll and Delete go straight to the DAO with no check.
 */
using System;
using SuperADMINISTRADOR.Core;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCargaCombustible : ServiciosBarraBotones<SuperADMINISTRADOR.Core.TipoCargaCombustible, Int32>, IServiciosTipoCargaCombustible
    {
        /// <summary>
        /// The same DAO is passed to the ServiciosBarraBotones base, so both use one instance.
        /// </summary>
        private readonly ITipoCargaCombustibleDAO _DAO;
        public ServiciosTipoCargaCombustible(ITipoCargaCombustibleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        
        /// <summary>
        /// Order matters: the check runs before _DAO.Save, so a refused company leaves the database
        /// untouched.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustible Save(SuperADMINISTRADOR.Core.TipoCargaCombustible entity)
        {
            Spring.Context.IApplicationContext app = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicios = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)app.GetObject("ServiciosEmpresa");
            // Needs an idEmpresa entry in the current HttpContext session. With no session value,
            // ToString throws NullReferenceException, and non-numeric text makes Convert.ToInt32
            // throw FormatException; both happen before the DAO is reached. The other two
            // arguments are fixed at 0 and false.
            bool tarifasConsolidadas = servicios.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!tarifasConsolidadas)
            {
                // Callers receive this exception in place of a saved entity.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);
        }

         /// <summary>
         /// Repeats Save's check and call exactly, so both names behave the same.
         /// </summary>
         public SuperADMINISTRADOR.Core.TipoCargaCombustible SaveSL(SuperADMINISTRADOR.Core.TipoCargaCombustible entity)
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

        public SuperADMINISTRADOR.Core.TipoCargaCombustible FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.TipoCargaCombustible> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Same gate as Save, followed by the DAO's Update.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustible Update(SuperADMINISTRADOR.Core.TipoCargaCombustible entity)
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
        /// Mirrors Update line for line.
        /// </summary>
        public SuperADMINISTRADOR.Core.TipoCargaCombustible UpdateSL(SuperADMINISTRADOR.Core.TipoCargaCombustible entity)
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
        /// Unlike the writes above, removal skips ValidarAcceso and goes directly to MakeTransient.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.TipoCargaCombustible entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
