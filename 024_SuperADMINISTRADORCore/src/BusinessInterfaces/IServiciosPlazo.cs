using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Plazo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPlazo : IGenericServices<Plazo, int>
    {
    }
}
