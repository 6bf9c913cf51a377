/*
 * Service for physical inventory lot records that puts a company access check in front of the
 * DAO's save and update, and passes reads and deletes straight through. The check resolves
 * ServiciosEmpresa from the Spring context and validates the company id held in the session under
 * idEmpresa. A failed check throws VelleLioException before the DAO is touched.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    #region Using
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using SuperADMINISTRADOR.Core;
    using Spring.Context;
    using Spring.Context.Support;
    using System;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using VelleLio.Base.Excepciones;

    #endregion

    /// <summary>
    /// The injected DAO goes to the generic base and is also kept typed in _DAO for direct calls.
    /// </summary>
    public class ServiciosLotesdeInventarioFisico : ServiciosBarraBotones<LotesdeInventarioFisico, Int32>,
        IServiciosLotesdeInventarioFisico
    {
        #region Membresias
        private readonly ILotesdeInventarioFisicoDAO _DAO;
        #endregion

        #region Constructor
        public ServiciosLotesdeInventarioFisico(ILotesdeInventarioFisicoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Implementación de la interfaz de servicios

        /// <summary>
        /// The access check reads the session company and throws VelleLioException when access is
        /// denied. No key check is made.
        /// </summary>
        public LotesdeInventarioFisico Save(LotesdeInventarioFisico entity)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosEmpresa");
            bool validacion = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validacion)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Save(entity);
        }
        
        /// <summary>
        /// Reads are not gated by the access check and return the DAO's result directly.
        /// </summary>
        public LotesdeInventarioFisico FindById(int id)
        {
            return _DAO.FindById(id);
        }
        
        public IList<LotesdeInventarioFisico> FindAll()
        {
            return _DAO.FindAll();
        }
        
        /// <summary>
        /// Repeats the Save access check, which also needs Session idEmpresa to be present, and
        /// then updates through the DAO.
        /// </summary>
        public LotesdeInventarioFisico Update(LotesdeInventarioFisico entity)
        {
            IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)((Spring.Objects.Factory.IObjectFactory)contexto).GetObject("ServiciosEmpresa");
            bool validacion = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!validacion)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }
        
        /// <summary>
        /// No access check comes before MakeTransient, unlike Save and Update.
        /// </summary>
        public void Delete(LotesdeInventarioFisico entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
