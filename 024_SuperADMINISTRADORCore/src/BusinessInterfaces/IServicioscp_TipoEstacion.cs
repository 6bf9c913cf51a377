using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_TipoEstacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_TipoEstacion : IGenericServices<cp_TipoEstacion, int>
    {
    }
}
