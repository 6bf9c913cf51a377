using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for c_Pais entities with int keys, all inherited from GenericNHibernateDAO.
    /// </summary>
    public class c_PaisDAO : GenericNHibernateDAO<c_Pais, int>, Ic_PaisDAO
    {
        public c_PaisDAO(string sf)
            : base(sf)
        {
        }
    }
}
