using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoModulos entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoModulos : IGenericServices<TipoModulos, int>
    {
    }
}
