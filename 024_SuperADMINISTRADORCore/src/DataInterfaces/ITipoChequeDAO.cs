using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for TipoCheque entities keyed by int; only the generic operations.
    /// </summary>
    public interface ITipoChequeDAO : IGenericDAO<TipoCheque, int>
    {
    }
}
