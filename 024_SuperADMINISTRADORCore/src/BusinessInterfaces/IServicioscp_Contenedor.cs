using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_Contenedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_Contenedor : IGenericServices<cp_Contenedor, int>
    {
    }
}
