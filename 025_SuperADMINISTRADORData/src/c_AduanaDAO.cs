using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for c_Aduana entities with int keys; every operation comes from
    /// GenericNHibernateDAO.
    /// </summary>
    public class c_AduanaDAO : GenericNHibernateDAO<c_Aduana, int>, Ic_AduanaDAO
    {
        public c_AduanaDAO(string sf)
            : base(sf)
        {
        }
    }
}
