///////////////////////////////////////////////////////////////////////////////
/// Clase      : ServiciosContenidoDetalleCuentaPorCobrar
/// Namespace  : SuperADMINISTRADOR.Web.Models
/// <summary>
///   Clase del tipo de negocio para el registro de ServiciosContenidoDetalleCuentaPorCobrar
/// </summary>
///////////////////////////////////////////////////////////////////////////////
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using System;
    using System.Collections.Generic;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System.Web;

    /// <summary>
    /// Business service for ContenidoDetalleCuentaPorCobrar records. Each public operation forwards
    /// to a counterpart with the SL suffix. Only the save and update paths check company access
    /// before they reach the DAO.
    /// </summary>
    public class ServiciosContenidoDetalleCuentaPorCobrar : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosContenidoDetalleCuentaPorCobrar, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar, int>
    {
        #region Atributos

        /// <summary>
        /// Typed DAO kept next to the one handed to the base class, so this class can call Save,
        /// Update, FindById, FindAll and MakeTransient on it directly.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IContenidoDetalleCuentaPorCobrarDAO _DAO;
        private SessionManager sm = new SessionManager();

        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="dao">Implementación</param>
        public ServiciosContenidoDetalleCuentaPorCobrar(SuperADMINISTRADOR.Core.DataInterfaces.IContenidoDetalleCuentaPorCobrarDAO dao) : base (dao) 
        { 
            _DAO = dao; 
        }
        
        #endregion
        
        #region Metodos Generados

        public SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar Save(SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entity)
        {
            // Save does no work of its own. The access check sits in SaveSL, so callers of either
            // method pass through it.
            return SaveSL(entity);
        }
        
        public SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar SaveSL(SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entity)
        {
            // The company service is fetched by name from the Spring application context on every
            // call, not received through the constructor.
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Needs a live HTTP session that holds "idEmpresa". If the key is missing, ToString
            // throws before the check runs; if the value is not numeric, Convert.ToInt32 throws.
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                // When access is denied the call stops with message ERROR0001 and nothing reaches
                // the DAO.
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar FindById(int id)
        {
            return FindByIdSL(id);
        }
        
        public SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        
        public IList<SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar> FindAll()
        {
            return FindAllSL();
        }

        public IList<SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar Update(SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entity)
        {
            // Update forwards to UpdateSL, so both update entry points run the same access check.
            return UpdateSL(entity);
        }
        
        public SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar UpdateSL(SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Same session-based company check as SaveSL, with the same dependence on "idEmpresa"
            // being present and numeric.
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(SuperADMINISTRADOR.Core.ContenidoDetalleCuentaPorCobrar entity)
        {
            // Removal goes straight to MakeTransient. Unlike save and update, no company access
            // check runs here.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
