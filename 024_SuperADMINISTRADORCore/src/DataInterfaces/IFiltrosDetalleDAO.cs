using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for FiltrosDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IFiltrosDetalleDAO : IGenericDAO<FiltrosDetalle, int>
    {
    }
}
