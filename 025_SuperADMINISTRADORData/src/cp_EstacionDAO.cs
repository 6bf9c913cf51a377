/*
 * Maps int-keyed cp_Estacion onto the inherited GenericNHibernateDAO operations, with a
 * constructor that only passes sf to the base.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class cp_EstacionDAO : GenericNHibernateDAO<cp_Estacion, int>, Icp_EstacionDAO
    {
        public cp_EstacionDAO(string sf)
            : base(sf)
        {
        }
    }
}
