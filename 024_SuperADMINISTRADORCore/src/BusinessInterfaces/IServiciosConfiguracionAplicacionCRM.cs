using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConfiguracionAplicacionCRM
    /// </summary>
    public interface IServiciosConfiguracionAplicacionCRM : IGenericServices<ConfiguracionAplicacionCRM, int>
    {        
        /// <summary>
        /// Sends a welcome message to a single address.
        /// </summary>
        void EnviarCorreoBienvenida(string correoUsuario, string nombreUsuario);
    }
}
