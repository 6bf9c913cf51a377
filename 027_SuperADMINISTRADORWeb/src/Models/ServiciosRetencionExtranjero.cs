/*
 * Serves RetencionExtranjero records. Each public operation is a thin alias for an SL counterpart:
 * Save calls SaveSL, FindById calls FindByIdSL, and so on, so the logic lives in the SL methods.
 * SaveSL and UpdateSL gate the write on company access: they resolve IServiciosEmpresa from the
 * Spring context and pass the session's idEmpresa to ValidarAcceso, and a denial throws
 * VelleLioException with Mensajes.ERROR0001. The finders and DeleteSL reach the DAO without that
 * check, and no Clave lookup is made.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosRetencionExtranjero : ServiciosBarraBotones<RetencionExtranjero, int>, IServiciosRetencionExtranjero,IGenericServices<RetencionExtranjero,int>
    {
        private readonly IRetencionExtranjeroDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

         public ServiciosRetencionExtranjero(IRetencionExtranjeroDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public RetencionExtranjero Save(RetencionExtranjero entity)
        {
            // Because of this delegation, a change to SaveSL also changes Save.
            return SaveSL(entity);
        }

        public RetencionExtranjero SaveSL(RetencionExtranjero entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a current HTTP request whose session holds an idEmpresa that parses as an
            // integer. Otherwise NullReferenceException or FormatException is raised before any
            // access decision.
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            return _DAO.Save(entity);
        }

        public RetencionExtranjero FindById(int id)
        {
            return FindByIdSL(id);
        }

        public RetencionExtranjero FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<RetencionExtranjero> FindAll()
        {
            return FindAllSL();
        }

        public IList<RetencionExtranjero> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public RetencionExtranjero Update(RetencionExtranjero entity)
        {
            return UpdateSL(entity);
        }

        public RetencionExtranjero UpdateSL(RetencionExtranjero entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // This is the same gate as in SaveSL, so updates and inserts are refused under the
            // same conditions.
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            return _DAO.Update(entity);
        }

        public void Delete(RetencionExtranjero entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(RetencionExtranjero entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
