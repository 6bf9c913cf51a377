using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_Contenedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ContenedorDAO : IGenericDAO<cp_Contenedor, int>
    {
    }
}
