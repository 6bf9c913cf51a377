using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for EspecialArticulo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEspecialArticuloDAO : IGenericDAO<EspecialArticulo, int>
    {
    }
}
