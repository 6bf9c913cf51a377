/*
 * DAO for Contacto keyed by int; all of its behaviour comes from GenericNHibernateDAO via a
 * forwarding constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ContactoDAO : GenericNHibernateDAO<Contacto, int>, IContactoDAO
    {
        public ContactoDAO(string sf) : base(sf) { }
    }
}
