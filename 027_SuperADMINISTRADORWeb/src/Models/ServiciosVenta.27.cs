/*
 * Builds the payment node of a payment complement from a stored ComplementoPagoVenta, in either
 * the 4.0 layout or the earlier one. ObtenerObjetoComplementoPago copies the payment fields, then
 * picks the payment currency and exchange rate from either the invoice or the complement,
 * depending on a session flag for global payments. For each detail line it builds a
 * related-document entry with its exchange or equivalence values. In 4.0 it also builds the tax
 * breakdown, reading it through the Spring-registered ServiciosBaseDatos on the current
 * transaction of sm.currentDataBase, or parsing it from the detail's pipe-delimited totals when
 * the database has no rows. EsMIRERIX compares the shared sm.nombreEmpresa against one literal.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Linq;
using System.Web;
using Spring.Context;
using NHibernate.Linq;
using Spring.Context.Support;
using NHibernate;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Web.Controllers;
using ClosedXML.Excel;
using VelleLio.CFD.Core.Complementos.Pagos;
using System.Data;
namespace SuperADMINISTRADOR.Web.Models

{
	public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
	{
        /// <summary>
        /// Returns true only when sm.nombreEmpresa equals the literal exactly, using the default
        /// case-sensitive string comparison; any other value, including null, gives false.
        /// </summary>
        private bool EsMIRERIX()
        { 
          if(sm.nombreEmpresa =="COMERCIAL EJEMPLO")
          {
              return true;
          }
          else
              return false;
        }

        /// <summary>
        /// Builds one Pago from the complement `com`. The invoice `oEntity` and `monedaComprobante`
        /// supply currency and exchange rate unless the session marks a global payment, and
        /// esVersion40 switches between the 4.0 fields (EquivalenciaDR, ObjetoImpDR, ImpuestosDR)
        /// and the older ones (TipoCambioDR, MetodoDePagoDR). The parameters idEmpresa and
        /// idSucursal are not read in the body.
        /// </summary>
        private VelleLio.CFD.Core.Complementos.Pagos.Pago ObtenerObjetoComplementoPago(ComplementoPagoVenta com, Venta oEntity, Moneda monedaComprobante, bool esVersion40, int idEmpresa = 0, int idSucursal = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            // The database service is resolved from the Spring context on each call; the tax query
            // further down runs through it.
            IServiciosBaseDatos sbd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The session flag defaults to false when absent. When true, currency and exchange
            // rate come from the complement itself rather than from the invoice.
            bool esPagoGlobal = HttpContext.Current.Session["esPagoGlobal"] != null ? (bool)HttpContext.Current.Session["esPagoGlobal"] : false;
            VelleLio.CFD.Core.Complementos.Pagos.Pago pago = new VelleLio.CFD.Core.Complementos.Pagos.Pago();
            pago.CtaBeneficiario = com.CtaBeneficiario;
            pago.CtaOrdenante = com.CtaOrdenante;
            pago.FechaPago = com.FechaPago.ToString("yyyy-MM-ddTHH:mm:ss");
            // A payment time of exactly midnight is moved to noon. Replace acts on the formatted
            // text, so any other time is left unchanged.
            pago.FechaPago = pago.FechaPago.Replace("00:00:00", "12:00:00");
            pago.FormaDePagoP = com.FormaDePagoP;
            pago.Monto = com.Monto.ToString("0.00");
            pago.NomBancoOrdExt = com.NomBancoOrdExt;
            pago.NumOperacion = com.NumOperacion;
            pago.RfcEmisorCtaBen = com.RfcEmisorCtaBen;
            pago.RfcEmisorCtaOrd = com.RfcEmisorCtaOrd;

            // Non-global payment: the currency is the SAT key of the invoice currency, or "MXN"
            // when it has none. Global payment: the complement's own MonedaP is used.
            pago.MonedaP = !esPagoGlobal ? monedaComprobante.MonedaSAT != null ? monedaComprobante.MonedaSAT.Clave : "MXN" : com.MonedaP;
            
            // Non-global payment: the invoice rate is used, or null when it is 0. Global payment:
            // the complement's rate is used.
            pago.TipoCambioP = !esPagoGlobal ? oEntity.TipoCambio == 0 ? null : oEntity.TipoCambio.ToString("0.00####") : com.TipoCambioP;

            // A positive rate on the complement overrides whatever was chosen above, in both the
            // global and the non-global case. A non-numeric value makes decimal.Parse throw.
            if(!String.IsNullOrEmpty(com.TipoCambioP))
            {
                if(decimal.Parse(com.TipoCambioP) > 0)
                {
                    pago.TipoCambioP = com.TipoCambioP;
                }
            }
            // The numeric payment rate is captured here before 4.0 forces the text to "1". It is
            // used later to invert TipoCambioDR for foreign-currency documents paid in MXN. It
            // stays 0 for global payments or for non-MXN payments.
            decimal tipoCambioPago = 0;
            if (!esPagoGlobal)
            {
                if (pago.MonedaP == "MXN")
                {
                    if (!String.IsNullOrEmpty(pago.TipoCambioP))
                    {
                        tipoCambioPago = decimal.Parse(pago.TipoCambioP);
                    }
                    if (esVersion40)
                        pago.TipoCambioP = "1";
                }
            }

            decimal impPagadoAcumulado = 0;
            pago.DoctosRelacionados = new ListDoctoRelacionado();
            foreach (var det in com.Detalle)
            {
                // The rate comes from the detail if it is present and nonzero; otherwise it is
                // looked up by the document UUID.
                decimal tipoCambioDet = 0;
                if (!String.IsNullOrEmpty(det.TipoCambioDR))
                {
                    tipoCambioDet = decimal.Parse(det.TipoCambioDR);
                }
                if (tipoCambioDet == 0)
                {
                    tipoCambioDet = ObtenerTipoCambioPorComprobanteUUID(det.Uuid);
                }
                // tipoCambio only carries the sixth pipe field of the fallback totals into the
                // rows added below.
                decimal tipoCambio = 0;
                // ObjetoImpDR starts as "01" in 4.0 and becomes "02" once a tax line is added.
                // Pre-4.0 TipoCambioDR is set as follows: for an MXN payment, the rate is used
                // only for a foreign document with a positive rate; for matching currencies it is
                // null; otherwise the positive rate is used, or else the raw detail text. The 4.0
                // EquivalenciaDR follows the same pattern, except that matching currencies give
                // "1" and up to ten decimals are kept.
                DoctoRelacionado docto = new DoctoRelacionado()
                    {
                        Folio = det.Folio,
                        IdDocumento = det.Uuid,
                        ImpPagado = det.ImpPagado.ToString("0.00"),
                        ImpSaldoAnterior = det.ImpSaldoAnterior.ToString("0.00"),
                        ImpSaldoInsoluto = det.ImpSaldoInsoluto.ToString("0.00"),
                        ObjetoImpDR = esVersion40 ? "01" : null,
                        MonedaDR = det.MonedaDR,
                        MetodoDePagoDR = !esVersion40 ? !String.IsNullOrEmpty(det.MetodoDePagoDR) ? det.MetodoDePagoDR : ObtenerMetodoPagoPorUUID(det.Uuid) : null,
                        NumeroParcialidad = det.NumeroParcialidad,
                        Serie = !String.IsNullOrEmpty(det.Serie) ? det.Serie : null,
                        TipoCambioDR = esVersion40 ? null : pago.MonedaP == "MXN" ? tipoCambioDet > 0 && det.MonedaDR != "MXN" ? tipoCambioDet.ToString("0.00####") : null : pago.MonedaP == det.MonedaDR ? null : tipoCambioDet > 0 ? tipoCambioDet.ToString("0.00####") : det.TipoCambioDR,
                        EquivalenciaDR = esVersion40 ? pago.MonedaP == "MXN" ? tipoCambioDet > 0 && det.MonedaDR != "MXN" ? tipoCambioDet.ToString("0.00########") : null : pago.MonedaP == det.MonedaDR ? "1" : tipoCambioDet > 0 ? tipoCambioDet.ToString("0.00########") : det.TipoCambioDR : null
                    };
                if (esVersion40)
                {
                    #region ImpuestosDR
                    // An empty equivalence defaults to "1". When the document is in MXN and the
                    // payment is not, it uses the payment rate instead, provided that rate is
                    // positive.
                    if (String.IsNullOrEmpty(docto.EquivalenciaDR))
                    {
                        docto.EquivalenciaDR = "1";
                        if (det.MonedaDR == "MXN" && pago.MonedaP != "MXN")
                        {
                            if (!String.IsNullOrEmpty(pago.TipoCambioP))
                            {
                                if(decimal.Parse(pago.TipoCambioP) > 0)
                                {
                                    docto.EquivalenciaDR = pago.TipoCambioP;
                                }
                            }
                        }
                    }
                    // For a foreign document paid in MXN, the equivalence is the inverse of the
                    // complement rate. For example, a rate of 17.5 gives 1/17.5 = 0.0571428571.
                    if(det.MonedaDR != "MXN" && pago.MonedaP == "MXN")
                    {
                        if (!String.IsNullOrEmpty(com.TipoCambioP))
                        {
                            docto.EquivalenciaDR = ((1 / decimal.Parse(com.TipoCambioP))).ToString("0.0000000000");
                        }
                    }
                    // Reads base, rate, tax type, amount and invoice total for every tax line of
                    // the issued document with this UUID. Quotes in the UUID are doubled before it
                    // is placed inside the SQL literal.
                    DataTable dt1 = sbd.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), 
                        String.Format(@"select 
                              imp.base, imp.tasa, imp.tipo, imp.importe, doc.totalComprobante
                              from tblDocumentosVentasEmitidos doc with(nolock)
                              inner join tblDocumentosVentasEmitidosDetalle det with(nolock) on det.idDocumentoVentaEmitido = doc.id
                              inner join tblDocumentosVentasEmitidosDetalleImpuestos imp with(nolock) on imp.idDocumentoVentaEmitidoDetalle = det.id
                              where  uuid='{0}'"
                              , docto.IdDocumento != null ? docto.IdDocumento.Replace("'", "''") : null));
                    if (dt1 != null)
                    {
                        // When the document has no stored tax lines, rows are rebuilt from the
                        // detail's pipe-delimited totals. Field 1 becomes the base, field 0 the
                        // amount, field 4 the rate and field 5 the fifth column, matching the
                        // query's column order. Transferred totals are typed "G" and retained
                        // totals "IVA".
                        if (dt1.Rows.Count == 0)
                        {
                            decimal ldImporte, ldTasa, ldImpComp;
                            string lsTipo;
                            if (!String.IsNullOrEmpty(det.TotalesTrasladados))
                            {
                                ldImporte = decimal.Parse(det.TotalesTrasladados.Split('|')[0]);
                                ldImpComp = decimal.Parse(det.TotalesTrasladados.Split('|')[1]);
                                lsTipo = "G";
                                ldTasa = decimal.Parse(det.TotalesTrasladados.Split('|')[4]);
                                tipoCambio = decimal.Parse(det.TotalesTrasladados.Split('|')[5]);
                                dt1.Rows.Add(new object[] {ldImpComp, ldTasa, lsTipo, ldImporte, tipoCambio});
                            }
                            if (!String.IsNullOrEmpty(det.TotalesRetenidos))
                            {
                                ldImporte = decimal.Parse(det.TotalesRetenidos.Split('|')[0]);
                                ldImpComp = decimal.Parse(det.TotalesRetenidos.Split('|')[1]);
                                lsTipo = "IVA";
                                ldTasa = decimal.Parse(det.TotalesRetenidos.Split('|')[4]);
                                tipoCambio = decimal.Parse(det.TotalesRetenidos.Split('|')[5]);
                                dt1.Rows.Add(new object[] { ldImpComp, ldTasa, lsTipo, ldImporte, tipoCambio });
                            }
                        }
                    }
                    
                    if (dt1 != null)
                    {
                        docto.ImpuestosDR = new ImpuestosDR();
                        docto.ImpuestosDR.TrasladosDR = new TrasladosDR();
                        docto.ImpuestosDR.TrasladosDR.TrasladoDR = new ListTrasladoDR();
                        decimal base1 = 0;
                        decimal tasaOCuota = 0;
                        string impuesto = "";
                        decimal importe = 0;
                        foreach (DataRow r in dt1.Rows)
                        {

                            // The direct decimal casts require these columns to hold decimals,
                            // both in the query result and in the rows added above.
                            decimal ldImpComp = (decimal)r[0];
                            decimal ldTasa = (decimal)r[1];
                            string lsTipo = r[2].ToString();
                            decimal ldImporte = (decimal)r[3];
                            decimal tipoCambioComprobante = (decimal)r[4];
                            // Types "G" and "T" are treated as transferred taxes and "IVA" as
                            // retained; rows of any other type are ignored.
                            if (lsTipo == "G" || lsTipo == "T")
                            {
                                #region Traslados
                                base1 = ldImpComp;
                                tasaOCuota = ldTasa;
                                impuesto = lsTipo;
                                importe = ldImporte;
                                if (base1 > 0)
                                {
                                    TrasladoDR tras = new TrasladoDR();
                                    // For a partial payment, base and amount are prorated by the
                                    // share of the invoice total paid. For example, paying 580 of
                                    // a 1160 total gives 0.5, so a base of 1000 becomes 500 and
                                    // the amount becomes 500 × 16 / 100 = 80.
                                    if (det.ImpPagado < tipoCambioComprobante)
                                    {
                                        decimal porcentaje = det.ImpPagado * 100 / tipoCambioComprobante / 100;
                                        base1 = base1 * porcentaje;
                                        importe = base1 * (tasaOCuota / 100);
                                    }
                                    tras.BaseDR = base1.ToString("0.00####");
                                    tras.ImpuestoDR = "002";
                                    tras.TipoFactorDR = "Tasa";
                                    // The rate is stored as a percentage and written as a
                                    // fraction, so 16 becomes "0.160000".
                                    tras.TasaOCuotaDR = (tasaOCuota / 100).ToString("0.000000");
                                    tras.ImporteDR = importe.ToString("0.00####");
                                    if (tasaOCuota > 0)
                                    {
                                        // When the rate is positive, the amount is replaced by
                                        // VerificarLimites' result for this base, amount, 2 and
                                        // the percentage rate.
                                        tras.ImporteDR = VerificarLimites(decimal.Parse(tras.BaseDR), decimal.Parse(tras.ImporteDR), 2, tasaOCuota).ToString("0.00####");
                                    }
                                    // Lines with the same tax and rate text are merged by summing
                                    // base and amount at six decimals; otherwise a new line is
                                    // added.
                                    int count = docto.ImpuestosDR.TrasladosDR.TrasladoDR.Where(d => d.ImpuestoDR == tras.ImpuestoDR && d.TasaOCuotaDR == tras.TasaOCuotaDR).Count();
                                    if (count == 0)
                                        docto.ImpuestosDR.TrasladosDR.TrasladoDR.Add(tras);
                                    else
                                    {
                                        foreach (var tsl in docto.ImpuestosDR.TrasladosDR.TrasladoDR)
                                        {
                                            TrasladoDR tt = tsl;
                                            if (tt.ImpuestoDR == tras.ImpuestoDR && tt.TasaOCuotaDR == tras.TasaOCuotaDR)
                                            {
                                                tt.ImporteDR = (decimal.Parse(tt.ImporteDR) + decimal.Parse(tras.ImporteDR)).ToString("0.000000");
                                                tt.BaseDR = (decimal.Parse(tt.BaseDR) + decimal.Parse(tras.BaseDR)).ToString("0.000000");
                                                break;
                                            }
                                        }
                                    }
                                    docto.ObjetoImpDR = "02";
                                }
                                #endregion
                            }
                            else if (lsTipo == "IVA")
                            {
                                base1 = ldImpComp;
                                tasaOCuota = ldTasa;
                                impuesto = lsTipo;
                                importe = ldImporte;
                                #region Retenciones
                                // The retention list is created lazily, so it stays null when no
                                // row is a retention.
                                if(docto.ImpuestosDR.RetencionesDR == null)
                                {
                                    docto.ImpuestosDR.RetencionesDR = new RetencionesDR();
                                    docto.ImpuestosDR.RetencionesDR.RetencionDR = new ListRetencionDR();
                                }
                                if (base1 > 0)
                                {
                                    RetencionDR tras = new RetencionDR();
                                    tras.BaseDR = base1.ToString("0.00");
                                    tras.ImpuestoDR = "002";
                                    tras.TipoFactorDR = "Tasa";
                                    tras.TasaOCuotaDR = (tasaOCuota / 100).ToString("0.000000");
                                    tras.ImporteDR = importe.ToString("0.00");
                                    if (tasaOCuota > 0)
                                    {
                                        tras.ImporteDR = VerificarLimites(decimal.Parse(tras.BaseDR), decimal.Parse(tras.ImporteDR), 2, tasaOCuota).ToString("0.00");
                                    }

                                    // Retentions merge on tax and rate exactly like transfers.
                                    int count = docto.ImpuestosDR.RetencionesDR.RetencionDR.Where(d => d.ImpuestoDR == tras.ImpuestoDR && d.TasaOCuotaDR == tras.TasaOCuotaDR).Count();
                                    if (count == 0)
                                        docto.ImpuestosDR.RetencionesDR.RetencionDR.Add(tras);
                                    else
                                    {
                                        foreach (var tsl in docto.ImpuestosDR.RetencionesDR.RetencionDR)
                                        {
                                            RetencionDR tt = tsl;
                                            if (tt.ImpuestoDR == tras.ImpuestoDR && tt.TasaOCuotaDR == tras.TasaOCuotaDR)
                                            {
                                                tt.ImporteDR = (decimal.Parse(tt.ImporteDR) + decimal.Parse(tras.ImporteDR)).ToString("0.000000");
                                                tt.BaseDR = (decimal.Parse(tt.BaseDR) + decimal.Parse(tras.BaseDR)).ToString("0.000000");
                                                break;
                                            }
                                        }
                                    }
                                    docto.ObjetoImpDR = "02";
                                }
                                #endregion
                            }
                        }
                        if (docto.ImpuestosDR != null)
                        {
                            if (docto.ImpuestosDR.TrasladosDR != null)
                            {
                                foreach (var tras in docto.ImpuestosDR.TrasladosDR.TrasladoDR)
                                {
                                    TrasladoDR traslado = tras;
                                    // After merging, transfers with a positive rate are rounded to
                                    // two decimals. Their amount is then passed through
                                    // VerificarLimites again, with the fraction converted back to
                                    // a percentage.
                                    if (decimal.Parse(traslado.TasaOCuotaDR) > 0)
                                    {
                                        traslado.BaseDR = decimal.Parse(traslado.BaseDR).ToString("0.00");
                                        traslado.ImporteDR = decimal.Parse(traslado.ImporteDR).ToString("0.00");
                                        traslado.ImporteDR = VerificarLimites(decimal.Parse(traslado.BaseDR), decimal.Parse(traslado.ImporteDR), 2, decimal.Parse(traslado.TasaOCuotaDR) * 100).ToString("0.00####");
                                    }
                                }
                            }
                        }
                        if (docto.ImpuestosDR != null)
                        {
                            if (docto.ImpuestosDR.RetencionesDR != null)
                            {
                                foreach (var ret in docto.ImpuestosDR.RetencionesDR.RetencionDR)
                                {
                                    RetencionDR retencion = ret;
                                    if (decimal.Parse(retencion.TasaOCuotaDR) > 0)
                                    {
                                        retencion.ImporteDR = VerificarLimites(decimal.Parse(retencion.BaseDR), decimal.Parse(retencion.ImporteDR), 2, decimal.Parse(retencion.TasaOCuotaDR) * 100).ToString("0.00####");
                                    }
                                }
                            }
                        }
                        // When no transfer line was added, the whole ImpuestosDR is dropped, along
                        // with any retentions built above.
                        if (docto.ImpuestosDR != null)
                        {
                            if (docto.ImpuestosDR.TrasladosDR.TrasladoDR.Count() == 0)
                            {
                                docto.ImpuestosDR = null;
                            }
                        }
                    }
                    #endregion
                }
                // Same check for the non-4.0 path, where ImpuestosDR is not set here and so stays
                // null.
                if (docto.ImpuestosDR != null)
                {
                    if (docto.ImpuestosDR.TrasladosDR != null)
                    {
                        if (docto.ImpuestosDR.TrasladosDR.TrasladoDR.Count == 0)
                        {
                            docto.ImpuestosDR = null;
                        }
                    }
                }
                // Only pre-4.0 documents reach this block, because TipoCambioDR is null in 4.0.
                if (!esPagoGlobal && docto.TipoCambioDR != null)
                {
                    // A foreign document paid in MXN takes the payment rate captured earlier. A
                    // zero rate is written as "0.00" and then skipped by the positive check below.
                    if (docto.MonedaDR != "MXN" && pago.MonedaP == "MXN")
                    {
                        docto.TipoCambioDR = tipoCambioPago.ToString("0.00####");
                    }
                    if (!String.IsNullOrEmpty(docto.TipoCambioDR))
                    {
                        if (decimal.Parse(docto.TipoCambioDR) > 0)
                        {
                            // The rate is inverted and 0.000001 is added. For example, 20 gives
                            // 1/20 + 0.000001 = "0.050001".
                            docto.TipoCambioDR = ((1 / decimal.Parse(docto.TipoCambioDR)) + decimal.Parse(".000001")).ToString("0.00####");
                        }
                    }
                }
                impPagadoAcumulado = impPagadoAcumulado + decimal.Parse(docto.ImpPagado);
                pago.DoctosRelacionados.Add(docto);
            }
            // In 4.0, a missing payment rate defaults to "1".
            if (esVersion40)
            {
                if (String.IsNullOrEmpty(pago.TipoCambioP))
                {
                    pago.TipoCambioP = "1";
                }
            }
            // In the pre-4.0 layout an MXN payment carries no TipoCambioP, so any value set above
            // is cleared.
            if(pago.MonedaP == "MXN" && !esVersion40)
            {
                pago.TipoCambioP = null;
            }
            return pago;

        }
	}
}
