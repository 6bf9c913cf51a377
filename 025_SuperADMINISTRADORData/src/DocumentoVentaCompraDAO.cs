/*
 * Deletes one DocumentoVentaCompraDetalle row by Id through NHibernate, on top of the inherited
 * generic data access for DocumentoVentaCompra.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class DocumentoVentaCompraDAO : GenericNHibernateDAO<DocumentoVentaCompra, int>, IDocumentoVentaCompraDAO
    {
        public DocumentoVentaCompraDAO(string sf) : base(sf) { }

        public void EliminarDocumentoVentaCompra(int idDetalle)
        {
            // The bulk HQL delete runs straight against the database and removes at most the
            // single detail row whose Id equals idDetalle.
            _sf.GetCurrentSession().CreateQuery("Delete DocumentoVentaCompraDetalle det where det.Id = " + idDetalle).ExecuteUpdate();
        }

    }
}
