using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for cp_RegimenAduanero entities with int keys; every operation comes from
    /// GenericNHibernateDAO.
    /// </summary>
    public class cp_RegimenAduaneroDAO : GenericNHibernateDAO<cp_RegimenAduanero, int>, Icp_RegimenAduaneroDAO
    {
        public cp_RegimenAduaneroDAO(string sf)
            : base(sf)
        {
        }
    }
}
