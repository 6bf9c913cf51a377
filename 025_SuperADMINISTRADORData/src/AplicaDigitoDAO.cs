/*
 * Data access object for AplicaDigito entities keyed by int; it adds nothing beyond the generic
 * NHibernate base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
namespace SuperADMINISTRADOR.Data
{
    public class AplicaDigitoDAO : GenericNHibernateDAO<AplicaDigito, int>, IAplicaDigitoDAO
    {
        public AplicaDigitoDAO(string sf) : base(sf)
        { 
        }
    }
}
