using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for user passwords, keyed by long.
    /// </summary>
    public interface IContrasenaDAO : IGenericDAO<Contrasena, long>
    {
        /// <summary>
        /// Affects every password of the user.
        /// </summary>
        void DeshabilitarContrasenas(int idUsuario);
        /// <summary>
        /// This overload checks no token. The overload below adds the access-token check.
        /// </summary>
        Contrasena ObtenerContrasenaActiva(int idUsuario);

		/// <summary>
		/// Agrega metodo para recuperar la contraseña del usuario, verificando el token de acceso.
		/// </summary>
		Contrasena ObtenerContrasenaActiva(int idUsuario, string token);
    }
}
