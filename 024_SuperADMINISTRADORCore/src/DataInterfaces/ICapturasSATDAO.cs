using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CapturasSAT entities keyed by long; only the generic operations.
    /// </summary>
    public interface ICapturasSATDAO : IGenericDAO<CapturasSAT, long>
    {
    }
}
