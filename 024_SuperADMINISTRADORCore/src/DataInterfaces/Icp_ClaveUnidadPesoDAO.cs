using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ClaveUnidadPeso entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ClaveUnidadPesoDAO : IGenericDAO<cp_ClaveUnidadPeso, int>
    {
    }
}
