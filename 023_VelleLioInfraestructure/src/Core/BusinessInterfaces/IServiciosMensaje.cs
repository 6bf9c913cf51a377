using System.Collections.Generic;
using System.Web;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
    /// <summary>
    /// Interface de servicios para la entidad Mensaje
    /// </summary>
    public interface IServiciosMensaje
    {
        /// <summary>
        /// Envía un mensaje
        /// </summary>
		///  <param name="mensaje"></param>
        void EnviarMensaje(string mensaje, int idUsuario, int usuarioEnvia, string nombreUsuarioEnvia);
        /// <summary>
        /// Lee todos los mensajes de un usuario
        /// </summary>
		/// <param name="idUsuario"></param>
        IList<Mensaje> LeerMensaje(int idUsuario);

        /// <summary>
        /// Borra todos los mensajes de un usuario
        /// </summary>
        /// <param name="mensajesEnviar"></param>
        void EliminarMensajesUsuario(IList<Mensaje> mensajesEnviar);
    }
}
