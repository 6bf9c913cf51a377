// The payments' tax audit (015 CuentasPorCobrar/AuditoriaPagosImpuestos), the receivables twin of CuentasPorPagar's: each
// line of the customers' payments (tblMovimientosPagosDetalle) of the period split by the rates of the invoice it pays
// (the sale's lines and their tax lines, as ServiciosVentaElectronica sums them: kind G at 8% or 16%, T rate 0, E exempt),
// in the proportion of the paid amount to the invoice's total; printed by rptAuditoriaPagosImpuestos.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        /// <summary>
        /// parametros: from, to (yyyyMMdd), filter text (on emp, suc, cli), invoice series, invoice folio, range text, title,
        /// include (1 rate 0 and exempt, 2 8%, 3 16%, 4 all), content (1 tax, 2 subtotals), in pesos, document kind keys,
        /// leave out pre-applied payments.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirAuditoriaPagosImpuestos(string[] parametros)
        {
            string filtro = (parametros[2] ?? "").Trim();
            var claves = (parametros[10] ?? "").Split(',').Select(c => c.Trim()).Where(c => c != "").Select(int.Parse).ToList();
            // The key list is comma-separated, with blank entries dropped and each of the rest
            // parsed as an int, so "3, ,5" gives [3, 5] and any non-number throws. An empty list
            // adds no condition on tc.clave.
            long folio = 0;
            // Columns are read by index below: 12 is the paid share (abono over the invoice total,
            // 0 when there is no total), 13 to 18 are the invoice's bases and taxes by rate, and
            // 19 is the exchange rate. A G rate of 8 or 0.08 counts as 8%, and any other G rate
            // falls into 16%. The folio stays 0 unless parametros[4] parses; text that is not a
            // number adds "1 = 0", so no rows come back. A leading "where" in the filter is
            // stripped before "and" joins it.
            string sql = @"select emp.clave, emp.nombre, suc.clave, suc.nombre, cli.clave, cli.nombre, isnull(doc.fechaEmision, md.fechaEmision), m.fecha, m.folio,
                md.serie, md.folio, md.abono, case when isnull(doc.totalComprobante, 0) = 0 then 0 else md.abono / doc.totalComprobante end,
                isnull(imp.base8, 0), isnull(imp.iva8, 0), isnull(imp.base16, 0), isnull(imp.iva16, 0), isnull(imp.base0, 0), isnull(imp.exento, 0), md.tipoCambio
                from tblMovimientosPagosDetalle md inner join tblMovimientosPagos m on m.id = md.idMovimientoPago
                inner join tblEmpresas emp on emp.id = m.idEmpresa inner join tblSucursales suc on suc.id = m.idSucursal inner join tblClientes cli on cli.id = m.idCliente
                left join tblDocumentosVentasEmitidos doc on doc.id = md.idVenta left join tblDocumentosVentas tc on tc.id = doc.idDocumentoVenta
                left join (select d.idDocumentoVentaEmitido id,
                    sum(case when i.tipo = 'G' and i.tasa in (8, 0.08) then d.subtotal - d.descuentoGlobalProrrateado else 0 end) base8,
                    sum(case when i.tipo = 'G' and i.tasa in (8, 0.08) then i.importe else 0 end) iva8,
                    sum(case when i.tipo = 'G' and i.tasa not in (8, 0.08) then d.subtotal - d.descuentoGlobalProrrateado else 0 end) base16,
                    sum(case when i.tipo = 'G' and i.tasa not in (8, 0.08) then i.importe else 0 end) iva16,
                    sum(case when i.tipo = 'T' then d.subtotal - d.descuentoGlobalProrrateado else 0 end) base0,
                    sum(case when i.tipo = 'E' then d.subtotal - d.descuentoGlobalProrrateado else 0 end) exento
                    from tblDocumentosVentasEmitidosDetalle d inner join tblDocumentosVentasEmitidosDetalleImpuestos i on i.idDocumentoVentaEmitidoDetalle = d.id
                    group by d.idDocumentoVentaEmitido) imp on imp.id = doc.id
                where convert(varchar, m.fecha, 112) between @inicio and @fin and m.esCancelacion = 0"
                + (filtro == "" ? "" : " and " + (filtro.StartsWith("where") ? filtro.Substring(5) : filtro))
                + (string.IsNullOrEmpty(parametros[3]) ? "" : " and md.serie = @serie")
                + (string.IsNullOrEmpty(parametros[4]) ? "" : long.TryParse(parametros[4], out folio) ? " and md.folio = @folio" : " and 1 = 0")
                + (claves.Count == 0 ? "" : " and tc.clave in (" + string.Join(", ", claves) + ")")
                + (parametros.Length > 11 && parametros[11] == "True" ? " and m.esPreAplicacionPago = 0" : "")
                + " order by emp.clave, suc.clave, m.fecha, m.folio, md.serie, md.folio";
            // The command is enlisted in the session's current transaction and runs on its
            // connection, as ADO.NET requires when that connection has a transaction open.
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            var datos = new DataTable();
            using (var comando = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@inicio", parametros[0]);
                comando.Parameters.AddWithValue("@fin", parametros[1]);
                // @serie and @folio are always added, even when the query does not use them. The
                // ?? "" ensures a null series does not leave the parameter without a value.
                comando.Parameters.AddWithValue("@serie", parametros[3] ?? "");
                comando.Parameters.AddWithValue("@folio", folio);
                new SqlDataAdapter(comando).Fill(datos);
            }
            // incluir also indexes the title array further down, so it must be 0 to 4.
            int incluir = int.Parse(parametros[7]);
            // In tax mode, the 8% and 16% amounts read the tax columns (14, 16) instead of the
            // bases (13, 15). Rate 0 and exempt only have bases.
            bool soloImpuesto = parametros[8] == "1", pesos = parametros[9] == "True";
            var lista = new List<AuditoriaPagoImpuesto>();
            foreach (DataRow row in datos.Rows)
            {
                decimal parte = Convert.ToDecimal(row[12]), tipoCambio = Convert.ToDecimal(row[19]);
                // Amounts are converted to pesos only when asked and the rate is positive.
                // Otherwise they stay in the payment's currency.
                decimal factor = pesos && tipoCambio > 0 ? tipoCambio : 1;
                // Example: an abono of 580 on an invoice totalling 1160 gives a share of 0.5. With
                // a 16% base of 1000, Abonado16 is 500.00, or 8750.00 in pesos at rate 17.5. The
                // issue date falls back to the payment date when neither the invoice nor the line
                // has one.
                var linea = new AuditoriaPagoImpuesto
                {
                    ClaveEmpresa = Convert.ToInt32(row[0]), NombreEmpresa = row[1].ToString(), ClaveSucursal = Convert.ToInt32(row[2]), NombreSucursal = row[3].ToString(),
                    ClienteClave = Convert.ToInt32(row[4]), ClienteNombre = row[5].ToString(), FechaEmision = row[6] is DBNull ? (DateTime)row[7] : (DateTime)row[6],
                    FechaPago = (DateTime)row[7], FolioPago = Convert.ToInt64(row[8]), SerieFactura = row[9].ToString(), FolioFactura = Convert.ToInt64(row[10]),
                    SerieFolio = row[9].ToString() + row[10], Abonado = Math.Round(Convert.ToDecimal(row[11]) * factor, 2), TipoCambio = tipoCambio,
                    Abonado8 = Math.Round(parte * Convert.ToDecimal(row[soloImpuesto ? 14 : 13]) * factor, 2),
                    Abonado16 = Math.Round(parte * Convert.ToDecimal(row[soloImpuesto ? 16 : 15]) * factor, 2),
                    Abonado0 = Math.Round(parte * Convert.ToDecimal(row[17]) * factor, 2),
                    AbonadoExento = Math.Round(parte * Convert.ToDecimal(row[18]) * factor, 2)
                };
                // Total adds the parts after each was rounded, so it can differ by cents from
                // Abonado. In tax mode it mixes taxes with the rate 0 and exempt bases.
                linea.Total = linea.Abonado8 + linea.Abonado16 + linea.Abonado0 + linea.AbonadoExento;
                // Mode 4 keeps every line. Modes 1, 2 and 3 keep only lines with a non-zero amount
                // in their rates. Any other value keeps none.
                if (incluir == 4 || (incluir == 1 && (linea.Abonado0 != 0 || linea.AbonadoExento != 0)) || (incluir == 2 && linea.Abonado8 != 0) || (incluir == 3 && linea.Abonado16 != 0))
                    lista.Add(linea);
            }
            // Index 0 adds no suffix, and the Trim below removes the space left over.
            string titulo = parametros[6] + " " + new[] { "", "de IVA Tasa 0 y Exento", "de IVA 8", "de IVA 16", "de IVA 0,Exento,8 y 16" }[incluir];
            // The range text parametros[5] is handed to Impresion together with the report name
            // and the filtered lines.
            return Impresion(titulo.Trim(), "AuditoriaPagosImpuestos", lista, "", parametros[5]);
        }
    }
}
