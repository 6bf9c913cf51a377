using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoClaseEmpresa entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoClaseEmpresaDAO : IGenericDAO<TipoClaseEmpresa, int>
    {
    }
}
