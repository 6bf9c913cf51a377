using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ImpuestoTipoDiot entities keyed by int; only the generic operations.
    /// </summary>
    public interface IImpuestoTipoDiotDAO : IGenericDAO<ImpuestoTipoDiot, int>
    {
    }
}
