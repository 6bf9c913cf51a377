using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for Banco entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBancoDAO : IGenericDAO<Banco, int>
    {
    }
}
