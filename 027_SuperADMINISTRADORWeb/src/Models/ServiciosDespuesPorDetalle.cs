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
    /// Class ServiciosDespuesPorDetalle which contains all Business logic for DESPUES (POR, DETALLE).
    /// </summary>
    public class ServiciosDespuesPorDetalle : ServiciosBarraBotones<DespuesPorDetalle, int>, IServiciosDespuesPorDetalle, IGenericServices<DespuesPorDetalle, int>
    {
        private readonly IDespuesPorDetalleDAO _DAO;

        /// <summary>
        /// Supplies the database name the Delete path uses to join the current transaction.
        /// </summary>
        SessionManager sm = new SessionManager();

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiciosDespuesPorDetalle"/> class.
        /// </summary>
        /// <param name="dao">IDespuesPorDetalleDAO instance.</param>
        public ServiciosDespuesPorDetalle(IDespuesPorDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Saves a new instance of the <see cref="DespuesPorDetalle"/> class.
        /// </summary>
        /// <param name="entity">DespuesPorDetalle instance.</param>
        /// <returns>A DespuesPorDetalle instance success.</returns>
        public DespuesPorDetalle Save(DespuesPorDetalle entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Saves a new instance of the <see cref="DespuesPorDetalle"/> class.
        /// </summary>
        /// <param name="entity">DespuesPorDetalle instance.</param>
        /// <returns>A DespuesPorDetalle instance success.</returns>
        public DespuesPorDetalle SaveSL(DespuesPorDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // The company id must be in the web session; a missing entry throws before the access
            // check runs.
            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Clave is unique only within one ReporteUtileria, and a null ReporteUtileria throws
            // here before anything is written.
            this.ExisteEntidadPorClave(new[] { "Clave", "ReporteUtileria.Id" }, new object[] { entity.Clave, entity.ReporteUtileria.Id });
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Search DespuesPorDetalle class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A DespuesPorDetalle instance if ID exists, otherways null.</returns>
        public DespuesPorDetalle FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// Search DespuesPorDetalle class instance by its ID.
        /// </summary>
        /// <param name="id">Entity identifier.</param>
        /// <returns>A DespuesPorDetalle instance if ID exists, otherways null.</returns>
        public DespuesPorDetalle FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Search all the DespuesPorDetalle class instances.
        /// </summary>
        /// <returns>A IList DespuesPorDetalle instance.</returns>
        public IList<DespuesPorDetalle> FindAll()
        {
            return this.FindAllSL();
        }

        /// <summary>
        /// Search all the DespuesPorDetalle class instances.
        /// </summary>
        /// <returns>A IList DespuesPorDetalle instance.</returns>
        public IList<DespuesPorDetalle> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Updates a DespuesPorDetalle instance.
        /// </summary>
        /// <param name="entity">DespuesPorDetalle instance.</param>
        /// <returns>The updated DespuesPorDetalle instance.</returns>
        public DespuesPorDetalle Update(DespuesPorDetalle entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Updates a DespuesPorDetalle instance.
        /// </summary>
        /// <param name="entity">DespuesPorDetalle instance.</param>
        /// <returns>The updated DespuesPorDetalle instance.</returns>
        public DespuesPorDetalle UpdateSL(DespuesPorDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Same access rule as save; the duplicate-key check is not repeated on update.
            bool permiso = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);

            if (!permiso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletes an DespuesPorDetalle instance by its ID.
        /// </summary>
        /// <param name="entity">DespuesPorDetalle instance.</param>
        public void Delete(DespuesPorDetalle entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Deletes an DespuesPorDetalle instance by its ID.
        /// </summary>
        /// <param name="entity">DespuesPorDetalle instance.</param>
        public void DeleteSL(DespuesPorDetalle entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosBaseDatos ServiciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Joining the request's open transaction makes the delete commit or roll back together
            // with the other work in the request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Raw SQL keyed only by Id; other entity fields are ignored, and when no row matches
            // the call has no effect and raises no error.
            ServiciosBaseDatos.ExecuteNonQuery("delete tblDespuesPorDetalle where id = " + entity.Id.ToString() + ";", transaction);
        }
    }
}
