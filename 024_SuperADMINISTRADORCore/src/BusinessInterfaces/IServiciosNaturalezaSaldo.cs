using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for NaturalezaSaldo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosNaturalezaSaldo : IGenericServices<NaturalezaSaldo, int>
    {
    }
}
