/*
 * Handles c_Pais records in two layers: public methods such as Save and Update only forward to
 * their SL versions, which do the work against the injected Ic_PaisDAO. Writes through SaveSL and
 * UpdateSL first confirm through IServiciosEmpresa.ValidarAcceso that the session's company may
 * proceed, and throw VelleLioException with Mensajes.ERROR0001 if not. Reads and DeleteSL skip
 * that check. The access service is fetched from the Spring context on each write rather than held
 * in a field.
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
    public class Serviciosc_Pais : ServiciosBarraBotones<c_Pais, int>, IServiciosc_Pais,IGenericServices<c_Pais,int>
    {
        private readonly Ic_PaisDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

         public Serviciosc_Pais(Ic_PaisDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public c_Pais Save(c_Pais entity)
        {
            return SaveSL(entity);
        }

        public c_Pais SaveSL(c_Pais entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            // GetObject returns object, so the cast fails with InvalidCastException if the
            // registered ServiciosEmpresa does not implement IServiciosEmpresa.
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            // Reached only when access is granted. It returns the entity that the DAO's Save hands
            // back.
            return _DAO.Save(entity);
        }

        public c_Pais FindById(int id)
        {
            return FindByIdSL(id);
        }

        public c_Pais FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_Pais> FindAll()
        {
            return FindAllSL();
        }

        public IList<c_Pais> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public c_Pais Update(c_Pais entity)
        {
            return UpdateSL(entity);
        }

        public c_Pais UpdateSL(c_Pais entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001,0);
            } 
            // UpdateSL makes no Clave lookup of its own, so how an entity never saved before is
            // handled depends on the DAO.
            return _DAO.Update(entity);
        }

        public void Delete(c_Pais entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(c_Pais entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
