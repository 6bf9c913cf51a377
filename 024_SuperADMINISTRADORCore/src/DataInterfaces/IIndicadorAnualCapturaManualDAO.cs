using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for IndicadorAnualCapturaManual entities keyed by int; only the generic operations.
    /// </summary>
    public interface IIndicadorAnualCapturaManualDAO : IGenericDAO<IndicadorAnualCapturaManual, int>
    {
    }
}
