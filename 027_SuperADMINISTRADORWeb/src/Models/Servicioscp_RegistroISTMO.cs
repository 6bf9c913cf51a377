/*
 * Application service for cp_RegistroISTMO records: each public method delegates to an SL
 * counterpart, which calls the injected DAO. Save and Update first ask the Spring-registered
 * ServiciosEmpresa object whether the company stored in session under idEmpresa has access,
 * throwing a VelleLioException with ERROR0001 when it does not. Save also runs
 * ExisteEntidadPorClave on the Clave value. The find and delete methods do no access check.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects.Factory;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class Servicioscp_RegistroISTMO: ServiciosBarraBotones<cp_RegistroISTMO, int>, IServicioscp_RegistroISTMO
    {
        /// <summary>
        /// The same DAO is passed to the base class and kept here, typed, for the entity-specific
        /// calls.
        /// </summary>
        private readonly Icp_RegistroISTMODAO _DAO;
        private SessionManager sm = new SessionManager();

        public Servicioscp_RegistroISTMO(Icp_RegistroISTMODAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public cp_RegistroISTMO Save(cp_RegistroISTMO entity)
        {
            return SaveSL(entity);
        }

        public cp_RegistroISTMO SaveSL(cp_RegistroISTMO entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa Empresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs a current HTTP request with idEmpresa in session: a missing key makes ToString
            // throw, and a non-numeric value makes ToInt32 throw.
            Boolean Acceso = Empresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!Acceso)
                throw (new VelleLioException(Mensajes.ERROR0001, 0, ""));

            string[] propiedades = { "Clave" };
            // Called before the DAO save, with the property-name and value arrays in matching
            // order.
            ExisteEntidadPorClave(propiedades, new object[] { entity.Clave });

            return _DAO.Save(entity);
        }

        public cp_RegistroISTMO FindById(int id)
        {
            return FindByIdSL(id);
        }

        public cp_RegistroISTMO FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }


        public IList<cp_RegistroISTMO> FindAll()
        {
            return FindAllSL();
        }

        public IList<cp_RegistroISTMO> FindAllSL()
        {
            return _DAO.FindAll();
        }


        public cp_RegistroISTMO Update(cp_RegistroISTMO entity)
        {
            return UpdateSL(entity);
        }

        public cp_RegistroISTMO UpdateSL(cp_RegistroISTMO entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa Empresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same access check as SaveSL, but without the key-existence check.
            Boolean Acceso = Empresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!Acceso)
                throw (new VelleLioException(Mensajes.ERROR0001, 0, ""));

            return _DAO.Update(entity);
        }

        public void Delete(cp_RegistroISTMO entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(cp_RegistroISTMO entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
