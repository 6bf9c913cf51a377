///////////////////////////////////////////////////////////////////////////////
/// Clase      : ServiciosInformacionMedicaCompraGrupo
/// Namespace  : SuperADMINISTRADOR.Web.Models
/// <summary>
///   Clase del tipo de negocio para el registro de ServiciosInformacionMedicaCompraGrupo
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
    /// Business service for InformacionMedicaCompraGrupo records. Public methods forward to their
    /// SL counterparts. Saving runs a company access check and then the base class's
    /// ExisteEntidadPorClave lookup on Clave before writing. Updating runs only the access check.
    /// </summary>
    public class ServiciosInformacionMedicaCompraGrupo : ServiciosBarraBotones<SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosInformacionMedicaCompraGrupo, VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo, int>
    {
        #region Atributos

        /// <summary>
        /// Typed DAO, also passed to the base class through the constructor. Every data operation
        /// below goes through it.
        /// </summary>
        private readonly SuperADMINISTRADOR.Core.DataInterfaces.IInformacionMedicaCompraGrupoDAO _DAO;
        private SessionManager sm = new SessionManager();

        #endregion

        #region Constructor
        
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="dao">Implementación</param>
        public ServiciosInformacionMedicaCompraGrupo(SuperADMINISTRADOR.Core.DataInterfaces.IInformacionMedicaCompraGrupoDAO dao) : base (dao) 
        { 
            _DAO = dao; 
        }
        
        #endregion
        
        #region Metodos Generados

        public SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo Save(SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entity)
        {
            // The checks live in SaveSL, so Save and SaveSL behave the same.
            return SaveSL(entity);
        }
        
        public SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo SaveSL(SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entity)
        {
            // The company service is resolved by name from the Spring context on each call.
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Reads "idEmpresa" from the current HTTP session. A missing key or a non-numeric
            // value throws before access is evaluated.
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                // A denied company stops the save with ERROR0001, before the Clave lookup and the
                // write.
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // Runs after access is granted and before the write. It passes the property name
            // "Clave" and the entity's Clave value to the base class's ExisteEntidadPorClave. Its
            // return value is not used, so any effect on the save comes from inside that call.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo FindById(int id)
        {
            return FindByIdSL(id);
        }
        
        public SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }
        
        public IList<SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo> FindAll()
        {
            return FindAllSL();
        }

        public IList<SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo Update(SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entity)
        {
            return UpdateSL(entity);
        }
        
        public SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo UpdateSL(SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entity)
        {
            var ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Same session-based access check as SaveSL. Unlike saving, no ExisteEntidadPorClave
            // lookup runs before the update.
            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()));
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            return _DAO.Update(entity);
        }

        public void Delete(SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(SuperADMINISTRADOR.Core.InformacionMedicaCompraGrupo entity)
        {
            // Deletion goes through MakeTransient with no company access check.
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
