using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for c_ClaveUnidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface Ic_ClaveUnidadDAO : IGenericDAO<c_ClaveUnidad, int>
    {
    }
}
