/*
 * Declares the service contract for ComisionEntrega records keyed by int, adding a lookup by
 * company and branch and a parameterless call returning one record.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  public interface IServiciosComisionEntrega : IGenericServices<ComisionEntrega, int>
  {
    ComisionEntrega BuscarComisionEntrega(int idEmpresa, int idSucursal);
    ComisionEntrega BuscarUltimaComisionEntrega();
  }
}
