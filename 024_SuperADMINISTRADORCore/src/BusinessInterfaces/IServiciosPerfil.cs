/*
 * Declares services over Perfil entities keyed by int, mostly lookups by an int user id. Guardar
 * takes nullable clave and idPerfil plus a string array of menus.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosPerfil : IGenericServices<Perfil, int>
    {
        PerfilTablero ObtenerPersmisosTableroMonitorVentas();

        string ObtenerPermisosMoviles(int idUsuario);

        string ObtenerPermisosXmlUsuario(int idUsuario);

        Perfil BuscarPerfilPorUsuario(int idUsuario);

        Perfil BuscarPerfilPorUsuarioSL(int idUsuario);

        Perfil Guardar(int? clave, string nombre, int? idPerfil, string[] menus);

        List<Perfil> ObtenerListaReporte(object listObject);

        /// <summary>
        /// Returns object, and its default value is the string "0", not a number.
        /// </summary>
        object ObtenerValorColumnaPerfilPorUsuario(string columna, int idUsuario, string defaultValue = "0");

    }
}
