using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  /// <summary>
  /// Esta interfase regula los servicios que están disponibles para ClasificacionProductosSucursal
  /// </summary>
  public interface IServiciosClasificacionProductosSucursal : IGenericServices<ClasificacionProductosSucursal, int>
  {
    /// <summary>
    /// Parameters are resolved per company, branch and article, and can yield several rows.
    /// </summary>
    List<ClasificacionProductosSucursal> ObtenerParametrosClasificacionPorArticuloSucursal(int idEmpresa,
      int idSucursal, int idArticulo);
  }
}
