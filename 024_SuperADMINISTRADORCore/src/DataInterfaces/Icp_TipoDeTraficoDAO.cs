using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoDeTrafico entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoDeTraficoDAO : IGenericDAO<cp_TipoDeTrafico, int>
    {
    }
}
