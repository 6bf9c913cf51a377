using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Class ServiciosOrdenadoPrimeroDetalle which contains all Business logic for ORDENADO (PRIMERO, DETALLE).
    /// </summary>
    public class ServiciosOrdenadoPrimeroDetalle : ServiciosBarraBotones<OrdenadoPrimeroDetalle, int>, IServiciosOrdenadoPrimeroDetalle, IGenericServices<OrdenadoPrimeroDetalle, int>
    {
        private readonly IOrdenadoPrimeroDetalleDAO _DAO;

        /// <summary>
        /// The Delete path reads the current database name from this instance to find the open
        /// transaction, so one manager serves every call on this service.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosOrdenadoPrimeroDetalle"/> class.
        /// </summary>
        /// <param name="dao">IOrdenadoPrimeroDetalleDAO instance.</param>
        public ServiciosOrdenadoPrimeroDetalle(IOrdenadoPrimeroDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Saves a new instance of the <see cref="OrdenadoPrimeroDetalle"/> class.
        /// </summary>
        /// <param name="entity">OrdenadoPrimeroDetalle instance.</param>
        /// <returns>A OrdenadoPrimeroDetalle instance success.</returns>
        public OrdenadoPrimeroDetalle Save(OrdenadoPrimeroDetalle entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Saves a new instance of the <see cref="OrdenadoPrimeroDetalle"/> class.
        /// </summary>
        /// <param name="entity">OrdenadoPrimeroDetalle instance.</param>
        /// <returns>A OrdenadoPrimeroDetalle instance success.</returns>
        public OrdenadoPrimeroDetalle SaveSL(OrdenadoPrimeroDetalle entity)
        {
            // Spring's registry is looked up at call time rather than injected, so the company
            // service is resolved on every save.
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // The company id comes from the web session, so this runs only inside an HTTP request;
            // a missing "idEmpresa" entry throws before any access check is made.
            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            // A refused check throws before any duplicate lookup or write, so nothing reaches the
            // database without access.
            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Uniqueness is per report: the same Clave may repeat under different ReporteUtileria
            // ids. A null ReporteUtileria throws here, before the save.
            this.ExisteEntidadPorClave(new[] { "Clave", "ReporteUtileria.Id" }, new object[] { entity.Clave, entity.ReporteUtileria.Id });
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Search OrdenadoPrimeroDetalle class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A OrdenadoPrimeroDetalle instance if ID exists, otherways null.</returns>
        public OrdenadoPrimeroDetalle FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// Search OrdenadoPrimeroDetalle class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A OrdenadoPrimeroDetalle instance if ID exists, otherways null.</returns>
        public OrdenadoPrimeroDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Search all the OrdenadoPrimeroDetalle class instances.
        /// </summary>
        /// <returns>A IList OrdenadoPrimeroDetalle instance.</returns>
        public IList<OrdenadoPrimeroDetalle> FindAll()
        {
            return this.FindAllSL();
        }

        /// <summary>
        /// Search all the OrdenadoPrimeroDetalle class instances.
        /// </summary>
        /// <returns>A IList OrdenadoPrimeroDetalle instance.</returns>
        public IList<OrdenadoPrimeroDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates a OrdenadoPrimeroDetalle instance.
        /// </summary>
        /// <param name="entity">OrdenadoPrimeroDetalle instance.</param>
        /// <returns>The updated OrdenadoPrimeroDetalle instance.</returns>
        public OrdenadoPrimeroDetalle Update(OrdenadoPrimeroDetalle entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Updates a OrdenadoPrimeroDetalle instance.
        /// </summary>
        /// <param name="entity">OrdenadoPrimeroDetalle instance.</param>
        /// <returns>The updated OrdenadoPrimeroDetalle instance.</returns>
        public OrdenadoPrimeroDetalle UpdateSL(OrdenadoPrimeroDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Update repeats the same company check as SaveSL but skips the duplicate-key lookup,
            // so an edited Clave is not rechecked.
            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an OrdenadoPrimeroDetalle instance by its ID.
        /// </summary>
        /// <param name="entity">OrdenadoPrimeroDetalle instance.</param>
        public void Delete(OrdenadoPrimeroDetalle entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Deletes an OrdenadoPrimeroDetalle instance by its ID.
        /// </summary>
        /// <param name="entity">OrdenadoPrimeroDetalle instance.</param>
        public void DeleteSL(OrdenadoPrimeroDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The delete joins the transaction already open for the current database, so it
            // commits or rolls back with the rest of the request's work.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // This bypasses the DAO and runs raw SQL by id, so only Id is read from the entity;
            // with no matching row nothing is deleted and no error is raised.
            ServiciosBaseDatos.ExecuteNonQuery("delete tblOrdenadosPrimeroDetalle where id = " + entity.Id.ToString() + ";", transaction);
        }
    }
}
