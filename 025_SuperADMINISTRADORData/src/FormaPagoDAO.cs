/*
 * Gives FormaPago entities, keyed by int, the inherited generic NHibernate data-access operations,
 * with nothing added.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;

    public class FormaPagoDAO : GenericNHibernateDAO<FormaPago, int>, IFormaPagoDAO
    {
        public FormaPagoDAO(string sf) : base(sf)
        {
        }
    }
}
