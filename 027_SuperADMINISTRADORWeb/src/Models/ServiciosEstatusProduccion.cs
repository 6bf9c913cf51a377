/*
 * Provides save, update, lookup and delete for EstatusProduccion records through the injected DAO.
 * Before any write, Save, SaveSL, Update and UpdateSL fetch ServiciosEmpresa from the Spring
 * context and check access for the company id held in the web session, throwing VelleLioException
 * when access is refused. The saves also run a Clave check in the base class before reaching the
 * DAO. Reads and Delete skip both checks.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using Spring.Context;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEstatusProduccion : ServiciosBarraBotones<EstatusProduccion, Int32>, IServiciosEstatusProduccion, IGenericServices<EstatusProduccion,Int32>
    {
        private readonly IEstatusProduccionDAO _DAO;

        public ServiciosEstatusProduccion(IEstatusProduccionDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        /// <summary>
        /// Runs the same steps as Save, so either entry point gives the same result.
        /// </summary>
        public EstatusProduccion SaveSL(EstatusProduccion entity)
        {
            //ValidarAccesoControl tiene que estar contenido en la clase ServiciosEmpresa
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            // The explicit cast throws if the registered object does not implement
            // IServiciosEmpresa.
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Needs an HTTP request with a session. A missing idEmpresa entry makes ToString
            // throw, and a non-numeric value makes Convert.ToInt32 throw, both before the access
            // check runs.
            bool usuarioValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!usuarioValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] busquedasPorClave = { "Clave" };
            // Looks for another entity with the same Clave. Its result is ignored, so it can only
            // stop the save by throwing.
            ExisteEntidadPorClave(busquedasPorClave, entity.Clave);
            //Guarda la entidad

            return _DAO.Save(entity);
        }


        /// <summary>
        /// The access check comes first, so a refused user never reaches the key check or the
        /// database.
        /// </summary>
        public EstatusProduccion Save(EstatusProduccion entity)
        {
            //ValidarAccesoControl tiene que estar contenido en la clase ServiciosEmpresa
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool usuarioValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!usuarioValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            string[] busquedasPorClave = { "Clave" };
            ExisteEntidadPorClave(busquedasPorClave, entity.Clave);
            //Guarda la entidad
            
            return _DAO.Save(entity);
        }

        public EstatusProduccion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EstatusProduccion> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Runs the same access check as Save but no Clave check, so a changed Clave is not tested
        /// for duplicates here.
        /// </summary>
        public EstatusProduccion Update(EstatusProduccion entity)
        {
            //ValidarAccesoControl tiene que estar contenido en la clase ServiciosEmpresa
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool usuarioValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!usuarioValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Identical to Update.
        /// </summary>
        public EstatusProduccion UpdateSL(EstatusProduccion entity)
        {
            //ValidarAccesoControl tiene que estar contenido en la clase ServiciosEmpresa
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool usuarioValido = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!usuarioValido)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes without the access check that the other writes perform.
        /// </summary>
        public void Delete(EstatusProduccion entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
