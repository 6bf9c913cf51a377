/*
 * Service layer for CostoDirectoIndirecto entities that puts an access check in front of every
 * write except Delete. Save, SaveSL, Update and UpdateSL each fetch ServiciosEmpresa from the
 * Spring context and pass it the idEmpresa held in the web session. When the check fails, they
 * throw VelleLioException with Mensajes.ERROR0001. The two saves also run the base class's Clave
 * check before the DAO is called. Reads and Delete go straight to the DAO.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCostoDirectoIndirecto : ServiciosBarraBotones<SuperADMINISTRADOR.Core.CostoDirectoIndirecto, int>, IServiciosCostoDirectoIndirecto
    {

        private readonly ICostoDirectoIndirectoDAO _DAO;

        public ServiciosCostoDirectoIndirecto(ICostoDirectoIndirectoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public CostoDirectoIndirecto Save(CostoDirectoIndirecto entity)
        {
            // ServiciosEmpresa is looked up by name on each call rather than injected, so a Spring
            // context holding an object registered under that name must be available when this
            // runs.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session value is turned into a string and parsed as an int. If the session holds
            // no idEmpresa, ToString throws before the check runs, and a non-numeric value makes
            // Convert.ToInt32 throw.
            bool vacceso = emp.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!vacceso)
                throw new VelleLioException(Mensajes.ERROR0001);

            // This runs after the access check and before the DAO save, so a call that throws here
            // leaves nothing saved.
            this.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public CostoDirectoIndirecto SaveSL(CostoDirectoIndirecto entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vacceso = emp.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!vacceso)
                throw new VelleLioException(Mensajes.ERROR0001);

            this.ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public CostoDirectoIndirecto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CostoDirectoIndirecto> FindAll()
        {
            return _DAO.FindAll();
        }

        public CostoDirectoIndirecto Update(CostoDirectoIndirecto entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vacceso = emp.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!vacceso)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public CostoDirectoIndirecto UpdateSL(CostoDirectoIndirecto entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa emp = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vacceso = emp.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!vacceso)
                throw new VelleLioException(Mensajes.ERROR0001);

            return _DAO.Update(entity);
        }

        public void Delete(CostoDirectoIndirecto entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
