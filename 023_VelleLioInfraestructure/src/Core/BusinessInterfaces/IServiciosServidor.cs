/*
 * Declares two server-list lookups, one returning ConsultaGenerica rows and the other Servidor
 * entities.
 */
using System.Collections.Generic;
using System.Web;

namespace VelleLio.Infraestructure.Core.BusinessInterfaces
{
    public interface IServiciosServidor
    {
        IList<ConsultaGenerica> ObtenerListaServidoresSL();

        IList<Servidor> ObtenerListaServidores();
    }
}
