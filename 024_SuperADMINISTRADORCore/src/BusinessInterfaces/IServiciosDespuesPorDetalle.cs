using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DespuesPorDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDespuesPorDetalle : IGenericServices<DespuesPorDetalle, int>
    {
    }
}
