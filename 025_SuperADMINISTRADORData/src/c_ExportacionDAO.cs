/*
 * Data-access class for c_Exportacion entities keyed by int. All behaviour is inherited from
 * GenericNHibernateDAO, and sf goes to the base constructor.
 */
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class c_ExportacionDAO : GenericNHibernateDAO<c_Exportacion, int>, Ic_ExportacionDAO
    {
        public c_ExportacionDAO(string sf)
            : base(sf)
        {

        }
    }
}
