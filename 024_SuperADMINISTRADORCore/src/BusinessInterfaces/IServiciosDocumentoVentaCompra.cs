/*
 * Declares the contract for DocumentoVentaCompra keyed by int, storing and fetching documents
 * attached to a voucher, plus deleting a detail row.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosDocumentoVentaCompra : IGenericServices<DocumentoVentaCompra, int>
    {
       /// <summary>
       /// A single call saves or updates, using idDocumento, and takes the file as a PostedFile.
       /// </summary>
       void GuardarActualizarDocumentoVentaCompra(long idComprobante, int   tipo, string comentario, int idUsuario, PostedFile doc, int idDocumento);
       DocumentoVentaCompra ObtenerDocumentosPorIdComprobante(long idComprobante, int tipo);
       void EliminarDocumentoVentaCompra(int idDetalle);
    }
}
