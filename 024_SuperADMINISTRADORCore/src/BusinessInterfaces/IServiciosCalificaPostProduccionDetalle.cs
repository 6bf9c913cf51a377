using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CalificaPostProduccionDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCalificaPostProduccionDetalle : IGenericServices<CalificaPostProduccionDetalle, int>
    {
    }
}
