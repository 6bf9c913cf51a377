/*
 * Data-access contract for ArticuloProveedor records keyed by long, the supplier counterpart of
 * the client article contract.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IArticuloProveedorDAO : IGenericDAO<ArticuloProveedor, long>
    {
        /// <summary>
        /// Returns an ArticuloDTO, whereas the client version returns ArticuloServicio.
        /// </summary>
        ArticuloDTO ObtenerArticulo(int idProveedor, string claveArticuloProveedor);
        IList<ArticuloProveedor> ObtenerArticuloProveedor(int idProveedor, int idArticulo);
        string ObtenerClaveArticuloProveedor(int idProveedor, string claveArticulo);
        /// <summary>
        /// Returns a bool despite the Obtener name.
        /// </summary>
        bool ObteneridProveedor(int idProveedor, int idArticulo);
    }
}
