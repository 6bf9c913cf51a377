/*
 * Reads and updates delivery and exchange-rate data for sale documents. The private helpers fetch
 * the database service from the Spring context on every call and run raw SQL. The loader and the
 * two update helpers take the caller's SqlTransaction, so their reads and writes share one unit of
 * work. One helper loads a sale header and its detail rows for a company, branch, voucher type,
 * serie and folio. The other two write back the delivered date, or the delivered quantities and
 * remaining amounts. The public lookups query Venta through the DAO by id, or by serie and folio.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Spring.Transaction;
using Spring.Transaction.Interceptor;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.View;
using System.Data.SqlClient;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        private void ActualizarFechaEntregado(Venta v, SqlTransaction sqltrans)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The date is written as an eight-digit year, month and day string with no time part,
            // taken from the local clock.
            string sql = string.Format("update tbldocumentosventasemitidos with(rowlock) set fechaEntregado = '{0}' where id = {1}", DateTime.Now.ToString("yyyyMMdd"), v.Id);

            // An Id of zero or less means no stored document, so the update is skipped.
            if (v.Id > 0) { _serviciosBaseDatos.ExecuteNonQuery(sql, sqltrans); }
        }

        private void ActualizarEntregar(Venta v, SqlTransaction sqltrans)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Single quotes are doubled so the text can sit inside the SQL literal, and a null
            // value becomes an empty string.
            string sql = string.Format("update tbldocumentosventasemitidos with(rowlock) set pedidoFacturadoEn = '{0}' where id = {1}", (v.PedidoFacturadoEn ?? "").Replace("'", "''"), v.Id);

            if (v.Id > 0) { _serviciosBaseDatos.ExecuteNonQuery(sql, sqltrans); }

            // The detail updates are joined into one newline-separated batch and sent in a single
            // call. For example, three detail lines give three update statements in one batch.
            sql = "";

            foreach (VentaDetalle d in v.Detalle)
            {
                sql += string.Format("update tbldocumentosventasemitidosdetalle with(rowlock) set cantidadEntregada = {0}, importeRestanteEntregar = {1} where id = {2}\n", d.CantidadEntregada, d.ImporteRestanteEntregar, d.Id);
            }

            // An empty Detail list leaves the batch empty, so no call is made.
            if (!string.IsNullOrEmpty(sql)) {
                _serviciosBaseDatos.ExecuteNonQuery(sql, sqltrans);
            }
        }
        
        /// <summary>
        /// Returns null only when the data table is null. An empty table gives a Venta with Id 0
        /// and no detail lines.
        /// </summary>
        private Venta ObtenerVentaAfectarCantidades(int idEmpresa, int idSucursal, int idTipoComp, string serie, long folio, SqlTransaction transaccion)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            DataTable ds = _serviciosBaseDatos.ObtenerVentaAfectarCantidades( idEmpresa,  idSucursal,  idTipoComp,  serie,  folio,  transaccion);

            Venta v = null;

            if (ds != null)
            {
                v = new Venta();
                v.Detalle = new List<VentaDetalle>();

                // Each row is one detail line. The header columns repeat on every row, so the last
                // row's Id and PedidoFacturadoEn are the ones kept.
                foreach (DataRow d in ds.Rows)
                {
                    //td.id, t.id,td.articulo,td.cantidadEntregada,td.cantidad,td.importeRestanteEntregar,t.pedidoFacturadoEn

                    v.Id = (long)d[1];
                    v.PedidoFacturadoEn = d[6].ToString();

                    v.Detalle.Add(new VentaDetalle()
                    {
                        Id = (long)d[0],
                        Articulo = new ArticuloDTO()
                        {
                            Id = (long)d[2],
                        },
                        CantidadEntregada = (decimal)d[3],
                        Cantidad1 = (decimal)d[4],
                        ImporteRestanteEntregar = (decimal)d[5],
                    });
                }
            }

            return v;
        }

        public decimal ObtenerTipoCambioPorComprobante(string serie, long folio)
        {
            decimal result = 0;

            // An empty serie is matched with "is null", because an equality test never matches a
            // null column.
            if (string.IsNullOrEmpty(serie))
            {
                result = (decimal)_DAO.FindObjectByQuery("select v.TipoCambio from Venta v where v.Serie is null and v.Folio = " + folio, new string[0], new object[0]);
            }
            else
            {
                result = (decimal)_DAO.FindObjectByQuery("select v.TipoCambio from Venta v where v.Serie = :serie and v.Folio = " + folio, new string[] { "serie" }, new object[] { serie });
            }

            return result;
        }

        public decimal ObtenerTipoCambioPorComprobanteId(long idComprobante)
        {
            // A null exchange rate is returned as 1.
            decimal result = (decimal)_DAO.FindObjectByQuery("select coalesce(v.TipoCambio,1) from Venta v where v.Id = " + idComprobante, new string[0], new object[0]);
            return result;
        }
                
        private decimal ObtenerTipoCambioPorComprobanteUUID(string uuid)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // Runs in the current NHibernate transaction of the current database. It returns 0
            // when no document has this uuid, and it takes one row when several match.
            decimal result = (decimal)(_serviciosBaseDatos.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select top 1 tipocambio from tblDocumentosVentasEmitidos with(nolock) where uuid = '" + (uuid ?? "").Replace("'", "''") + "'),0)"));

            return result;
        }

        public int ObtenerTipoComprobanteId(long idComprobante)
        {
            // A null voucher-type key is returned as 0.
            int result = (int)_DAO.FindObjectByQuery("select coalesce(v.TipoComprobanteVenta.Clave,0) from Venta v where v.Id = " + idComprobante, new string[0], new object[0]);
            return result;
        }

        public int ObtenerTipoDeComprobantePorId(long idComprobante)
        {
            // Returns the key of the voucher type's own Tipo, not the key of the voucher type
            // itself.
            int result = (int)_DAO.FindObjectByQuery("select v.TipoComprobanteVenta.Tipo.Clave from Venta v where v.Id = " + idComprobante, new string[0], new object[0]);
            return result;
        }

        public bool ObtenerEsAmortizacion(long idComprobante)
        {
            object result = _DAO.FindObjectByQuery("select v.EsAmortizacion from Venta v where v.Id = " + idComprobante, new string[0], new object[0]);
            // A null result, such as when no sale has this id, is returned as false.
            return result != null && (bool)result;
        }
    }
}
