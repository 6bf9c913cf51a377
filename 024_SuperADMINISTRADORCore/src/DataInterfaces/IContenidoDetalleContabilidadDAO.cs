using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContenidoDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContenidoDetalleContabilidadDAO : IGenericDAO<ContenidoDetalleContabilidad, int>
    {
    }
}
