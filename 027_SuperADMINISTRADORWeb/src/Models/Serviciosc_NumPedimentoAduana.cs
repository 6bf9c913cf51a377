/*
 * Service layer for c_NumPedimentoAduana records in which each public operation forwards to an
 * "SL" counterpart that calls the injected DAO. Before writing, Save and Update fetch the
 * "ServiciosEmpresa" object from the Spring context and check access for the company id held in
 * the web session, throwing a VelleLioException if access is refused. Reads and Delete go straight
 * to the DAO with no such check.
 */
using System;
using System.Collections.Generic;
using VelleLio.CFD.Core;
using System.Resources;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;


namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Contiene la definicion de los servicios aplicables a la entidad c_NumPedimentoAduana
    /// </summary>
    public class Serviciosc_NumPedimentoAduana:ServiciosBarraBotones<c_NumPedimentoAduana, int>,IServiciosc_NumPedimentoAduana
    {
        private readonly Ic_NumPedimentoAduanaDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
        /// <summary>
        /// The same DAO is passed to the base class and also kept in _DAO, which the SL methods
        /// use.
        /// </summary>
        public Serviciosc_NumPedimentoAduana(Ic_NumPedimentoAduanaDAO dao):base(dao)
        {
            this._DAO = dao;

        }

        public c_NumPedimentoAduana Save(c_NumPedimentoAduana entity)
        {
            return this.SaveSL(entity);
        }

        public c_NumPedimentoAduana SaveSL(c_NumPedimentoAduana entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviceEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Session["idEmpresa"] must be present and hold integer text. A missing key fails on
            // ToString, and non-numeric text makes Convert.ToInt32 throw, both before
            // ValidarAcceso runs.
            bool PermisoIns = serviceEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()),
                                                            0, false);
            if (!PermisoIns)
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");

            // Reached only after access is granted; the caller gets whatever the DAO's Save
            // returns.
            return _DAO.Save(entity);
        }

        public c_NumPedimentoAduana FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        public c_NumPedimentoAduana FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<c_NumPedimentoAduana> FindAll()
        {
            return this.FindAllSL();
        }

        public IList<c_NumPedimentoAduana> FindAllSL()
        {
            return _DAO.FindAll();
        }        

        public c_NumPedimentoAduana Update(c_NumPedimentoAduana entity)
        {
            return this.UpdateSL(entity);
        }
        public c_NumPedimentoAduana UpdateSL(c_NumPedimentoAduana entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa serviceEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Same access check as SaveSL, so each update looks up the context and the session
            // again.
            bool PermisoIns = serviceEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 
                                                            0, false);
            if (!PermisoIns)
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");

            return _DAO.Update(entity);
        }

        public void Delete(c_NumPedimentoAduana entity)
        {
            this.DeleteSL(entity);
        }
        public void DeleteSL(c_NumPedimentoAduana entity)
        {
            // Unlike Save and Update, deletion performs no access check before calling
            // MakeTransient.
            _DAO.MakeTransient(entity);
        }
    }
}
