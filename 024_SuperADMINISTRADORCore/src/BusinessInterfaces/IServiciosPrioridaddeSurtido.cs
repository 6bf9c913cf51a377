using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for PrioridaddeSurtido entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosPrioridaddeSurtido : IGenericServices<PrioridaddeSurtido, int>
    {
    }
}
