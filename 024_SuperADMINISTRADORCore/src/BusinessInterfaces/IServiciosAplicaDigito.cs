using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for AplicaDigito entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosAplicaDigito : IGenericServices<AplicaDigito, int>
    {
    }
}
