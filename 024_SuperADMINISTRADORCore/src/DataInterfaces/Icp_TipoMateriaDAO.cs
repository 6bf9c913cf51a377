using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_TipoMateria entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_TipoMateriaDAO : IGenericDAO<cp_TipoMateria, int>
    {
    }
}
