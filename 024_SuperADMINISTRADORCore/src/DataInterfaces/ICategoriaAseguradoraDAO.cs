using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CategoriaAseguradora entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICategoriaAseguradoraDAO : IGenericDAO<CategoriaAseguradora, int>
    {
    }
}
