using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    /// <summary>
    /// Services for ModuloEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IServiciosModuloEmpresa : IGenericServices<ModuloEmpresa, int>
    {
    }
}
