/*
 * Gives cp_FiguraTransporte entities generic data access by inheriting GenericNHibernateDAO keyed
 * by int, with no queries of its own.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class cp_FiguraTransporteDAO : GenericNHibernateDAO<cp_FiguraTransporte, int>, Icp_FiguraTransporteDAO
    {
        public cp_FiguraTransporteDAO(string sf)
            : base(sf)
        {

        }
        
    }
}
