using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoVentaCaptura entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoVentaCaptura : IGenericServices<TipoVentaCaptura, int>
    {
    }
}
