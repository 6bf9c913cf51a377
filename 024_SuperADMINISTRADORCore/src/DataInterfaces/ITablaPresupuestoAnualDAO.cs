using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TablaPresupuestoAnual entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITablaPresupuestoAnualDAO : IGenericDAO<TablaPresupuestoAnual, int>
    {
    }
}
