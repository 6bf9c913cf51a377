/*
 * Data access for TipoEntregaProveedor entities with int keys. Its only member is a constructor
 * that passes its string to the generic NHibernate base.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using NHibernate.Transform;
using NHibernate;
using NHibernate.SqlCommand;

namespace SuperADMINISTRADOR.Data
{
    public class TipoEntregaProveedorDAO : GenericNHibernateDAO<TipoEntregaProveedor, int>, ITipoEntregaProveedorDAO
    {
        public TipoEntregaProveedorDAO(string sf) : base(sf) { }
    }
}
