/*
 * Wraps the ComisionesRangosDiasConfiguracion DAO with a company-access gate on its save and
 * update paths. Save, SaveSL, Update and UpdateSL each pull IServiciosEmpresa from the Spring
 * application context, read idEmpresa from the current HTTP session and call ValidarAcceso. A
 * false result throws VelleLioException with Mensajes.ERROR0001 before the DAO is touched. The two
 * save methods then run the inherited ExisteEntidadPorClave on Clave before saving. FindById,
 * FindAll and Delete go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionesRangosDiasConfiguracion : ServiciosBarraBotones<ComisionesRangosDiasConfiguracion,int>, IServiciosComisionesRangosDiasConfiguracion,IGenericServices<ComisionesRangosDiasConfiguracion,int>
    {
        private readonly IComisionesRangosDiasConfiguracionDAO _DAO;

         public ServiciosComisionesRangosDiasConfiguracion(IComisionesRangosDiasConfiguracionDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public ComisionesRangosDiasConfiguracion Save(ComisionesRangosDiasConfiguracion entity)
        {
            // The service is looked up on every call rather than injected, so the Spring context
            // must hold an object named ServiciosEmpresa that implements IServiciosEmpresa, or the
            // cast throws.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Throws if there is no current request, if idEmpresa is absent from the session
            // (ToString on null), or if its text is not an integer. For example, a session value
            // of "7" becomes ValidarAcceso(7, 0, false).
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            String[] propiedades = { "Clave" };
            // The lookup by Clave runs only after access passes. Its return value is discarded, so
            // the save goes ahead unless this call throws.
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public ComisionesRangosDiasConfiguracion SaveSL(ComisionesRangosDiasConfiguracion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            String[] propiedades = { "Clave" };
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public ComisionesRangosDiasConfiguracion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ComisionesRangosDiasConfiguracion> FindAll()
        {
            return _DAO.FindAll();
        }

        public ComisionesRangosDiasConfiguracion UpdateSL(ComisionesRangosDiasConfiguracion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Update re-checks access but, unlike Save, makes no Clave lookup, so a changed key is not
        /// checked here.
        /// </summary>
        public ComisionesRangosDiasConfiguracion Update(ComisionesRangosDiasConfiguracion entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            return _DAO.Update(entity);
        }

        public void Delete(ComisionesRangosDiasConfiguracion entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
