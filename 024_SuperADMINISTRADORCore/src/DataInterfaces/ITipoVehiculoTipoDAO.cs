using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoVehiculoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoVehiculoTipoDAO : IGenericDAO<TipoVehiculoTipo, int>
    {
    }
}
