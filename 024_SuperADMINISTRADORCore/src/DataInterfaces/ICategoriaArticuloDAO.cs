using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CategoriaArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICategoriaArticuloDAO : IGenericDAO<CategoriaArticulo, int>
    {
    }
}
