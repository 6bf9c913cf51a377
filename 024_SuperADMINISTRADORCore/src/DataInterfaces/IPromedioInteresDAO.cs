using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for PromedioInteres entities keyed by int; only the generic operations.
    /// </summary>
    public interface IPromedioInteresDAO : IGenericDAO<PromedioInteres, int>
    {
    }
}
