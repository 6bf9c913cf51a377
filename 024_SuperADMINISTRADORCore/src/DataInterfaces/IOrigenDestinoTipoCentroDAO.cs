using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for OrigenDestinoTipoCentro entities keyed by int; only the generic operations.
    /// </summary>
    public interface IOrigenDestinoTipoCentroDAO : IGenericDAO<OrigenDestinoTipoCentro, int>
    {
    }
}
