/*
 * Serves FiltrosDetalleCuentaPorCobrar records; each public method calls a matching SL method that
 * does the work against the DAO. Only SaveSL and UpdateSL first resolve ServiciosEmpresa from the
 * Spring context and check access for the company id kept in the web session, throwing before any
 * write when the check fails. Reads and deletion go to the DAO unchecked, so only the write paths
 * need an HTTP request with a session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosFiltrosDetalleCuentaPorCobrar : ServiciosBarraBotones<FiltrosDetalleCuentaPorCobrar, Int32>, IServiciosFiltrosDetalleCuentaPorCobrar
    {

        private readonly IFiltrosDetalleCuentaPorCobrarDAO _DAO;

        private SessionManager sm = new SessionManager();

        public ServiciosFiltrosDetalleCuentaPorCobrar(IFiltrosDetalleCuentaPorCobrarDAO dao) : base(dao)
        {
            _DAO = dao;
        }

        public FiltrosDetalleCuentaPorCobrar Save(FiltrosDetalleCuentaPorCobrar entity)
        {
            // Save adds nothing of its own, so callers reach the same checked path as a direct
            // SaveSL call.
            return SaveSL(entity);
        }

        public FiltrosDetalleCuentaPorCobrar SaveSL(FiltrosDetalleCuentaPorCobrar entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            // The session's idEmpresa goes through ToString and Convert.ToInt32. A missing key
            // therefore throws a NullReferenceException, and a non-numeric value a
            // FormatException, before ValidarAcceso runs. The 0 and false arguments are passed as
            // they stand.
            bool accesoCorrecto = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoCorrecto)
            {
                // Stops the save with Mensajes.ERROR0001, so nothing reaches the DAO.
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Save(entity);

        }

        public FiltrosDetalleCuentaPorCobrar FindById(int id)
        {
            return FindByIdSL(id);
        }

        public FiltrosDetalleCuentaPorCobrar FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<FiltrosDetalleCuentaPorCobrar> FindAll()
        {
            return FindAllSL();
        }

        public IList<FiltrosDetalleCuentaPorCobrar> FindAllSL()
        {
            return _DAO.FindAll();
        }

        public FiltrosDetalleCuentaPorCobrar Update(FiltrosDetalleCuentaPorCobrar entity)
        {
            return UpdateSL(entity);
        }

        public FiltrosDetalleCuentaPorCobrar UpdateSL(FiltrosDetalleCuentaPorCobrar entity)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)appContext.GetObject("ServiciosEmpresa");
            // Repeats SaveSL's session lookup, so the same failures on a missing or non-numeric
            // idEmpresa apply to updates.
            bool accesoCorrecto = serviciosEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!accesoCorrecto)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(FiltrosDetalleCuentaPorCobrar entity)
        {
            DeleteSL(entity);
        }

        /// <summary>
        /// No access check here, unlike SaveSL and UpdateSL.
        /// </summary>
        public void DeleteSL(FiltrosDetalleCuentaPorCobrar entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
