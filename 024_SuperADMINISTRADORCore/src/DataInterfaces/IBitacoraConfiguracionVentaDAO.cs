using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BitacoraConfiguracionVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBitacoraConfiguracionVentaDAO : IGenericDAO<BitacoraConfiguracionVenta, int>
    {
    }
}
