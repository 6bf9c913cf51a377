/*
 * Declares services for TipoDocumento keyed by int, adding one list by company, branch and user.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosTipoDocumento:VelleLio.Infraestructure.Core.BusinessInterfaces.IGenericServices<TipoDocumento, int>
    {
        IList<TipoDocumento> ObtenerTiposdeComprobantesMovil(int idEmpresa, int idSucursal, int idUsuario);
    }
}
