/*
 * Provides service operations for lot movement detail records. Save and Update first check company
 * access through the "ServiciosEmpresa" service from the Spring context. The other calls go
 * straight to the data object. ObtenerDetalledeMovimientosPorLote also runs a raw SQL join on the
 * current database's transaction. It builds each detail together with its lot, company, branch and
 * linked inventory movement, with concept, account and article. The column positions in that
 * query's select list are what the row-mapping code indexes by, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosLotesMovimientosDetalle : ServiciosBarraBotones<LotesMovimientosDetalle, int>, IServiciosLotesMovimientosDetalle
    {
        private readonly ILotesMovimientosDetalleDAO _DAO;

        /// <summary>
        /// Its currentDataBase value picks which connection's current transaction the raw query
        /// runs on.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
     
        public ServiciosLotesMovimientosDetalle(ILotesMovimientosDetalleDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        
        /// <summary>
        /// Returns the movement details of one lot that are linked to an inventory movement detail,
        /// or null when there are none.
        /// </summary>
        public List<LotesMovimientosDetalle> ObtenerDetalledeMovimientosPorLote(long idLote)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBases = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query runs inside whatever transaction NHibernateHelper holds for the current
            // database, so it sees uncommitted changes made earlier in that transaction.
            SqlTransaction auxSq = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<LotesMovimientosDetalle> lmd = new List<LotesMovimientosDetalle>();
            string ssql = string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Select-list positions used below: 0–13 come from the lot detail row, 14–16 are the
            // coalesced concept, account and article ids, and 17–22 are their clave and nombre
            // pairs. Position 23 is the coalesced movement-detail id, 24–26 are company, 27–29 are
            // branch, 30–31 are the movement's serie and folio, and 32–34 are the lot quantities.
            sb.Append(" select lod.id,lod.idLote,lod.idMovimientoInventarioDetalle,lod.fecha,lod.fechaCancelado,lod.cantidad,lod.existencia,lod.esEntradaSalida,lod.idCuentaInventario, ");
            sb.Append(" lod.idArticulo,lod.idConcepto,lod.comprobanteSerie,lod.comprobanteFolio,lod.idComprobante, ");
            sb.Append(" isnull(mid.idConceptoEntradaSalida,0) idces, isnull(mid.idCuentaInventario,0) idcui, isnull(mid.idArticuloServicio,0) idArt, ");
            sb.Append(" ces.clave, ces.nombre, cui.clave, cui.nombre, art.clave, art.nombre, isnull(mid.id,0), ");
            sb.Append(" emp.id, emp.clave, emp.nombre, ");
            sb.Append(" suc.id, suc.clave, suc.nombre, ");
            sb.Append(" isnull(mid.comprobanteSerie,''),isnull(mid.comprobanteFolio,0), ");
            sb.Append(" lot.cantidadOriginal, lot.cantidadEnEntradas, lot.cantidadEnSalidas  ");
            sb.Append(" from tblLotesMovimientosDetalle  lod  ");
            // Left joins keep lot details with no movement detail; their mid columns come back
            // null, and isnull turns id columns into 0 so the check at position 23 can spot them.
            sb.Append(" left join tblMovimientosInventariosDetalle mid on mid.id = lod.idMovimientoInventarioDetalle ");
            sb.Append(" left join tblConceptoEntradaSalida ces on ces.id = mid.idConceptoEntradaSalida ");
            sb.Append(" left join tblCuentasInventario cui on cui.id = mid.idCuentaInventario ");
            sb.Append(" left join tblArticulos art on art.id = mid.idArticuloServicio ");
            // Inner joins drop any detail whose lot, company or branch row cannot be found.
            sb.Append(" inner join tblLotesdeInventario lot on lot.id = lod.idLote ");
            sb.Append(" inner join tblEmpresas emp on emp.id = lot.idEmpresa ");
            sb.Append(" inner join tblSucursales suc on suc.id = lot.idSucursal ");
            // idLote is a long, so the formatted text is always a plain integer.
            sb.AppendFormat(" where lod.idLote =  {0}", idLote);
            ssql = sb.ToString();


            DataTable tbl = servicioBases.ObtenerDataTable(auxSq, ssql);
            if (tbl.Rows.Count > 0)
            {
                foreach (DataRow dr in tbl.Rows)
                {
                    LotesMovimientosDetalle l = new LotesMovimientosDetalle();
                    // Position 23 is isnull(mid.id,0). A 0 means the row has no linked movement
                    // detail, and such rows are skipped. For example, a lot with three detail
                    // rows, one unlinked, yields a list of two.
                    long validar = Int64.Parse(dr[23].ToString());
                    if (validar != 0)
                    {
                        l.Id = Int64.Parse(dr[0].ToString());
                        l.LoteId = Int64.Parse(dr[1].ToString());

                        // The lot id is parsed with int.Parse although LoteId uses Int64, so lot
                        // ids above Int32.MaxValue would throw here.
                        l.Lote = new LotesdeInventario() { Id = int.Parse(dr[1].ToString()), CantidadOriginal=decimal.Parse(dr[32].ToString()), CantidadEnEntradas=decimal.Parse(dr[33].ToString()), CantidadEnSalidas=decimal.Parse(dr[34].ToString()),Empresa = new EmpresaDTO() { Id = int.Parse(dr[24].ToString()), Clave = int.Parse(dr[25].ToString()), Nombre = dr[26].ToString() }, Sucursal = new SucursalDTO() { Id = int.Parse(dr[27].ToString()), Clave = int.Parse(dr[28].ToString()), Nombre = dr[29].ToString() } };
                        // The nested ids come from the coalesced columns 14–16, so they are never
                        // null. Clave is parsed as int for concept and account but kept as text
                        // for the article.
                        l.MovimientoInventarioDetalle = new MovimientoInventarioDetalleDTO() { Id = Int64.Parse(dr[2].ToString()), ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = int.Parse(dr[14].ToString()), Clave = int.Parse(dr[17].ToString()), Nombre = dr[18].ToString() }, CuentaInventario = new CuentaInventario() { Id = int.Parse(dr[15].ToString()), Clave = int.Parse(dr[19].ToString()), Nombre = dr[20].ToString() }, ArticuloServicio = new ArticuloDTO() { Id = int.Parse(dr[16].ToString()), Clave = dr[21].ToString(), Nombre = dr[22].ToString() },ComprobanteSerie=dr[30].ToString(),ComprobanteFolio=Int64.Parse(dr[31].ToString()) };
                        l.Fecha = Convert.ToDateTime(dr[3].ToString());
                        // Optional columns are set only when they are neither DBNull nor empty
                        // text; otherwise the property keeps its default.
                        if (dr[4] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[4].ToString()))
                                l.FechaCancelado = Convert.ToDateTime(dr[4].ToString());
                        l.Cantidad = decimal.Parse(dr[5].ToString());
                        l.Existencia = decimal.Parse(dr[6].ToString());
                        // Stored as the raw text of esEntradaSalida, with no parsing.
                        l.EsEntradaSalida = dr[7].ToString();
                        if (dr[8] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[8].ToString()))
                                l.IdCuentaInventario = Int32.Parse(dr[8].ToString());
                        if (dr[9] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[9].ToString()))
                                l.IdArticulo = Int64.Parse(dr[9].ToString());
                        if (dr[10] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[10].ToString()))
                                l.IdConcepto = int.Parse(dr[10].ToString());
                        if (dr[11] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[11].ToString()))
                                l.ComprobanteSerie = dr[11].ToString();
                        if (dr[12] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[12].ToString()))
                                l.ComprobanteFolio = Int64.Parse(dr[12].ToString());
                        if (dr[13] != System.DBNull.Value)
                            if (!string.IsNullOrEmpty(dr[13].ToString()))
                                l.IdComprobante = Int64.Parse(dr[13].ToString());


                        lmd.Add(l);
                    }
                }
            }
            // An empty result gives null rather than an empty list, so callers must check for
            // null. If a lot's details are all unlinked, null is returned too.
            if (lmd.Count > 0)
                return lmd;
            else
                return null;
        }

        #region IServiciosLotesMovimientosDetalle Members


        public ListaLotesdeInventario ObtenerLotesPorIdMovimientoInventarioDetalle(long idMID)
        {
            // Pure delegation; the lookup is done entirely by the data object.
            return this._DAO.ObtenerLotesPorIdMovimientoInventarioDetalle(idMID);
        }

        #endregion

        #region IServiciosLotesMovimientosDetalle Members


        public bool DeterminarLoteTieneMovimientos(long idLote)
        {
            // Pure delegation to the data object's check on whether the lot has movements.
            return this._DAO.DeterminarLoteTieneMovimientos(idLote);
        }

        #endregion








        #region IGenericServices<LotesMovimientosDetalle,int> Members

        public LotesMovimientosDetalle Save(LotesMovimientosDetalle entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Needs "idEmpresa" in the current HTTP session. If ValidarAcceso returns false, a
            // VelleLioException with Mensajes.ERROR0001 is thrown and nothing is saved.
            var existeAcceso = srvEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!existeAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, string.Empty);
            }
            return _DAO.Save(entity);
        }

        public LotesMovimientosDetalle FindById(int id)
        {

            return _DAO.FindById(id);

        }

        public IList<LotesMovimientosDetalle> FindAll()
        {
            return _DAO.FindAll();
        }

        public LotesMovimientosDetalle Update(LotesMovimientosDetalle entity)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            var srvEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // Same company access check as Save; when it fails, Update is never called on the data
            // object.
            var existeAcceso = srvEmpresa.ValidarAcceso(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!existeAcceso)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, string.Empty);
            }
            return _DAO.Update(entity);
        }

        public void Delete(LotesMovimientosDetalle entity)
        {
            // Removed through MakeTransient without the session access check that Save and Update
            // perform.
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
