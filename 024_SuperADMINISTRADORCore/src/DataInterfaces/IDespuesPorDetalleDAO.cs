using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DespuesPorDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDespuesPorDetalleDAO : IGenericDAO<DespuesPorDetalle, int>
    {
    }
}
