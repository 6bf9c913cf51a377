using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoDeServicio entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoDeServicioDAO : IGenericDAO<cp_TipoDeServicio, int>
    {
    }
}
