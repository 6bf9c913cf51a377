/*
 * Stores and reads the detail records of express physical inventory audits through the injected
 * DAO, with a company access check before each save and update. Save, SaveSL, Update and UpdateSL
 * each get the "ServiciosEmpresa" object from the Spring application context and read "idEmpresa"
 * from the current HTTP session. If ValidarAcceso returns false, they throw before calling the
 * DAO. FindById, FindAll and Delete call the DAO directly, with no check.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web;
using VelleLio.Base.Excepciones;
namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase de Implementacion de servicios para AuditoriasExpressInventarioFisicoDetalle
    /// </summary>
    public class ServiciosAuditoriasExpressInventarioFisicoDetalle : ServiciosBarraBotones<AuditoriasExpressInventarioFisicoDetalle, int>, IServiciosAuditoriasExpressInventarioFisicoDetalle
    {
        /// <summary>
        /// Atributo _DAO
        /// </summary>        
        private readonly IAuditoriasExpressInventarioFisicoDetalleDAO _DAO;

        /// <summary>
        /// Constructor de e inicializacion de Dependencias
        /// </summary>
        public ServiciosAuditoriasExpressInventarioFisicoDetalle(IAuditoriasExpressInventarioFisicoDetalleDAO dao)
            : base(dao)
        {
            // The same DAO instance is also passed to the base class, so both use one data access
            // object.
            _DAO = dao;
        }
        /// <summary>
        ///     Metodo para guardar entidad
        /// </summary>
        public AuditoriasExpressInventarioFisicoDetalle Save(AuditoriasExpressInventarioFisicoDetalle entity)

        {
            // The company service is looked up from the Spring context on every call instead of
            // being taken in through the constructor.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs an active HTTP request with a session. If "idEmpresa" is missing, calling
            // ToString on null throws. A value that is not numeric makes Convert.ToInt32 throw.
            // Either way, this happens before any access decision.
            bool vAcceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!vAcceso)
            {
                // Throwing here means _DAO.Save is never reached when access is denied for the
                // session's company.
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            
                return _DAO.Save(entity);
            

        }

        /// <summary>
        ///     Metodo para guardar entidad
        /// </summary>
        /// <param name="entity">entidad a guardar</param>
        /// <returns>entidad guardada</returns>
        public AuditoriasExpressInventarioFisicoDetalle SaveSL(AuditoriasExpressInventarioFisicoDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // SaveSL runs the same check as Save, with the same arguments, and then the same DAO
            // call.
            bool vAcceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!vAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            
                return _DAO.Save(entity);
            

        }

        /// <summary>
        /// Metodo para obtener registro por id
        /// </summary>
        public AuditoriasExpressInventarioFisicoDetalle FindById(int id)
        {
            // Reads have no company access check. The result is whatever the DAO returns for this
            // id.
            return _DAO.FindById(id);

        }
        /// <summary>
        /// Metodo para obtener todos los registros
        /// </summary> 
        public IList<AuditoriasExpressInventarioFisicoDetalle> FindAll()
        {
            return _DAO.FindAll();

        }
        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        public AuditoriasExpressInventarioFisicoDetalle Update(AuditoriasExpressInventarioFisicoDetalle entity)
        {
            // Update uses the same access gate as Save, so an update is refused under the same
            // session conditions.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vAcceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!vAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            
                return _DAO.Update(entity);
            

        }

        /// <summary>
        ///     Metodo para actualizar entidad
        /// </summary>
        /// <param name="entity">entidad a actualizar</param>
        /// <returns>entidad actualizada</returns>
        public AuditoriasExpressInventarioFisicoDetalle UpdateSL(AuditoriasExpressInventarioFisicoDetalle entity)
        {
            // UpdateSL has the same body as Update.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa se = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool vAcceso = se.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!vAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            
                return _DAO.Update(entity);
            

        }
        /// <summary>
        /// Metodo para eliminar entidad
        /// </summary>
        public void Delete(AuditoriasExpressInventarioFisicoDetalle entity)
        {
            // Deletion goes straight to MakeTransient, without the access check used by save and
            // update.
            _DAO.MakeTransient(entity);

        }

    }
}
