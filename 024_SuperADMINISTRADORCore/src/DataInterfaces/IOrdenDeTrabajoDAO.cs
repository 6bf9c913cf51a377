using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrdenDeTrabajo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrdenDeTrabajoDAO : IGenericDAO<OrdenDeTrabajo, int>
    {
    }
}
