using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ColoniaSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosColoniaSAT : IGenericServices<ColoniaSAT, int>
    {
    }
}
