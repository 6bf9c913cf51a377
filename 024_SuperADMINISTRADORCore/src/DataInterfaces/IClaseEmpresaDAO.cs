using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ClaseEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface IClaseEmpresaDAO : IGenericDAO<ClaseEmpresa, int>
    {
    }
}
