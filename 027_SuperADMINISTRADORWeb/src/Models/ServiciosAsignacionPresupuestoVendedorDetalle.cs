/*
 * Wraps the data-access object for vendor budget assignment details in a service. Each public
 * operation passes its work to a matching SL method, and that method calls the DAO. Before a save,
 * the code fetches the ServiciosEmpresa object from the Spring context and validates access for
 * the company id stored in the web session. A failed check throws ERROR0001. Reads and deletes go
 * straight to the DAO without that check.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAsignacionPresupuestoVendedorDetalle : ServiciosBarraBotones<AsignacionPresupuestoVendedorDetalle, int>, IServiciosAsignacionPresupuestoVendedorDetalle
    {
        /// <summary>
        /// Typed copy of the same DAO given to the base class, kept here so the service can call
        /// members of the specific interface.
        /// </summary>
        readonly IAsignacionPresupuestoVendedorDetalleDAO _DAO;

        public ServiciosAsignacionPresupuestoVendedorDetalle(IAsignacionPresupuestoVendedorDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #region IGenericServices<AsignacionPresupuestoVendedorDetalle,int> Members

        public AsignacionPresupuestoVendedorDetalle Save(AsignacionPresupuestoVendedorDetalle entity)
        {
            return SaveSL(entity);
        }
        public AsignacionPresupuestoVendedorDetalle SaveSL(AsignacionPresupuestoVendedorDetalle entity)
        {
            
            // The Spring context is looked up on every call, so the registered object named
            // "ServiciosEmpresa" must exist at runtime.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present and numeric: a missing key fails on ToString,
            // and non-numeric text makes Convert.ToInt32 throw a FormatException. The 0 and false
            // arguments are passed as they stand.
            bool lValidacion = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!lValidacion)
            {
                // Nothing reaches the DAO when validation fails, so no row is written.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            
            return _DAO.Save(entity);
        }
        public AsignacionPresupuestoVendedorDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }
        public AsignacionPresupuestoVendedorDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<AsignacionPresupuestoVendedorDetalle> FindAll()
        {
            return FindAllSL();
        }
        public IList<AsignacionPresupuestoVendedorDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }
        public AsignacionPresupuestoVendedorDetalle Update(AsignacionPresupuestoVendedorDetalle entity)
        {
            return UpdateSL(entity);
        }
        public AsignacionPresupuestoVendedorDetalle UpdateSL(AsignacionPresupuestoVendedorDetalle entity)
        {
            
             IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool lValidacion = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            
            return _DAO.Update(entity);
        }
        public void Delete(AsignacionPresupuestoVendedorDetalle entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(AsignacionPresupuestoVendedorDetalle entity)
        {
            // MakeTransient is the DAO's removal call, and no access check runs before it.
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
