using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Hora entities keyed by int; only the generic operations.
    /// </summary>
    public interface IHoraDAO : IGenericDAO<Hora, int>
    {
    }
}
