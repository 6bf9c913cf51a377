using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConfiguracionPoliza
    /// </summary>
    public interface IServiciosConfiguracionPoliza : IGenericServices<ConfiguracionPoliza, int>
    {
        /// <summary>
        /// Configuration is stored per user.
        /// </summary>
        ConfiguracionPoliza ObtenerConfiguracion(int idUsuario);
    }
}
