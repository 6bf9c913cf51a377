/*
 * Reads and changes sales documents (Venta) and their detail lines through NHibernate, using HQL
 * strings and Criteria queries. Most lookups key a document by company, branch, document type,
 * serie and folio. When no serie is given, HQL queries match only a null Serie, while Criteria
 * queries match a null or an empty one. Bulk updates and deletes run through the current session
 * from _sf and skip loading entities. ParsearListaIds turns comma-separated id text into the long
 * arrays bound as list parameters for the "in" clauses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Projections = NHibernate.Criterion.Projections;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, Int64>, IVentaDAO
    {
        /// <summary>
        /// Returns the HoraEmision of the matching document with the latest FechaEmision, or null
        /// when none match. SetMaxResults(1) trims the ordered result to one row before
        /// UniqueResult reads it.
        /// </summary>
        public DateTime? ObtenerFechaUltimaFactura(int iempresa, int isucursal, int idocumento, string strserie)
        {
            DateTime? dFecha;
            // An empty serie here matches only rows whose Serie is null, not rows holding an empty
            // string.
            if (string.IsNullOrEmpty(strserie))
            {
                dFecha = _sf.GetCurrentSession().CreateQuery("select v.HoraEmision from Venta v where v.Empresa.Id = " + iempresa + " and v.Sucursal.Id = " + isucursal + " and v.TipoComprobanteVenta  = " + idocumento + " and v.Serie is null order by v.FechaEmision desc").SetMaxResults(1).UniqueResult<DateTime?>();
            }
            else
            {
                dFecha = _sf.GetCurrentSession().CreateQuery("select v.HoraEmision from Venta v where v.Empresa.Id = " + iempresa + " and v.Sucursal.Id = " + isucursal + " and v.TipoComprobanteVenta  = " + idocumento + " and v.Serie = :serie order by v.FechaEmision desc").SetString("serie", strserie).SetMaxResults(1).UniqueResult<DateTime?>();
            }
            return dFecha;
        }

        /// <summary>
        /// Sets EstaCopiado to 1 for a single document with one bulk HQL update, without loading
        /// the entity.
        /// </summary>
        public void MarcarComprobanteComoCopiado(long idComprobante)
        {
            _sf.GetCurrentSession().CreateQuery(@"update Venta set EstaCopiado = 1 where Id = " + idComprobante).ExecuteUpdate();
        }

        /// <summary>
        /// The flag is written into the HQL as the literal 1 or 0. The ids come from the
        /// comma-separated text and are bound as a list parameter.
        /// </summary>
        public void MarcarComprobantesComoCopiados(string comprobantes, bool esCopiado)
        {
            _sf.GetCurrentSession()
                .CreateQuery("update Venta set EstaCopiado = " + (esCopiado ? "1" : "0") + " where Id in( :ids )")
                .SetParameterList("ids", ParsearListaIds(comprobantes))
                .ExecuteUpdate();
        }

        /// <summary>
        /// Deletes one detail line by its Id directly in the database, without going through the
        /// parent Venta's collection.
        /// </summary>
        public void EliminarDetalleComprobante(long idDetalle)
        {
            db = _sf.GetCurrentSession();
            db.CreateQuery(string.Format(@"delete from VentaDetalle where Id = {0} ", idDetalle)).ExecuteUpdate();
        }
        /// <summary>
        /// Keeps only the listed detail lines of one document and deletes the rest. For example,
        /// with idsDetalles "10,12" on a document whose details are 10, 11 and 12, only detail 11
        /// is deleted.
        /// </summary>
        public void EliminarDetallesEliminadosComprobante(string idsDetalles, long idComprobante)
        {
            db = _sf.GetCurrentSession();
            db.CreateQuery(string.Format(@"delete from VentaDetalle detalle where detalle.Id not in(:ids) and detalle.Venta.Id = {0}", idComprobante))
                .SetParameterList("ids", ParsearListaIds(idsDetalles))
                .ExecuteUpdate();
        }
        /// <summary>
        /// Deletes every detail line that belongs to the given document.
        /// </summary>
        public void EliminarDetallesComprobante(long idComprobante)
        {
            db = _sf.GetCurrentSession();
            db.CreateQuery(
                 string.Format(@"delete from VentaDetalle detalle where detalle.Venta.Id = {0}",
                            idComprobante)).ExecuteUpdate();
        }

        /// <summary>
        /// Removes only the receivable movement rows with CargoAbono 'C' that point at this
        /// document, and leaves any other CargoAbono values in place.
        /// </summary>
        public void EliminarMovimientoCXCDetalleComprobante(long idComprobante)
        {
            db = _sf.GetCurrentSession();
            db.CreateQuery(
                 string.Format(@"delete from MovimientoCXCDetalle where Venta.Id = {0} and CargoAbono = 'C' ",
                            idComprobante)).ExecuteUpdate();
        }

        /// <summary>
        /// Returns the Id of the single matching document, or 0 when none matches. UniqueResult
        /// throws if more than one row matches.
        /// </summary>
        public long BuscarIdVentaPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, long folio, bool esCancelada = false)
        {
            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta));

            // Restrictions.In with a one-element array acts as an equality test on Folio.
            consultaVta
                .Add(Restrictions.In("Folio", new[] { folio }))
                .Add(Restrictions.Eq("Empresa.Id", empresa))
                .Add(Restrictions.Eq("Sucursal.Id", sucursal))
                .Add(Restrictions.Eq("TipoComprobanteVenta.Id", comprobante));

            // Projecting only Id makes UniqueResult return the key as a boxed long rather than an
            // entity.
            consultaVta.SetProjection(
                        Projections.ProjectionList()
                            .Add(Projections.Property("Id")));

            // A cancelled lookup requires HoraCancelacion to be set. Otherwise the filter only
            // requires Total to be zero or greater and does not check for cancellation.
            if (esCancelada)
            {
                consultaVta.Add(Restrictions.IsNotNull("HoraCancelacion"));
            }
            else
            {
                consultaVta.Add(Restrictions.Ge("Total", Decimal.Parse("0")));
            }

            // An empty or null serie matches rows whose Serie is either an empty string or null.
            if (string.IsNullOrEmpty(serie))
            {
                consultaVta.Add(Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie")));
            }
            else
            {
                consultaVta.Add(Restrictions.Eq("Serie", serie));
            }

            var oRegistro = consultaVta.UniqueResult();

            if (oRegistro != null)
            {
                return (long)consultaVta.UniqueResult();
            }
            return 0;
        }

        /// <summary>
        /// Finds a document by company, branch, type, serie and folio. In cancelled mode it expects
        /// exactly one match.
        /// </summary>
        public Venta BuscarVentaPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, long folio, bool esCancelada = false)
        {
            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta));

            consultaVta
                .Add(Restrictions.In("Folio", new[] { folio }))
                .Add(Restrictions.Eq("Empresa.Id", empresa))
                .Add(Restrictions.Eq("Sucursal.Id", sucursal))
                .Add(Restrictions.Eq("TipoComprobanteVenta.Id", comprobante));

            if (string.IsNullOrEmpty(serie))
            {
                consultaVta.Add(Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie")));
            }
            else
            {
                consultaVta.Add(Restrictions.Eq("Serie", serie));
            }

            if (esCancelada)
            {
                consultaVta.Add(Restrictions.IsNotNull("HoraCancelacion"));
                return (Venta)consultaVta.UniqueResult();

            }
            else
            {

                // In non-cancelled mode there is no Total or cancellation filter. Every match is
                // loaded and the one with the lowest Id is returned, or null when the list is
                // empty.
                IList<Venta> oList = consultaVta
                    .List().Cast<Venta>().ToList();

                if (oList.Count > 0)
                {
                    oList = oList.OrderBy(P => P.Id)
                                    .Cast<Venta>().ToList();
                    return oList[0];
                }

                return null;
            }


            
        }

        /// <summary>
        /// Opens its own session and transaction for the database named by sm.currentDataBase
        /// instead of using the current session. The using blocks dispose both after the commit.
        /// </summary>
        public bool ExisteVentaPorEmpresaSucursal(int empresa, int sucursal, int comprobante, string serie, long folio)
        {
            using (NHibernate.ISession session = NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()))
            {
                using (session.BeginTransaction())
                {
                    if (!string.IsNullOrEmpty(serie))
                    {
                        session
                            .CreateQuery(
                                string.Format(
                                    "select v.id from Venta v where v.Empresa.Id={0} and v.Sucursal.Id={1} and v.TipoComprobanteVenta.Id={2} and v.Serie = :serie and v.Folio = {3}",
                                    empresa,
                                    sucursal,
                                    comprobante,
                                    folio))
                            .SetString("serie", serie)
                            .UniqueResult();
                    }
                    else
                    {
                        session
                            .CreateQuery(
                                string.Format(
                                    "select v.id from Venta v where v.Empresa.Id={0} and v.Sucursal.Id={1} and v.TipoComprobanteVenta.Id={2} and v.Serie is null and v.Folio = {3}",
                                    empresa,
                                    sucursal,
                                    comprobante,
                                    folio))
                            .UniqueResult();
                    }
                    session.Transaction.Commit();
                }
            }

            return false;
        }

        /// <summary>
        /// This overload does not filter by document type, so documents of different types that
        /// share company, branch, serie and folio all match, and UniqueResult throws when more than
        /// one does.
        /// </summary>
        public Venta BuscarVentaPorEmpresaSucursal(int empresa, int sucursal, string serie, long folio)
        {
            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta));
            consultaVta
                .Add(Restrictions.In("Folio", new[] { folio }))
                .Add(Restrictions.Eq("Empresa.Id", empresa))
                .Add(Restrictions.Eq("Sucursal.Id", sucursal));


            if (string.IsNullOrEmpty(serie))
            {
                consultaVta.Add(Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie")));
            }
            else
            {
                consultaVta.Add(Restrictions.Eq("Serie", serie));
            }

            // Keeps only documents with a Total of zero or more.
            consultaVta.Add(Restrictions.Ge("Total", Decimal.Parse("0")));

            return (Venta)consultaVta.UniqueResult();

        }

        /// <summary>
        /// Applies the same filters as the Criteria lookups above, including the type, serie
        /// handling and Total at or above zero. It returns the single match or null.
        /// </summary>
        public Venta BuscarVentaPorEmpresaSucursalFolioTipoComprobante(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, long folio, string fecha)
        {

            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta));
            consultaVta
                .Add(Restrictions.In("Folio", new[] { folio }))
                .Add(Restrictions.Eq("Empresa.Id", idEmpresa))
                .Add(Restrictions.Eq("Sucursal.Id", idSucursal))
                .Add(Restrictions.Eq("TipoComprobanteVenta.Id", idTipoComprobante));

            if (string.IsNullOrEmpty(serie))
            {
                consultaVta.Add(Restrictions.Or(Restrictions.Eq("Serie", ""), Restrictions.IsNull("Serie")));
            }
            else
            {
                consultaVta.Add(Restrictions.Eq("Serie", serie));
            }

            consultaVta.Add(Restrictions.Ge("Total", Decimal.Parse("0")));

            return (Venta)consultaVta.UniqueResult();
        }

        /// <summary>
        /// Counts documents that have this folio under the company, branch, type and serie of the
        /// given series record, and reports whether the count is above zero.
        /// </summary>
        public bool ExisteFolioEnVenta(Int64 lFolio, SerieFolioDocumento oSfd)
        {
            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta))
                .Add(Restrictions.In("Folio", new[] { lFolio }))
                .Add(Restrictions.Eq("Empresa.Id", oSfd.Empresa.Id))
                .Add(Restrictions.Eq("Sucursal.Id", oSfd.Sucursal.Id))
                .Add(Restrictions.Eq("TipoComprobanteVenta.Id", oSfd.TipoComprobante.Id))
                .Add(Restrictions.Eq("Serie", oSfd.Serie));

            // The RowCount projection makes the database do the counting, and Convert.ToInt32
            // normalizes the boxed result.
            ICriteria consulta = consultaVta.SetProjection(Projections.ProjectionList().Add(Projections.RowCount()));

            var lCantidad = Convert.ToInt32(consulta.UniqueResult());

            return (lCantidad > 0);
        }

        /// <summary>
        /// Uses the same count as ExisteFolioEnVenta but without the folio, so it reports whether
        /// the serie has been used at all for that company, branch and type.
        /// </summary>
        public bool ExisteSerieEnVenta(SerieFolioDocumento oSfd)
        {
            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta))
                .Add(Restrictions.Eq("Empresa.Id", oSfd.Empresa.Id))
                .Add(Restrictions.Eq("Sucursal.Id", oSfd.Sucursal.Id))
                .Add(Restrictions.Eq("TipoComprobanteVenta.Id", oSfd.TipoComprobante.Id))
                .Add(Restrictions.Eq("Serie", oSfd.Serie));

            ICriteria consulta = consultaVta.SetProjection(Projections.ProjectionList().Add(Projections.RowCount()));

            var lCantidad = Convert.ToInt32(consulta.UniqueResult());

            return (lCantidad > 0);
        }

        /// <summary>
        /// Reads only the Impreso flag for one document. If no row matches, UniqueResult yields
        /// null, and Convert.ToBoolean turns that into false.
        /// </summary>
        public bool EsDocumentoEmitidoImpreso(long idVenta)
        {
            ICriteria consultaVta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta))
                .Add(Restrictions.Eq("Id", idVenta))
                .SetProjection(Projections.ProjectionList().Add(Projections.Property("Impreso")));

            var lCantidad = Convert.ToBoolean(consultaVta.UniqueResult());

            return (lCantidad);
        }

        /// <summary>
        /// Builds a partial Venta from eight projected columns instead of loading the full entity.
        /// Related objects come back as DTO stubs that carry only their Id.
        /// </summary>
        public Venta ObtenerVentaEliminar(long idVenta, bool agregarMCXC = true)
        {
            Venta oVenta = new Venta();
            
            //Creamos la proyeccion que traera las propiedades del obj que neccesitamos
            var consultaProyeccion = Projections.ProjectionList()
                    .Add(Projections.Property("Empresa.Id"))
                    .Add(Projections.Property("Sucursal.Id"))
                    .Add(Projections.Property("TipoComprobanteVenta"))
                    .Add(Projections.Property("Serie"))
                    .Add(Projections.Property("Folio"))
                    .Add(Projections.Property("UsuarioElabora.Id"))
                    .Add(Projections.Property("FechaEmision"))
                    .Add(Projections.Property("IdsComprobantesCopiados"));

            // Each result row is an object[] whose indexes follow the order of the projection
            // list: 0 company, 1 branch, 2 type, 3 serie, 4 folio, 5 user, 6 emission date, 7
            // copied ids.
            var oConsultaVenta = _sf.GetCurrentSession().CreateCriteria(typeof(Venta))
                .Add(Restrictions.Eq("Id", idVenta))
                .SetProjection(consultaProyeccion);

            // The id is expected to exist; with no row, reading oLvVentas[0] below fails.
            IList oLvVentas = oConsultaVenta.List();

            

            oVenta.Id = idVenta;
            oVenta.Empresa = new EmpresaDTO() { Id = int.Parse(((object[])(oLvVentas[0]))[0].ToString()) };
            oVenta.Sucursal = new SucursalDTO() { Id = int.Parse(((object[])(oLvVentas[0]))[1].ToString()) };
            oVenta.TipoComprobanteVenta = (TipoComprobanteVenta)((object[])(oLvVentas[0]))[2];
            // A null Serie becomes an empty string, so callers always get a non-null serie.
            oVenta.Serie = ((object[])(oLvVentas[0]))[3] == null ? "" : ((object[])(oLvVentas[0]))[3].ToString();
            oVenta.Folio = Int64.Parse(((object[])(oLvVentas[0]))[4].ToString());
            oVenta.UsuarioElabora = new UsuarioDTO() { Id = int.Parse(((object[])(oLvVentas[0]))[5].ToString()) };
            oVenta.FechaEmision = (DateTime)((object[])(oLvVentas[0]))[6];
            // A null IdsComprobantesCopiados likewise becomes an empty string.
            oVenta.IdsComprobantesCopiados = ((object[])(oLvVentas[0]))[7] == null ? "" : ((object[])(oLvVentas[0]))[7].ToString();

            return oVenta;
        }

        /// <summary>
        /// Splits on commas, trims each piece and drops blanks before parsing. For example, " 3,
        /// ,5," gives [3, 5]. Null or empty input returns an empty array, and a piece that is not a
        /// number makes long.Parse throw.
        /// </summary>
        private static long[] ParsearListaIds(string ids)
        {
            if (string.IsNullOrEmpty(ids))
            {
                return new long[0];
            }

            return ids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(id => id.Trim())
                .Where(id => id.Length > 0)
                .Select(id => long.Parse(id))
                .ToArray();
        }
        

    }
}
