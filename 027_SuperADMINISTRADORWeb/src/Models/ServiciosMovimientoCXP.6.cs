/*
 * Builds an aging summary of receivable-style detail rows, grouping charges by how many days they
 * are overdue or until they fall due, as of a cutoff date. Rows come from the caller or, when none
 * are given, from the data-access object. One loop makes a pass per day threshold. Each pass takes
 * the charges that fit that threshold, subtracts their linked payments and removes both from the
 * working list, so a later, wider threshold never counts them again. Percentages and the
 * short-term, long-term and overall totals are worked out only after every pass is done.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Linq;
using System.Collections;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {

        /// <summary>
        /// Returns a six-element list in a fixed order: the 12 short-term buckets, the 5 long-term
        /// buckets, the red-balance row, the short-term total, the long-term total and the overall
        /// total. Callers read the parts by position and cast them back.
        /// </summary>
        public IList<object> ObtenerResumenVencimientos(int idCliente, int idCuenta, string fecha, int idEmpresa, int idSucursal, IList<MovimientoCXCDetalleDTO> movimientos)
        {
            IList<ResumenVencimiento> resumenArriba120 = new List<ResumenVencimiento>();
            IList<ResumenVencimiento> resumenAbajo180 = new List<ResumenVencimiento>();
            IList<ResumenVencimiento> resumenRojo = new List<ResumenVencimiento>();
            ResumenVencimiento resumenGeneral = new ResumenVencimiento();
            ResumenVencimiento resumenCorto = new ResumenVencimiento();
            ResumenVencimiento resumenLargo = new ResumenVencimiento();
            IList<MovimientoCXCDetalleDTO> movs = new List<MovimientoCXCDetalleDTO>();
            IList<MovimientoCXCDetalleDTO> movsAux = new List<MovimientoCXCDetalleDTO>();
            IList<MovimientoCXCDetalleDTO> relaciones = new List<MovimientoCXCDetalleDTO>();
            IList<MovimientoCXCDetalleDTO> abonos = new List<MovimientoCXCDetalleDTO>();
            // The cutoff is parsed with the current culture's date format. A string it cannot
            // parse throws before any rows are read.
            DateTime fechactD = Convert.ToDateTime(fecha);
            // Thresholds in days, in ascending order. The first 12 (30 to 360) form the short-term
            // buckets and the last 5 form the long-term buckets. The final value sits above any
            // real day gap, so it catches everything left over.
            int[] dias = new int[] { 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360, 720, 1080, 1440, 1800, 1000000 };
            int dia;
            Boolean siguiente = false;
            int docsV = 0;
            int docsPV = 0;
            int porcV = 0;
            int porcPV = 0;
            // dv and dpv hold the current bucket's overdue and not-yet-due amounts and are reset
            // after each pass. dvLP and dpvLP are never reset, so they end as the grand totals
            // used as percentage denominators.
            decimal dv = 0;
            decimal dpv = 0;
            decimal dvLP = 0;
            decimal dpvLP = 0;
            int docsV2 = 0;
            decimal dv2 = 0;

            // When the caller supplies rows, that same list is used as the working list. The
            // removals made after each pass therefore change the caller's list.
            if (movimientos == null)
            {
                movs = _DAO.ObtenerResumenVencimientos(idCliente, idCuenta, fecha, idEmpresa, idSucursal);
            }
            else
            {
                movs = movimientos;
            }

            // Each charge lands in the first bucket whose threshold is at least its day gap. For
            // example, a charge 45 days overdue is skipped in the 30-day pass and counted in the
            // 60-day pass, then removed.
            for (dia = 0; dia < dias.Length; dia++)
            {
                movsAux.Clear();
                foreach (MovimientoCXCDetalleDTO mov in movs)
                {
                    siguiente = false;
                    if (!siguiente)
                    {
                        // Only charge rows with a positive charge amount and a due date are
                        // bucketed. Charges lacking either stay in the working list through every
                        // pass and are never counted.
                        if (mov.CargoAbono == "C")
                        {
                            if (mov.ImporteCargo > 0 && mov.FechaVencimiento.HasValue)
                            {
                                // A due date strictly before the cutoff counts as overdue.
                                // TimeSpan.Days drops partial days, so a gap of 30 days and 23
                                // hours still falls in the 30-day bucket.
                                if (Convert.ToDateTime(mov.FechaVencimiento) < fechactD)
                                {
                                    TimeSpan t = fechactD - Convert.ToDateTime(mov.FechaVencimiento);
                                    if (t.Days <= Convert.ToInt32(dias.GetValue(dia)))
                                    {
                                        docsV++;
                                        dv += mov.Importe;
                                        dvLP += mov.Importe;
                                        porcV = 0;
                                        movsAux.Add(mov);
                                    }
                                }
                                else
                                {
                                    // A due date on or after the cutoff counts as not yet due. A
                                    // charge due exactly on the cutoff has a gap of 0 and goes to
                                    // the first bucket.
                                    if (mov.ImporteCargo > 0 && mov.FechaVencimiento.HasValue)
                                    {
                                        TimeSpan t = Convert.ToDateTime(mov.FechaVencimiento) - fechactD;
                                        if (t.Days <= Convert.ToInt32(dias.GetValue(dia)))
                                        {
                                            docsPV++;
                                            dpv += mov.Importe;
                                            dpvLP += mov.Importe;
                                            porcPV = 0;
                                            movsAux.Add(mov);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Payments dated on or before the cutoff are gathered anew on each
                            // pass from whatever rows are still in the working list.
                            if (mov.MovimientoCXC.Fecha <= fechactD)
                            {
                                if (mov.ImporteAbono > 0)
                                {
                                    abonos.Add(mov);
                                }
                            }
                        }
                    }
                }
                // Payments are linked to a bucketed charge when the payment's affected series and
                // number equal the charge's own series and number. Each link is recorded so the
                // payment can be removed along with its charge.
                foreach (MovimientoCXCDetalleDTO lista in movsAux)
                {
                    IEnumerable<MovimientoCXCDetalleDTO> relacionDel = from MovimientoCXCDetalleDTO abono in abonos where abono.DocuAfectaSerie == lista.DocuSerie && abono.DocuAfectaNumero == lista.DocuNumero select abono;
                    foreach (MovimientoCXCDetalleDTO abono in relacionDel)
                    {
                        relaciones.Add(abono);
                        // This test is strict, while the gathering test above allows equality. A
                        // payment dated exactly on the cutoff is therefore subtracted from the
                        // not-yet-due amounts.
                        if (abono.MovimientoCXC.Fecha < fechactD)
                        {
                            if (lista.ImporteCargo > 0)
                            {
                                dv -= abono.ImporteAbono;
                                dvLP -= abono.ImporteAbono;
                                if (lista.ImporteCargo == 0)
                                {
                                    docsV--;
                                }
                            }
                            else
                            {
                                docsV2++;
                                dv2 += abono.ImporteAbono;
                            }
                        }
                        else
                        {
                            if (lista.ImporteCargo > 0)
                            {
                                dpv -= abono.ImporteAbono;
                                dpvLP -= abono.ImporteAbono;
                                if (lista.ImporteCargo == 0)
                                {
                                    docsPV--;
                                }
                            }
                        }
                    }
                }
                // Cleared so the next pass gathers payments only from rows that are still in the
                // working list.
                abonos.Clear();
                ResumenVencimiento resumenTemp = new ResumenVencimiento();
                // When a bucket's amount nets to zero after payments, its document count is shown
                // as zero as well.
                resumenTemp.DocumentosPorVencer = dpv == 0 ? 0 : docsPV;
                resumenTemp.DocumentosVencidos = dv == 0 ? 0 : docsV;
                resumenTemp.ImportePorVencer = dpv;
                resumenTemp.ImporteVencido = dv;
                resumenTemp.PorcentajePorVencer = porcPV;
                resumenTemp.PorcentajeVencido = porcV;

                // Passes 0 to 11 are labelled by month count. For example, pass 2 gives "a 90 días
                // = 3 Meses".
                if (dia <= 11)
                {
                    resumenTemp.Vencimiento = "a " + Convert.ToInt16(dias.GetValue(dia)).ToString() + "   días =   " + Convert.ToString(dia + 1) + "  Meses";
                    resumenArriba120.Add(resumenTemp);
                }
                else
                {
                    // The red-balance row is added only once, on the first long-term pass, using
                    // the running totals held at that point.
                    if (dia == 12)
                    {
                        ResumenVencimiento resumenTempRojo = new ResumenVencimiento();
                        resumenTempRojo.Vencimiento = "Saldos en ROJO";
                        resumenTempRojo.DocumentosPorVencer = 0;
                        resumenTempRojo.DocumentosVencidos = docsV2;
                        resumenTempRojo.ImportePorVencer = 0;
                        resumenTempRojo.ImporteVencido = dv2;
                        resumenTempRojo.PorcentajePorVencer = 0;
                        resumenTempRojo.PorcentajeVencido = 0;
                        resumenRojo.Add(resumenTempRojo);
                    }
                    switch (dia)
                    {
                        case 12:
                            resumenTemp.Vencimiento = "a " + Convert.ToInt16(dias.GetValue(dia)).ToString() + "   días =  2 años";
                            break;
                        case 13:
                            resumenTemp.Vencimiento = "a " + Convert.ToInt16(dias.GetValue(dia)).ToString() + "   días =  3 años";
                            break;
                        case 14:
                            resumenTemp.Vencimiento = "a " + Convert.ToInt16(dias.GetValue(dia)).ToString() + "   días =  4 años";
                            break;
                        case 15:
                            resumenTemp.Vencimiento = "a " + Convert.ToInt16(dias.GetValue(dia)).ToString() + "   días =  5 años";
                            break;
                        // The last threshold is beyond the Int16 range, so it gets a fixed label
                        // and no conversion is made.
                        case 16:
                            resumenTemp.Vencimiento = "+ 1800   días =  +5 años";
                            break;
                    }
                    resumenAbajo180.Add(resumenTemp);
                }
                // Bucketed charges and every payment linked so far are taken out of the working
                // list, so later passes cannot count them again.
                movsAux = (from mov in movsAux select mov).Union(relaciones).Cast<MovimientoCXCDetalleDTO>().ToList();
                foreach (MovimientoCXCDetalleDTO mov in movsAux)
                {
                    movs.Remove(mov);
                }

                // Only the per-bucket counters are reset. The grand totals and the red-balance
                // totals keep accumulating across passes.
                docsV = 0;
                docsPV = 0;
                dv = 0;
                porcV = 0;
                dpv = 0;
                porcPV = 0;
            }
            // Each bucket's share of the grand total is rounded to two decimals and then converted
            // to a whole number. For example, 333.33 out of 1000 gives 33.33 and then 33. The
            // share is skipped when the total is not positive.
            foreach (ResumenVencimiento resTemp in resumenArriba120)
            {
                if (dvLP > 0)
                {
                    resTemp.PorcentajeVencido = (int)Convert.ToInt16(Math.Round(resTemp.ImporteVencido * 100 / dvLP, 2));
                }
                if (dpvLP > 0)
                {
                    resTemp.PorcentajePorVencer = (int)Convert.ToInt16(Math.Round(resTemp.ImportePorVencer * 100 / dpvLP, 2));
                }
            }
            foreach (ResumenVencimiento resTemp in resumenAbajo180)
            {
                if (dvLP > 0)
                {
                    resTemp.PorcentajeVencido = (int)Convert.ToInt16(Math.Round(resTemp.ImporteVencido * 100 / dvLP, 2));
                }
                if (dpvLP > 0)
                {
                    resTemp.PorcentajePorVencer = (int)Convert.ToInt16(Math.Round(resTemp.ImportePorVencer * 100 / dpvLP, 2));
                }
            }
            // The short-term total sums the 12 monthly buckets, including their already-rounded
            // percentages, so it may not come to exactly 100.
            resumenCorto.Vencimiento = "Total a CORTO plazo";
            resumenCorto.DocumentosPorVencer = resumenArriba120.Sum(p => p.DocumentosPorVencer);
            resumenCorto.DocumentosVencidos = resumenArriba120.Sum(p => p.DocumentosVencidos);
            resumenCorto.ImportePorVencer = resumenArriba120.Sum(p => p.ImportePorVencer);
            resumenCorto.ImporteVencido = resumenArriba120.Sum(p => p.ImporteVencido);
            resumenCorto.PorcentajePorVencer = resumenArriba120.Sum(p => p.PorcentajePorVencer);
            resumenCorto.PorcentajeVencido = resumenArriba120.Sum(p => p.PorcentajeVencido);
            resumenLargo.Vencimiento = "Total a LARGO plazo";
            resumenLargo.DocumentosPorVencer = resumenAbajo180.Sum(p => p.DocumentosPorVencer);
            resumenLargo.DocumentosVencidos = resumenAbajo180.Sum(p => p.DocumentosVencidos);
            resumenLargo.ImportePorVencer = resumenAbajo180.Sum(p => p.ImportePorVencer);
            resumenLargo.ImporteVencido = resumenAbajo180.Sum(p => p.ImporteVencido);
            resumenLargo.PorcentajePorVencer = resumenAbajo180.Sum(p => p.PorcentajePorVencer);
            resumenLargo.PorcentajeVencido = resumenAbajo180.Sum(p => p.PorcentajeVencido);
            // The overall total combines the short-term and long-term totals only, leaving out the
            // red-balance row. Its percentages are set to zero.
            resumenGeneral.Vencimiento = "Total General";
            resumenGeneral.DocumentosPorVencer = resumenCorto.DocumentosPorVencer + resumenLargo.DocumentosPorVencer;
            resumenGeneral.DocumentosVencidos = resumenCorto.DocumentosVencidos + resumenLargo.DocumentosVencidos;
            resumenGeneral.ImportePorVencer = resumenCorto.ImportePorVencer + resumenLargo.ImportePorVencer;
            resumenGeneral.ImporteVencido = resumenCorto.ImporteVencido + resumenLargo.ImporteVencido;
            resumenGeneral.PorcentajePorVencer = 0;
            resumenGeneral.PorcentajeVencido = 0;
            // The order here is the positional contract that callers rely on. The array is
            // fixed-size, so callers cannot add to or remove from the returned list.
            object[] resumenes = new object[] { resumenArriba120, resumenAbajo180, resumenRojo, resumenCorto, resumenLargo, resumenGeneral };
            IList<object> resTem = resumenes;
            return resTem;
        }
    }
}
