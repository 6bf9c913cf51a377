using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FiltrosDetalleContabilidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFiltrosDetalleContabilidadDAO : IGenericDAO<FiltrosDetalleContabilidad, int>
    {
    }
}
