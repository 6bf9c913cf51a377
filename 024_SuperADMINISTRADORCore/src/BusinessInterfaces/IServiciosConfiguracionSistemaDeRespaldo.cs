using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionSistemaDeRespaldo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionSistemaDeRespaldo : IGenericServices<ConfiguracionSistemaDeRespaldo, int>
    {
    }
}
