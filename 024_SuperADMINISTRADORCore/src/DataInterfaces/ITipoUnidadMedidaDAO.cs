using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoUnidadMedida entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoUnidadMedidaDAO : IGenericDAO<TipoUnidadMedida, int>
    {
    }
}
