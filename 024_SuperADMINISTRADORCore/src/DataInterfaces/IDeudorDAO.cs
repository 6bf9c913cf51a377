using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Deudor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IDeudorDAO : IGenericDAO<Deudor, int>
    {
    }
}
