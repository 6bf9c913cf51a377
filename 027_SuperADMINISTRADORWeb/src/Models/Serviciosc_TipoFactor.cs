/*
 * Provides create, read, update and delete operations for c_TipoFactor over an injected DAO, with
 * public methods forwarding to SL-suffixed versions. Writes through SaveSL and UpdateSL are gated
 * by ServiciosEmpresa.ValidarAcceso, fetched from the Spring context with the company id parsed
 * from the web session. A false result throws VelleLioException(Mensajes.ERROR0001) and nothing is
 * persisted. Lookups and deletes call the DAO without reading the session.
 */
using System;
using System.Collections.Generic;

using VelleLio.Base.Excepciones;

using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Transaction.Interceptor;

using Spring.Context.Support;
using VelleLio.Base.View;

using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{

    public class Serviciosc_TipoFactor : ServiciosBarraBotones<c_TipoFactor, int>, IServiciosc_TipoFactor
    {
        /// <summary>
        /// Holds the same DAO reference that the base constructor receives.
        /// </summary>
        private readonly Ic_TipoFactorDAO _DAO;

        SessionManager sm = new SessionManager();

        public Serviciosc_TipoFactor(Ic_TipoFactorDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public c_TipoFactor Save(c_TipoFactor entity)
        {
            return SaveSL(entity);
        }

        public c_TipoFactor SaveSL(c_TipoFactor entity)
        {
            var context = ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // Depends on HttpContext.Current and Session["idEmpresa"]. If either is absent, or the
            // value is not an integer, this throws before the DAO call.
            var resultado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // No ExisteEntidadPorClave check runs here, so save reaches the DAO right after the
            // access gate.
            return _DAO.Save(entity);
        }

        public c_TipoFactor FindById(int id)
        {
            return FindByIdSL(id);
        }
        public c_TipoFactor FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_TipoFactor> FindAll()
        {
            return FindAllSL();
        }
        public IList<c_TipoFactor> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public c_TipoFactor Update(c_TipoFactor entity)
        {
            return UpdateSL(entity);
        }
        public c_TipoFactor UpdateSL(c_TipoFactor entity)
        {
            var context = ContextRegistry.GetContext();
            var ServiciosEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");

            // This is the same access gate as SaveSL, with 0 passed unchanged as the second
            // argument.
            var resultado = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!resultado)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        public void Delete(c_TipoFactor entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(c_TipoFactor entity)
        {
            // The entity is handed to MakeTransient with no session read or access call.
            _DAO.MakeTransient(entity);
        }

    }

}
