using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoPromedioInteres entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoPromedioInteresDAO : IGenericDAO<TipoPromedioInteres, int>
    {
    }
}
