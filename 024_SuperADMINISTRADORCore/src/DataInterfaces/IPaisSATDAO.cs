using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PaisSAT entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPaisSATDAO : IGenericDAO<PaisSAT, int>
    {
    }
}
