using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Empleado entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosEmpleado : IGenericServices<Empleado, int>
    {
    }
}
