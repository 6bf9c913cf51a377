/*
 * Produces accounts-payable aging reports and a per-document balance analysis for a supplier.
 * Charges and payments come either from the data-access object or from a caller-supplied list.
 * They are sorted into day buckets measured from a cut date: 30-day steps up to 360 days count as
 * short term, and yearly steps beyond that count as long term. Each bucket row holds document
 * counts, amounts and percentages, followed by short-term, long-term and general totals.
 * ObtenerAnalisisSaldos instead turns positional database rows into detail lines marked as overdue
 * or not yet due against the cut date.
 */
using System;
using System.Collections.Generic;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Linq;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Returns six objects in a fixed order: the short-term row list, the long-term row list, a
        /// list with the red-balance row, then the short-term, long-term and general total rows.
        /// Each row splits its counts and amounts into overdue (due before the cut date) and not
        /// yet due.
        /// </summary>
        public IList<object> ObtenerResumenVencimientosProveedor(Int32 idProveedor, Int32 idCuenta, String fecha, Int32 idEmpresa, Int32 idSucursal, IList<MovimientoCXPDetalleDTO> movimientos)
        {
            IList<ResumenVencimiento> vencidos = new List<ResumenVencimiento>();
            IList<ResumenVencimiento> porVencer = new List<ResumenVencimiento>();
            IList<ResumenVencimiento> porVencer2 = new List<ResumenVencimiento>();
            ResumenVencimiento totalCortoPl = new ResumenVencimiento();
            ResumenVencimiento totalLargoPl = new ResumenVencimiento();
            ResumenVencimiento totalGral = new ResumenVencimiento();
            IList<MovimientoCXPDetalleDTO> movVencidos = new List<MovimientoCXPDetalleDTO>();
            IList<MovimientoCXPDetalleDTO> movVencidos2 = new List<MovimientoCXPDetalleDTO>();
            IList<MovimientoCXPDetalleDTO> movVencidos3 = new List<MovimientoCXPDetalleDTO>();
            Object refer = new object();
            IList<MovimientoCXPDetalleDTO> cargos = new List<MovimientoCXPDetalleDTO>();
            // Parsed with the current culture, so the expected text format of the cut date depends
            // on the server's regional settings.
            DateTime fechaCorte = Convert.ToDateTime(fecha);
            // Upper day limits, one per bucket; indexes 0–11 become short-term rows and 12–16
            // long-term rows, and 1000000 catches everything older than 1800 days.
            Int32[] meses = new Int32[] { 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360, 720, 1080, 1440, 1800, 1000000 };
            Int32 a = 0;
            Boolean v = false;
            Int32 lv = 0;
            Int32 ad = 0;
            Int32 pv = 0;
            Int32 pd = 0;
            Decimal plv = 0;
            Decimal plv2 = 0;
            Decimal pl = 0;
            Decimal pl2 = 0;
            Int32 lv2 = 0;
            Decimal lv3 = 0;
            // With a caller-supplied list, that same list object is used and matched items are
            // removed from it further down, so the caller sees it shrink.
            if (movimientos == null)
            {
                movVencidos = _DAO.ObtenerResumenVencimientosProveedor(idProveedor, idCuenta, fecha, idEmpresa, idSucursal);
            }
            else
            {
                movVencidos = movimientos;
            }

            // The test is always "days <= limit", but counted items are removed after each pass,
            // so each charge lands in the first bucket that fits it: 45 days overdue fails 30 at
            // a=0 and is counted under 60 at a=1.
            for (a = 0; a < meses.Length; a++)
            {
                movVencidos2.Clear();
                foreach (var item in movVencidos)
                {
                    var fac = item;
                    v = false;

                    if (!v)
                    {
                        // Only charges ("C") with a positive charge amount and a due date are
                        // aged; the amount added to the totals is Importe, not ImporteCargo.
                        if (fac.CargoAbono == "C")
                        {
                            if (fac.ImporteCargo > 0)
                            {
                                if (fac.FechaVencimiento != null)
                                {
                                    if (Convert.ToDateTime(fac.FechaVencimiento) < fechaCorte)
                                    {
                                        // Example: a due date 10 days before the cut date gives
                                        // dias.Days = 10, which falls into the 30-day bucket on
                                        // the first pass.
                                        TimeSpan dias = fechaCorte - Convert.ToDateTime(fac.FechaVencimiento);
                                        if (dias.Days <= Convert.ToInt32(meses.GetValue(a)))
                                        {
                                            lv++;
                                            plv += fac.Importe;
                                            pl += fac.Importe;
                                            pd = 0;
                                            movVencidos2.Add(fac);
                                        }
                                    }
                                    else
                                    {
                                        if (fac.ImporteCargo > 0)
                                        {
                                            if (fac.FechaVencimiento != null)
                                            {
                                                // Reached when the due date is on or after the cut
                                                // date, so a charge due on the cut date counts as
                                                // not yet due with 0 days.
                                                TimeSpan dias = Convert.ToDateTime(fac.FechaVencimiento) - fechaCorte;
                                                if (dias.Days <= Convert.ToInt32(meses.GetValue(a)))
                                                {
                                                    pv++;
                                                    plv2 += fac.Importe;
                                                    pl2 += fac.Importe;
                                                    ad = 0;
                                                    movVencidos2.Add(fac);
                                                }
                                            }
                                        }
                                    }
                                }


                            }
                        }
                        else{
                            // Any other movement dated on or before the cut date with a positive
                            // payment amount is gathered as a payment; unmatched ones stay in
                            // movVencidos and are gathered again on every pass until cargos is
                            // cleared at the end of the pass.
                            if(fac.MovimientoCXP.Fecha <= fechaCorte){
                                if(fac.ImporteAbono > 0){
                                    cargos.Add(fac);
                                }
                            }
                        }
                    }
                   
                }
                    
                // Payments are netted only against the charges counted in this bucket, so a
                // payment reduces the bucket where its charge landed.
                foreach (var lista in movVencidos2)
                {
                    var l = lista;
                    // A payment belongs to a charge when it affects the charge's document (series and number)
                    // and the payment was posted to the requested account.
                    var dt = from p in cargos where (p.DocuAfectaSerie == l.DocuSerie && p.DocuAfectaNumero == l.DocuNumero && p.CuentaPorPagar.Id == idCuenta) select p;

                    // Matched payments are added to movVencidos3, which is never cleared, so they
                    // are removed from the working list along with the charges.
                    foreach (var r in dt)
                    {
                        movVencidos3.Add(r);
                        // The side is chosen by the payment's date: a payment before the cut date
                        // reduces the overdue amounts, and one on or after it reduces the
                        // not-yet-due amounts, whichever side the charge itself was counted on.
                        if (r.MovimientoCXP.Fecha < fechaCorte)
                        {
                            
                            if (l.ImporteCargo > 0)
                            {
                                
                                    plv -= r.ImporteAbono;
                                    pl -= r.ImporteAbono;
                                
                                if (l.ImporteCargo == 0)
                                {
                                    lv--;
                                }
                            }
                            else
                            {
                                lv2++;
                                lv3 += r.ImporteAbono;
                            }
                        }
                        else
                        {
                            if (l.ImporteCargo > 0)
                            {
                                
                                    plv2 -= r.ImporteAbono;
                                    pl2 -= r.ImporteAbono;
                                
                                if (l.ImporteCargo == 0)
                                {
                                    pv--;
                                }
                            }

                        }
                    }
                }

                cargos.Clear();

                ResumenVencimiento resumenVencimientos = new ResumenVencimiento();
                // A fully paid bucket shows zero documents: two charges of 100 each, both fully
                // paid, leave plv2 = 0, so the count shown is 0 instead of 2.
                resumenVencimientos.DocumentosPorVencer = plv2 == 0 ? 0 : pv;
                resumenVencimientos.DocumentosVencidos = plv == 0 ? 0 : lv;
                resumenVencimientos.ImportePorVencer = plv2;
                resumenVencimientos.ImporteVencido = plv;
                // pd and ad are always zero here; the real percentages are filled in after all
                // buckets are built.
                resumenVencimientos.PorcentajePorVencer = pd;
                resumenVencimientos.PorcentajeVencido = ad;

                // Indexes 0–11 give labels such as "a 30   días =   1  Meses" and go into the
                // short-term list.
                if (a <= 11)
                {
                    resumenVencimientos.Vencimiento = "a " + Convert.ToInt16(meses.GetValue(a)).ToString() + "   días =   " + Convert.ToString(a + 1) + "  Meses";
                    vencidos.Add(resumenVencimientos);
                }
                else
                {
                    // The red-balance row is built once, just before the first long-term row, from
                    // lv2 and lv3, which are never reset between passes.
                    if (a == 12)
                    {
                        ResumenVencimiento resumenVencimientosSaldosRojo = new ResumenVencimiento();
                        resumenVencimientosSaldosRojo.Vencimiento = "Saldos en ROJO";
                        resumenVencimientosSaldosRojo.DocumentosPorVencer = 0;
                        resumenVencimientosSaldosRojo.DocumentosVencidos = lv2;
                        resumenVencimientosSaldosRojo.ImportePorVencer = 0;
                        resumenVencimientosSaldosRojo.ImporteVencido = lv3;
                        resumenVencimientosSaldosRojo.PorcentajePorVencer = 0;
                        resumenVencimientosSaldosRojo.PorcentajeVencido = 0;
                        porVencer.Add(resumenVencimientosSaldosRojo);
                    }
                    // The last bucket uses a fixed label because 1000000 does not fit
                    // Convert.ToInt16, which would throw an overflow exception.
                    switch (a)
                    {
                        case 12:
                            resumenVencimientos.Vencimiento = "a " + Convert.ToInt16(meses.GetValue(a)).ToString() + "   días =  2 años";
                            break;
                        case 13:
                            resumenVencimientos.Vencimiento = "a " + Convert.ToInt16(meses.GetValue(a)).ToString() + "   días =  3 años";
                            break;
                        case 14:
                            resumenVencimientos.Vencimiento = "a " + Convert.ToInt16(meses.GetValue(a)).ToString() + "   días =  4 años";
                            break;
                        case 15:
                            resumenVencimientos.Vencimiento = "a " + Convert.ToInt16(meses.GetValue(a)).ToString() + "   días =  5 años";
                            break;
                        case 16:
                            resumenVencimientos.Vencimiento = "+ 1800   días =  +5 años";
                            break;
                    }
                    porVencer2.Add(resumenVencimientos);
                }
                // Counted charges and their matched payments are removed here so that later, wider
                // buckets do not count them again.
                movVencidos2 = movVencidos2.Union(movVencidos3).Cast<MovimientoCXPDetalleDTO>().ToList();

                foreach (var fac in movVencidos2)
                {
                    var eli = fac;
                    movVencidos.Remove(eli);
                }

                // Only the per-bucket counters are reset; pl and pl2 keep running overall totals
                // and serve as percentage denominators.
                lv = 0;
                pv = 0;
                plv = 0;
                ad = 0;
                plv2 = 0;
                pd = 0;
            }

            // Each short-term row's percentage is taken against the overall overdue or not-yet-due
            // amount: 250 of a total of 1000 gives 25. The value is rounded to two decimals, then
            // Convert.ToInt16 rounds it to a whole number.
            foreach (var ver in vencidos)
            {
                var p = ver;
                if (pl > 0)
                {
                    p.PorcentajeVencido = Convert.ToInt16(Math.Round((p.ImporteVencido * 100) / pl, 2));
                }

                if (pl2 > 0)
                {
                    p.PorcentajePorVencer = Convert.ToInt16(Math.Round((p.ImportePorVencer * 100) / pl2, 2));
                }
            }

            // Long-term rows use the same overall denominators, so short-term and long-term
            // percentages together share one 100%.
            foreach (var ver in porVencer2)
            {
                var p = ver;
                if (pl > 0)
                {
                    p.PorcentajeVencido = Convert.ToInt16(Math.Round((p.ImporteVencido * 100) / pl, 2));
                }

                if (pl2 > 0)
                {
                    p.PorcentajePorVencer = Convert.ToInt16(Math.Round((p.ImportePorVencer * 100) / pl2, 2));
                }
            }

            // The total rows sum the already rounded row percentages, so a total can differ from
            // 100 by a point or two.
            totalCortoPl.Vencimiento = "Total a CORTO plazo";
            totalCortoPl.DocumentosPorVencer = vencidos.Sum(p => p.DocumentosPorVencer);
            totalCortoPl.DocumentosVencidos = vencidos.Sum(p => p.DocumentosVencidos);
            totalCortoPl.ImportePorVencer = vencidos.Sum(p => p.ImportePorVencer);
            totalCortoPl.ImporteVencido = vencidos.Sum(p => p.ImporteVencido);
            totalCortoPl.PorcentajePorVencer = vencidos.Sum(p => p.PorcentajePorVencer);
            totalCortoPl.PorcentajeVencido = vencidos.Sum(p => p.PorcentajeVencido);
            totalLargoPl.Vencimiento = "Total a LARGO plazo";
            totalLargoPl.DocumentosPorVencer = porVencer2.Sum(p => p.DocumentosPorVencer);
            totalLargoPl.DocumentosVencidos = porVencer2.Sum(p => p.DocumentosVencidos);
            totalLargoPl.ImportePorVencer = porVencer2.Sum(p => p.ImportePorVencer);
            totalLargoPl.ImporteVencido = porVencer2.Sum(p => p.ImporteVencido);
            totalLargoPl.PorcentajePorVencer = porVencer2.Sum(p => p.PorcentajePorVencer);
            totalLargoPl.PorcentajeVencido = porVencer2.Sum(p => p.PorcentajeVencido);
            totalGral.Vencimiento = "Total General";
            totalGral.DocumentosPorVencer = totalCortoPl.DocumentosPorVencer + totalLargoPl.DocumentosPorVencer;
            totalGral.DocumentosVencidos = totalCortoPl.DocumentosVencidos + totalLargoPl.DocumentosVencidos;
            totalGral.ImportePorVencer = totalCortoPl.ImportePorVencer + totalLargoPl.ImportePorVencer;
            totalGral.ImporteVencido = totalCortoPl.ImporteVencido + totalLargoPl.ImporteVencido;
            // The general total row gets no percentage.
            totalGral.PorcentajePorVencer = 0;
            totalGral.PorcentajeVencido = 0;

            // The result is positional, so callers must cast each element by its index.
            object[] z = new object[] { vencidos, porVencer2, porVencer, totalCortoPl, totalLargoPl, totalGral };
            IList<object> xz = z;
            return xz;
        }

        /// <summary>
        /// Builds a fixed list of 21 rows from precomputed day counts. Indexes 0–11 are monthly
        /// buckets, 12 is the red-balance row, 13 the short-term total, 14–17 yearly buckets, 18
        /// the long-term total, 19 the general total and 20 a row with both amounts combined.
        /// </summary>
        public IList<ResumenVencimiento> ObtenerResumenVencimientos(IList<AnalisisSaldoCXPDTO> movimientos)
        {
            IList<ResumenVencimiento> vencimientos = new List<ResumenVencimiento>();
            // There is no open-ended last limit here, so items more than 1800 days overdue or to
            // become due fall into no row.
            Int32[] meses = new Int32[] { 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360, 720, 1080, 1440, 1800 };
            Int32 mes = 1;
            Int32 anio = 2;
            // Lower bound of the current bucket; it moves to the previous limit plus one at the
            // end of each pass.
            Int32 DesdeVencido = 0;
            for (Int32 i = 0; i <= 15; i++)
            {
                Int32 DocumentosVencidos = 0;
                Int32 DocumentosPorVencer = 0;
                Decimal ImporteVencido = 0;
                Decimal ImportePorVencer = 0;
                Int32 HastaVencido = Convert.ToInt32(meses.GetValue(i));

                // Payments are skipped. One item is checked on both sides, so it can add to both
                // the overdue and the not-yet-due figures of buckets.
                foreach (AnalisisSaldoCXPDTO item in movimientos)
                {
                    if(!item.EsPago)
                    {
                        if (item.DiasVencidos >= DesdeVencido && item.DiasVencidos <= HastaVencido)
                        {

                            DocumentosVencidos++;
                            ImporteVencido = ImporteVencido + item.ImporteVencido;
                        }

                        if (item.DiasVencer >= DesdeVencido && item.DiasVencer <= HastaVencido)
                        {

                            DocumentosPorVencer++;
                            ImportePorVencer = ImportePorVencer + item.ImporteVencer;
                        }
                    }
                }
                // Labels are padded for alignment, e.g. HastaVencido 30 and mes 1 give "a   30
                // Días =  1 Mes".
                if (HastaVencido <= 360)
                {
                    vencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = String.Format("a {0} Días = {1} {2}", HastaVencido.ToString().PadLeft(4, ' '),
                                                    mes.ToString().PadLeft(2, ' '), mes == 1 ? "Mes" : "Meses"),
                        DocumentosVencidos = DocumentosVencidos,
                        ImporteVencido = ImporteVencido,
                        DocumentosPorVencer = DocumentosPorVencer,
                        ImportePorVencer = ImportePorVencer,
                        Pos = i
                    });
                }
                // After the 360-day row (index 11), the zero red-balance row becomes index 12 and
                // the short-term total becomes index 13; the hard-coded indexes below rely on this
                // layout.
                if (HastaVencido == 360)
                {
                    vencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = "Saldos en  R O J O",
                        DocumentosVencidos = 0,
                        ImporteVencido = 0,
                        DocumentosPorVencer = 0,
                        ImportePorVencer = 0,
                        Pos = i
                    });
                    // At this point, rows with Pos <= 12 are exactly rows 0–12, and the
                    // red-balance row adds zero to the sums.
                    vencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = "Total a CORTO Plazo",
                        DocumentosVencidos = vencimientos.Where(p => p.Pos <= 12).Sum(P => P.DocumentosVencidos),
                        ImporteVencido = vencimientos.Where(p => p.Pos <= 12).Sum(P => P.ImporteVencido),
                        DocumentosPorVencer = vencimientos.Where(p => p.Pos <= 12).Sum(P => P.DocumentosPorVencer),
                        ImportePorVencer = vencimientos.Where(p => p.Pos <= 12).Sum(P => P.ImportePorVencer),
                        Pos = i
                    });
                }
                // Limits 720, 1080, 1440 and 1800 become rows 14–17, labelled 2 to 5 years as anio
                // counts up from 2.
                if (HastaVencido > 360)
                {
                    vencimientos.Add(new ResumenVencimiento
                                         {
                                             Vencimiento =
                                                 String.Format("a {0} Dias = {1} Años", HastaVencido.ToString().PadLeft(4
                                                                                                                       ,
                                                                                                                       ' '),
                                                               anio.ToString().PadLeft(2, ' ')),
                                             DocumentosVencidos = DocumentosVencidos,
                                             ImporteVencido = ImporteVencido,
                                             DocumentosPorVencer = DocumentosPorVencer,
                                             ImportePorVencer = ImportePorVencer,
                                             Pos = i
                                         });
                    anio += 1;
                }
                // The long-term total becomes index 18 and sums rows 14–17 by fixed position.
                if (HastaVencido == 1800)
                {
                    vencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = "Total a LARGO Plazo",
                        DocumentosVencidos =
                            vencimientos[14].DocumentosVencidos + vencimientos[15].DocumentosVencidos +
                            vencimientos[16].DocumentosVencidos + vencimientos[17].DocumentosVencidos,
                        ImporteVencido = vencimientos[14].ImporteVencido + vencimientos[15].ImporteVencido +
                                         vencimientos[16].ImporteVencido + vencimientos[17].ImporteVencido,
                        DocumentosPorVencer =
                            vencimientos[14].DocumentosPorVencer + vencimientos[15].DocumentosPorVencer +
                            vencimientos[16].DocumentosPorVencer + vencimientos[17].DocumentosPorVencer,
                        ImportePorVencer = vencimientos[14].ImportePorVencer + vencimientos[15].ImportePorVencer + 
                                         vencimientos[16].ImportePorVencer + vencimientos[17].ImportePorVencer,
                        Pos = i
                    });
                }
                DocumentosVencidos = 0;
                ImporteVencido = 0;
                DocumentosPorVencer = 0;
                ImportePorVencer = 0;
                mes += 1;
                // Ranges do not overlap: 0–30, 31–60, … 331–360, 361–720, and so on, so a value of
                // 31 counts only in the second bucket.
                DesdeVencido = HastaVencido + 1;
            }
            // Index 19 adds the two subtotal rows; its percentage is simply 100 when the summed
            // amount is positive and 0 otherwise.
            vencimientos.Add(new ResumenVencimiento
            {
                Vencimiento = "Total GENERAL",
                DocumentosVencidos = vencimientos[13].DocumentosVencidos + vencimientos[18].DocumentosVencidos,
                ImporteVencido = vencimientos[13].ImporteVencido + vencimientos[18].ImporteVencido,
                DocumentosPorVencer = vencimientos[13].DocumentosPorVencer + vencimientos[18].DocumentosPorVencer,
                ImportePorVencer = vencimientos[13].ImportePorVencer + vencimientos[18].ImportePorVencer,
                PorcentajeVencido = vencimientos[13].ImporteVencido + vencimientos[18].ImporteVencido > 0 ? 100 : 0,
                PorcentajePorVencer = vencimientos[13].ImportePorVencer + vencimientos[18].ImportePorVencer > 0 ? 100 : 0
            });

            // Index 20 has an empty label and carries overdue plus not-yet-due from the general
            // total, e.g. 700 + 300 = 1000.
            vencimientos.Add(new ResumenVencimiento
            {
                Vencimiento = "",
                ImporteVencido = vencimientos[vencimientos.Count - 1].ImporteVencido +
                                 vencimientos[vencimientos.Count - 1].ImportePorVencer
            });
            // Short-term percentages are taken against the short-term total; long-term percentages
            // are taken against the long-term total.
            Decimal TotalVencido = vencimientos[13].ImporteVencido;
            Decimal TotalPorVencer = vencimientos[13].ImportePorVencer;


            decimal TotalVencido2 = vencimientos[18].ImporteVencido;
            decimal TotalPorVencer2 = vencimientos[18].ImportePorVencer;

            Int32 st = 0;
            Int32 st2 = 0;
            
            // Each monthly row gets a whole-number share of the short-term total by formatting
            // with "0". The row shares are summed into row 13, so three equal buckets give 33 + 33
            // + 33 = 99.
            for (Int32 i = 0; i <= 11; i++)
            {
                if (vencimientos[i].ImporteVencido > 0)
                {
                    if (TotalVencido > 0)
                    {
                        vencimientos[i].PorcentajeVencido = int.Parse((vencimientos[i].ImporteVencido*100/TotalVencido).ToString("0"));
                    }
                    st = st + vencimientos[i].PorcentajeVencido;
                }
                if (vencimientos[i].ImportePorVencer > 0)
                {
                    if (TotalPorVencer > 0)
                    {
                        vencimientos[i].PorcentajePorVencer = int.Parse((vencimientos[i].ImportePorVencer*100/TotalPorVencer).ToString("0"));
                        st2 = st2 + vencimientos[i].PorcentajePorVencer;
                    }
                }
            }
            vencimientos[13].PorcentajeVencido = st;
            vencimientos[13].PorcentajePorVencer = st2;

            // Yearly rows are rated against the long-term total, so the short-term and long-term
            // blocks each add up to about 100 separately.
            for (Int32 i = 14; i <= 17; i++)
            {
                if (vencimientos[i].ImporteVencido > 0)
                {
                    if (TotalVencido2 > 0)
                    {
                        vencimientos[i].PorcentajeVencido = int.Parse((vencimientos[i].ImporteVencido*100/TotalVencido2).ToString("0"));
                    }
                }
                if (vencimientos[i].ImportePorVencer > 0)
                {
                    if (TotalPorVencer2 > 0)
                    {
                        vencimientos[i].PorcentajePorVencer = int.Parse((vencimientos[i].ImportePorVencer*100/TotalPorVencer2).ToString("0"));
                    }
                }
            }
            // The long-term total's percentages are the sum of the four rounded yearly shares.
            vencimientos[18].PorcentajeVencido = vencimientos[14].PorcentajeVencido + vencimientos[15].PorcentajeVencido +
                                                 vencimientos[16].PorcentajeVencido + vencimientos[17].PorcentajeVencido;
            vencimientos[18].PorcentajePorVencer = vencimientos[14].PorcentajePorVencer + vencimientos[15].PorcentajePorVencer +
                                                   vencimientos[16].PorcentajePorVencer + vencimientos[17].PorcentajePorVencer;
            return vencimientos;
        }

        /// <summary>
        /// Passes the request straight to the data-access object without further processing.
        /// </summary>
        public IList<Movimiento> ObtenerTotalesMensuales (int idCliente, int idCuenta, string fecha, int mesInicio, int mesFin, int idEmpresa, int idSucursal)
        {
             return _DAO.ObtenerTotalesMensuales(idCliente, idCuenta, fecha, mesInicio, mesFin, idEmpresa, idSucursal);
            }

        	
        /// <summary>
        /// Builds one detail line per movement row returned for the supplier, with the amount
        /// placed either in the overdue column or in the not-yet-due column. Lines whose amount is
        /// zero or negative are dropped.
        /// </summary>
        public IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldos(Int32 idProveedor, String fecha, Int32 idEmpresa,Int32 idSucursal, Int32 idCuenta, String serie, Int64 folio)
        {
            // The supplier service is taken from the Spring application context by its object name
            // and is used only to read the supplier's name.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosProveedor oProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            IList<MovimientoAuxiliarDetalle> items = new List<MovimientoAuxiliarDetalle>();
            IList<MovimientoAuxiliarDetalle> itemss = new List<MovimientoAuxiliarDetalle>();
            // Each element is an object array read by fixed column index; the mapping below relies
            // on that column order.
            IList<object> Detalles = _DAO.ObtenerAnalisisSaldos(idProveedor, fecha, idEmpresa, idSucursal, idCuenta, serie, folio,-1,-1);

            String PolizaCobro = "";
            TimeSpan Diferencia;
            string SerieCFDI="";
            string SerieDCPolDet="";
            Int32 DiasVencidos = 0;
            Boolean EsPolizaDC = false;
            object xx = new object();

            for (int i = 0; i < Detalles.Count; i++)
            {
                SerieCFDI = "";
                SerieDCPolDet ="";
                EsPolizaDC =false;

                // Column 16 is a boolean read inverted: a null leaves EsPolizaDC false, true makes
                // it false, and false makes it true.
                if (((object[])Detalles[i])[16] != null)
                {
                    EsPolizaDC = (bool)((object[])Detalles[i])[16] ? false : true;
                }

                // The document series is prefixed only when the row is not flagged by column 16;
                // otherwise the document shows the number alone.
                if (!EsPolizaDC)
                    if (((object[])Detalles[i])[8] != null)
                    {
                        SerieCFDI = ((object[])Detalles[i])[8].ToString();
                    }

                if (((object[])Detalles[i])[11] != null)
                {
                    SerieDCPolDet = ((object[])Detalles[i])[11].ToString();
                }

                MovimientoAuxiliarDetalle movAuxDetalle = new MovimientoAuxiliarDetalle();
                movAuxDetalle.Empresa    = Int32.Parse(((object[])Detalles[i])[1].ToString());
                movAuxDetalle.Sucursal   = Int32.Parse(((object[])Detalles[i])[2].ToString());
                movAuxDetalle.Cuenta     = Int32.Parse(((object[])Detalles[i])[3].ToString());
                movAuxDetalle.IdCuentaCxc = Int32.Parse(((object[])Detalles[i])[17].ToString());
                // The number is zero-padded to at least five digits, e.g. 42 becomes "00042" after
                // the column 4 prefix.
                movAuxDetalle.Poliza = ((object[])Detalles[i])[4].ToString() + String.Format("{0:0000#}", ((object[])Detalles[i])[5]);
                movAuxDetalle.Fecha      = Convert.ToDateTime(((object[])Detalles[i])[6]);
                movAuxDetalle.Concepto   = Int32.Parse(((object[])Detalles[i])[7].ToString());
                movAuxDetalle.Documento  = SerieCFDI + ((object[])Detalles[i])[9].ToString();
                movAuxDetalle.DocuNumero = long.Parse(((object[])Detalles[i])[9].ToString());
                movAuxDetalle.DocuSerie  = SerieCFDI;
                movAuxDetalle.FacturaProveedor = ((object[])Detalles[i])[22] !=null ? ((object[])Detalles[i])[22].ToString() : "";
                // The supplier is looked up again on every row, although idProveedor does not
                // change within the loop.
                movAuxDetalle.NombreCliente = oProveedor.FindById(idProveedor).Nombre;
                movAuxDetalle.ImporteMovimiento = Decimal.Parse(((object[])Detalles[i])[15].ToString());
                movAuxDetalle.DocumentoAfecta = SerieDCPolDet + ((object[])Detalles[i])[10].ToString();
                PolizaCobro = movAuxDetalle.DocumentoAfecta;


                //Vencidos
                if (Convert.ToDateTime(Convert.ToDateTime(((object[])Detalles[i])[12]).ToString("dd/MM/yyyy")) < Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")))
                {
                    // Convert.ToDateTime returns DateTime.MinValue for a null due date, so such
                    // rows take this first branch and then skip it here, leaving the aging fields
                    // unset.
                    if(((object[])Detalles[i])[12] !=null)
                         {
                        // Only the due date is cut to its date part by the format-and-parse step.
                        // A due date 10 days before the cut date gives "10/" followed by column
                        // 13.
                        Diferencia = Convert.ToDateTime(fecha) - Convert.ToDateTime(Convert.ToDateTime(((object[])Detalles[i])[12]).ToString("dd/MM/yyyy"));
                        DiasVencidos = Diferencia.Days;
                        movAuxDetalle.VencidoDiasPagos = DiasVencidos +"/"+ ((object[])Detalles[i])[13].ToString();
                        movAuxDetalle.Vencido = movAuxDetalle.ImporteMovimiento;
                        movAuxDetalle.PorVencerDiasPagos="";
                        movAuxDetalle.PorVencer = 0;
                    }

                }
                //Por Vencer

                else if (((object[])Detalles[i])[12] != null)
                {
                        // Reached for due dates on or after the cut date, which get the
                        // not-yet-due days and amount.
                        Diferencia = Convert.ToDateTime(Convert.ToDateTime(((object[])Detalles[i])[12]).ToString("dd/MM/yyyy")) - Convert.ToDateTime(fecha);
                        DiasVencidos = Diferencia.Days;
                        movAuxDetalle.PorVencerDiasPagos = DiasVencidos + "/" + ((object[])Detalles[i])[13].ToString();
                        movAuxDetalle.PorVencer = movAuxDetalle.ImporteMovimiento;
                        movAuxDetalle.Vencido = 0;
                        movAuxDetalle.VencidoDiasPagos = "";
                    }

                // Only rows with a positive movement amount are returned.
                if (movAuxDetalle.ImporteMovimiento > 0)
                {
                    items.Add(movAuxDetalle);
                }
            }

            return items; ;
        }
    }
}
