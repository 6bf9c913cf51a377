/*
 * Declares the service contract for Comision records keyed by int, adding a call that builds a
 * Comision from a json string, a database name and a UsuarioDTO, and a detail report returning a
 * string.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
  public interface IServiciosComision : IGenericServices<Comision, int>
  {
    Comision ObtenerComision(string json,string strDatabase,UsuarioDTO u);

    string ObtenerComisionesDetalle(rptComisionesDetalleUI parametros);
  }
}
