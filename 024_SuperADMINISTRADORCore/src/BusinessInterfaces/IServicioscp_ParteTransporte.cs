using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ParteTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ParteTransporte : IGenericServices<cp_ParteTransporte, int>
    {
    }
}
