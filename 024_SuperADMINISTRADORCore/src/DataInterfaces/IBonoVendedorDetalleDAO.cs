using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BonoVendedorDetalle entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBonoVendedorDetalleDAO : IGenericDAO<BonoVendedorDetalle, int>
    {
    }
}
