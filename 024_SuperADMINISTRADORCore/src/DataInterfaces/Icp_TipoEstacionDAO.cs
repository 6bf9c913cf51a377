using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoEstacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoEstacionDAO : IGenericDAO<cp_TipoEstacion, int>
    {
    }
}
