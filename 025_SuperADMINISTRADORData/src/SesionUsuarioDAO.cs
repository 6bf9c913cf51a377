/*
 * Keeps the stored user-session rows up to date with bulk HQL statements run in the current
 * NHibernate session. The methods remove one user's sessions, optionally only those for one
 * AppComputerId, or remove the sessions of every user but one, optionally within a single company.
 * They can also set a message on other users' sessions or clear a user's message. Each runs as a
 * bulk HQL statement, so session entities already loaded in memory are not refreshed by it.
 */
using System;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core;
using NHibernate;
using NHibernate.Hql;
using NHibernate.SqlCommand;
using NHibernate.Transform;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public partial class SesionUsuarioDAO : GenericNHibernateDAO<SesionUsuario, int>, ISesionUsuarioDAO
    {
        #region Constructor
        public SesionUsuarioDAO(string sf)
            : base(sf)
        {
        }
        #endregion

        #region ISesionUsuarioDAO implementation
        /// <summary>
        /// Removes every session row of the given user, whatever machine it belongs to.
        /// </summary>
        public void EliminarSesion(int idUsuario)
        {
            _sf.GetCurrentSession()
            .CreateQuery("Delete SesionUsuario usuario where usuario.IdUsuario = " + idUsuario)
            .ExecuteUpdate();
        }

        /// <summary>
        /// Removes only the user's sessions recorded for this AppComputerId. A null id is treated
        /// as an empty string, so it matches only rows whose id is empty.
        /// </summary>
        public void EliminarSesion(int idUsuario, string appComputerId)
        {
            // Any exception from the delete is swallowed, so the caller gets no sign of whether
            // the delete worked.
            try
            {
                _sf.GetCurrentSession()
                .CreateQuery("Delete SesionUsuario usuario where usuario.IdUsuario = " + idUsuario + " and usuario.AppComputerId = :appComputerId ")
                .SetParameter("appComputerId", appComputerId ?? string.Empty)
                .ExecuteUpdate();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes the sessions of all users except idUsuarioActual, whose sessions on every
        /// machine are kept.
        /// </summary>
        public void EliminarTodasSesiones(int idUsuarioActual)
        {
            _sf.GetCurrentSession()
            .CreateQuery("Delete SesionUsuario usuario where usuario.IdUsuario != " + idUsuarioActual)
            .ExecuteUpdate();
        }

        /// <summary>
        /// Works like the one-argument overload but touches only sessions whose company id equals
        /// idEmpresa.
        /// </summary>
        public void EliminarTodasSesiones(int idUsuarioActual, int idEmpresa)
        {
            SesionUsuario sc = new SesionUsuario();

            _sf.GetCurrentSession()
                .CreateQuery("Delete SesionUsuario usuario where usuario.IdUsuario != " + idUsuarioActual + " and usuario.Empresa.Id=" + idEmpresa)
                .ExecuteUpdate();
        }

        /// <summary>
        /// Sets the same message on the sessions of every other user. A null message is stored as
        /// an empty string.
        /// </summary>
        public void EnviarMensajeTodasSesiones(string mensaje, int idUsuarioActual)
        {
            _sf.GetCurrentSession()
            .CreateQuery(" update SesionUsuario usuario set usuario.Mensaje = :mensaje where usuario.IdUsuario != " + idUsuarioActual)
            .SetParameter("mensaje", mensaje ?? string.Empty)
            .ExecuteUpdate();
        }

        /// <summary>
        /// Clears the message on every session of the user by setting it to an empty string.
        /// </summary>
        public void LimpiarMensajeUsuario(int idUsuario)
        {            
            _sf.GetCurrentSession()
            .CreateQuery(" update SesionUsuario usuario set usuario.Mensaje = '' where usuario.IdUsuario = " + idUsuario)
            .ExecuteUpdate();
        }

        /// <summary>
        /// Clears the message only on the user's session for this AppComputerId, with null treated
        /// as an empty string.
        /// </summary>
        public void LimpiarMensajeUsuario(int idUsuario, string appComputerId)
        {
            _sf.GetCurrentSession()
            .CreateQuery(" update SesionUsuario usuario set usuario.Mensaje = '' where usuario.IdUsuario = " + idUsuario + " and usuario.AppComputerId = :appComputerId")
            .SetParameter("appComputerId", appComputerId ?? string.Empty)
            .ExecuteUpdate();
        }
        #endregion
    }
}
