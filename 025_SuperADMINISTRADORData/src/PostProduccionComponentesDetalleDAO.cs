/*
 * Loads the component-detail rows that belong to one post-production record, using an HQL join on
 * the parent's id, and returns a typed list.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using System.Collections;
using NHibernate.Transform;
using System.Data;
using NHibernate.SqlCommand;


namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Keeps the generic NHibernate DAO's create, read, update and delete operations and adds one
    /// query, which runs in the current session of the session factory passed to the constructor.
    /// </summary>
    public class PostProduccionComponentesDetalleDAO : GenericNHibernateDAO<PostProduccionComponentesDetalle, int>, IPostProduccionComponentesDetalleDAO
    {
        #region Constructor

        public PostProduccionComponentesDetalleDAO(string sf)
            : base(sf)
        {
        }

        #endregion

        /// <summary>
        /// Returns an empty list rather than null when the post-production record has no component
        /// rows, so callers can loop over the result without a null check.
        /// </summary>
        public List<PostProduccionComponentesDetalle> ObtenerDetalledeComponentes(long idPostProduccion)
        {
            IList lista = null;
            string queryString = "select ppd from PostProduccionComponentesDetalle ppd inner join ppd.PostProduccion pp where pp.Id = " + idPostProduccion;

            lista = _sf.GetCurrentSession().CreateQuery(queryString).List();
            
            if (lista.Count > 0)
            {
                return lista.Cast<PostProduccionComponentesDetalle>().ToList();
            }

            return new List<PostProduccionComponentesDetalle>();
        }
    }
}
