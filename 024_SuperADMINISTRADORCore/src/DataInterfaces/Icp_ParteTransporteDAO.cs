using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ParteTransporte entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ParteTransporteDAO : IGenericDAO<cp_ParteTransporte, int>
    {
    }
}
