using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UnidadMedidaCombustible entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUnidadMedidaCombustibleDAO : IGenericDAO<UnidadMedidaCombustible, int>
    {
    }
}
