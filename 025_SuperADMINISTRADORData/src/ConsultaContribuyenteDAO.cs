/*
 * ConsultaContribuyente access, keyed by int, is entirely inherited from GenericNHibernateDAO; the
 * empty constructor body means sf reaches only the base constructor.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ConsultaContribuyenteDAO : GenericNHibernateDAO<ConsultaContribuyente, int>, IConsultaContribuyenteDAO
    {
        public ConsultaContribuyenteDAO(string sf)
            : base(sf)
        {

        }
    }
}
