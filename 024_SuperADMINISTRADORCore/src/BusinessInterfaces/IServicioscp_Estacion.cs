using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_Estacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_Estacion : IGenericServices<cp_Estacion, int>
    {
    }
}
