using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Models;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using NHibernate.Transform;
using NHibernate;
using NHibernate.SqlCommand;
using VelleLio.Base.Traslators.Extensions.DataBase;

namespace SuperADMINISTRADOR.Data
{
    public class TipoEntregaProveedorDAO : GenericNHibernateDAO<TipoEntregaProveedor, int>, ITipoEntregaProveedorDAO
    {
        public TipoEntregaProveedorDAO(string sf) : base(sf) { }
    }
}
