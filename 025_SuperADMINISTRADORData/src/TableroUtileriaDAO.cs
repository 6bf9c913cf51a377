/*
 * Provides TableroUtileria, keyed by int, with the generic NHibernate operations of its base class
 * and no queries of its own.
 */
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public class TableroUtileriaDAO : GenericNHibernateDAO<TableroUtileria, int>, ITableroUtileriaDAO
    {
        #region constructor
        public TableroUtileriaDAO(string sf) : base(sf) { }
        #endregion
    }
}
