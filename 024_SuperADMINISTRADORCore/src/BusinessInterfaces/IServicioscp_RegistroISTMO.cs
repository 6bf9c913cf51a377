using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_RegistroISTMO entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_RegistroISTMO : IGenericServices<cp_RegistroISTMO, int>
    {
    }
}
