/*
 * Service for c_TipoDeComprobante records in which each public method forwards to its SL
 * counterpart. Saves and updates first check, through ServiciosEmpresa from the Spring context,
 * that the company stored under "idEmpresa" in the HTTP session has access, and throw ERROR0001
 * when it does not. Saving runs only this access check, with no key check on the entity. Reads and
 * deletes go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Serviciosc_TipoDeComprobante : ServiciosBarraBotones<c_TipoDeComprobante, int>, IServiciosc_TipoDeComprobante
    {
        private readonly Ic_TipoDeComprobanteDAO _DAO;
        SessionManager sm = new SessionManager();

        public Serviciosc_TipoDeComprobante(Ic_TipoDeComprobanteDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public c_TipoDeComprobante Save(c_TipoDeComprobante entity)
        {
            return SaveSL(entity);
        }

        public c_TipoDeComprobante SaveSL(c_TipoDeComprobante entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            // The session value must be present and numeric for ToString and Convert.ToInt32 to
            // succeed; a refused check means the DAO is never called.
            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Saved as given, with no ExisteEntidadPorClave call before it.
            return _DAO.Save(entity);
        }

        public c_TipoDeComprobante FindById(int id)
        {
            return FindByIdSL(id);
        }

        public c_TipoDeComprobante FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_TipoDeComprobante> FindAll()
        {
            return FindAllSL();
        }

        public IList<c_TipoDeComprobante> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public c_TipoDeComprobante Update(c_TipoDeComprobante entity)
        {
            return UpdateSL(entity);
        }
        public c_TipoDeComprobante UpdateSL(c_TipoDeComprobante entity)
        {
            IApplicationContext oServicesContainer = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)
                oServicesContainer.GetObject("ServiciosEmpresa");

            // Same access rule as saving, then the update.
            bool v = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!v)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(c_TipoDeComprobante entity)
        {
            DeleteSL(entity);
        }
        /// <summary>
        /// No access check here; the entity goes straight to the DAO's MakeTransient.
        /// </summary>
        public void DeleteSL(c_TipoDeComprobante entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
