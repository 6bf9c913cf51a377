using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_FormaFarmaceutica entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_FormaFarmaceuticaDAO : IGenericDAO<cp_FormaFarmaceutica, int>
    {
    }
}
