using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  /// <summary>
  /// Esta interfase regula los servicios que están disponibles para CodigosContablesCliente
  /// </summary>
  public interface IServiciosCodigosContablesCliente : IGenericServices<CodigosContablesCliente, int>
  {
    List<CodigosContablesCliente> ObtenerCodigosContables(int idCliente);
    /// <summary>
    /// Detalles carries all the codes for one customer in a single string.
    /// </summary>
    void GuardarCodigosContables(string Detalles, int idCliente);
  }
}
