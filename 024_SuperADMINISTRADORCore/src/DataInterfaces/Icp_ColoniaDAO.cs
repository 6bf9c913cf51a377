using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_Colonia entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ColoniaDAO : IGenericDAO<cp_Colonia, int>
    {
    }
}
