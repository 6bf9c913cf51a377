/*
 * Supplies data access for TipoMoneda entities keyed by int solely through the generic NHibernate
 * base class, adding no members.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class TipoMonedaDAO : GenericNHibernateDAO<TipoMoneda, int>, ITipoMonedaDAO
    {
        #region Constructor

        /// <summary>
        /// Forwards sf to the base constructor unchanged.
        /// </summary>
        public TipoMonedaDAO(string sf)
            : base(sf)
        {            
        }
        #endregion
    }
}
