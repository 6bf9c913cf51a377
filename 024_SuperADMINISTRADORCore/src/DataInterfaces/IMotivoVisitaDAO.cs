using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for MotivoVisita entities keyed by int; only the generic operations.
    /// </summary>
    public interface IMotivoVisitaDAO : IGenericDAO<MotivoVisita, int>
    {
    }
}
