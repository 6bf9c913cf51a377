using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RelacionArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRelacionArticuloDAO : IGenericDAO<RelacionArticulo, int>
    {
    }
}
