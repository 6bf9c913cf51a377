/*
 * Data-access contract for ArticuloCliente records keyed by long, linking client ids with articles
 * and client-side article keys.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IArticuloClienteDAO : IGenericDAO<ArticuloCliente, long>
    {
        /// <summary>
        /// Maps a client's own article key to the ArticuloServicio entity.
        /// </summary>
        ArticuloServicio ObtenerArticulo(int idCliente, string claveArticuloCliente);
        IList<ArticuloCliente> ObtenerArticuloCliente(int idCliente, int idArticulo);
        string ObtenerClaveArticuloCliente(int idCliente, string claveArticulo);
        /// <summary>
        /// Returns a bool despite the Obtener name.
        /// </summary>
        bool ObteneridCliente(int idCliente, int idArticulo);
    }
}
