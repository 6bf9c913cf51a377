/*
 * Declares data access for Especial entities keyed by int, relying only on the generic NHibernate
 * base class.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class EspecialDAO : GenericNHibernateDAO<Especial, int>, IEspecialDAO
    {
        #region Constructor

        /// <summary>
        /// Forwards sf to the base constructor unchanged.
        /// </summary>
        public EspecialDAO(string sf)
            : base(sf)
        {            
        }
        #endregion

    }
}
