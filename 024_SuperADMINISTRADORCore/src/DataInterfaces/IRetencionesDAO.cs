using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Retenciones entities keyed by int; only the generic operations.
    /// </summary>
    public interface IRetencionesDAO : IGenericDAO<Retenciones, int>
    {
    }
}
