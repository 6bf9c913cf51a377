using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoCarro entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoCarroDAO : IGenericDAO<cp_TipoCarro, int>
    {
    }
}
