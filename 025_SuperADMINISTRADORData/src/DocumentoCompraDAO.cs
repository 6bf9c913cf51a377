/*
 * Despite its name, this DAO is bound to the TipoComprobanteCompra entity with an int key,
 * inheriting all of its operations.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class DocumentoCompraDAO : GenericNHibernateDAO<TipoComprobanteCompra, int>, IDocumentoCompraDAO
    {
        public DocumentoCompraDAO(string sf) : base(sf) { }
    }
}
