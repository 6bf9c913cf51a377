using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for cp_ConfigMaritima entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServicioscp_ConfigMaritima : IGenericServices<cp_ConfigMaritima, int>
    {
    }
}
