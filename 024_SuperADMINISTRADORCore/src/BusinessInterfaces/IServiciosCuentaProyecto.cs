using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CuentaProyecto entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaProyecto : IGenericServices<CuentaProyecto, int>
    {
    }
}
