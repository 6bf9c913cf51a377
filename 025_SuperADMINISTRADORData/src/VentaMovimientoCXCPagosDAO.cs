/*
 * DAO for VentaMovimientoCXCPagos keyed by long, adding three lookups. One loads a record by id
 * with HQL, one finds a single record by company, branch, series and folio through Criteria, and
 * one returns the earliest matching Venta id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Transform;

namespace SuperADMINISTRADOR.Data
{
    public class VentaMovimientoCXCPagosDAO : GenericNHibernateDAO<VentaMovimientoCXCPagos,long>, IVentaMovimientoCXCPagosDAO
    {
        private ISession db;

        public VentaMovimientoCXCPagosDAO(string sf) : base(sf) { }

        public VentaMovimientoCXCPagos ObtenerVentaComoPagos(long idVenta)
        {
            db = this._sf.GetCurrentSession();
            // The id is bound as a named parameter rather than concatenated into the query.
            string hql = "from VentaMovimientoCXCPagos where Id = :IdVenta";
           return  (VentaMovimientoCXCPagos)FindObjectByQuery(hql, new string[] { "IdVenta" }, new object[] { idVenta });
        }

        public VentaMovimientoCXCPagos BuscarVentaPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio)
        {
            // Folio goes through an In restriction holding a single value, so it behaves as
            // equality.
            ICriteria query = this._sf.GetCurrentSession().CreateCriteria(typeof(VentaMovimientoCXCPagos)).Add(Restrictions.In("Folio", new long[] { folio })).
                Add(Restrictions.Eq("Empresa", empresa)).Add(Restrictions.Eq("Sucursal", sucursal));
            if (string.IsNullOrEmpty(serie))
            {
                // A missing series matches rows whose Serie is either an empty string or null.
                query.Add(Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie")));
            }
            else
            {
                query.Add(Restrictions.Eq("Serie", serie));
            }
            // Records with a negative Total are excluded.
            query.Add(Restrictions.Ge("Total",decimal.Parse("0")));
            // UniqueResult yields null when nothing matches and throws if more than one row
            // survives the filters.
            return (VentaMovimientoCXCPagos)query.UniqueResult();
        }

        /// <summary>
        /// Queries Venta rather than VentaMovimientoCXCPagos, and an empty series here matches only
        /// a null Serie, not an empty string. Numeric ids are formatted into the HQL text, while
        /// the series is bound as a parameter.
        /// </summary>
        public long BuscarIdVentaPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio)
        {
            string query = "";
            if (!string.IsNullOrEmpty((serie))) 
            {
                query = string.Format("select v.Id from Venta v where v.Empresa.Id = {0} and v.Sucursal.Id = {1} and v.Serie = :Serie and v.Folio = {2} order by v.FechaEmision asc", empresa, sucursal, folio);
            }
            else
            {
                query = string.Format("select v.Id from Venta v where v.Empresa.Id = {0} and v.Sucursal.Id = {1} and v.Serie is null and v.Folio = {2} order by v.FechaEmision asc", empresa , sucursal , folio);
            }
            IQuery consulta = _sf.GetCurrentSession().CreateQuery(query);
            if (!string.IsNullOrEmpty((serie)))
            {
                consulta.SetString("Serie", serie);
            }
            // Ordering by FechaEmision ascending and taking one row returns the earliest sale; if
            // none is found, the method returns 0.
            IList ids = consulta.SetMaxResults(1).List();
            if (ids == null) { return 0; }
            if (ids.Count > 0) { return (Int64)ids[0]; }
            return 0;
        }

    }
}
