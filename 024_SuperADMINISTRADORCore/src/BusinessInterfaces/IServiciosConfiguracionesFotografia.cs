using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionesFotografia entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionesFotografia : IGenericServices<ConfiguracionesFotografia, int>
    {
    }
}
