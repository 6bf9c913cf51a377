/*
 * Declares the service contract for user sessions, SesionUsuario keyed by int, on top of the
 * generic service interface. Sessions are looked up by user alone, by user and IP, or by user and
 * appComputerId, and can be counted per company or overall. Several members come in pairs: one
 * keyed by user only and one by user plus appComputerId. Members ending in SQL repeat existence,
 * message and cleanup operations as a separate set with their own signatures.
 */
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosSesionUsuario : VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<SesionUsuario, int>
    {
        int ObtenerNumeroSesionesCorporativo();
        SesionUsuario ObtenerSesionPorUsuarioAppComputerId(int idUsuario, string appComputerId);
        void EnviarMensajeTodasSesiones(string mensaje, int idUsuarioActual);
        SesionUsuario ObtenerSesionPorUsuarioIP(int idUsuario, string ip);
        int ObtenerNumeroSesionesPorEmpresa(int idEmpresa);
        SesionUsuario ObtenerSesionPorUsuario(int idUsuario);
        void EliminarTodasSesiones(int idUsuarioActual);
        void EliminarTodasSesiones(int idUsuarioActual, int idEmpresa);
        void LimpiarMensajeUsuario(int idUsuario);
        string ObtenerMensajeSesion(int idUsuario);
        /// <summary>
        /// appComputerId is optional, so a call with only an id checks by user.
        /// </summary>
        bool ExisteSesion(int id, string appComputerId = "");
        void AgregarSesion(SesionUsuario usuario);
        void EliminarSesion(int idUsuario);
        void EliminarSesion(int idUsuario, string appComputerId);
        /// <summary>
        /// conn is optional, so callers may omit the connection string.
        /// </summary>
        IList<SesionUsuario> ObtenerTodasSesiones(string conn="");
        string ObtenerMensajeSesion(int idUsuario, string appComputerId);
        void LimpiarMensajeUsuario(int idUsuario, string appComputerId);
        bool ExisteSesionSQL(int id, string appComputerId);
        /// <summary>
        /// Overload that returns the found row through an out object array instead of taking
        /// appComputerId.
        /// </summary>
        bool ExisteSesionSQL(int id, out object[] result);
        string ObtenerMensajeSesionSQL(int idUsuario, string appComputerId);
        void LimpiarMensajeUsuarioSQL(int id, string appComputerId);
        string ValidarHoraLabor(int idUsuario);
    }
}
