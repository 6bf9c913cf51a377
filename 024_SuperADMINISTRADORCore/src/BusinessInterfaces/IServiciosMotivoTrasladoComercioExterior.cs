using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for MotivoTrasladoComercioExterior entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosMotivoTrasladoComercioExterior : IGenericServices<MotivoTrasladoComercioExterior, int>
    {
    }
}
