using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_TipoRelacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_TipoRelacionDAO : IGenericDAO<c_TipoRelacion, int>
    {
    }
}
