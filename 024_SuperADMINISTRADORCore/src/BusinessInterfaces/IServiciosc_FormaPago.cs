using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for c_FormaPago entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosc_FormaPago : IGenericServices<c_FormaPago, int>
    {
    }
}
