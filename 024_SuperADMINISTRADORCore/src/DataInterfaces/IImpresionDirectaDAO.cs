using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ImpresionDirecta entities keyed by long; only the generic operations.
    /// </summary>
    public interface IImpresionDirectaDAO : IGenericDAO<ImpresionDirecta, long>
    {
    }
}
