/*
 * Gives Tractor records with int keys the generic NHibernate data access; the constructor only
 * forwards its string to the base.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Linq;
using NHibernate.Transform;
using NHibernate.Persister.Entity;

namespace SuperADMINISTRADOR.Data
{
    public class TractorDAO:GenericNHibernateDAO<Core.Tractor,int>,ITractorDAO
    {
        public TractorDAO(string sf)
            : base(sf) { }
    }
}
