/*
 * Supplies data access for EspecialArticulo entities keyed by int purely through the generic
 * NHibernate base class; no members are added here.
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
    public class EspecialArticuloDAO : GenericNHibernateDAO<EspecialArticulo, int>, IEspecialArticuloDAO
    {
        #region Constructor

        /// <summary>
        /// Forwards sf to the base constructor unchanged.
        /// </summary>
        public EspecialArticuloDAO(string sf)
            : base(sf)
        {           
        }
        #endregion
    }
}
