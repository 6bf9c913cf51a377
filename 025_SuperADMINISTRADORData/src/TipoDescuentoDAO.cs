/*
 * Supplies data access for TipoDescuento entities keyed by int solely through the generic
 * NHibernate base class, adding no members.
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
    public class TipoDescuentoDAO : GenericNHibernateDAO<TipoDescuento, int>, ITipoDescuentoDAO
    {
        #region Constructor

        /// <summary>
        /// Forwards sf to the base constructor unchanged.
        /// </summary>
        public TipoDescuentoDAO(string sf)
            : base(sf)
        {            
        }
        #endregion
    }
}
