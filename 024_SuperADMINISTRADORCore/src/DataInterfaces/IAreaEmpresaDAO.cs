using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AreaEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAreaEmpresaDAO : IGenericDAO<AreaEmpresa, int>
    {
    }
}
