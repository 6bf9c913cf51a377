using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for TipoCajaChicaDetalleSubTipoConcepto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosTipoCajaChicaDetalleSubTipoConcepto : IGenericServices<TipoCajaChicaDetalleSubTipoConcepto, int>
    {
    }
}
