using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ClaveTipoCarga entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ClaveTipoCargaDAO : IGenericDAO<cp_ClaveTipoCarga, int>
    {
    }
}
