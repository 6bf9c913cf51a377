using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for SuperADMINISTRADOR.Core.IndicacionConciliacion entities keyed by int; only the generic operations.
    /// </summary>
    public interface IIndicacionConciliacionDAO : IGenericDAO<SuperADMINISTRADOR.Core.IndicacionConciliacion, int>
    {
    }
}
