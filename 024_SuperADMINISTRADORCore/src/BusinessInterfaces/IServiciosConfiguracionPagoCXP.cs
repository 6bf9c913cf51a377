using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Representa el contrato del servicio de la entidad ConfiguracionPagoCXP
    /// </summary>
    public interface IServiciosConfiguracionPagoCXP : IGenericServices<ConfiguracionPagoCXP, int>
    {
        /// <summary>
        /// Takes no arguments, so a single configuration is returned.
        /// </summary>
        ConfiguracionPagoCXP ObtenerConfiguracionPagosCXP();
    }
}
