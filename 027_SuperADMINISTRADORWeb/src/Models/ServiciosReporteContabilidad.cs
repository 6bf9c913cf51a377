#region Usings
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;
using System.Web;
using Bytescout.XLS;
using VelleLio.Base.View;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary> 
    /// ServiciosReporteContabilidad is a Service Layer class that implements all requirements established by 
    /// the User Stories that are assigned to it.
    /// </summary>
    public class ServiciosReporteContabilidad : ServiciosBarraBotones<ReporteContabilidad, int>,
        IServiciosReporteContabilidad
    {
        #region Private variables
        /// <summary>
        /// Variable para relacionar con la interface que va a utilizar la clase
        /// </summary>
        private readonly IReporteContabilidadDAO _DAO;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the ServiciosReporteContabilidad class.
        /// </summary>
        public ServiciosReporteContabilidad(IReporteContabilidadDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #endregion

        #region ServiciosReporteContabilidad Members

        /// <summary>
        /// save an entity and return it
        /// </summary>
        /// <param name="entity">entity to save</param>
        /// <returns>saved entity</returns>
        public ReporteContabilidad Save(ReporteContabilidad entity)
        {
            return SaveSL(entity);
        }

        public ReporteContabilidad SaveSL(ReporteContabilidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            string[] parametros = new string[] { "Clave" };
            this.ExisteEntidadPorClave(parametros, entity.Clave);

            #region Detalles

            foreach (ContenidoDetalleContabilidad t in entity.ContenidoDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            foreach (OrdenadoPrimeroDetalleContabilidad t in entity.OrdenadoPrimeroDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            foreach (DespuesPorDetalleContabilidad t in entity.DespuesPorDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            foreach (FiltrosDetalleContabilidad t in entity.FiltrosDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            #endregion

            return _DAO.Save(entity);
        }

        /// <summary>
        /// find an entity by its id
        /// </summary>
        /// <param name="id">id to find</param>
        /// <returns>loaded entity</returns>
        public ReporteContabilidad FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ReporteContabilidad FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// get all the entities
        /// </summary>
        /// <returns> all the entities </returns>
        public IList<ReporteContabilidad> FindAll()
        {
            return FindAllSL();
        }

        public IList<ReporteContabilidad> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// update an entity 
        /// </summary>
        /// <param name="entity">entity to update</param>
        /// <returns>updated entity</returns>
        public ReporteContabilidad Update(ReporteContabilidad entity)
        {
            return UpdateSL(entity);
        }

        public ReporteContabilidad UpdateSL(ReporteContabilidad entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();

            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            bool acceso = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            #region Detalles

            foreach (ContenidoDetalleContabilidad t in entity.ContenidoDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            foreach (OrdenadoPrimeroDetalleContabilidad t in entity.OrdenadoPrimeroDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            foreach (DespuesPorDetalleContabilidad t in entity.DespuesPorDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            foreach (FiltrosDetalleContabilidad t in entity.FiltrosDetalle)
            {
                t.ReporteContabilidad = entity;
            }

            #endregion

            return _DAO.Update(entity);
        }

        /// <summary>
        /// delete an entity
        /// </summary>
        /// <param name="entity">entity to delete</param>
        public void Delete(ReporteContabilidad entity)
        {
            DeleteSL(entity);
        }

        public void DeleteSL(ReporteContabilidad entity)
        {

            _DAO.MakeTransient(entity);
        }
        #endregion
    }
}
