using System.Collections.Generic;

namespace VelleLio.Infraestructure.Core.DataInterfaces
{
    /// <summary>
    /// The SL list returns ConsultaGenerica rows instead of Servidor entities.
    /// </summary>
    public interface IServidorDAO
    {
        /// <summary>
        /// Obtiene la lista de servidores
        /// </summary>
        IList<ConsultaGenerica> ObtenerListaServidoresSL();
        /// <summary>
        /// Obtiene la lista de servidores
        /// </summary>
        IList<Servidor> ObtenerListaServidores();
    }
}
