using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Plazo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPlazoDAO : IGenericDAO<Plazo, int>
    {
    }
}
