using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad Contrasena
    /// </summary>
	public interface IServiciosContrasena : IGenericServices<Contrasena, long>
    {
        /// <summary>
        /// On success the out parameter carries the amount this password authorizes; idCliente
        /// defaults to 0.
        /// </summary>
        bool ValidarContrasenaAutorizarCredito(int idUsuario, string contrasena, out decimal importeAutorizado,int idCliente=0);

        /// <summary>
        /// Valida un token
        /// </summary>
        /// <param name="idUsuario">Id del usuario que se generó el token</param>
        /// <param name="contrasena">Token a validar</param>
        /// <param name="importeAutorizado">importe del Token</param>
        /// <param name="idCliente"></param>
        /// <param name="tipo">validacion de token 1=autorizado 2=utilizado</param>
        /// <returns></returns>
        bool ValidarToken(int idUsuario, string contrasena, out decimal importeAutorizado, int idCliente=0 , int tipo=1);
    }
}
