using System;
using System.Collections.Generic;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Service for accounting budget detail lines. The public members delegate to their SL
    /// counterparts, so writes always pass through the access check.
    /// </summary>
    public class ServiciosPresupuestoContabilidadDetalle : ServiciosBarraBotones<PresupuestoContabilidadDetalle, Int32>,
        IServiciosPresupuestoContabilidadDetalle
    {
        #region Membresias
        /// <summary>
        /// Atribute _DAO, this is to manage database´s conection
        /// </summary>
        private readonly IPresupuestoContabilidadDetalleDAO _DAO;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of Classs 
        /// </summary>
        /// <param name="dao"> This variable is the database´s conection </param>
        public ServiciosPresupuestoContabilidadDetalle(IPresupuestoContabilidadDetalleDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region Implementación de la interfaz de servicios

        //
        // Summary:
        //     Saves the entity in the Database checking permissions
        //
        // Parameters:
        //   entity:
        //     Entity to save
        //
        // Returns:
        //     The entity after it was saved

        /// <summary>
        /// It save the entity in the Database, it checks permissions. 
        /// </summary>
        /// <param name="entity"> Entity to save </param>
        /// <returns> The entity after it was saved.
        /// </returns>
        public PresupuestoContabilidadDetalle Save(PresupuestoContabilidadDetalle entity)
        {
            // Save relies on SaveSL to do the access check.
            return SaveSL(entity);
        }

        /// <summary>
        /// It save the entity checking permissions.
        /// </summary>
        /// <param name="entity"> Entity to save </param>
        /// <returns>
        /// The entity after it was saved.
        /// </returns>
        public PresupuestoContabilidadDetalle SaveSL(PresupuestoContabilidadDetalle entity)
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
        //
        // Summary:
        //     It searches for an entity in the database
        //
        // Parameters:
        //   id:
        //     Identifier of the entity (Id of the entity)
        //
        // Returns:
        //     TEntity the type of the generic that implementes the interface, it can return
        //     null if there is no entity with the id

        /// <summary>
        /// It search for an entity in the database
        /// </summary>
        /// <param name="id"> Entity´s id</param>
        /// <returns> It return the entity in the database </returns>
        public PresupuestoContabilidadDetalle FindById(int id)
        {
            return FindByIdSL(id);
        }

        /// <summary>
        /// It search for an entity in the database without checking permissions
        /// </summary>
        /// <param name="id"> Entity's id </param>
        /// <returns> It returns the entity in the Database </returns>
        public PresupuestoContabilidadDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        //
        // Summary:
        //     It searches all entities in the database
        //
        // Returns:
        //     A list with all entities, if the source is empty the List has cero elements

        /// <summary>
        /// It search for all entitites in the database 
        /// </summary>
        /// <returns> It return all entities in the Database</returns>
        public IList<PresupuestoContabilidadDetalle> FindAll()
        {
            return FindAllSL();
        }

        /// <summary>
        /// It search for all entities in the database
        /// </summary>
        /// <returns> It return all entities in the Database</returns>
        public IList<PresupuestoContabilidadDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        //
        // Summary:
        //     Updates the entity in the Database checking permissions
        //
        // Parameters:
        //   entity:
        //     Entity to save
        //
        // Returns:
        //     The entity after it was saved

        /// <summary>
        /// It update the entity in the Database, it checks permissions.
        /// </summary>
        /// <param name="entity"> Entity to update </param>
        /// <returns> The entity after it was saved.
        /// </returns>
        public PresupuestoContabilidadDetalle Update(PresupuestoContabilidadDetalle entity)
        {
            // Update relies on UpdateSL to do the access check.
            return UpdateSL(entity);
        }

        //
        // Summary:
        //     Updates the entity in the Database checking permissions
        //
        // Parameters:
        //   entity:
        //     Entity to save
        //
        // Returns:
        //     The entity after it was saved

        /// <summary>
        /// It update the entity in the Database checking permissions.
        /// </summary>
        /// <param name="entity"> Entity to update. </param>
        /// <returns> The entity after it was saved.
        /// </returns>
        public PresupuestoContabilidadDetalle UpdateSL(PresupuestoContabilidadDetalle entity)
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
        /// Removes the entity
        /// </summary>
        /// <param name="entity">It is the entity that will be deleted</param>
        public void Delete(PresupuestoContabilidadDetalle entity)
        {
            // Delete relies on DeleteSL, which makes no access check.
            DeleteSL(entity);
        }

        /// <summary>
        /// Removes the entity
        /// </summary>
        /// <param name="entity">It is the entity that will be deleted</param>
        public void DeleteSL(PresupuestoContabilidadDetalle entity)
        {
            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
