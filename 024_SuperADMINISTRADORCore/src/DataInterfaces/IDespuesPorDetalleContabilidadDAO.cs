using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for DespuesPorDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDespuesPorDetalleContabilidadDAO : IGenericDAO<DespuesPorDetalleContabilidad, int>
    {
    }
}
