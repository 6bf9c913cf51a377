using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_SubTipoRem entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_SubTipoRem : IGenericServices<cp_SubTipoRem, int>
    {
    }
}
