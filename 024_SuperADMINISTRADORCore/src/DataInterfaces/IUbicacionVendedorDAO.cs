using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UbicacionVendedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUbicacionVendedorDAO : IGenericDAO<UbicacionVendedor, int>
    {
    }
}
