/*
 * Data-access class for CategoriaAseguradora entities keyed by int. It has only a constructor
 * passing its string argument to the generic base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class CategoriaAseguradoraDAO : GenericNHibernateDAO<CategoriaAseguradora, int>,  ICategoriaAseguradoraDAO
    {
        public CategoriaAseguradoraDAO(string sf) : base(sf) { }
    }
}
