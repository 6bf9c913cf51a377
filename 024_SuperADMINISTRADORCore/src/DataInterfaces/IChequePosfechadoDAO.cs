using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for ChequePosfechado entities keyed by long; only the generic operations.
    /// </summary>
    public interface IChequePosfechadoDAO : IGenericDAO<ChequePosfechado, long>
    {
    }
}
