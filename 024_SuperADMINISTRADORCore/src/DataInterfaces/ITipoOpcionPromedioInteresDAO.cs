using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoOpcionPromedioInteres entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoOpcionPromedioInteresDAO : IGenericDAO<TipoOpcionPromedioInteres, int>
    {
    }
}
