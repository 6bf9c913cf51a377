using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoClaseIva entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoClaseIva : IGenericServices<TipoClaseIva, int>
    {
    }
}
