/*
 * Wraps the destination-detail data object in service methods that check company access before
 * saving or updating. Each public operation forwards to an "SL" counterpart that holds the logic.
 * Save and Update look up the "ServiciosEmpresa" service from the Spring context and validate the
 * company id held in the web session before calling the data object. Reads and deletes go straight
 * to the data object without reading the session.
 */
using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDestinoForaneoDetalle : ServiciosBarraBotones<DestinoForaneoDetalle, int>, IServiciosDestinoForaneoDetalle
    {

        /// <summary>
        /// Same data object handed to the base class; kept here so the typed DAO methods (Save,
        /// Update, MakeTransient) can be called directly.
        /// </summary>
        private readonly IDestinoForaneoDetalleDAO _DAO;

        public ServiciosDestinoForaneoDetalle(IDestinoForaneoDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public DestinoForaneoDetalle Save(DestinoForaneoDetalle entity)
        {
            return SaveSL(entity);
        }

        public DestinoForaneoDetalle SaveSL(DestinoForaneoDetalle entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs an HTTP request with "idEmpresa" in the session. A missing key makes ToString
            // throw, and a non-numeric value makes Convert.ToInt32 throw, before any access check
            // runs.
            var existeAcceso = srvEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!existeAcceso)
            {
                // Throws before the DAO is touched, so nothing is saved when access is denied.
                throw new VelleLioException(Mensajes.ERROR0001, 0, string.Empty);
            }
            return _DAO.Save(entity);
        }

        public DestinoForaneoDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }

        public DestinoForaneoDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<DestinoForaneoDetalle> FindAll()
        {
            return FindAllSL();
        }

        public IList<DestinoForaneoDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public DestinoForaneoDetalle Update(DestinoForaneoDetalle entity)
        {
            return UpdateSL(entity);
        }

        public DestinoForaneoDetalle UpdateSL(DestinoForaneoDetalle entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same session-based company check as SaveSL; a denied check throws before the DAO
            // update.
            var existeAcceso = srvEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!existeAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, string.Empty);
            }
            return _DAO.Update(entity);
        }

        public void Delete(DestinoForaneoDetalle entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(DestinoForaneoDetalle entity)
        {
            // Removal goes through MakeTransient with no company access check.
            _DAO.MakeTransient(entity);
        }
    }
}
