using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCajaChicaDetalleSubTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCajaChicaDetalleSubTipoDAO : IGenericDAO<TipoCajaChicaDetalleSubTipo, int>
    {
    }
}
