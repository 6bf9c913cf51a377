using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_Estacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_EstacionDAO : IGenericDAO<cp_Estacion, int>
    {
    }
}
