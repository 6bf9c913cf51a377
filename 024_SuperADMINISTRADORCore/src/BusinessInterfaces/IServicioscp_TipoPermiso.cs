using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_TipoPermiso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_TipoPermiso : IGenericServices<cp_TipoPermiso, int>
    {
    }
}
