using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ClaveTipoCarga entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ClaveTipoCarga : IGenericServices<cp_ClaveTipoCarga, int>
    {
    }
}
