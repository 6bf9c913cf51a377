/*
 * Data-access class for BonoVendedor entities with int keys. Its only member is a constructor
 * forwarding the string argument to the base.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class BonoVendedorDAO : GenericNHibernateDAO<BonoVendedor, int>,  IBonoVendedorDAO
    {
        public BonoVendedorDAO(string sf) : base(sf) { }
    }
}
