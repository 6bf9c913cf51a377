using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoChequePagare entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoChequePagare : IGenericServices<TipoChequePagare, int>
    {
    }
}
