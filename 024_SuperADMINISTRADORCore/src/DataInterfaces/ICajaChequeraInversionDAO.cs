using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CajaChequeraInversion entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICajaChequeraInversionDAO : IGenericDAO<CajaChequeraInversion, int>
    {
    }
}
