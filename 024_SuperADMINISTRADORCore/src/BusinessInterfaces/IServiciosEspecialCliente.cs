using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for EspecialCliente entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEspecialCliente : IGenericServices<EspecialCliente, int>
    {
    }
}
