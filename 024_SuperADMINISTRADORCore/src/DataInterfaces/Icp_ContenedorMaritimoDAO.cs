using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for cp_ContenedorMaritimo entities keyed by int; only the generic operations.
    /// </summary>
    public interface Icp_ContenedorMaritimoDAO : IGenericDAO<cp_ContenedorMaritimo, int>
    {
    }
}
