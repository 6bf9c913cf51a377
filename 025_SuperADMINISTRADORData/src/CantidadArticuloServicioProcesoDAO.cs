/*
 * Looks up CantidadArticuloServicioProceso rows with NHibernate criteria built on the current
 * session. Rows are matched on company, branch, inventory account and article, and, depending on
 * the method, also on order, user, document type and quantity. Every restriction added to a
 * criteria is combined with AND. Two methods return lists, while ObtenerArticuloCantidadEnProceso
 * expects at most one match.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Criterion;
using System.Collections;
using System.Security.Cryptography;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class CantidadArticuloServicioProcesoDAO : GenericNHibernateDAO<CantidadArticuloServicioProceso, int>, ICantidadArticuloServicioProcesoDAO
    {
        #region Constructor

        public CantidadArticuloServicioProcesoDAO(string sf)
            : base(sf)
        {           
        }
        #endregion

        #region ICantidadArticuloServicioProcesoDAO Members

        /// <summary>
        /// All four ids are always applied, so a zero id is not skipped here and matches only rows
        /// whose related id is zero.
        /// </summary>
        public IList<CantidadArticuloServicioProceso> ObtenerCantidadEnProceso(int idEmp, int idSuc, int idCtaInv
            , long idArticulo)
        {
            ICriteria c = this._sf.GetCurrentSession().CreateCriteria(typeof(CantidadArticuloServicioProceso));
            // Paths such as "Empresa.Id" compare the id of the associated entity.
            c.Add(Restrictions.Eq("Empresa.Id", idEmp));
            c.Add(Restrictions.Eq("Sucursal.Id", idSuc));            
            c.Add(Restrictions.Eq("CuentaInventario.Id", idCtaInv));
            c.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            return c.List<CantidadArticuloServicioProceso>();
        }

        /// <summary>
        /// Company, branch, inventory account, article, order and user are always required;
        /// document type and quantity narrow the search only when they are given.
        /// </summary>
        public CantidadArticuloServicioProceso ObtenerArticuloCantidadEnProceso(int idEmp, int idSuc, int idTipoComprobante
            , int idCuentaInve, long idArticulo, int orden, decimal? cantidad, int idUsuario)
        {
            ICriteria c = this._sf.GetCurrentSession().CreateCriteria(typeof(CantidadArticuloServicioProceso));
            c.Add(Restrictions.Eq("Empresa.Id", idEmp));
            c.Add(Restrictions.Eq("Sucursal.Id", idSuc));            
            c.Add(Restrictions.Eq("CuentaInventario.Id", idCuentaInve));
            c.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            c.Add(Restrictions.Eq("Orden", orden));
            c.Add(Restrictions.Eq("Usuario.Id", idUsuario));
            // A type of 0 or less leaves the document type unrestricted.
            if (idTipoComprobante > 0)
            {
                c.Add(Restrictions.Eq("TipoComprobante.Id", idTipoComprobante));
            }            
            // A null, zero or negative quantity skips this filter, so cantidad 0 also matches a
            // row that holds 5.
            if (cantidad != null && cantidad.Value > 0)
            {
                c.Add(Restrictions.Eq("Cantidad", cantidad));
            }            
            // UniqueResult gives null when nothing matches and throws when more than one row does;
            // the as cast yields null for any other type.
            return c.UniqueResult() as CantidadArticuloServicioProceso;
        }

        /// <summary>
        /// Every parameter is optional: a value of 0 or less drops its restriction, so a call with
        /// all zeros returns every row in the table.
        /// </summary>
        public IList<CantidadArticuloServicioProceso> ObtenerCantidadArticuloServicioProcesoPorArticuloUsuario(int idEmp, int idSuc
            , long idArticulo, int orden, int idCuentaInventario, int idUsuario)
        {
            ICriteria c = this._sf.GetCurrentSession().CreateCriteria(typeof(CantidadArticuloServicioProceso));
            if (orden > 0)
            {
                c.Add(Restrictions.Eq("Orden", orden));
            }
            if (idEmp > 0)
            {
                c.Add(Restrictions.Eq("Empresa.Id", idEmp));
            }
            if (idSuc > 0)
            {
                c.Add(Restrictions.Eq("Sucursal.Id", idSuc));
            }
            if (idArticulo > 0)
            {
                c.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            }
            if (idCuentaInventario > 0)
            {
                c.Add(Restrictions.Eq("CuentaInventario.Id", idCuentaInventario));
            }
            if (idUsuario > 0)
            {
                c.Add(Restrictions.Eq("Usuario.Id", idUsuario));
            }
            return c.List<CantidadArticuloServicioProceso>();
        }

        #endregion
    }
}
