using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ObservacionCancelacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IObservacionCancelacionDAO : IGenericDAO<ObservacionCancelacion, int>
    {
    }
}
