/*
 * InteresBancario entities keyed by int use only inherited GenericNHibernateDAO members, and the
 * constructor forwards sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class InteresBancarioDAO : GenericNHibernateDAO<InteresBancario, int>, IInteresBancarioDAO
    {
        public InteresBancarioDAO(string sf)
            : base(sf)
        {
        }
    }
}
