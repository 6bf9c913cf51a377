/*
 * Data-access class for RutaPlataforma entities keyed by int. It has just a constructor passing
 * its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class RutaPlataformaDAO : GenericNHibernateDAO<RutaPlataforma, int>,  IRutaPlataformaDAO
    {
        public RutaPlataformaDAO(string sf) : base(sf) { }
    }
}
