using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ClaveForma37A entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosClaveForma37A : IGenericServices<ClaveForma37A, int>
    {
    }
}
