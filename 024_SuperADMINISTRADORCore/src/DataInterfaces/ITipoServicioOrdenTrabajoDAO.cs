using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoServicioOrdenTrabajo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoServicioOrdenTrabajoDAO : IGenericDAO<TipoServicioOrdenTrabajo, int>
    {
    }
}
