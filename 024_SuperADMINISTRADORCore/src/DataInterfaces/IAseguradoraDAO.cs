using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Aseguradora entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAseguradoraDAO : IGenericDAO<Aseguradora, int>
    {
    }
}
