using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ProyectoUsuario entities keyed by System.Int32; only the generic operations.
    /// </summary>
    public interface IServiciosProyectoUsuario : IGenericServices<ProyectoUsuario, System.Int32>
    {
    }
}
