/*
 * Service for TipoCondicionPago entities that hands persistence to an injected DAO and adds a
 * company access check before writes. Save and Update look up the company service in the Spring
 * context on each call and validate access for the session's company id, throwing before any write
 * if access is denied. Save also runs the base class check on Clave before inserting. Reads and
 * Delete go straight to the DAO.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCondicionPago : ServiciosBarraBotones<TipoCondicionPago, Int32>, IServiciosTipoCondicionPago
    {
        #region Miembros

        /// <summary>
        /// The same DAO passed to the base constructor, kept here for the typed save, find, update
        /// and delete calls.
        /// </summary>
        private readonly ITipoCondicionPagoDAO _DAO;
        /// <summary>
        /// Supplies the current company id used by the access checks in Save and Update.
        /// </summary>
        private SessionManager sm = new SessionManager();

        #endregion

        #region Constructor

        public ServiciosTipoCondicionPago(ITipoCondicionPagoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        #endregion

        #region Servicios

        public TipoCondicionPago Save(TipoCondicionPago entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa IServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // idEmpresa is converted through its string form, so a non-numeric value throws a
            // FormatException before the access check runs.
            Boolean tieneacceso = IServiciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneacceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            String[] propiedadesAValidar = new String[] { "Clave" };
            // Runs before the DAO save, so any exception from the base check on Clave stops the
            // insert.
            this.ExisteEntidadPorClave(propiedadesAValidar, new Object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoCondicionPago FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCondicionPago> FindAll()
        {
            return _DAO.FindAll();
        }

        public TipoCondicionPago Update(TipoCondicionPago entity)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosEmpresa IServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same access check as Save, but with no Clave check before the update.
            Boolean tieneacceso = IServiciosEmpresa.ValidarAcceso(Convert.ToInt32(sm.idEmpresa.ToString()), 0, false);
            if (!tieneacceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            return _DAO.Update(entity);
        }

        public void Delete(TipoCondicionPago entity)
        {
        // Removal goes through MakeTransient without the access check used by Save and Update.
        _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
