using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Subrubrosubtotal entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosSubrubrosubtotal : IGenericServices<Subrubrosubtotal, int>
    {
    }
}
