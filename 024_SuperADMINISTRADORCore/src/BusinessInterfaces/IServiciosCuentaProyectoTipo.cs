using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for CuentaProyectoTipo entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosCuentaProyectoTipo : IGenericServices<CuentaProyectoTipo, System.Int32>
    {
    }
}
