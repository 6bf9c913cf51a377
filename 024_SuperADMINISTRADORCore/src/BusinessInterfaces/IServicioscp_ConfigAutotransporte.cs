using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ConfigAutotransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ConfigAutotransporte : IGenericServices<cp_ConfigAutotransporte, int>
    {
    }
}
