using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoPermiso entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoPermisoDAO : IGenericDAO<cp_TipoPermiso, int>
    {
    }
}
