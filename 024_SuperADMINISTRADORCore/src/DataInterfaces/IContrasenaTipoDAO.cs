using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ContrasenaTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IContrasenaTipoDAO : IGenericDAO<ContrasenaTipo, int>
    {
    }
}
