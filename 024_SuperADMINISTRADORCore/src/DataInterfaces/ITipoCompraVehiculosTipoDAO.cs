using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCompraVehiculosTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCompraVehiculosTipoDAO : IGenericDAO<TipoCompraVehiculosTipo, int>
    {
    }
}
