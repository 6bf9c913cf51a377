using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Presupuesto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPresupuestoDAO : IGenericDAO<Presupuesto, int>
    {
    }
}
