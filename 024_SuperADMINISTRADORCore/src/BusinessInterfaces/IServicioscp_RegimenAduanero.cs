using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_RegimenAduanero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_RegimenAduanero : IGenericServices<cp_RegimenAduanero, int>
    {
    }
}
