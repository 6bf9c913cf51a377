using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OtroCargoCompra entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOtroCargoCompraDAO : IGenericDAO<OtroCargoCompra, int>
    {
    }
}
