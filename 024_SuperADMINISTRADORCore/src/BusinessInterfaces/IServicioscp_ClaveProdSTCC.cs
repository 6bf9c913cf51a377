using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ClaveProdSTCC entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ClaveProdSTCC : IGenericServices<cp_ClaveProdSTCC, int>
    {
    }
}
