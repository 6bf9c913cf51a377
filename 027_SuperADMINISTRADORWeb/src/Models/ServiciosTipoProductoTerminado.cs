/*
 * Service for TipoProductoTerminado records whose saves and updates are gated by an access check.
 * Each write resolves ServiciosEmpresa from the Spring context and validates the company id stored
 * in the HTTP session. It throws VelleLioException with ERROR0001 when access is refused. Save and
 * SaveSL are identical, as are Update and UpdateSL, while reads and Delete call the DAO with no
 * check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using NHibernate.Criterion;
using System.Collections;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoProductoTerminado : ServiciosBarraBotones<TipoProductoTerminado, int>, IServiciosTipoProductoTerminado
    {

        /// <summary>
        /// Holds the same DAO instance passed to the base constructor; it is readonly, so it cannot
        /// be replaced after construction.
        /// </summary>
        private readonly ITipoProductoTerminadoDAO _DAO;
        public ServiciosTipoProductoTerminado(ITipoProductoTerminadoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Requires a live HTTP request with idEmpresa in session. A missing value throws on
        /// ToString before ValidarAcceso runs, and non-numeric text makes Convert.ToInt32 throw
        /// FormatException.
        /// </summary>
        public TipoProductoTerminado Save(TipoProductoTerminado entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)(contexto.GetObject("ServiciosEmpresa"));
            bool bAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Because the access check comes first, ERROR0001 is raised before
            // ExisteEntidadPorClave is ever reached.
            string[] propiedades = { "Clave" };
            ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Performs the same steps as Save, in the same order.
        /// </summary>
        public TipoProductoTerminado SaveSL(TipoProductoTerminado entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)(contexto.GetObject("ServiciosEmpresa"));
            bool bAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            string[] propiedades = { "Clave" };
            ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Reads skip the session access check.
        /// </summary>
        public TipoProductoTerminado FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoProductoTerminado> FindAll()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Checks access, but not Clave, before updating.
        /// </summary>
        public TipoProductoTerminado Update(TipoProductoTerminado entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)(contexto.GetObject("ServiciosEmpresa"));
            bool bAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }
        /// <summary>
        /// Same steps as Update.
        /// </summary>
        public TipoProductoTerminado UpdateSL(TipoProductoTerminado entity)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)(contexto.GetObject("ServiciosEmpresa"));
            bool bAcceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!bAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Performs no access check, unlike Save and Update.
        /// </summary>
        public void Delete(TipoProductoTerminado entity)
        {
            _DAO.MakeTransient(entity);
        }





    }
}
