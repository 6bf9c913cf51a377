using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Especial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IEspecialDAO : IGenericDAO<Especial, int>
    {
    }
}
