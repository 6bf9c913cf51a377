using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_CveTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_CveTransporteDAO : IGenericDAO<cp_CveTransporte, int>
    {
    }
}
