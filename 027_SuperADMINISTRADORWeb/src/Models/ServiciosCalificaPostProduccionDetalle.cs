/*
 * Service for post-production rating details that wraps an ICalificaPostProduccionDetalleDAO.
 * Save, SaveSL, Update and UpdateSL each resolve ServiciosEmpresa from the Spring context. Each
 * then validates the company id stored in the current HTTP session before writing and throws
 * VelleLioException with ERROR0001 when access is refused. FindById, FindAll and Delete call the
 * DAO directly with no such check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCalificaPostProduccionDetalle : ServiciosBarraBotones<CalificaPostProduccionDetalle, int>, IServiciosCalificaPostProduccionDetalle
    {
       private readonly ICalificaPostProduccionDetalleDAO _DAO;

       public ServiciosCalificaPostProduccionDetalle(ICalificaPostProduccionDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public CalificaPostProduccionDetalle Save(CalificaPostProduccionDetalle entity)
        {
            var appContext1 = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa svrEmpresa = (IServiciosEmpresa)appContext1.GetObject("ServiciosEmpresa");
            // Reads idEmpresa from the System.Web session, so an active request with that key set
            // is required. A missing key makes ToString throw before ValidarAcceso runs.
            bool accesoEmpresa = svrEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Only reached when ValidarAcceso returned true. The entity is passed on unchanged,
            // with no detail numbering or key check.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Repeats Save's check and DAO call line for line.
        /// </summary>
        public CalificaPostProduccionDetalle SaveSL(CalificaPostProduccionDetalle entity)
        {
            var appContext1 = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa svrEmpresa = (IServiciosEmpresa)appContext1.GetObject("ServiciosEmpresa");
            bool accesoEmpresa = svrEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }

        /// <summary>
        /// Lookup by the int key, with no access check.
        /// </summary>
        public CalificaPostProduccionDetalle FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CalificaPostProduccionDetalle> FindAll()
        {
            return _DAO.FindAll();
        }

        public CalificaPostProduccionDetalle Update(CalificaPostProduccionDetalle entity)
        {
            var appContext1 = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa svrEmpresa = (IServiciosEmpresa)appContext1.GetObject("ServiciosEmpresa");
            bool accesoEmpresa = svrEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // The update is written without any key check, as in Save.
            return _DAO.Update(entity);
        }

        public CalificaPostProduccionDetalle UpdateSL(CalificaPostProduccionDetalle entity)
        {
            var appContext1 = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa svrEmpresa = (IServiciosEmpresa)appContext1.GetObject("ServiciosEmpresa");
            bool accesoEmpresa = svrEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoEmpresa)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        public void Delete(CalificaPostProduccionDetalle entity)
        {
            // Deletion uses the DAO's MakeTransient and skips the company access check applied to
            // writes.
            _DAO.MakeTransient(entity);
        }
    }
}
