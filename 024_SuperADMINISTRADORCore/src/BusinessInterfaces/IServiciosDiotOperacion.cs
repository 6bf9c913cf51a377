using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for DiotOperacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDiotOperacion : IGenericServices<DiotOperacion, int>
    {
    }
}
