using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_Municipio entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_MunicipioDAO : IGenericDAO<cp_Municipio, int>
    {
    }
}
