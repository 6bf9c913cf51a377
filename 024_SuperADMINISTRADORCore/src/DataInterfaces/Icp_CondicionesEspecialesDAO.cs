using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_CondicionesEspeciales entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_CondicionesEspecialesDAO : IGenericDAO<cp_CondicionesEspeciales, int>
    {
    }
}
