using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoOpTercero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoOpTercero : IGenericServices<TipoOpTercero, int>
    {
    }
}
