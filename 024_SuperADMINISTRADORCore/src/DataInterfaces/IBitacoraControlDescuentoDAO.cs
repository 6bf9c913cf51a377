using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for BitacoraControlDescuento entities keyed by int; only the generic operations.
    /// </summary>
    public interface IBitacoraControlDescuentoDAO : IGenericDAO<BitacoraControlDescuento, int>
    {
    }
}
