using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    /// <summary>
    /// Data access for CambioCuentaVenta entities keyed by int; only the generic operations.
    /// </summary>
    public interface ICambioCuentaVentaDAO : IGenericDAO<CambioCuentaVenta, int>
    {
    }
}
