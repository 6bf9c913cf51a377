/*
 * Declares the service contract for ComisionVentaGeneradaConfiguracion records keyed by int,
 * adding a parameterless call that returns one configuration record.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  public interface IServiciosComisionVentaGeneradaConfiguracion : IGenericServices<ComisionVentaGeneradaConfiguracion,int>
  {
    ComisionVentaGeneradaConfiguracion ObtenerConfiguracion();
  }
}
