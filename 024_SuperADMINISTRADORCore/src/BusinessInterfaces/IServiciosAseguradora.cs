using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Aseguradora entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAseguradora : IGenericServices<Aseguradora, int>
    {
    }
}
