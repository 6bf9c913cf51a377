using System;
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Clase que implementa los metodos para ReporteCuentaPorCobrar
    /// </summary>
    public class ServiciosReporteCuentaPorCobrar : ServiciosBarraBotones<ReporteCuentaPorCobrar, int>,
        IServiciosReporteCuentaPorCobrar
    {
        #region Miembros de IServiciosReporteCuentaPorCobrar

        private readonly IReporteCuentaPorCobrarDAO _DAO;
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// Constructor de Servicios
        /// </summary>
        /// <param name="dao">Referencia interface DAO ReporteCuentaPorCobrarDAO</param>
        public ServiciosReporteCuentaPorCobrar(IReporteCuentaPorCobrarDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Guardar, exactamente igual que SaveSL
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public ReporteCuentaPorCobrar Save(ReporteCuentaPorCobrar entity)
        {
            // Save and SaveSL share one path, so rules added in SaveSL apply to both.
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Guardar
        /// </summary>
        /// <param name="entity">Entidad a guardar</param>
        public ReporteCuentaPorCobrar SaveSL(ReporteCuentaPorCobrar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Session "idEmpresa" must hold an integer text before saving; a missing entry fails
            // on ToString and non-numeric text fails in Convert.ToInt32, both before any access
            // check.
            Boolean accesoEmpresa = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (accesoEmpresa == false)
            {
                // A denied company access stops the save here, so no duplicate check or detail
                // linking runs.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Rejects a Clave already stored; it runs only on save, so an update may keep its own
            // key.
            ExisteEntidadPorClave(new String[] { "Clave" }, new Object[] { entity.Clave });

            //Referencias Circulares de Contenido
            foreach (ContenidoDetalleCuentaPorCobrar objContenidoDetalle in entity.ContenidoDetalle)
            {
                // Each detail must point back to this report before the DAO call, so every detail
                // row is written with the parent reference set; a detail added without this link
                // would have no parent.
                objContenidoDetalle.ReporteCuentaPorCobrar = entity;
            }
            //Referencias Circulares de OrdenadoPrimero
            foreach (OrdenadoPrimeroDetalleCuentaPorCobrar objOrdenadoPrimeroDetalle in entity.OrdenadoPrimeroDetalle)
            {
                objOrdenadoPrimeroDetalle.ReporteCuentaPorCobrar = entity;
            }
            //Referencias Circulares de DespuesPor
            foreach (DespuesPorDetalleCuentaPorCobrar objDespuesPorDetalle in entity.DespuesPorDetalle)
            {
                objDespuesPorDetalle.ReporteCuentaPorCobrar = entity;
            }
            //Referencias Circulares de Filtros
            foreach (FiltrosDetalleCuentaPorCobrar objFiltrosDetalle in entity.FiltrosDetalle)
            {
                objFiltrosDetalle.ReporteCuentaPorCobrar = entity;
            }
            // The DAO call comes last, after the access check, the key check and all four detail
            // collections are linked.
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Consultar por Id, exactamente igual que FindByIdSL
        /// </summary>
        public ReporteCuentaPorCobrar FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// Consultar por Id
        /// </summary>
        public ReporteCuentaPorCobrar FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Consulta todas las entidades, exactamente igual que FindAllSL
        /// </summary>
        public IList<ReporteCuentaPorCobrar> FindAll()
        {
            return this.FindAllSL();
        }

        /// <summary>
        /// Consulta todas las entidades
        /// </summary>
        public IList<ReporteCuentaPorCobrar> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualizar, exactamente igual que UpdateSL
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public ReporteCuentaPorCobrar Update(ReporteCuentaPorCobrar entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Actualizar
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public ReporteCuentaPorCobrar UpdateSL(ReporteCuentaPorCobrar entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");

            // Update repeats the company access check but not the duplicate key check, so a Clave
            // change is not tested against other records here.
            Boolean accesoEmpresa = ServiciosEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (accesoEmpresa == false)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            //Referencias Circulares de Contenido
            foreach (ContenidoDetalleCuentaPorCobrar objContenidoDetalle in entity.ContenidoDetalle)
            {
                // Details added while editing need the same back reference as on save, or they
                // would be written without their parent report.
                objContenidoDetalle.ReporteCuentaPorCobrar = entity;
            }

            //Referencias Circulares de OrdenadoPrimero
            foreach (OrdenadoPrimeroDetalleCuentaPorCobrar objOrdenadoPrimeroDetalle in entity.OrdenadoPrimeroDetalle)
            {
                objOrdenadoPrimeroDetalle.ReporteCuentaPorCobrar = entity;
            }

            //Referencias Circulares de DespuesPor
            foreach (DespuesPorDetalleCuentaPorCobrar objDespuesPorDetalle in entity.DespuesPorDetalle)
            {
                objDespuesPorDetalle.ReporteCuentaPorCobrar = entity;
            }

            //Referencias Circulares de Filtros
            foreach (FiltrosDetalleCuentaPorCobrar objFiltrosDetalle in entity.FiltrosDetalle)
            {
                objFiltrosDetalle.ReporteCuentaPorCobrar = entity;
            }
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Delete runs no company access check, unlike save and update.
        /// </summary>
        public void Delete(ReporteCuentaPorCobrar entity)
        {
            this.DeleteSL(entity);
        }

        public void DeleteSL(ReporteCuentaPorCobrar entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
