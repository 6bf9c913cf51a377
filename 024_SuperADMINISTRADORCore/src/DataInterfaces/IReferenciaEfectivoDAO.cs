using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ReferenciaEfectivo entities keyed by int; only the generic operations.
    /// </summary>
    public interface IReferenciaEfectivoDAO : IGenericDAO<ReferenciaEfectivo, int>
    {
    }
}
