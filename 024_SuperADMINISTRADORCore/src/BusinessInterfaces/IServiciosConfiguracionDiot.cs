using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConfiguracionDiot
    /// </summary>
    public interface IServiciosConfiguracionDiot : IGenericServices<ConfiguracionDiot, int>
    {
        /// <summary>
        /// Configuration here is kept per user, not per company.
        /// </summary>
        ConfiguracionDiot ObtenerConfiguracion(int idUsuario);
    }
}
