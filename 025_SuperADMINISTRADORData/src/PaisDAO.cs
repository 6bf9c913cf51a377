using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Linq.Expressions;
using NHibernate.Linq;
using NHibernate;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// DAO for Pais keyed by int, with no extra members.
    /// </summary>
    public class PaisDAO : GenericNHibernateDAO<Pais, int>, IPaisDAO
    {
        public PaisDAO(string sf)
            : base(sf)
        {
 
        }
    }
}
