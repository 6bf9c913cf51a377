using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UnidadMedida entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUnidadMedidaDAO : IGenericDAO<UnidadMedida, int>
    {
    }
}
