using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for RelacionLlamada entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRelacionLlamadaDAO : IGenericDAO<RelacionLlamada, int>
    {
    }
}
