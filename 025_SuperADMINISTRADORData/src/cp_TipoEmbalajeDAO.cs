/*
 * Inherited GenericNHibernateDAO members serve int-keyed cp_TipoEmbalaje; the constructor forwards
 * sf unchanged and the class declares no state.
 */
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class cp_TipoEmbalajeDAO : GenericNHibernateDAO<cp_TipoEmbalaje, int>, Icp_TipoEmbalajeDAO
    {
        public cp_TipoEmbalajeDAO(string sf)
            : base(sf)
        {
        }
    }
}
