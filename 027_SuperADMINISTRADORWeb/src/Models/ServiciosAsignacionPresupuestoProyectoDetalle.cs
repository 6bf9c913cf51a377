/*
 * Serves AsignacionPresupuestoProyectoDetalle records by handing each call to the DAO passed into
 * the constructor, which the ServiciosBarraBotones base also receives. Save and Update first fetch
 * the ServiciosEmpresa object from the Spring application context. They ask it to validate access
 * for the company id stored in the current web session under idEmpresa. A false answer throws
 * VelleLioException with Mensajes.ERROR0001, and nothing reaches the DAO. FindById, FindAll and
 * Delete go straight to the DAO with no such check.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{ 
     public class ServiciosAsignacionPresupuestoProyectoDetalle : ServiciosBarraBotones<
     	AsignacionPresupuestoProyectoDetalle,
     	long>, IServiciosAsignacionPresupuestoProyectoDetalle
     	{
        /// <summary>
        /// The same DAO instance the base class gets, kept as the typed interface so the
        /// entity-specific calls below can use it.
        /// </summary>
        private readonly IAsignacionPresupuestoProyectoDetalleDAO _DAO;
 
        public ServiciosAsignacionPresupuestoProyectoDetalle(IAsignacionPresupuestoProyectoDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public AsignacionPresupuestoProyectoDetalle Save(AsignacionPresupuestoProyectoDetalle entity)
        {
            // The service is looked up on every call, so a Spring object named exactly
            // ServiciosEmpresa must be registered, and the cast throws if it does not implement
            // IServiciosEmpresa.
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioEMpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // The session value is read as text and converted, so a stored 15 becomes 15. A
            // missing entry makes ToString throw, and non-numeric text makes Convert.ToInt32 throw
            // FormatException.
            var AUTORIZADO = servicioEMpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!AUTORIZADO)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }


            // Reached only after access is granted; the entity the DAO returns goes back to the
            // caller.
            return _DAO.Save(entity);
        }


        public AsignacionPresupuestoProyectoDetalle FindById(long id)
        {
            return _DAO.FindById(id);
        }

        public IList<AsignacionPresupuestoProyectoDetalle> FindAll()
        {
            return _DAO.FindAll();
        }

        public AsignacionPresupuestoProyectoDetalle Update(AsignacionPresupuestoProyectoDetalle entity)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioEMpresa = (IServiciosEmpresa)contexto.GetObject("ServiciosEmpresa");

            // This is the same guard as in Save, so updates are refused under the same condition.
            var AUTORIZADO = servicioEMpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()));

            if (!AUTORIZADO)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }


            return _DAO.Update(entity);
        }

        public void Delete(AsignacionPresupuestoProyectoDetalle entity)
        {
           

            // The entity is handed to MakeTransient and nothing is returned, so any failure
            // reaches the caller only as an exception.
            _DAO.MakeTransient(entity);

        }
     }
}
