/*
 * Gives cp_Contenedor entities, keyed by int, the inherited GenericNHibernateDAO operations via
 * Icp_ContenedorDAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class cp_ContenedorDAO : VelleLio.Infraestructure.Data.GenericNHibernateDAO<cp_Contenedor, int>, Icp_ContenedorDAO
    {
        public cp_ContenedorDAO(string sf) : base(sf){}
    }
}
