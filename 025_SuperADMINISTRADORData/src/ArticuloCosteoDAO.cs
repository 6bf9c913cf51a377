/*
 * Reads inventory costing rows (ArticuloCosteo) through NHibernate for one article or for wide
 * filter sets. Each query builds an ICriteria on the current session of the factory handed to the
 * constructor, adds only the restrictions whose inputs are set, and ends in a shared base helper.
 * The first method differs: it turns its criteria into text and embeds that in an HQL query
 * listing distinct years. Comma-style or range filters are handed to GenerarExpressionRangos,
 * which adds its restrictions to the same criteria object.
 */
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System;
using System.Resources;

namespace SuperADMINISTRADOR.Data
{
    public partial class ArticuloCosteoDAO : GenericNHibernateDAO<ArticuloCosteo, long>, IArticuloCosteoDAO
    {
        /// <summary>
        /// The string goes straight to the generic base DAO, and every query here later reads it
        /// back as _sf to open criteria on the current session.
        /// </summary>
        public ArticuloCosteoDAO(string sf) : base(sf)
        {
        }

        /// <summary>
        /// Returns the distinct years of the matching rows; a null query result gives an empty list
        /// instead of null.
        /// </summary>
        public List<object> ObtenerListadeAniosConsultaPorArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            criteria.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            criteria.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));
            // Zero means no inventory-account filter, so all accounts of the company and branch
            // count.
            if (idCuentaInventario != 0)
            {
                criteria.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));
            }

            criteria.Add(Restrictions.Eq("Articulo.Id", idArticulo));

            // The criteria is never executed. Only its string form is used, placed after "where"
            // in the HQL below.
            string filtros = criteria.ToString();


            string filters = "where  ";

            if (!string.IsNullOrEmpty(filtros))
            {
                filters += filtros;
            }

            string hql = "select DISTINCT " +
                         " year(AC.Fecha) as Year from ArticuloCosteo AS AC " + filters+ " order by year(AC.Fecha) as Year "; 

            // FindObjectsByQuery's result is cast to ArrayList, so any other collection type would
            // throw InvalidCastException here.
            ArrayList retVal = (ArrayList)FindObjectsByQuery(hql, 1);
            List<object> listaF = new List<object>();
            if (retVal != null)
            {
                foreach (object r in retVal)
                {
                    listaF.Add(r);
                }
            }
            return listaF;
        }
        /// <summary>
        /// Every argument after idArticulo is optional. Empty strings, zeros and null dates leave
        /// the matching filter out, and all added restrictions must hold together.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorArticulo(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo,
        bool asc = true, int anio = 0, DateTime? fechaInicial = null, DateTime? fechaFinal = null, string conceptosES = "", string cantidad = "", string costo = "", string origenDestino = "")
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));
            criteria.Add(Restrictions.Eq("IdEmpresa.Id", idEmpresa));
            criteria.Add(Restrictions.Eq("IdSucursal.Id", idSucursal));
            if (idCuentaInventario != 0)
            {
                criteria.Add(Restrictions.Eq("IdCuentaInventario.Id", idCuentaInventario));
            }
            // Unlike the years query, an article id of zero drops the article filter and returns
            // rows for all articles.
            if (idArticulo != 0)
            {
                criteria.Add(Restrictions.Eq("Articulo.Id", idArticulo));
            }
            if (!string.IsNullOrEmpty(conceptosES))
            {
                GenerarExpressionRangos("MIDA.ConceptoEntradaSalida.Id", conceptosES, criteria, false);
            }
            if (!string.IsNullOrEmpty(origenDestino))
            {
                GenerarExpressionRangos("MIDA.OrigenDestinoClave", origenDestino, criteria, false);
            }

            // decimal.Parse throws FormatException on non-numeric text. A row matches when either
            // its charge or its credit quantity equals the value.
            if (!string.IsNullOrEmpty(cantidad))
            {
                decimal cantidad2 = decimal.Parse(cantidad);
                criteria.Add(Restrictions.Or(Restrictions.Eq("CantidadCargo", cantidad2), Restrictions.Eq("CantidadAbono", cantidad2)));
            }

            if (!string.IsNullOrEmpty(costo))
            {
                decimal costo2 = decimal.Parse(costo);
                criteria.Add(Restrictions.Like("Costo", costo2));
            }

            // Limits rows to the year, from January 1 to December 31 at midnight. This can combine
            // with the explicit range below, and both must hold.
            if (anio != 0)
            {
                DateTime fechaI = new DateTime(anio, 1, 1);
                DateTime fechaF = new DateTime(anio, 12, 31);
                criteria.Add(Restrictions.Between("Fecha", fechaI, fechaF));
            }
            // Both ends are needed. A single date on its own is ignored.
            if (fechaInicial.HasValue && fechaFinal.HasValue)
            {
                criteria.Add(Restrictions.Between("Fecha", fechaInicial, fechaFinal));
            }
            criteria.AddOrder(new Order("Fecha", asc));

            return EjecutarCriteria(criteria);
        }
        /// <summary>
        /// Company, branch, account, line, subline, concept and article arrive as strings that may
        /// hold several values or ranges. An empty string skips that filter.
        /// </summary>
        public List<ArticuloCosteo> ObtenerListaArticuloCosteoPorParametros(string fechaInicial, string fechaFinal, string idEmpresa, string idSucursal,
        string idCuentaInventario,
        string idLinea, string idSubLinea, string idConceptoES, string idArticulo, decimal cantidad, decimal costoUnitario,
        bool asc = true, int anio = 0, bool incluirCancelados = false, bool _validarCantidad = false, bool _validarCosto = false, string origenDestino = "", int ordenados = 1, string conceptosAExcluir = "")
        {
            ICriteria criteria = _sf.GetCurrentSession().CreateCriteria(typeof(ArticuloCosteo));

            if (!string.IsNullOrEmpty(idEmpresa))
            {
                GenerarExpressionRangos("IdEmpresa.Id", idEmpresa, criteria, false);
            }
            if (!string.IsNullOrEmpty(idSucursal))
            {
                GenerarExpressionRangos("IdSucursal.Id", idSucursal, criteria, false);
            }
            if (!string.IsNullOrEmpty(idCuentaInventario))
            {
                GenerarExpressionRangos("IdCuentaInventario.Id", idCuentaInventario, criteria, false);
            }

            if (!string.IsNullOrEmpty(idLinea))
            {
                GenerarExpressionRangos("PAD.Clave", idLinea, criteria, false);
            }

            if (!string.IsNullOrEmpty(idSubLinea))
            {
                GenerarExpressionRangos("LIN.Clave", idSubLinea, criteria, false);
            }
            if (!string.IsNullOrEmpty(idArticulo))
            {
                // Article ids are long, so they go through the Int64 variant of the range helper.
                GenerarExpressionRangosInt64("Articulo.Id", idArticulo, criteria);

            }
            if (!string.IsNullOrEmpty(idConceptoES))
            {
                GenerarExpressionRangos("CES.Clave", idConceptoES, criteria, false);
            }
            if (!string.IsNullOrEmpty(conceptosAExcluir))
            {
                // The same helper and property as the included concepts, but called with its last
                // argument true, where every other call here passes false.
                GenerarExpressionRangos("CES.Clave", conceptosAExcluir, criteria, true);
            }
            
            // The boolean flags decide whether cantidad and costoUnitario are used at all, so a
            // zero quantity can still be a real filter. The quantity check is "at least", on
            // either column.
            if (_validarCantidad)
            {
                criteria.Add(Restrictions.Or(Restrictions.Ge("CantidadCargo", cantidad), Restrictions.Ge("CantidadAbono", cantidad)));
            }
            if (_validarCosto)
            {
                criteria.Add(Restrictions.Eq("Costo", costoUnitario));
            }
            if (!string.IsNullOrEmpty(origenDestino))
            {
                GenerarExpressionRangos("MIDA.OrigenDestinoClave", origenDestino, criteria, false);
            }

            // Convert.ToDateTime parses with the current culture and throws on unparseable text.
            // Both dates must be given for the range to apply.
            if (!string.IsNullOrEmpty(fechaInicial) && !string.IsNullOrEmpty(fechaFinal))
            {
                DateTime fechaI = Convert.ToDateTime(fechaInicial);
                DateTime fechaF = Convert.ToDateTime(fechaFinal);
                // Pushes a midnight end date close to the end of that day. 23.999 hours is 23 h 59
                // min 56.4 s, so rows on the final date up to that time are included.
                fechaF = fechaF.AddHours(23.999);
                criteria.Add(Restrictions.Between("Fecha", fechaI, fechaF));

            }

            if (anio != 0)
            {
                DateTime fechaI = new DateTime(anio, 1, 1);
                DateTime fechaF = new DateTime(anio, 12, 31);
                criteria.Add(Restrictions.Between("Fecha", fechaI, fechaF));
            }
            // Values 1, 2 and 3 pick a grouping order: line print order, then origin/destination
            // key, then origin/destination name. Any other value adds no ordering. Each case ends
            // with Fecha and then Id, so rows with the same date keep a stable order.
            switch (ordenados)
            {
                case 1:
                    criteria.AddOrder(new Order("IdEmpresa.Id", asc));
                    criteria.AddOrder(new Order("IdSucursal.Id", asc));
                    criteria.AddOrder(new Order("IdCuentaInventario.Id", asc));
                    criteria.AddOrder(new Order("LIN.LineaImpresion", asc));
                    criteria.AddOrder(new Order("Articulo.Id", asc));
                    criteria.AddOrder(new Order("Fecha", asc));
                    criteria.AddOrder(new Order("Id", asc));
                    break;
                case 2:
                    criteria.AddOrder(new Order("IdEmpresa.Id", asc));
                    criteria.AddOrder(new Order("IdSucursal.Id", asc));
                    criteria.AddOrder(new Order("OD.Clave", asc));
                    criteria.AddOrder(new Order("IdCuentaInventario.Id", asc));
                    criteria.AddOrder(new Order("Articulo.Id", asc));
                    criteria.AddOrder(new Order("Fecha", asc));
                    criteria.AddOrder(new Order("Id", asc));
                    break;
                case 3:
                    criteria.AddOrder(new Order("IdEmpresa.Id", asc));
                    criteria.AddOrder(new Order("IdSucursal.Id", asc));
                    criteria.AddOrder(new Order("OD.Nombre", asc));
                    criteria.AddOrder(new Order("IdCuentaInventario.Id", asc));
                    criteria.AddOrder(new Order("Articulo.Id", asc));
                    criteria.AddOrder(new Order("Fecha", asc));
                    criteria.AddOrder(new Order("Id", asc));
                    break;

            }
            return EjecutarCriteria(criteria);
        }
    }
}
