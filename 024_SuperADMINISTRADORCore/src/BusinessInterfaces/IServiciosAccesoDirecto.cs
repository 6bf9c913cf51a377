/*
 * Extends the generic service for AccesoDirecto with a lookup of shortcuts by database name and
 * user id.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAccesoDirecto : IGenericServices<AccesoDirecto, int>
    {
        IList<AccesoDirecto> ObtenerAccesosDirectos(string baseDatosNombre, int idUsuario);
    }
}
