/*
 * Wraps a DAO for ComisionCantidadVendidaDetalle records: each public CRUD method forwards to a
 * matching SL method, and the SL method does the work through the injected DAO. SaveSL and
 * UpdateSL first fetch ServiciosEmpresa from the Spring context and check the company id held in
 * the web session with ValidarAcceso. Lookups and deletes go straight to the DAO without that
 * check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;
using System.Web;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosComisionCantidadVendidadDetalle : ServiciosBarraBotones<ComisionCantidadVendidaDetalle, int>, IServiciosComisionCantidadVendidadDetalle
    {
        /// <summary>
        /// Holds the same DAO instance passed to the base constructor, typed so the specific DAO
        /// calls are available.
        /// </summary>
        private readonly IComisionCantidadVendidadDetalleDAO _DAO;

        public ServiciosComisionCantidadVendidadDetalle(IComisionCantidadVendidadDetalleDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        
        public ComisionCantidadVendidaDetalle Save(ComisionCantidadVendidaDetalle entity)
        {
            return SaveSL(entity);
        }
        public ComisionCantidadVendidaDetalle SaveSL(ComisionCantidadVendidaDetalle entity)
        {
            // The access service is looked up on every call rather than injected, so this needs a
            // live HTTP session; if Session["idEmpresa"] is missing, ToString throws before any
            // access check runs.
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool puedeVerlo = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!puedeVerlo)
            {
                // A refused check ends the save here with ERROR0001, so nothing reaches the DAO.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        public ComisionCantidadVendidaDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }
        public ComisionCantidadVendidaDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        
        public IList<ComisionCantidadVendidaDetalle> FindAll()
        {
            return FindAllSL();
        }
        public IList<ComisionCantidadVendidaDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ComisionCantidadVendidaDetalle Update(ComisionCantidadVendidaDetalle entity)
        {
            return UpdateSL(entity);
        }
        /// <summary>
        /// Uses the same session check as SaveSL; the update runs only when ValidarAcceso returns
        /// true.
        /// </summary>
        public ComisionCantidadVendidaDetalle UpdateSL(ComisionCantidadVendidaDetalle entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa _servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            bool puedeVerlo = _servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!puedeVerlo)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(ComisionCantidadVendidaDetalle entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(ComisionCantidadVendidaDetalle entity)
        {
            // Deletion goes to the DAO's MakeTransient and does not pass through the ValidarAcceso
            // step.
            _DAO.MakeTransient(entity);
        }
    } 
}
