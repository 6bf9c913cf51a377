/*
 * Declares the mobile-user service over UsuarioMovil entities keyed by int, adding points and
 * session operations; most are addressed by email string, while the two Sumar methods take an int
 * id, which ObtenerIdUSuarioMovilPorCorreo can supply.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosUsuarioMovil : IGenericServices<UsuarioMovil, int>
    {
        int ObtenerSiguienteClave();
        int ObtenerPuntosPorAcumular(string correo);
        void SumarPuntosPorAcumularUsuario(int puntos, int idUsuario);
        void SumarPuntosUsuario(int puntos, int idUsuario);
        int ObtenerIdUSuarioMovilPorCorreo(string correo);
        int ObtenerPuntosAcumulados(string correo);
        void ConectarUsuarioSistema(string correo);
        void SalirUsuarioSistema(string correo);
        bool EsUsuarioValido(string correo, string contrasena);
        bool EsCorreoExistente(string correo);
    }
}
