/*
 * Manages report configuration entities. Each public method hands off to its SL counterpart, which
 * works through the DAO. Saving and updating first check access for the company id held in the web
 * session, and throw ERROR0001 when access is denied. Saving also runs the inherited key check on
 * Clave and fills default option lists that are null. Both then point every child row back at the
 * parent before the DAO writes it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosReporteUtileria : ServiciosBarraBotones<ReporteUtileria, int>, IServiciosReporteUtileria
    {
        /// <summary>
        /// The same DAO is handed to the base class; this field is used for the direct save, find,
        /// update and delete calls.
        /// </summary>
        private readonly IReporteUtileriaDAO _DAO;

        public ServiciosReporteUtileria(IReporteUtileriaDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public ReporteUtileria Save(ReporteUtileria entity)
        {
            return SaveSL(entity);
        }

        public ReporteUtileria SaveSL(ReporteUtileria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be set and numeric. A missing value makes ToString throw,
            // and non-numeric text makes Convert.ToInt32 throw.
            bool ve = sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!ve)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }

            var namesToCompare = new[] {
                "Clave"
            };
            var valuesToCompare = new object[] {
                entity.Clave
            };

            // The Clave name and value pair goes to the inherited ExisteEntidadPorClave before
            // anything is written.
            ExisteEntidadPorClave(namesToCompare, valuesToCompare);

            // New reports with no content list get two options: Clave 1 "A Totales" and Clave 2 "A
            // Detalle".
            if (entity.ContenidoDetalle == null)
            {
                entity.ContenidoDetalle = new ListaContenidoDetalle
                {   
                    new ContenidoDetalle() { Clave = 1, Nombre = "A Totales"},
                    new ContenidoDetalle() { Clave = 2, Nombre = "A Detalle"}
                };
            }

            // Each child must reference its parent before saving so the relation is stored with
            // it. The same linking is repeated for each collection below.
            foreach (var item in entity.ContenidoDetalle)
            {
                item.ReporteUtileria = entity;
            }

            // The default sort options are Clave 1 ascending and Clave 2 descending.
            if (entity.OrdenadoPrimeroDetalle == null)
            {
                entity.OrdenadoPrimeroDetalle = new ListaOrdenadoPrimeroDetalle
                {   
                    new OrdenadoPrimeroDetalle() { Clave = 1, Nombre = "Ascendente"},
                    new OrdenadoPrimeroDetalle() { Clave = 2, Nombre = "Descendente"}
                };
            }
            foreach (var item in entity.OrdenadoPrimeroDetalle)
            {
                item.ReporteUtileria = entity;
            }

            // The default secondary ordering has a single "Ninguno" entry.
            if (entity.DespuesPorDetalle == null)
            {
                entity.DespuesPorDetalle = new ListaDespuesPorDetalle
                {   
                    new DespuesPorDetalle() { Clave = 1, Nombre = "Ninguno"}
                };
            }
            foreach (var item in entity.DespuesPorDetalle)
            {
                item.ReporteUtileria = entity;
            }

            // Filters get an empty list rather than defaults, so the linking loop below can run
            // safely.
            if (entity.FiltrosDetalle == null) { entity.FiltrosDetalle = new ListaFiltrosDetalle(); }

            foreach (var item in entity.FiltrosDetalle)
            {
                item.ReporteUtileria = entity;
            }
            
            return _DAO.Save(entity);
        }

        public ReporteUtileria FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ReporteUtileria FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ReporteUtileria> FindAll()
        {
            return FindAllSL();
        }

        public IList<ReporteUtileria> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public ReporteUtileria Update(ReporteUtileria entity)
        {
            return UpdateSL(entity);
        }

        /// <summary>
        /// Access is checked here as in SaveSL, but there is no key check and no defaults are
        /// filled. All four collections must already be non-null, or the foreach loops throw.
        /// </summary>
        public ReporteUtileria UpdateSL(ReporteUtileria entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool ve = sEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!ve)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            }
            foreach (var item in entity.ContenidoDetalle)
            {
                item.ReporteUtileria = entity;
            }
            foreach (var item in entity.OrdenadoPrimeroDetalle)
            {
                item.ReporteUtileria = entity;
            }
            foreach (var item in entity.DespuesPorDetalle)
            {
                item.ReporteUtileria = entity;
            }
            foreach (var item in entity.FiltrosDetalle)
            {
                item.ReporteUtileria = entity;
            }
            return _DAO.Update(entity);
        }

        public void Delete(ReporteUtileria entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// Deletion goes through MakeTransient with no access check.
        /// </summary>
        public void DeleteSL(ReporteUtileria entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
