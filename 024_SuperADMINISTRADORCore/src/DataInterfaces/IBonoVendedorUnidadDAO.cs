using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoVendedorUnidad entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoVendedorUnidadDAO : IGenericDAO<BonoVendedorUnidad, int>
    {
    }
}
