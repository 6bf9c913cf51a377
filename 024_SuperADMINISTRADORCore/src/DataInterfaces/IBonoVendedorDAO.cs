using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoVendedor entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoVendedorDAO : IGenericDAO<BonoVendedor, int>
    {
    }
}
