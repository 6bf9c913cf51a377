using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCajaChicaDetalleSubTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCajaChicaDetalleSubTipo : IGenericServices<TipoCajaChicaDetalleSubTipo, int>
    {
    }
}
