using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for AplicaDigito entities keyed by int; only the generic operations.
    /// </summary>
    public interface IAplicaDigitoDAO : IGenericDAO<AplicaDigito, int>
    {
    }
}
