/*
 * Handles TipodeIndicador records for the web layer on top of the injected DAO. Save, SaveSL,
 * Update and UpdateSL each get the company service from the Spring context and validate access for
 * the company id in the current HTTP session. When access is refused they throw VelleLioException
 * with ERROR0001. The two save methods then pass the Clave to the inherited ExisteEntidadPorClave
 * before saving. Lookups and Delete call the DAO directly.
 */
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Collections.Generic;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipodeIndicador : ServiciosBarraBotones<TipodeIndicador, int>, IServiciosTipodeIndicador, IGenericServices<TipodeIndicador, int>
    {
        private readonly ITipodeIndicadorDAO _DAO;

        public ServiciosTipodeIndicador(ITipodeIndicadorDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public TipodeIndicador Save(TipodeIndicador entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The company id is read from HttpContext.Current.Session, so these methods need a
            // live request whose session idEmpresa text parses as an int.
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }

            // The access check runs before the key check, so a refused company never reaches the
            // key check or the save.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public TipodeIndicador SaveSL(TipodeIndicador entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }

            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            // SaveSL repeats Save step for step.
            return _DAO.Save(entity);
        }

        public TipodeIndicador FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipodeIndicador> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipodeIndicador Update(TipodeIndicador entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }

            // Update checks access but does not pass the Clave to ExisteEntidadPorClave.
            return _DAO.Update(entity);
        }

        public TipodeIndicador UpdateSL(TipodeIndicador entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool tienePermiso = serviciosEmpresa.ValidarAcceso(System.Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!tienePermiso) { throw new VelleLioException(Mensajes.ERROR0001); }

            return _DAO.Update(entity);
        }

        public void Delete(TipodeIndicador entity)
        {
            // Delete runs without the access check that the other write methods perform.
            _DAO.MakeTransient(entity);
        }
    }
}
