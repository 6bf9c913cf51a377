/*
 * Builds a receivables aging summary from movement details and offers helpers for recording
 * accounting movements: the manually assigned policy number for an issue date, the next folio for
 * a policy type, and the conversion of positional value arrays into MovimientoCXCDetalle entities.
 * The aging report walks seventeen day thresholds. It takes each charge out of a working list once
 * it falls into a bucket, nets matching payments against it, and only after all buckets are built
 * turns amounts into whole-number percentages of the grand totals. The policy and folio lookups
 * query through the inherited _DAO with HQL-style strings. The folio and detail methods resolve
 * other services from the Spring application context by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using System.Collections;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Web.SessionState;
using System.Web.Security;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Returns twelve monthly bucket rows (30 to 360 days), then a red-balance row and a
        /// short-term total, then yearly bucket rows (2 to 5 years and beyond), a long-term total
        /// and a general total. Unless ponerRegistrosEnCeros is true, any row whose two amounts are
        /// both zero or less is left out. fechaActual is the reference date for days overdue and
        /// decides which payments count. Every element of listaMovs must be a
        /// MovimientoCXCDetalleDTO, or the Cast throws.
        /// </summary>
        public IList<ResumenVencimiento> ProcesarResumenVencimientoReporte(IList<object> listaMovs, DateTime fechaActual, bool ponerRegistrosEnCeros)
        {
            
            // resumen gathers the monthly rows and their totals, and resumenLarga the yearly ones.
            // The two are joined only at the end, so percentages can be computed per range first.
            var resumen = new List<ResumenVencimiento>();
            var resumenLarga = new List<ResumenVencimiento>();
            // Collects every payment that matched a bucketed charge. It is never cleared, so it
            // grows across passes.
            var movsCopia = new List<MovimientoCXCDetalleDTO>();
            // movsPago holds the payments seen in the current pass and borrar the charges placed
            // in the current bucket. Both are cleared at the end of each pass.
            var movsPago = new List<MovimientoCXCDetalleDTO>();
            var borrar = new List<MovimientoCXCDetalleDTO>();
            var entroPago = false;
            // Indexes 0 to 11 are the monthly, short-term buckets and 12 to 16 the long-term ones.
            // The last value is large enough to catch anything beyond 1800 days.
            var diasVenc = new int[] { 30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360, 720, 1080, 1440, 1800, 1000000 };
            var i = 0;
            
            // Document counts for the current bucket: PORVENV counts overdue documents and PORVENC
            // counts documents not yet due.
            var PORVENV = 0;
            var PORVENC = 0;
            decimal ImporteTodosPorVen = 0;
            decimal ImporteTodosVen = 0;
            var porcentajePorVencer = 0;
            var porcentajeVencido = 0;

            // The red-balance counters are never reset inside the loop, so they accumulate over
            // all buckets.
            var rojos = 0;
            var rojosAbonos = 0;
            var saldosNominaCortoPlazoDocumentos = 0;
            var saldosNominaCortoPlazoAbonos = 0;
            var saldosNominaLargoPlazoDocumentos = 0;
            var saldosNominaLargoPlazoAbonos = 0;

            decimal sumRojosPorVencerImportes = 0;
            decimal sumRojosVencidosImportes = 0;

            // Grand totals across every bucket. After the loop they are the denominators for every
            // percentage.
            decimal sumConPorVencer = 0;
            decimal sumConVencidos = 0;
            decimal sumSaldoNominaCortoImporteVencido = 0;
            decimal sumSaldoNominaCortoImportePorVencer = 0;
            decimal sumSaldoNominaLargoImporteVencido = 0;
            decimal sumSaldoNominaLargoImportePorVencer = 0;

            TimeSpan dif;


            // Working list for the passes. Bucketed charges are removed from it after each pass so
            // later thresholds cannot count them again.
            var movsCopiaTmp = listaMovs.Cast<MovimientoCXCDetalleDTO>().ToList();

            // Each pass takes the charges whose days overdue do not exceed diasVenc[i]. Because
            // earlier passes have already removed smaller ones, each charge lands in the first
            // threshold it does not exceed.
            for (i = 0; i < diasVenc.Length; i++)
            {

                // Only the per-bucket values restart here. The short-term counters and sums, the
                // long-term not-yet-due sum, the red-balance counters and the grand totals carry
                // over from pass to pass.
                PORVENV = 0;
                PORVENC = 0;
                ImporteTodosVen = 0;
                porcentajeVencido = 0;
                ImporteTodosPorVen = 0;
                porcentajePorVencer = 0;
                saldosNominaLargoPlazoDocumentos = 0;
                sumSaldoNominaLargoImporteVencido = 0;
                saldosNominaLargoPlazoAbonos = 0;


                foreach (MovimientoCXCDetalleDTO rowMov in movsCopiaTmp)
                {

                    entroPago = false;

                    if (entroPago == false)
                    {
                        if (rowMov.CargoAbono == "C")
                        {
                            if (rowMov.ImporteCargo > 0 && rowMov.FechaVencimiento != null)
                            {
                                // dif holds the days overdue, and a charge not yet due gives a
                                // negative value, so it passes the very first test. Example: due
                                // 61 days before fechaActual, it is skipped at i = 0 and i = 1
                                // because 61 exceeds 30 and 60, and it is taken at i = 2 (90).
                                dif = fechaActual - Convert.ToDateTime(rowMov.FechaVencimiento);
                                if (!(dif.Days > Convert.ToInt32(diasVenc.GetValue(i))))
                                {
                                    porcentajeVencido = 0;

                                    // Only a positive Importe adds to the totals. Charges that
                                    // fail this test still go into borrar, so they leave the
                                    // working list without being counted.
                                    if (rowMov.Importe > 0)
                                    {
                                        ImporteTodosVen = ImporteTodosVen + rowMov.ImporteCargo;
                                        sumConVencidos = sumConVencidos + rowMov.ImporteCargo;
                                        // Buckets 0 to 11 feed the short-term counters; 12 to 16
                                        // feed the long-term ones.
                                        if (i <= 11)
                                        {
                                            PORVENV++;
                                            saldosNominaCortoPlazoDocumentos++;
                                            sumSaldoNominaCortoImporteVencido = sumSaldoNominaCortoImporteVencido + rowMov.ImporteCargo;
                                        }
                                        else
                                        {
                                            saldosNominaLargoPlazoDocumentos++;
                                            sumSaldoNominaLargoImporteVencido = sumSaldoNominaLargoImporteVencido + rowMov.ImporteCargo;
                                        }
                                    }

                                    // Marks the charge as placed; it is removed from the working
                                    // list once the payments have been matched.
                                    borrar.Add(rowMov);
                                }
                            }
                            else
                            {
                                if (rowMov.ImporteCargo > 0 && rowMov.FechaVencimiento != null)
                                {
                                    dif = Convert.ToDateTime(rowMov.FechaVencimiento) - fechaActual;
                                    if (!(dif.Days > Convert.ToInt32(diasVenc.GetValue(i))))
                                    {
                                        PORVENC++;
                                        ImporteTodosPorVen = ImporteTodosPorVen + rowMov.ImporteCargo;
                                        sumConPorVencer = sumConPorVencer + rowMov.ImporteCargo;
                                        porcentajePorVencer = 0;

                                        if (rowMov.Importe < 0)
                                        {
                                            rojosAbonos = rojosAbonos + 1;
                                            sumRojosVencidosImportes = sumRojosVencidosImportes + rowMov.ImporteCargo;
                                        }
                                        else if (rowMov.Importe > 0)
                                        {
                                            if (i <= 11)
                                            {
                                                saldosNominaCortoPlazoAbonos = saldosNominaCortoPlazoAbonos + 1;
                                                sumSaldoNominaCortoImportePorVencer = sumSaldoNominaCortoImportePorVencer + rowMov.ImporteCargo;
                                            }
                                            else
                                            {
                                                saldosNominaLargoPlazoAbonos = saldosNominaLargoPlazoAbonos + 1;
                                                sumSaldoNominaLargoImportePorVencer = sumSaldoNominaLargoImportePorVencer + rowMov.ImporteCargo;
                                            }
                                        }

                                        borrar.Add(rowMov);
                                    }
                                }
                            }
                        }
                        else if (rowMov.MovimientoCXC.Fecha <= fechaActual) //si no es cargo entonces es abono
                        {                            
                            // Payment rows are never put in borrar. They stay in the working list
                            // and are collected again on every pass, while payments dated after
                            // fechaActual are ignored.
                            if (rowMov.ImporteAbono > 0)
                            {
                                movsPago.Add(rowMov);
                            }
                        }

                    }
                }

                // A payment applies to a charge when the charge's MovimientoCXC.Id equals the
                // payment detail's Id. Each match is subtracted from both the bucket total and the
                // grand total.
                foreach (MovimientoCXCDetalleDTO borrarRow in borrar)
                {
                    foreach (MovimientoCXCDetalleDTO pago in movsPago)
                    {
                        if (borrarRow.MovimientoCXC.Id == pago.Id)
                        {
                            movsCopia.Add(pago);


                            // Once earlier payments have brought ImporteCargo to zero or below,
                            // further matches count as red balances. Example in a monthly bucket:
                            // a charge of 100 with payments of 100 and 30. The first payment
                            // leaves 0 and drops the document from the counts; the second adds 1
                            // to rojos and 30 to sumRojosPorVencerImportes.
                            if (borrarRow.ImporteCargo > 0)
                            {
                                ImporteTodosVen = ImporteTodosVen - pago.ImporteAbono;
                                sumConVencidos = sumConVencidos - pago.ImporteAbono;
                                if (i <= 11)
                                {
                                    // The running balance is kept on the charge itself, and only
                                    // in monthly buckets. The order of payments in movsPago
                                    // therefore decides which payment reaches zero and which
                                    // becomes a red balance.
                                    borrarRow.ImporteCargo = borrarRow.ImporteCargo - pago.ImporteAbono;
                                    sumSaldoNominaCortoImporteVencido = sumSaldoNominaCortoImporteVencido - pago.ImporteAbono;
                                    if (borrarRow.ImporteCargo == 0)
                                    {
                                        PORVENV--;
                                        saldosNominaCortoPlazoDocumentos--;
                                    }
                                }
                                else
                                {
                                    sumSaldoNominaLargoImporteVencido = sumSaldoNominaLargoImporteVencido - pago.ImporteAbono;
                                    if (borrarRow.ImporteCargo == 0)
                                    {
                                        PORVENV--;
                                        saldosNominaLargoPlazoDocumentos--;
                                    }
                                }
                            }
                            else
                            {
                                rojos = rojos + 1;
                                sumRojosPorVencerImportes = sumRojosPorVencerImportes + pago.ImporteAbono;
                            }
                        }

                    }
                }
                // Payments are collected again from the working list on the next pass.
                movsPago.Clear();

                // Union merges the matched payments back in and drops repeated entries. The
                // removal that follows makes sure each charge sits in only one bucket.
                movsCopiaTmp = movsCopiaTmp.Cast<MovimientoCXCDetalleDTO>().ToList().Union(movsCopia).ToList();

                foreach (var detail in borrar)
                {
                    movsCopiaTmp.Remove(detail);
                }

                borrar.Clear();

                // Percentages stay 0 for now. They are filled in after the loop, once the grand
                // totals are final.
                var resumenVencimiento = new ResumenVencimiento();

                resumenVencimiento.DocumentosPorVencer = PORVENC;
                resumenVencimiento.DocumentosVencidos = PORVENV;
                resumenVencimiento.ImportePorVencer = ImporteTodosPorVen;
                resumenVencimiento.ImporteVencido = ImporteTodosVen;
                resumenVencimiento.PorcentajePorVencer = porcentajePorVencer;
                resumenVencimiento.PorcentajeVencido = porcentajeVencido;

                if (i <= 11)
                {

                    // Example: i = 0 gives "a 30   días=   1 Meses" and i = 11 gives 360 days with
                    // 12 months.
                    resumenVencimiento.Vencimiento = string.Format("a {0}   días=   {1} Meses", Convert.ToInt16(diasVenc.GetValue(i)).ToString(), Convert.ToString(i + 1));

                    // The same filter is used for every row: keep the row when either amount is
                    // positive, or keep it always when ponerRegistrosEnCeros is set.
                    if (!ponerRegistrosEnCeros)
                    {
                        if ((resumenVencimiento.ImportePorVencer > 0 || resumenVencimiento.ImporteVencido > 0))
                        {
                            resumen.Add(resumenVencimiento);
                        }
                    }
                    else
                    {
                        resumen.Add(resumenVencimiento);
                    }
                }
                else
                {
                    // At i = 12 the monthly range is finished, so these two rows are appended to
                    // resumen after the twelve monthly rows. The short-term counters change only
                    // while i <= 11, so here they hold the sums of those buckets.
                    if (i == 12)
                    {
                        var resumenSaldosEnRojo = new ResumenVencimiento();
                        resumenSaldosEnRojo.Vencimiento = "Saldos en ROJO";
                        // Counts and sums of payments over a settled charge (rojos,
                        // sumRojosPorVencerImportes) go to DocumentosVencidos and ImporteVencido.
                        // rojosAbonos and sumRojosVencidosImportes fill the other two fields.
                        resumenSaldosEnRojo.DocumentosPorVencer = rojosAbonos;
                        resumenSaldosEnRojo.DocumentosVencidos = rojos;
                        resumenSaldosEnRojo.ImportePorVencer = sumRojosVencidosImportes;
                        resumenSaldosEnRojo.ImporteVencido = sumRojosPorVencerImportes;
                        resumenSaldosEnRojo.PorcentajePorVencer = 0;
                        resumenSaldosEnRojo.PorcentajeVencido = 0;

                        if (!ponerRegistrosEnCeros)
                        {
                            if (resumenSaldosEnRojo.ImporteVencido > 0 || resumenSaldosEnRojo.ImportePorVencer > 0)
                            {
                                resumen.Add(resumenSaldosEnRojo);
                            }
                        }
                        else
                        {
                            resumen.Add(resumenSaldosEnRojo);
                        }



                        var saldoNominaCortoPlazo = new ResumenVencimiento();

                        saldoNominaCortoPlazo.Vencimiento = "Total a CORTO plazo";
                        saldoNominaCortoPlazo.DocumentosPorVencer = saldosNominaCortoPlazoAbonos;
                        saldoNominaCortoPlazo.DocumentosVencidos = saldosNominaCortoPlazoDocumentos;
                        saldoNominaCortoPlazo.ImportePorVencer = sumSaldoNominaCortoImportePorVencer;
                        saldoNominaCortoPlazo.ImporteVencido = sumSaldoNominaCortoImporteVencido;
                        saldoNominaCortoPlazo.PorcentajePorVencer = 0;
                        saldoNominaCortoPlazo.PorcentajeVencido = 0;

                        if (!ponerRegistrosEnCeros)
                        {
                            if (saldoNominaCortoPlazo.ImporteVencido > 0 || saldoNominaCortoPlazo.ImportePorVencer > 0)
                            {
                                resumen.Add(saldoNominaCortoPlazo);
                            }
                        }
                        else
                        {
                            resumen.Add(saldoNominaCortoPlazo);
                        }
                    }

                    // Index 16 uses a fixed label because Convert.ToInt16(1000000) exceeds 32767
                    // and would throw OverflowException. The values for 12 to 15 all fit.
                    switch (i)
                    {
                        case 12:
                            resumenVencimiento.Vencimiento = string.Format("a {0}   días =  2 años", Convert.ToInt16(diasVenc.GetValue(i)).ToString());
                            break;
                        case 13:
                            resumenVencimiento.Vencimiento = string.Format("a {0}   días =  3 años", Convert.ToInt16(diasVenc.GetValue(i)).ToString());
                            break;
                        case 14:
                            resumenVencimiento.Vencimiento = string.Format("a {0}   días =  4 años", Convert.ToInt16(diasVenc.GetValue(i)).ToString());
                            break;
                        case 15:
                            resumenVencimiento.Vencimiento = string.Format("a {0}   días =  5 años", Convert.ToInt16(diasVenc.GetValue(i)).ToString());
                            break;
                        case 16:
                            resumenVencimiento.Vencimiento = "+ 1800   días =  +5 años";
                            break;
                    }

                    // Yearly bucket rows go to resumenLarga, ahead of its totals.
                    if (!ponerRegistrosEnCeros)
                    {
                        if (resumenVencimiento.ImportePorVencer > 0 || resumenVencimiento.ImporteVencido > 0)
                        {
                            resumenLarga.Add(resumenVencimiento);
                        }
                    }
                    else
                    {
                        resumenLarga.Add(resumenVencimiento);
                    }

                    // On the final pass the long-term total and the general total are appended
                    // after the last yearly row.
                    if (i == 16)
                    {
                        var saldoNominaLargoPlazo = new ResumenVencimiento();
                        saldoNominaLargoPlazo.Vencimiento = "Total a LARGO plazo";
                        saldoNominaLargoPlazo.DocumentosPorVencer = saldosNominaLargoPlazoAbonos;
                        saldoNominaLargoPlazo.DocumentosVencidos = saldosNominaLargoPlazoDocumentos;
                        saldoNominaLargoPlazo.ImportePorVencer = sumSaldoNominaLargoImportePorVencer;
                        saldoNominaLargoPlazo.ImporteVencido = sumSaldoNominaLargoImporteVencido;

                        if (!ponerRegistrosEnCeros)
                        {
                            if (saldoNominaLargoPlazo.ImportePorVencer > 0 || saldoNominaLargoPlazo.ImporteVencido > 0)
                            {
                                resumenLarga.Add(saldoNominaLargoPlazo);
                            }
                        }
                        else
                        {
                            resumenLarga.Add(saldoNominaLargoPlazo);
                        }

                        var saldoTotal = new ResumenVencimiento();
                        saldoTotal.Vencimiento = "Total General";
                        saldoTotal.DocumentosPorVencer = saldosNominaCortoPlazoAbonos + saldosNominaLargoPlazoAbonos;
                        saldoTotal.DocumentosVencidos = saldosNominaCortoPlazoDocumentos + saldosNominaLargoPlazoDocumentos;
                        saldoTotal.ImportePorVencer = sumSaldoNominaCortoImportePorVencer + sumSaldoNominaLargoImportePorVencer;
                        saldoTotal.ImporteVencido = sumSaldoNominaCortoImporteVencido + sumSaldoNominaLargoImporteVencido;
                        // The general total shows 100 when its sum is positive and 0 otherwise.
                        // The percentage loops below skip this label, so these values stay as they
                        // are.
                        saldoTotal.PorcentajePorVencer = (sumSaldoNominaCortoImportePorVencer + sumSaldoNominaLargoImportePorVencer) > 0 ? 100 : 0;
                        saldoTotal.PorcentajeVencido = (sumSaldoNominaCortoImporteVencido + sumSaldoNominaLargoImporteVencido) > 0 ? 100 : 0;

                        if (!ponerRegistrosEnCeros)
                        {
                            if (saldoTotal.ImportePorVencer > 0 || saldoTotal.ImporteVencido > 0)
                            {
                                resumenLarga.Add(saldoTotal);
                            }
                        }
                        else
                        {
                            resumenLarga.Add(saldoTotal);
                        }

                    }

                }
            }


            // Running percentage sums for the monthly rows. porVenCorto and porVenCVencCorto are
            // never increased, so they are the 0 values the red-balance row receives.
            var porVencCortoPlazo = 0;
            var porVenCVencCortoPlazo = 0;
            var porVenCorto = 0;
            var porVenCVencCorto = 0;

            foreach (var date in resumen)
            {
                var resumenDato = date;
                
                // Computed percentages apply only to bucket rows; rows with a total label are left
                // to the switch below.
                if(resumenDato.Vencimiento != "Total a CORTO plazo" && resumenDato.Vencimiento != "Total a LARGO plazo" && resumenDato.Vencimiento != "Total General" && resumenDato.Vencimiento != "Saldos en ROJO")
                {
                    if (sumConVencidos > 0)
                    {
                        // A row's share of the grand overdue total is rounded to two decimals,
                        // then to a whole number by Convert.ToInt16, which rounds halves to even.
                        // Example: 250 of 1000 gives 25.
                        resumenDato.PorcentajeVencido = (int)(Convert.ToInt16(Math.Round((resumenDato.ImporteVencido * 100) / sumConVencidos, 2)));
                        //verificar que no pase de 100 las sumas
                        if (porVenCVencCortoPlazo + resumenDato.PorcentajeVencido > 100)
                        {
                            // Keeps the overdue column of the monthly rows from summing past 100.
                            // Example: running total 98 and this row computes 4, so 4 − (102 −
                            // 100) = 2. The not-yet-due column has no such cap.
                            resumenDato.PorcentajeVencido = (resumenDato.PorcentajeVencido) - ((porVenCVencCortoPlazo + resumenDato.PorcentajeVencido) - 100);
                        }
                        porVenCVencCortoPlazo = porVenCVencCortoPlazo + (int)(resumenDato.PorcentajeVencido);
                    }

                    if (sumConPorVencer > 0)
                    {
                        resumenDato.PorcentajePorVencer = (int)(Convert.ToInt16(Math.Round((resumenDato.ImportePorVencer * 100) / sumConPorVencer, 2)));
                        porVencCortoPlazo = porVencCortoPlazo + (int)(resumenDato.PorcentajePorVencer);
                    }
                }

                // The short-term total comes after every monthly row in resumen, so it receives
                // the complete running sums.
                switch (resumenDato.Vencimiento)
                {
                    case "Total a CORTO plazo":
                        resumenDato.PorcentajePorVencer = porVencCortoPlazo;
                        resumenDato.PorcentajeVencido = porVenCVencCortoPlazo;
                        break;
                    case "Saldos en ROJO":
                        resumenDato.PorcentajePorVencer = porVenCorto;
                        resumenDato.PorcentajeVencido = porVenCVencCorto;
                        break;
                }
                
            }

            var porVencLargoPlazo = 0;
            var porVenCVencLargoPlazo = 0;

            // Same calculation for the yearly rows, without the cap. The long-term total follows
            // all yearly rows, so it gets their full running sums.
            foreach (var date in resumenLarga)
            {
                var resumenDato = date;

                if (resumenDato.Vencimiento != "Total a CORTO plazo" && resumenDato.Vencimiento != "Total a LARGO plazo" && resumenDato.Vencimiento != "Total General" && resumenDato.Vencimiento != "Saldos en ROJO")
                {
                    if (sumConVencidos > 0)
                    {
                        resumenDato.PorcentajeVencido = (int)(Convert.ToInt16(Math.Round((resumenDato.ImporteVencido * 100) / sumConVencidos, 2)));
                        porVenCVencLargoPlazo = porVenCVencLargoPlazo + (int)(resumenDato.PorcentajeVencido);
                    }

                    if (sumConPorVencer > 0)
                    {
                        resumenDato.PorcentajePorVencer = (int)(Convert.ToInt16(Math.Round((resumenDato.ImportePorVencer * 100) / sumConPorVencer, 2)));
                        porVencLargoPlazo = porVencLargoPlazo + (int)(resumenDato.PorcentajePorVencer);
                    }
                }


                switch (resumenDato.Vencimiento)
                {
                    case "Total a LARGO plazo":
                        resumenDato.PorcentajePorVencer = porVencLargoPlazo;
                        resumenDato.PorcentajeVencido =  porVenCVencLargoPlazo;
                        break;
                }
            }

            // Short-term rows come first and long-term rows second; Union would also drop any
            // repeated entry.
            resumen = resumen.Union(resumenLarga).ToList();

            return resumen;

        }

        /// <summary>
        /// Returns the NumeroPoliza of the assignment detail whose inclusive FechaInicio to
        /// FechaFin range contains fechaEmision, or 0 if there is none. The assignment header is
        /// chosen by the system clock's current year and month (Clave), not by fechaEmision.
        /// </summary>
        public int ObtenerNumeroPolizaManual(DateTime fechaEmision)
        {
            /*Se obtiene el la descripcion del catalogo de asignaciones 
             * * donde la fecha emision en mayor igual que la fecha inicio de asignaciones 
             * * y menor igual que la fecha final de asignaciones*/

            int polizaContable = 0;
            // Only the first header returned is examined.
            var arAC = (ArrayList)_DAO.FindObjectsByQuery("from AsignacionPoliza as ap where ap.Anio = " + DateTime.Now.Year
                    + " and ap.Clave = " + DateTime.Now.Month, 1);
            if (arAC.Count > 0)
            {
                // The loop does not stop at the first match, so with overlapping ranges the last
                // matching detail wins.
                foreach (AsignacionPolizaDetalle poliza in ((AsignacionPoliza)arAC[0]).AsignacionPolizaDetalles)
                {
                    if (fechaEmision >= poliza.FechaInicio && fechaEmision <= poliza.FechaFin)
                    {
                        polizaContable = poliza.NumeroPoliza;
                    }
                }
            }
            return polizaContable;
        }

        /// <summary>
        /// The new folio is the largest existing Clave plus one, counted within the given empresa,
        /// sucursal, policy type and year, and also the month when the policy type restarts
        /// numbering monthly.
        /// </summary>
        public int ObtenerNuevoFolioTipoPoliza(int idTipoPoliza, int tipoMov, int idEmpresa, int idSucursal, DateTime fecha)
        {
            var factory = ContextRegistry.GetContext();
            var servTiposPolizaCXC = (IServiciosTipoPoliza)factory.GetObject("ServiciosTipoPoliza");
            var servTiposPolizaCXP = (IServiciosTipoPolizaCXP)factory.GetObject("ServiciosTipoPolizaCXP");
            var typeModule = "";

            // tipoMov 1 selects the receivables side. Any other value selects payables, both for
            // the service used and for the entity name in the query.
            if (tipoMov == 1)
            {
                typeModule = "CXC";
            }
            else
            {
                typeModule = "CXP";
            }

            object obj = null;
            if (tipoMov == 1)
            {
                obj = servTiposPolizaCXC.FindById(idTipoPoliza);
            }
            else
            {
                obj = servTiposPolizaCXP.FindById(idTipoPoliza);
            }

            int folio = 0;
            object valor = null;

            // typeModule turns the entity into MovimientoCXC or MovimientoCXP.
            var query = new StringBuilder(" select max(m.Clave) from Movimiento" + typeModule + " as m ");
            query.Append(" where m.TipoPoliza.Id = " + idTipoPoliza + " and  m.Empresa.Id = " + idEmpresa + " and Sucursal.Id = " + idSucursal);
            query.Append(" and m.Anio = " + fecha.Year);

            // IniciaNumeracion is read by reflection because obj may be either policy type. obj
            // must be non-null and the property must exist and be an int, or this line throws. A
            // value of 1 adds the month filter, so numbering restarts each month.
            if ((int)obj.GetType().GetProperty("IniciaNumeracion").GetValue(obj, null) == 1)
            {
                query.Append(" and m.Mes = " + fecha.Month);
            }

            valor = _DAO.FindObjectsByQuery(query.ToString(), 1);

            // Max over no rows yields null, so the first folio is 1. Otherwise, for example, a
            // maximum of 41 gives 42.
            if (((ArrayList)valor)[0] == null)
            {
                folio = 1;
            }
            else
            {
                folio = ((int?)((ArrayList)valor)[0]).Value;
                folio++;
            }

            return folio;

        }

        /// <summary>
        /// Each element of listArray is itself an array of positional values and yields one detail,
        /// in the same order. Position 0 is the account, 1 the client, 2 the concept, 3 and 4 the
        /// document serie and number, 6 and 7 the affected serie and number, 8 the amount, 9 the
        /// payment count, 10 the due date and 11 the amount to pay. Position 5 is not read.
        /// </summary>
        public List<MovimientoCXCDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0)
        {

            var factory = ContextRegistry.GetContext();
            var servUsuario = (IServiciosUsuario)factory.GetObject("ServiciosUsuario");
            var detalles = new List<MovimientoCXCDetalle>();


            for (var i = 0; i < listArray.Length; i++)
            {
                var detail = new MovimientoCXCDetalle();
                var row = (Array)listArray.GetValue(i);
                // Moneda is set only when idMoneda is positive. ImpMonedaExtranjera always takes
                // tipoCambio, which defaults to 0.
                if (idMoneda > 0) { detail.Moneda = new Moneda(idMoneda); }
                detail.ImpMonedaExtranjera = tipoCambio;
                // These empty objects are placeholders. Account and client are replaced only when
                // their positions are non-null, but the concept is replaced unconditionally, so
                // position 2 must hold one or reading Clave throws.
                detail.CXC = new CuentaDeCuentaPorCobrar();
                detail.Cliente = new ClienteDTO();
                detail.ConceptoCargoAbonoCXC = new ConceptoCargoAbonoCuentaPorCobrar();

                if ((CuentaDeCuentaPorCobrar)row.GetValue(0) != null) { detail.CXC = (CuentaDeCuentaPorCobrar)row.GetValue(0); };
                if ((ClienteDTO)row.GetValue(1) != null) { detail.Cliente = (ClienteDTO)row.GetValue(1); };
                detail.ConceptoCargoAbonoCXC = (ConceptoCargoAbonoCuentaPorCobrar)row.GetValue(2);

                // A concept Clave of 100 or less makes a charge, with the amount in ImporteCargo;
                // anything higher makes a payment, with the amount in ImporteAbono. The other
                // amount is set to 0, and Convert.ToDecimal turns a null amount into 0.
                if (detail.ConceptoCargoAbonoCXC.Clave <= 100)
                {
                    detail.CargoAbono = "C";

                    if (Convert.ToDecimal(row.GetValue(8)) == 0)
                    {
                        detail.ImporteCargo = 0;
                    }
                    else
                    {
                        detail.ImporteCargo = Convert.ToDecimal(row.GetValue(8));
                    }

                    detail.ImporteAbono = 0;
                }
                else
                {
                    detail.CargoAbono = "A";

                    if (Convert.ToDecimal(row.GetValue(8)) == 0)
                    {
                        detail.ImporteAbono = 0;
                    }
                    else
                    {
                        detail.ImporteAbono = Convert.ToDecimal(row.GetValue(8));
                    }

                    detail.ImporteCargo = 0;
                }




                detail.DocuSerie = row.GetValue(3) != null ? row.GetValue(3).ToString() : null;
                detail.DocuAfectaSerie = row.GetValue(6) != null ? row.GetValue(6).ToString() : null;

                // Convert.ToInt64 returns 0 for null, so a missing or zero number leaves
                // DocuNumero unset; the same holds for DocuAfectaNumero below.
                if (Convert.ToInt64(row.GetValue(4)) != 0)
                {
                    detail.DocuNumero = Convert.ToInt64(row.GetValue(4));
                }

                // Manual input marks the detail as not automatic; otherwise it is automatic.
                if (tipoMovimientoManual)
                {
                    detail.MovimientoAutomatico = false;
                }
                else { detail.MovimientoAutomatico = true; }

                if (Convert.ToInt64(row.GetValue(7)) != 0)
                {
                    detail.DocuAfectaNumero = Convert.ToInt64(row.GetValue(7));
                }

                // A zero or null payment count becomes 1. Example: 0 gives 1 and 3 stays 3.
                detail.NumPagos = Convert.ToInt32(row.GetValue(9)).Equals(0) ? 1 : Convert.ToInt32(row.GetValue(9));

                if (row.GetValue(10) != null)
                {
                    detail.FechaVencimiento = Convert.ToDateTime(row.GetValue(10));
                }
                else
                {
                    detail.FechaVencimiento = null;
                }

                detail.ImportePagar = Convert.ToDecimal(row.GetValue(11));

                // A 13-value row carries a VentaCXCDetalle at position 12, and its AfectaSerie and
                // AfectaFolio replace positions 6 and 7. Otherwise position 12 is the Id and 13
                // the Orden, so such rows need at least 14 values.
                if (row.Length == 13)
                {
                    detail.Venta = (VentaCXCDetalle)(row.GetValue(12));
                    detail.Orden = 0;

                    detail.DocuAfectaSerie = detail.Venta.AfectaSerie;
                    detail.DocuAfectaNumero = detail.Venta.AfectaFolio;

                }
                else
                {
                    detail.Id = Convert.ToInt64(row.GetValue(12));
                    detail.Orden = Convert.ToInt32(row.GetValue(13));
                }

                // Only the Id of the session user is filled in.
                detail.Usuario = new UsuarioDTO { Id = idUsuarioSession };

                detalles.Add(detail);
            }

            return detalles;

        }
    }
}
