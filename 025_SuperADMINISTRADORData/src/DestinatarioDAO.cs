/*
 * Gives Destinatario entities generic data access by inheriting GenericNHibernateDAO keyed by int,
 * passing the constructor string to its base.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class DestinatarioDAO : GenericNHibernateDAO<Destinatario, int>, IDestinatarioDAO
    {
        public DestinatarioDAO(string sf)
            : base(sf)
        {

        }


    }
}
