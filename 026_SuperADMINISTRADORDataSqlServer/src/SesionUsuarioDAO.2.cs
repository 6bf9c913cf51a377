using System;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    /// <summary>
    /// The session operations of ISesionUsuarioDAO over tblSesionesUsuarios in plain SQL.
    /// </summary>
    public partial class SesionUsuarioDAO
    {
        public void LimpiarMensajeUsuario(int idUsuario)
        {
            ExecuteNonQueryParametros("update tblSesionesUsuarios set mensaje = '' where idUsuario = @p0", null, idUsuario);
        }

        public void LimpiarMensajeUsuario(int idUsuario, string appComputerId)
        {
            ExecuteNonQueryParametros("update tblSesionesUsuarios set mensaje = '' where idUsuario = @p0 and appComputerId = @p1", null, idUsuario, appComputerId ?? string.Empty);
        }

        public void EliminarSesion(int idUsuario)
        {
            ExecuteNonQueryParametros("delete from tblSesionesUsuarios where idUsuario = @p0", null, idUsuario);
        }

        /// <summary>
        /// Removes the user's session on that computer; a failure leaves it in place silently.
        /// </summary>
        public void EliminarSesion(int idUsuario, string appComputerId)
        {
            try
            {
                ExecuteNonQueryParametros("delete from tblSesionesUsuarios where idUsuario = @p0 and appComputerId = @p1", null, idUsuario, appComputerId ?? string.Empty);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Removes every session but the current user's.
        /// </summary>
        public void EliminarTodasSesiones(int idUsuarioActual)
        {
            ExecuteNonQueryParametros("delete from tblSesionesUsuarios where idUsuario <> @p0", null, idUsuarioActual);
        }

        /// <summary>
        /// Removes every session of the company but the current user's.
        /// </summary>
        public void EliminarTodasSesiones(int idUsuarioActual, int idEmpresa)
        {
            ExecuteNonQueryParametros("delete from tblSesionesUsuarios where idUsuario <> @p0 and idEmpresa = @p1", null, idUsuarioActual, idEmpresa);
        }

        /// <summary>
        /// Leaves the message for every session but the current user's.
        /// </summary>
        public void EnviarMensajeTodasSesiones(string mensaje, int idUsuarioActual)
        {
            ExecuteNonQueryParametros("update tblSesionesUsuarios set mensaje = @p0 where idUsuario <> @p1", null, mensaje ?? string.Empty, idUsuarioActual);
        }
    }
}
