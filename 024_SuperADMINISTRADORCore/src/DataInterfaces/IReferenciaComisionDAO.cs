using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReferenciaComision entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReferenciaComisionDAO : IGenericDAO<ReferenciaComision, int>
    {
    }
}
