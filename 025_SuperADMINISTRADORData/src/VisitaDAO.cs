/*
 * Supplies data access for Visita entities through the generic NHibernate base class; unlike the
 * other classes here, the key is long, not int.
 */
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Data.SqlClient;
using VelleLio.Base;

namespace SuperADMINISTRADOR.Data
{
    public class VisitaDAO : GenericNHibernateDAO<Visita, long>, IVisitaDAO
    {
        #region Constructor

        /// <summary>
        /// Forwards sf to the base constructor unchanged.
        /// </summary>
        public VisitaDAO(
            string sf)
            : base(sf)
        {            
        }

        #endregion
    }
}
