using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_FormaFarmaceutica entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_FormaFarmaceutica : IGenericServices<cp_FormaFarmaceutica, int>
    {
    }
}
