using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_TipoDeServicio entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_TipoDeServicio : IGenericServices<cp_TipoDeServicio, int>
    {
    }
}
