using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for UnidadMedidaCargo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IUnidadMedidaCargoDAO : IGenericDAO<UnidadMedidaCargo, int>
    {
    }
}
