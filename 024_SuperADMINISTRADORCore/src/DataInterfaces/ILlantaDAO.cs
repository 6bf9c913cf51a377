using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Llanta entities keyed by int; only the generic operations.
    /// </summary>
    public interface ILlantaDAO : IGenericDAO<Llanta, int>
    {
    }
}
