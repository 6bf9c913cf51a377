using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ConfiguracionTableroDireccion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosConfiguracionTableroDireccion : IGenericServices<ConfiguracionTableroDireccion, int>
    {
    }
}
