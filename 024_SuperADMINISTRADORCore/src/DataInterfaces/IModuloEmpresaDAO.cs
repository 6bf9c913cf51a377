using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ModuloEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IModuloEmpresaDAO : IGenericDAO<ModuloEmpresa, int>
    {
    }
}
