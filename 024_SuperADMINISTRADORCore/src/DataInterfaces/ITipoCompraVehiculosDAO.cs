using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCompraVehiculos entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoCompraVehiculosDAO : IGenericDAO<TipoCompraVehiculos, int>
    {
    }
}
