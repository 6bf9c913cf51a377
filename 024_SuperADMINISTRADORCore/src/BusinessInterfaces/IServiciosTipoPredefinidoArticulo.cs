using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoPredefinidoArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoPredefinidoArticulo : IGenericServices<TipoPredefinidoArticulo, int>
    {
    }
}
