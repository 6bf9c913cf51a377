/*
 * Adds no queries of its own; AddendaBrinovoAriba entities keyed by int are handled entirely by
 * the generic NHibernate base class it extends.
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
    public class AddendaBrinovoAribaDAO : GenericNHibernateDAO<AddendaBrinovoAriba, int>, IAddendaBrinovoAribaDAO
    {
        #region Constructor

        /// <summary>
        /// Hands the string unchanged to the base constructor.
        /// </summary>
        public AddendaBrinovoAribaDAO(string sf)
            : base(sf)
        {
           
        }
        #endregion
    }
}
