using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ImpuestoTipo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IImpuestoTipoDAO : IGenericDAO<ImpuestoTipo, int>
    {
    }
}
