/*
 * Data-access class for CompraPago entities keyed by int. It has only a constructor that forwards
 * its string argument to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CompraPagoDAO : GenericNHibernateDAO<CompraPago, int>,  ICompraPagoDAO
    {
        public CompraPagoDAO(string sf) : base(sf) { }
    }
}
