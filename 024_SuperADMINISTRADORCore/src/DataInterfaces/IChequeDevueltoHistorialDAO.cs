using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ChequeDevueltoHistorial entities keyed by int; only the generic operations.
    /// </summary>
    public interface IChequeDevueltoHistorialDAO : IGenericDAO<ChequeDevueltoHistorial, int>
    {
    }
}
