using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_CveTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_CveTransporte : IGenericServices<cp_CveTransporte, int>
    {
    }
}
