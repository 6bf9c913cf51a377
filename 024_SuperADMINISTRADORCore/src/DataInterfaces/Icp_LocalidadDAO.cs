using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_Localidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_LocalidadDAO : IGenericDAO<cp_Localidad, int>
    {
    }
}
