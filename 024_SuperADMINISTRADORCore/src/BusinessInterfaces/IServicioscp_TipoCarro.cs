using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_TipoCarro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_TipoCarro : IGenericServices<cp_TipoCarro, int>
    {
    }
}
