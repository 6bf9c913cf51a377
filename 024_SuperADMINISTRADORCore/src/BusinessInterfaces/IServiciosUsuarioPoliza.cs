/*
 * Declares the service for UsuarioPoliza entities keyed by int, adding one query that returns them
 * as a List.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosUsuarioPoliza :
         IGenericServices<UsuarioPoliza, int>
    {
        List<UsuarioPoliza> ObtenerTodosUsuarios();
    }
}
