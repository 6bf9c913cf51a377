/*
 * Looks up SerieArticuloServicioProceso records by company, branch, inventory account, article and
 * related keys, using NHibernate criteria on the current session. ObtenerSerieEnProceso and
 * ObtenerArticuloSerieEnProceso always require their core ids, while
 * ObtenerSerieArticuloServicioProcesoPorArticuloUsuario treats every id as optional.
 */
namespace SuperADMINISTRADOR.Data
{
    using VelleLio.Infraestructure.Data;
    using NHibernate;
    using NHibernate.Criterion;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System.Collections;
    using System.Collections.Generic;

    public class SerieArticuloServicioProcesoDAO : GenericNHibernateDAO<SerieArticuloServicioProceso, int>, ISerieArticuloServicioProcesoDAO
    {
        public SerieArticuloServicioProcesoDAO(string sf) : base(sf)
        {
        }

        public IList<SerieArticuloServicioProceso> ObtenerSerieEnProceso(int idEmp, int idSuc, int idCtaInv, long idArticulo)
        {
            // All four ids must match; a zero id is compared as is rather than ignored.
            ICriteria criteria = base._sf.GetCurrentSession().CreateCriteria(typeof(SerieArticuloServicioProceso)).Add(Restrictions.Eq("Empresa.Id", idEmp)).Add(Restrictions.Eq("Sucursal.Id", idSuc)).Add(Restrictions.Eq("CuentaInventario.Id", idCtaInv)).Add(Restrictions.Eq("Articulo.Id", idArticulo));
            return criteria.List<SerieArticuloServicioProceso>();
        }

        public SerieArticuloServicioProceso ObtenerArticuloSerieEnProceso(int idEmp, int idSuc, int idTipoComprobante, int idCuentaInve, long idArticulo, int orden, string Serie, int idUsuario)
        {
            // Empresa, Sucursal, CuentaInventario, Articulo, Orden and Usuario always filter;
            // TipoComprobante applies only above zero and Serie only when non-empty. UniqueResult
            // returns null when nothing matches and throws when several rows match.
            ICriteria criteria = base._sf.GetCurrentSession().CreateCriteria(typeof(SerieArticuloServicioProceso)).Add(Restrictions.Eq("Empresa.Id", idEmp)).Add(Restrictions.Eq("Sucursal.Id", idSuc)).Add(Restrictions.Eq("CuentaInventario.Id", idCuentaInve)).Add(Restrictions.Eq("Articulo.Id", idArticulo)).Add(Restrictions.Eq("Orden", orden)).Add(Restrictions.Eq("Usuario.Id", idUsuario));
            if (idTipoComprobante > 0)
            {
                criteria.Add(Restrictions.Eq("TipoComprobante.Id", idTipoComprobante));
            }
            if (!string.IsNullOrEmpty(Serie))
            {
                criteria.Add(Restrictions.Eq("Serie", Serie));
            }
            return (SerieArticuloServicioProceso) criteria.UniqueResult();
        }

        /// <summary>
        /// Each filter is added only for a positive value, so zero or a negative number means any;
        /// idEmp 3 with every other id 0 returns all records of company 3, and all zeros return the
        /// whole table.
        /// </summary>
        public IList<SerieArticuloServicioProceso> ObtenerSerieArticuloServicioProcesoPorArticuloUsuario(int idEmp, int idSuc, long idArticulo, int orden, int idCuentaInventario, int idUsuario)
        {
            ICriteria criteria = base._sf.GetCurrentSession().CreateCriteria(typeof(SerieArticuloServicioProceso));
            if (orden > 0)
            {
                criteria.Add(Restrictions.Eq("Orden", orden));
            }
            if (idEmp > 0)
            {
                criteria.Add(Restrictions.Eq("Empresa.Id", idEmp));
            }
            if (idSuc > 0)
            {
                criteria.Add(Restrictions.Eq("Sucursal.Id", idSuc));
            }
            if (idArticulo > 0L)
            {
                criteria.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            }
            if (idCuentaInventario > 0)
            {
                criteria.Add(Restrictions.Eq("CuentaInventario.Id", idCuentaInventario));
            }
            if (idUsuario > 0)
            {
                criteria.Add(Restrictions.Eq("Usuario.Id", idUsuario));
            }
            return criteria.List<SerieArticuloServicioProceso>();
        }
    }
}
