/*
 * Supplies data access for TipoClaseEmpresa entities keyed by int solely through the generic
 * NHibernate base class, with no members added.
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
    public class TipoClaseEmpresaDAO : GenericNHibernateDAO<TipoClaseEmpresa, int>, ITipoClaseEmpresaDAO
    {
        #region Constructor

        /// <summary>
        /// Forwards sf to the base constructor unchanged.
        /// </summary>
        public TipoClaseEmpresaDAO(string sf)
            : base(sf)
        {           
        }
        #endregion
    }
}
