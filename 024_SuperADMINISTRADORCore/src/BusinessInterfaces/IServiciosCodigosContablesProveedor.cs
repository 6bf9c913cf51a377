using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  /// <summary>
  /// Esta interfase regula los servicios que están disponibles para CodigosContablesProveedor
  /// </summary>
  public interface IServiciosCodigosContablesProveedor : IGenericServices<CodigosContablesProveedor, int>
  {
    List<CodigosContablesProveedor> ObtenerCodigosContables(int idProveedor);
    /// <summary>
    /// Same string format as the customer version, keyed by supplier.
    /// </summary>
    void GuardarCodigosContables(string Detalles, int idPreveedor);
  }
}
