/*
 * Gives DAO-backed persistence for Tractor records, with Save and Update gated by a company access
 * check. They fetch the company service from the Spring context on every call and validate the
 * company id held by the session manager. A failed check throws VelleLioException with ERROR0001.
 * Save then also runs the inherited Clave check. SaveSL and UpdateSL reach the DAO with none of
 * these checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTractor : ServiciosBarraBotones<Tractor, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTractor
    {
        private readonly ITractorDAO _DAO;
        /// <summary>
        /// Source of the current company id used by the access check.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosTractor(ITractorDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public Tractor Save(Tractor entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa serv_empr = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session company id goes through its string form, so a value that is not numeric
            // throws FormatException before ValidarAcceso is called.
            bool acceso = serv_empr.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!acceso)
            {
                // Throwing here stops the call before the Clave check and the insert.
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Runs only after access passes; if it throws, nothing is saved.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public Tractor SaveSL(Tractor entity)
        {
            // Skips both the access check and the Clave check; only the DAO insert runs.
            return _DAO.Save(entity);
        }

        public Tractor FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Tractor> FindAll()
        {
            return _DAO.FindAll();
        }

        public Tractor Update(Tractor entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa serv_empr = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool acceso = serv_empr.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!acceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public Tractor UpdateSL(Tractor entity)
        {
            // Skips the access check that Update performs.
            return _DAO.Update(entity);
        }

        public void Delete(Tractor entity)
        {
            // Delete has no access check, unlike Save and Update.
            _DAO.MakeTransient(entity);
        }
    }
}
