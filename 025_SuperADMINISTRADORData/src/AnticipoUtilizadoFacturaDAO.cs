/*
 * Data-access class for AnticipoUtilizadoFactura entities with int keys. It only adds a
 * constructor that hands its string argument to the generic NHibernate DAO base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class AnticipoUtilizadoFacturaDAO : GenericNHibernateDAO<AnticipoUtilizadoFactura, int>,  IAnticipoUtilizadoFacturaDAO
    {
        public AnticipoUtilizadoFacturaDAO(string sf) : base(sf) { }
    }
}
