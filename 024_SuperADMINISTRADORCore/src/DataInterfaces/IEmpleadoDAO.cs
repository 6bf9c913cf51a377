using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Empleado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEmpleadoDAO : IGenericDAO<Empleado, int>
    {
    }
}
