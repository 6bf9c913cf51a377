using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for Departamento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosDepartamento : IGenericServices<Departamento, int>
    {
    }
}
