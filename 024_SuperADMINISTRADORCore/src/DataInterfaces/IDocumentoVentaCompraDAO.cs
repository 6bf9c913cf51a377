/*
 * Declares data access for DocumentoVentaCompra, adding a deletion that takes an int idDetalle.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IDocumentoVentaCompraDAO : IGenericDAO<DocumentoVentaCompra, int>
    {
        void EliminarDocumentoVentaCompra(int idDetalle);
    }
}
