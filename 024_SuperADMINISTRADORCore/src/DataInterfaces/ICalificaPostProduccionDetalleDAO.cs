using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CalificaPostProduccionDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICalificaPostProduccionDetalleDAO : IGenericDAO<CalificaPostProduccionDetalle, int>
    {
    }
}
