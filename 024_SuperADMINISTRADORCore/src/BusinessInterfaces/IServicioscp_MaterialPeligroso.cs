using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_MaterialPeligroso entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_MaterialPeligroso : IGenericServices<cp_MaterialPeligroso, int>
    {
    }
}
