using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ClaveProdServCP entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ClaveProdServCP : IGenericServices<cp_ClaveProdServCP, int>
    {
    }
}
