using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConfiguracionPago
    /// </summary>
    public interface IServiciosConfiguracionPago : IGenericServices<ConfiguracionPago, int>
    {
        /// <summary>
        /// Takes no arguments, so a single configuration is returned.
        /// </summary>
        ConfiguracionPago ObtenerConfiguracionPagos();
    }
}
