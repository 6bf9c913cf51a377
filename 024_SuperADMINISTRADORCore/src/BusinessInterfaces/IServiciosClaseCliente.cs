using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  /// <summary>
  /// Esta interfase regula los servicios que están disponibles para ClaseCliente
  /// </summary>
  public interface IServiciosClaseCliente : IGenericServices<ClaseCliente, int>
  {
    /// <summary>
    /// Takes a class key as a string and returns an int.
    /// </summary>
    int ObtenerClaseClientePorClave(string clave);
  }
}
