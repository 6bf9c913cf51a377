/*
 * Queries lot-movement detail rows with HQL run directly on the session from
 * _sf.GetCurrentSession(). It lists the details of one lot, lists the lots tied to one
 * inventory-movement detail, and checks whether a lot has movements. Each method formats a long id
 * into the query text, runs it with List(), and turns the untyped IList into a typed result.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Infraestructure.Data;
using NHibernate.Criterion;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class LotesMovimientosDetalleDAO : GenericNHibernateDAO<LotesMovimientosDetalle, int>, ILotesMovimientosDetalleDAO
    {
        public LotesMovimientosDetalleDAO(string sf)
            : base(sf)
        {
        }

        #region METHODS
        public List<LotesMovimientosDetalle> ObtenerDetalledeMovimientosPorLote(long idLote)
        {
            IList resul = null;
            string query = string.Empty;
            query = string.Format("select ld from tblLotesMovimientosDetalle ld where ld.Lote.Id =  {0}", idLote);

            resul = _sf.GetCurrentSession().CreateQuery(query).List();
            // An empty result gives null rather than an empty list, so callers must check for null
            // before iterating.
            if (resul.Count > 0)
            {
                return resul.Cast<LotesMovimientosDetalle>().ToList();
            }
            return null;
        }
        public ListaLotesdeInventario ObtenerLotesPorIdMovimientoInventarioDetalle(long idMID)
        {
            var ListaLI = new ListaLotesdeInventario();
            IList resul = null;
            string query = string.Empty;
            // The query selects the joined Lote, not the detail row, so each element is cast to
            // LotesdeInventario and copied into a ListaLotesdeInventario. Both a null result and
            // zero rows return null.
            query = string.Format("select l from LotesMovimientosDetalle ld inner join ld.Lote l where ld.MovimientoInventarioDetalle.Id =  {0}", idMID);
            resul = _sf.GetCurrentSession().CreateQuery(query).List();
            if(resul != null)
            {
                if (resul.Count > 0)
                {
                    var Lotes = new List<LotesdeInventario>();
                    Lotes = resul.Cast<LotesdeInventario>().ToList();
                    foreach (var item in Lotes)
                    {
                        ListaLI.Add(item);
                    }

                    return ListaLI;
                }
                return null;
            }
            return null;
        }
        public bool DeterminarLoteTieneMovimientos(long idLote)
        {
            IList resul = null;
            string query = string.Empty;
            query = string.Format("select ld from LotesMovimientosDetalle ld where ld.Lote.Id =  {0}", idLote);

            resul = _sf.GetCurrentSession().CreateQuery(query).List();
            // Returns true only when more than one detail row refers to the lot. Exactly one row
            // gives false, just as zero rows do.
            if (resul.Count > 1)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
