using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RetencionExtranjero entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionExtranjeroDAO : IGenericDAO<RetencionExtranjero, int>
    {
    }
}
