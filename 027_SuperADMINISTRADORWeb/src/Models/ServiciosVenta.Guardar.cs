using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Helpers that Save (ServiciosVenta.7.cs) calls and that no piece holds, written from their callers.
    /// </summary>
    public partial class ServiciosVenta
    {
        /// <summary>
        /// Stops a double save: the same company, branch, document type, series, sale account, client,
        /// total, user and emission date, issued 0 to 3 minutes before this one (the sales form of
        /// ServiciosCompra.ValidarComprobanteRepetido, same message and code).
        /// </summary>
        private void ValidarComprobanteRepetido(Venta entity)
        {
            if (!entity.FechaEmision.HasValue || !entity.HoraEmision.HasValue)
                return;

            DateTime dia = entity.FechaEmision.Value.Date;
            string sql = "select horaEmision from tblDocumentosVentasEmitidos with(nolock) where idEmpresa = @p0 and idSucursal = @p1 and idDocumentoVenta = @p2"
                + " and totalComprobante = @p3 and idUsuarioElabora = @p4 and fechaEmision >= @p5 and fechaEmision < @p6 and horaEmision is not null"
                + " and (@p7 = '' or serie = @p7) and (@p8 = 0 or idCuentaVenta = @p8) and (@p9 = 0 or idCliente = @p9)";

            DataTable existentes = Consultar(sql,
                entity.Empresa.Id,
                entity.Sucursal.Id,
                entity.TipoComprobanteVenta.Id,
                entity.Total,
                entity.UsuarioElabora != null ? entity.UsuarioElabora.Id : 0,
                dia,
                dia.AddDays(1),
                entity.Serie ?? "",
                entity.CuentaVenta != null ? entity.CuentaVenta.Id : 0,
                entity.Cliente != null ? entity.Cliente.Id : 0);

            foreach (DataRow r in existentes.Rows)
            {
                DateTime horEmi = (DateTime)r[0];
                TimeSpan difHorEmi = (TimeSpan)(entity.HoraEmision - horEmi);
                if (difHorEmi.TotalMinutes >= 0 && difHorEmi.TotalMinutes <= 3)
                {
                    throw new VelleLio.Base.Excepciones.VelleLioException("Se intento duplicar el Comprobante.", 123, "");
                }
            }
        }

        /// <summary>
        /// When a document copies a quotation (document type clave 5), the quotation's state
        /// (ganadaPerdida: 1 en proceso, 2 ganada, 3 perdida, as CotizacionGanadaPerdida reads it) becomes
        /// ganada; when the copying document is cancelled it goes back to en proceso. A quotation copied
        /// into another quotation keeps its state.
        /// </summary>
        private void ActualizarCotizacion(int idTipoComprobante, int idEmpresa, int idSucursalCopia, int idTipoComprobanteCopia, string serieCopia, long folioCopia, DateTime? fechaCancelacion)
        {
            string sql = "update doc set ganadaPerdida = @p0 from tblDocumentosVentasEmitidos doc"
                + " inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta"
                + " inner join tblTiposDocumentos tdv on tdv.id = tcv.idComprobanteTipo"
                + " where tdv.clave = 5 and doc.idEmpresa = @p1 and doc.idSucursal = @p2 and doc.idDocumentoVenta = @p3 and doc.folio = @p4"
                + " and isnull(doc.serie, '') = @p5"
                + " and isnull((select tdc.clave from tblTiposComprobantesVentas tc inner join tblTiposDocumentos tdc on tdc.id = tc.idComprobanteTipo where tc.id = @p6), 0) <> 5";

            Ejecutar(sql, fechaCancelacion.HasValue ? 1 : 2, idEmpresa, idSucursalCopia, idTipoComprobanteCopia, folioCopia, serieCopia ?? "", idTipoComprobante);
        }

        /// <summary>
        /// Customer check of Save (.7), written as the other company checks of the class (EsIXVITEC).
        /// </summary>
        private bool EsSelva(string nombreEmpresa)
        {
            return nombreEmpresa != null && nombreEmpresa.ToUpper().Contains("SELVA");
        }

        /// <summary>
        /// Customer check of Save (.7): the same company names as ServiciosMovimientoCXC.EsKN(string).
        /// </summary>
        private bool EsKN(string nombreEmpresa)
        {
            return nombreEmpresa == "DISTRIBUIDORA EJEMPLO UNO" || nombreEmpresa == "PERSONA EJEMPLO DOS";
        }

        /// <summary>
        /// The credit-note egress that Save issues when a sale applies advances: document type, series,
        /// article (clave) and payment form, kept per company and branch in tblConfiguracionGlobal like
        /// the other sales settings ("Diversos..." fields). Null while no document type is set.
        /// </summary>
        private ConfiguracionEgresoAnticipo ObtenerConfiguracionEgresoAnticipo(int idEmpresa, int idSucursal)
        {
            DataTable valores = Consultar("select campo, valor from tblConfiguracionGlobal with(nolock) where campo in ('DiversosVentaEgresoAnticipoTipoComprobante', 'DiversosVentaEgresoAnticipoSerie', 'DiversosVentaEgresoAnticipoArticulo', 'DiversosVentaEgresoAnticipoFormaPago')"
                + " and isnull(idEmpresa, @p0) = @p0 and isnull(idSucursal, @p1) = @p1"
                + " order by case when idSucursal is null then 0 else 1 end, case when idEmpresa is null then 0 else 1 end", idEmpresa, idSucursal);

            var campos = new Dictionary<string, string>();
            foreach (DataRow r in valores.Rows)
                campos[r[0].ToString()] = r[1] == DBNull.Value ? "" : r[1].ToString();

            int idTipoComprobante;
            string valor;
            if (!campos.TryGetValue("DiversosVentaEgresoAnticipoTipoComprobante", out valor) || !int.TryParse(valor, out idTipoComprobante) || idTipoComprobante <= 0)
                return null;

            int formaDePago;
            campos.TryGetValue("DiversosVentaEgresoAnticipoFormaPago", out valor);
            int.TryParse(valor, out formaDePago);

            string serie, articulo;
            campos.TryGetValue("DiversosVentaEgresoAnticipoSerie", out serie);
            campos.TryGetValue("DiversosVentaEgresoAnticipoArticulo", out articulo);

            return new ConfiguracionEgresoAnticipo
            {
                IdTipoComprobante = idTipoComprobante,
                Serie = serie ?? "",
                Articulo = articulo ?? "",
                FormaDePago = formaDePago
            };
        }

        /// <summary>
        /// Advance check of Save (.7) for a document without UsoCfdi (the scheme before CFDI 3.3, where a client's
        /// advances settle its next invoices by themselves). True means the receivables of the document were posted
        /// here, settled against the client's advances (Save then skips the regular receivables): its charge as usual,
        /// then one credit per advance with balance, oldest first, up to the document's total, in the account and
        /// concept of its type, each taken from the advance's available balance. An advance itself, a credit note, or a
        /// client without other advances with balance settles nothing: false.
        /// </summary>
        private bool VerificarAnticipo(Venta venta, int tipoDocumento)
        {
            if (venta.Cliente == null || venta.EsAnticipo || tipoDocumento == 50)
                return false;
            List<AnticiposConSaldo> anticipos = ObtenerAnticiposPorAplicar(venta.Cliente.Id, venta.Empresa.Id)
                .Where(a => a.IdVenta != venta.Id && !a.EsMigracion && a.DisponibleAnticipo > 0).OrderBy(a => a.FechaEmision).ToList();
            if (!anticipos.Any())
                return false;
            ModificarCarteraClientes(venta);
            TipoComprobanteVenta tipo = ((SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoComprobanteVenta)Spring.Context.Support.ContextRegistry.GetContext()
                .GetObject("ServiciosTipoComprobanteVenta")).ObtenerTipoComprobanteCXC(venta.TipoComprobanteVenta.Id);
            if (tipo.ConceptoxCobrar == null || tipo.CuentaxCobrar == null)
                return true;
            decimal pendiente = venta.Total;
            foreach (AnticiposConSaldo anticipo in anticipos)
            {
                decimal aplicar = Math.Min(anticipo.DisponibleAnticipo, pendiente);
                if (aplicar <= 0)
                    break;
                InsertaMovimientoCXC(venta.Empresa.Id, venta.Sucursal.Id, venta.FechaEmision ?? DateTime.Today, tipo.CuentaxCobrar.Id, venta.Cliente.Id, tipo.ConceptoxCobrar.Id,
                    anticipo.Serie, anticipo.Folio, aplicar, venta.Id, venta.UsuarioElabora == null ? 0 : venta.UsuarioElabora.Id, "A", "Anticipo " + anticipo.SerieFolio, true, 0,
                    venta.Serie, venta.Folio.ToString());
                Ejecutar("update tblDocumentosVentasEmitidos set aplicadoAnticipo = aplicadoAnticipo + @p0, disponibleAnticipo = disponibleAnticipo - @p0 where id = @p1", aplicar, anticipo.IdVenta);
                pendiente -= aplicar;
            }
            return true;
        }

        /// <summary>
        /// The CFDI 3.3 form of VerificarAnticipo (document with UsoCfdi). Under CFDI 3.3 an advance settles an invoice
        /// only through the advances the invoice relates (its related CFDIs), which Save applies itself with their
        /// egress note; nothing is settled here, so the invoice's receivables post as usual: false.
        /// </summary>
        private bool VerificarAnticipo33(Venta venta, int tipoDocumento)
        {
            return false;
        }

        /// <summary>
        /// Runs a statement with its values as parameters @p0, @p1 … inside the request's transaction.
        /// </summary>
        private int Ejecutar(string sql, params object[] valores)
        {
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            using (var cmd = new SqlCommand(sql, trans.Connection, trans))
            {
                for (int i = 0; i < valores.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
