using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_CondicionesEspeciales entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_CondicionesEspeciales : IGenericServices<cp_CondicionesEspeciales, int>
    {
    }
}
