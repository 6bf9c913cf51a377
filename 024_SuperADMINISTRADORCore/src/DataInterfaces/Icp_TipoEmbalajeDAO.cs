using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoEmbalaje entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoEmbalajeDAO : IGenericDAO<cp_TipoEmbalaje, int>
    {
    }
}
