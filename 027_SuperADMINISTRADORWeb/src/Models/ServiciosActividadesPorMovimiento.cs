/*
 * Exposes create, read, update and delete for activity-per-movement records by forwarding each
 * call to the injected DAO, which the constructor also passes to the ServiciosBarraBotones base.
 * The write methods resolve the company service from the Spring application context on every call
 * and read the company id from the current HTTP session, so they need a live web request with
 * Session["idEmpresa"] set. Save and SaveSL run the same steps, as do Update and UpdateSL: access
 * check, then, for the saves only, a key check through the base class, then the DAO call.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    
    /// <summary>
    /// Service for activities per movement. Save, SaveSL, Update and UpdateSL first check the
    /// current company's access and throw VelleLioException with Mensajes.ERROR0001 when it is
    /// denied. Lookups and Delete run no check.
    /// </summary>
    public class ServiciosActividadesPorMovimiento : ServiciosBarraBotones<ActividadesPorMovimiento, int>, IServiciosActividadesPorMovimiento
    {
        private readonly IActividadesPorMovimientoDAO _DAO;
        public ServiciosActividadesPorMovimiento(IActividadesPorMovimientoDAO dao) : base(dao) { this._DAO = dao; }
        public ActividadesPorMovimiento ObtenerActividadesPorClave(int clave)
        {
           // Looks up by the Clave property, not by the integer id that FindById uses; the name
           // and value arrays are parallel, one value per property name.
           return this._DAO.FindByProperties(new string[] { "Clave" }, new object[]{ clave});
        }
        public ActividadesPorMovimiento Save(ActividadesPorMovimiento entity)
        {
            IServiciosEmpresa servicioEmpresas;
            var contextoSpring = ContextRegistry.GetContext();
            servicioEmpresas = (IServiciosEmpresa)contextoSpring.GetObject("ServiciosEmpresa");
            // The session value goes through ToString and Convert.ToInt32, so a missing key throws
            // NullReferenceException and a non-numeric value throws FormatException before any
            // access check runs; the other two arguments are fixed at 0 and false.
            Boolean consultaMultiEmpresa = servicioEmpresas.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!consultaMultiEmpresa) { throw new VelleLioException(Mensajes.ERROR0001); }
            // Runs only after access is granted, so a denied caller never reaches the key lookup;
            // its return value is discarded, so it can stop the save only by throwing.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return this._DAO.Save(entity);
        }
        public ActividadesPorMovimiento SaveSL(ActividadesPorMovimiento entity)
        {
            IServiciosEmpresa servicioEmpresas;
            var contextoSpring = ContextRegistry.GetContext();
            servicioEmpresas = (IServiciosEmpresa)contextoSpring.GetObject("ServiciosEmpresa");
            Boolean consultaMultiEmpresa = servicioEmpresas.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!consultaMultiEmpresa) { throw new VelleLioException(Mensajes.ERROR0001); }
            // Same key check as in Save; SaveSL repeats Save step for step.
            ExisteEntidadPorClave(new string[] { "Clave" }, new object[] { entity.Clave });
            return this._DAO.Save(entity);
        }
        public ActividadesPorMovimiento FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<ActividadesPorMovimiento> FindAll()
        {
            return this._DAO.FindAll();
        }
        public ActividadesPorMovimiento Update(ActividadesPorMovimiento entity)
        {
            IServiciosEmpresa servicioEmpresas;
            var contextoSpring = ContextRegistry.GetContext();
            servicioEmpresas = (IServiciosEmpresa)contextoSpring.GetObject("ServiciosEmpresa");
            Boolean consultaMultiEmpresa = servicioEmpresas.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!consultaMultiEmpresa) { throw new VelleLioException(Mensajes.ERROR0001); }
            // Unlike Save, Update runs no Clave check, so an edited entity is written without its
            // key being tested again.
            return this._DAO.Update(entity);
        }
        public ActividadesPorMovimiento UpdateSL(ActividadesPorMovimiento entity)
        {
            IServiciosEmpresa servicioEmpresas;
            var contextoSpring = ContextRegistry.GetContext();
            servicioEmpresas = (IServiciosEmpresa)contextoSpring.GetObject("ServiciosEmpresa");
            Boolean consultaMultiEmpresa = servicioEmpresas.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!consultaMultiEmpresa) { throw new VelleLioException(Mensajes.ERROR0001); }
            return this._DAO.Update(entity);
        }
        public void Delete(ActividadesPorMovimiento entity)
        {
            // Delete maps to the DAO's MakeTransient and, unlike the write methods, reads no
            // session value.
            this._DAO.MakeTransient(entity);
        }
    }
}
