using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ClaveUnidadPeso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ClaveUnidadPeso : IGenericServices<cp_ClaveUnidadPeso, int>
    {
    }
}
