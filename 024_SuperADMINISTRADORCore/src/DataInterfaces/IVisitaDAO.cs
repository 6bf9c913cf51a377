using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Visita entities keyed by long; only the generic operations.
    /// </summary>
    public interface IVisitaDAO : IGenericDAO<Visita, long>
    {
    }
}
