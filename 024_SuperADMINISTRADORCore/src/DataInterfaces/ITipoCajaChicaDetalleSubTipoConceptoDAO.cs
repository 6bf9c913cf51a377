using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCajaChicaDetalleSubTipoConcepto entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCajaChicaDetalleSubTipoConceptoDAO : IGenericDAO<TipoCajaChicaDetalleSubTipoConcepto, int>
    {
    }
}
