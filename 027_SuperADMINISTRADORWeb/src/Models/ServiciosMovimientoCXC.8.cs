/*
 * Turns positional object arrays into receivable movement details, and builds aging reports from
 * balance-analysis rows. GetListDetailSL maps each inner array by fixed index positions into a
 * MovimientoCXCDetalle and resolves the session user through the Spring context.
 * ObtenerResumenVencimientos and ObtenerResumenVencimientosPorCliente both take AnalisisSaldoDTO
 * rows and sum non-payment amounts into day buckets. ObtenerResumenVencimientos places its rows at
 * positions that its later steps read back by index. ObtenerAnalisisSaldos reads raw rows from the
 * data access object and splits each amount into overdue or not-yet-due by comparing its due date
 * with the given date.
 */
#region

using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Retenciones.Core;
using SuperADMINISTRADOR.Validation;
using System;

#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class
        ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>,
                                 IServiciosMovimientoCXC
    {
        /// <summary>
        /// Obtiene una Lista de Cuentas por cobrar y sus objetos relacionados
        /// </summary>
        /// <param name="listArray">El Array con los datos de las cuentas por cobrar</param>
        /// <returns>Lista de Objetos MovimientoCXCDetalle</returns>
        public List<MovimientoCXCDetalle> GetListDetailSL(System.Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0)
        {
            // The user service is fetched from the Spring application context by its object name;
            // the direct cast throws if that object does not implement IServiciosUsuario.
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");


            var lista = new List<MovimientoCXCDetalle>();

            // Each element of listArray must itself be an array read by fixed positions: 0
            // account, 1 client, 2 concept, 3 and 4 series and number, 6 and 7 affected series and
            // number, 8 amount, 9 payment count, 10 due date, 11 amount to pay, then either a sale
            // detail at 12 or the longer layout from 12 to 26. Position 5 is not read.
            for (int i = 0; i < listArray.Length; i++)
            {
                var item = new MovimientoCXCDetalle();
                System.Array arrayItem = (System.Array)listArray.GetValue(i);
                var cobempre = 0;
                // Currency data sits at positions 20 and 21 and is read only when the array has
                // more than 21 elements; a currency id of 0 leaves Moneda and ImpMonedaExtranjera
                // unset.
                if (arrayItem.Length > 21)
                {
                    cobempre = System.Convert.ToInt32(arrayItem.GetValue(20));

                    if (cobempre != 0)
                    {
                        item.Moneda = new Moneda(System.Convert.ToInt32(arrayItem.GetValue(20)));
                        item.ImpMonedaExtranjera = System.Convert.ToDecimal(arrayItem.GetValue(21));
                    }
                }

                // A positive idMoneda argument replaces any currency taken from position 20, and a
                // positive tipoCambio likewise replaces the value from position 21; zero or
                // negative arguments keep what the array gave.
                if (idMoneda > 0)
                {
                    item.Moneda = new Moneda(idMoneda);
                }

                if (tipoCambio > 0) item.ImpMonedaExtranjera = tipoCambio;

                // Empty defaults are set first so that a null at position 0 or 1 leaves an empty
                // object on the detail instead of null.
                item.CXC = new CuentaDeCuentaPorCobrar();
                item.Cliente = new ClienteDTO();
                item.ConceptoCargoAbonoCXC = new ConceptoCargoAbonoCuentaPorCobrar();

                // Casting null yields null, so this check only skips null entries; a non-null
                // element of another type throws InvalidCastException.
                if ((CuentaDeCuentaPorCobrar) arrayItem.GetValue(0) != null)
                {
                    item.CXC = (CuentaDeCuentaPorCobrar) arrayItem.GetValue(0);
                }

                if ((ClienteDTO) arrayItem.GetValue(1) != null)
                {
                    item.Cliente = (ClienteDTO) arrayItem.GetValue(1);
                }

                // Position 2 is assigned as it is, so it must not be null: its Clave is read on
                // the next line.
                item.ConceptoCargoAbonoCXC = (ConceptoCargoAbonoCuentaPorCobrar) arrayItem.GetValue(2);

                // Concept keys up to 100 make a charge ("C") and higher keys a credit ("A"); the
                // amount at position 8 goes to ImporteCargo or ImporteAbono and the other side is
                // zero. For example, key 100 with amount 250 gives ImporteCargo 250 and
                // ImporteAbono 0, while key 101 with the same amount gives the reverse.
                if (item.ConceptoCargoAbonoCXC.Clave <= 100)
                {
                    item.CargoAbono = "C";

                    // Convert.ToDecimal returns 0 for a null element, so a missing amount also
                    // lands in the zero branch.
                    if (System.Convert.ToDecimal(arrayItem.GetValue(8)) == 0)
                    {
                        item.ImporteCargo = new decimal(0);
                    }
                    else
                    {
                        item.ImporteCargo = System.Convert.ToDecimal(arrayItem.GetValue(8));
                    }

                    item.ImporteAbono = new decimal(0);
                }
                else
                {
                    item.CargoAbono = "A";

                    if (System.Convert.ToDecimal(arrayItem.GetValue(8)) == 0)
                    {
                        item.ImporteAbono = new decimal(0);
                    }
                    else
                    {
                        item.ImporteAbono = System.Convert.ToDecimal(arrayItem.GetValue(8));
                    }

                    item.ImporteCargo = new decimal(0);
                }

                // Both series are kept as text and stay null when their element is null.
                item.DocuSerie = arrayItem.GetValue(3) != null ? arrayItem.GetValue(3).ToString() : null;
                item.DocuAfectaSerie = arrayItem.GetValue(6) != null ? arrayItem.GetValue(6).ToString() : null;

                // Convert.ToInt64 returns 0 for null, so both a null and a zero number leave
                // DocuNumero at its default.
                if (System.Convert.ToInt64(arrayItem.GetValue(4)) != 0)
                {
                    item.DocuNumero = System.Convert.ToInt64(arrayItem.GetValue(4));
                }

                // A manual movement type marks the detail as not automatic; every other call marks
                // it automatic.
                if (tipoMovimientoManual)
                {
                    item.MovimientoAutomatico = false;
                }
                else
                {
                    item.MovimientoAutomatico = true;
                }

                // The affected document number follows the same zero-or-null rule as DocuNumero;
                // right after, NumPagos turns a payment count of 0 (or null, which converts to 0)
                // into 1.
                if (System.Convert.ToInt64(arrayItem.GetValue(7)) != 0)
                {
                    item.DocuAfectaNumero = System.Convert.ToInt64(arrayItem.GetValue(7));
                }

                // NumPagos
                item.NumPagos = System.Convert.ToInt32(arrayItem.GetValue(9)).Equals(0) ? 1 : System.Convert.ToInt32(arrayItem.GetValue(9));

                // A null due date is stored as null rather than the value Convert.ToDateTime would
                // give for null.
                if (arrayItem.GetValue(10) != null)
                {
                    item.FechaVencimiento = System.Convert.ToDateTime(arrayItem.GetValue(10));
                }
                else
                {
                    item.FechaVencimiento = null;
                }

                // ImportePagar has no null check; Convert.ToDecimal turns a null element into 0.
                item.ImportePagar = System.Convert.ToDecimal(arrayItem.GetValue(11));

                // An array of exactly 13 elements carries a sale detail at position 12 and gets
                // Orden 0. Every other length is read as the full document layout, which accesses
                // positions 12 through 26 and so needs at least 27 elements.
                if (arrayItem.Length == 13)
                {
                    item.Venta = (VentaCXCDetalle) arrayItem.GetValue(12);
                    item.Orden = 0;
                }
                else
                {
                    //Asignaciones Comunes a Agregar Documento
                    item.Id = System.Convert.ToInt64(arrayItem.GetValue(12));
                    item.Orden = System.Convert.ToInt32(arrayItem.GetValue(13));
                    // FormaPago calls ToString on position 14, so that element must not be null.
                    item.FormaPago = arrayItem.GetValue(14).ToString();

                    // Method, checkbook and receipt type ids are parsed from the element's text; a
                    // value of 0 or less leaves Metodo and Chequera unset and sets TipoComprobante
                    // to null, and a null or non-numeric element throws.
                    if (int.Parse(arrayItem.GetValue(15).ToString()) > 0)
                    {
                        item.Metodo = new MetodoPagoIngreso {Id = int.Parse(arrayItem.GetValue(15).ToString())};
                    }

                    if (int.Parse(arrayItem.GetValue(16).ToString()) > 0)
                    {
                        item.Chequera = new Chequera {Id = int.Parse(arrayItem.GetValue(16).ToString())};
                    }

                    // decimal.Parse reads the element's text with the current culture's number
                    // format.
                    item.Diferencia = decimal.Parse(arrayItem.GetValue(17).ToString());
                    item.ImporteFactura = decimal.Parse(arrayItem.GetValue(18).ToString());
                    if (int.Parse(arrayItem.GetValue(19).ToString()) > 0)
                        item.TipoComprobante =
                            new TipoComprobanteVentaDTO {Id = int.Parse(arrayItem.GetValue(19).ToString())};
                    else 
                        item.TipoComprobante = null;

                    // The treasury account is set only when position 22 is present and its text is
                    // not "0"; otherwise the property keeps the value the new item started with.
                    if (arrayItem.GetValue(22) != null)
                    {
                        if (arrayItem.GetValue(22).ToString() != "0")
                            item.CuentaTesoreria = new CuentaTesoreriaNivel {Id = int.Parse(arrayItem.GetValue(22).ToString())};
                    }
                    // Application and cancellation dates map null to null; any other value must be
                    // convertible by Convert.ToDateTime.
                    if (arrayItem.GetValue(23) != null)
                    {
                        item.FechaAplicacion = System.Convert.ToDateTime(arrayItem.GetValue(23));
                    }
                    else
                    {
                        item.FechaAplicacion = null;
                    }
                    if (arrayItem.GetValue(24) != null)
                    {
                        item.FechaCancelacion = System.Convert.ToDateTime(arrayItem.GetValue(24));
                    }
                    else
                    {
                        item.FechaCancelacion = null;
                    }
                    // The collector id at position 25 becomes a UsuarioDTO reference only when it
                    // is positive; a null or non-positive id gives a null Cobrador.
                    if (arrayItem.GetValue(25) != null)
                    {
                        if (int.Parse(arrayItem.GetValue(25).ToString()) > 0)
                        {
                            item.Cobrador = new UsuarioDTO { Id = int.Parse(arrayItem.GetValue(25).ToString()) };
                        }
                        else
                            item.Cobrador = null;
                    }
                    else
                        item.Cobrador = null; 
                    // bool.Parse accepts "True" or "False" in any case, so position 26 must hold
                    // one of those; a null or empty element leaves ComplementoPago untouched.
                    if (arrayItem.GetValue(26) != null)
                    {
                        if (arrayItem.GetValue(26) != null)
                        {
                            if (!String.IsNullOrEmpty(arrayItem.GetValue(26).ToString()))
                            {
                                item.ComplementoPago = bool.Parse(arrayItem.GetValue(26).ToString());
                            }
                        }
                    }
                    
                }

                // The same idUsuarioSession is looked up for every element, so the user service is
                // called once per element of listArray and each detail receives that call's
                // result.
                var usuario = serviciosUsuario.FindDTOById(idUsuarioSession);
                item.Usuario = usuario;

                lista.Add(item);
            }

            return lista;
        }

        /// <summary>
        /// Obtiene los analisis de saldos de las cuentas de cobro
        /// </summary>
        /// <returns></returns>
        public IList<ResumenVencimiento> ObtenerResumenVencimientos(IList<AnalisisSaldoDTO> movimientos)
        {
            // Rows are added in a fixed order that later steps read by position: 0–11 are the
            // monthly buckets up to 360 days, 12 the red-balances line, 13 the short-term total,
            // 14–17 the 720 to 1800 day buckets, 18 the over-five-years bucket, 19 the long-term
            // total, 20 the general total and 21 a closing line.
            IList<ResumenVencimiento> ResumenVencimientos = new List<ResumenVencimiento>();

            // Upper bounds in days of each aging bucket. Each bucket's lower bound is the previous
            // bound plus one, so the buckets are 0–30, 31–60 and so on, and 100000 is the bound of
            // the last bucket, which is labelled as over five years.
            int[] TablaV = new int[17] {30, 60, 90, 120, 150, 180, 210, 240, 270, 300, 330, 360, 720, 1080, 1440, 1800, 100000};
            // Meses numbers the monthly labels from 1 to 12, anios numbers the yearly labels from
            // 2 for the 720-day bucket, and aux holds the current lower bound.
            int Meses = 1;
            int anios = 2;
            int aux = 0;
            ResumenVencimiento RV;

            for (int conta = 0; conta <= 16; conta++)
            {
                int docvenc = 0;
                int docporvenc = 0;
                decimal impvenc = 0, imporvenc = 0, imptotal = 0;


                int vencimiento = (int) TablaV.GetValue(conta);

                // Only non-payment movements count. A movement is counted as overdue when
                // DiasVencidos is in [aux, vencimiento] and as not yet due when DiasVencer is in
                // the same range, so one movement can count on both sides. For example,
                // DiasVencidos 45 adds to the 31–60 bucket (conta 1); negative day counts fall in
                // no bucket.
                foreach (AnalisisSaldoDTO asaldo in movimientos)
                {
                    if (!asaldo.EsPago)
                    {
                        if (asaldo.DiasVencidos >= aux && asaldo.DiasVencidos <= vencimiento)
                        {
                            docvenc += 1;
                            impvenc += asaldo.ImporteVencido;
                        }
                        if (asaldo.DiasVencer >= aux && asaldo.DiasVencer <= vencimiento)
                        {
                            docporvenc += 1;
                            imporvenc += asaldo.ImporteVencer;
                        }
                        imptotal += asaldo.ImporteVencer + asaldo.ImporteVencido;
                    }
                }

                // Buckets up to 360 days get a month label; for example, vencimiento 60 with Meses
                // 2 gives "a   60 Días =  2 Meses".
                if (vencimiento <= 360)
                {
                    ResumenVencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = string.Format("a {0} Días = {1} {2}", vencimiento.ToString().PadLeft(4, ' '),
                                                    Meses.ToString().PadLeft(2, ' '),
                                                    Meses == 1 ? "Mes" : "Meses"),
                        DocumentosVencidos = docvenc,
                        ImporteVencido = impvenc,
                        DocumentosPorVencer = docporvenc,
                        ImportePorVencer = imporvenc,
                        Pos = conta
                    });
                }

                // After the 360-day bucket (index 11), an all-zero red-balances row (index 12) and
                // the short-term total (index 13) are added. The total sums the rows with Pos up
                // to 12, which at that moment are rows 0–12 because the total is not yet in the
                // list; the zero row adds nothing.
                if (vencimiento == 360)
                {
                    ResumenVencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = "Saldos en  R O J O",
                        DocumentosVencidos = 0,
                        ImporteVencido = 0,
                        DocumentosPorVencer = 0,
                        ImportePorVencer = 0,
                        Pos = conta
                    });

                    ResumenVencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = "Total a CORTO Plazo",
                        DocumentosVencidos =
                            ResumenVencimientos.Where(p => p.Pos <= 12).Sum(P => P.DocumentosVencidos),
                        ImporteVencido =
                            ResumenVencimientos.Where(p => p.Pos <= 12).Sum(P => P.ImporteVencido),
                        DocumentosPorVencer =
                            ResumenVencimientos.Where(p => p.Pos <= 12).Sum(P => P.DocumentosPorVencer),
                        ImportePorVencer =
                            ResumenVencimientos.Where(p => p.Pos <= 12).Sum(P => P.ImportePorVencer),
                        Pos = conta,
                    });
                }

                // Buckets past 360 days get year labels: 720 gives 2 años, 1080 gives 3, 1440
                // gives 4 and 1800 gives 5, while the 100000 bound gets the fixed over-five-years
                // label.
                if (vencimiento > 360)
                {
                    if (vencimiento != 100000)
                    {
                        ResumenVencimientos.Add(new ResumenVencimiento
                        {
                            Vencimiento =
                                string.Format("a {0} Dias = {1} Años", vencimiento.ToString().PadLeft(4, ' '),
                                              anios.ToString().PadLeft(2, ' ')),
                            DocumentosVencidos = docvenc,
                            ImporteVencido = impvenc,
                            DocumentosPorVencer = docporvenc,
                            ImportePorVencer = imporvenc,
                            Pos = conta
                        });
                    }
                    else
                    {
                        ResumenVencimientos.Add(new ResumenVencimiento
                        {
                            Vencimiento = "a mas de 5 Años",
                            DocumentosVencidos = docvenc,
                            ImporteVencido = impvenc,
                            DocumentosPorVencer = docporvenc,
                            ImportePorVencer = imporvenc,
                            Pos = conta
                        });
                    }

                    anios += 1;
                }

                // Once the last bucket (index 18) is in the list, the long-term total at index 19
                // adds rows 14 through 18.
                if (vencimiento == 100000)
                {
                    ResumenVencimientos.Add(new ResumenVencimiento
                    {
                        Vencimiento = "Total a LARGO Plazo",
                        DocumentosVencidos = ResumenVencimientos[14].DocumentosVencidos +
                                             ResumenVencimientos[15].DocumentosVencidos +
                                             ResumenVencimientos[16].DocumentosVencidos +
                                             ResumenVencimientos[17].DocumentosVencidos +
                                             ResumenVencimientos[18].DocumentosVencidos,
                        ImporteVencido = ResumenVencimientos[14].ImporteVencido +
                                         ResumenVencimientos[15].ImporteVencido +
                                         ResumenVencimientos[16].ImporteVencido +
                                         ResumenVencimientos[17].ImporteVencido +
                                         ResumenVencimientos[18].ImporteVencido,
                        DocumentosPorVencer = ResumenVencimientos[14].DocumentosPorVencer +
                                              ResumenVencimientos[15].DocumentosPorVencer +
                                              ResumenVencimientos[16].DocumentosPorVencer +
                                              ResumenVencimientos[17].DocumentosPorVencer +
                                              ResumenVencimientos[18].DocumentosPorVencer,
                        ImportePorVencer = ResumenVencimientos[14].ImportePorVencer +
                                           ResumenVencimientos[15].ImportePorVencer +
                                           ResumenVencimientos[16].ImportePorVencer +
                                           ResumenVencimientos[17].ImportePorVencer +
                                           ResumenVencimientos[18].ImportePorVencer,
                        Pos = conta
                    });
                }

                docvenc = 0;
                impvenc = 0;
                docporvenc = 0;
                imporvenc = 0;
                // Meses and aux advance once per bucket, so the next lower bound is this upper
                // bound plus one.
                Meses += 1;
                aux = vencimiento + 1;
            }

            // Total GENERAL (index 20) adds the short-term total (13) and the long-term total
            // (19). PorcentajeVencido and PorcentajePorVencer are 100 when their matching amount
            // sum is positive and 0 otherwise, and PorcentajeTotal follows the not-yet-due sum.
            ResumenVencimientos.Add(
                new ResumenVencimiento
                {
                    Vencimiento = "Total GENERAL",
                    DocumentosVencidos = ResumenVencimientos[13].DocumentosVencidos +
                                         ResumenVencimientos[19].DocumentosVencidos,
                    ImporteVencido = ResumenVencimientos[13].ImporteVencido +
                                     ResumenVencimientos[19].ImporteVencido,
                    DocumentosPorVencer = ResumenVencimientos[13].DocumentosPorVencer +
                                          ResumenVencimientos[19].DocumentosPorVencer,
                    ImportePorVencer = ResumenVencimientos[13].ImportePorVencer +
                                       ResumenVencimientos[19].ImportePorVencer,
                    PorcentajeVencido = ResumenVencimientos[13].ImporteVencido +
                                        ResumenVencimientos[19].ImporteVencido > 0
                                            ? 100
                                            : 0,
                    PorcentajePorVencer = ResumenVencimientos[13].ImportePorVencer +
                                          ResumenVencimientos[19].ImportePorVencer > 0
                                              ? 100
                                              : 0,
                    PorcentajeTotal = ResumenVencimientos[13].ImportePorVencer +
                                      ResumenVencimientos[19].ImportePorVencer > 0
                                          ? 100
                                          : 0,
                });

            // The closing row (index 21) has an empty label and holds, in ImporteVencido, the
            // overdue plus not-yet-due amounts of the general total.
            ResumenVencimientos.Add(new ResumenVencimiento
            {
                Vencimiento = "",
                ImporteVencido = ResumenVencimientos[ResumenVencimientos.Count - 1].ImporteVencido +
                                 ResumenVencimientos[ResumenVencimientos.Count - 1].ImportePorVencer
            });

            // Short-term percentages are taken against the amounts of row 13, and the percentages
            // of the long-term buckets against the amounts of row 18.
            decimal TotVencido = ResumenVencimientos[13].ImporteVencido;
            decimal TotPorVencer = ResumenVencimientos[13].ImportePorVencer;
            decimal Total = TotPorVencer + TotVencido;
            decimal TotVencidoLargo = ResumenVencimientos[18].ImporteVencido;
            decimal TotPorVencerLargo = ResumenVencimientos[18].ImportePorVencer;
            decimal TotalLargo = TotPorVencerLargo + TotVencidoLargo;
            int PorcenVencido = 0;
            int PorcenPorVencer = 0;
            int PorcenTotal = 0;

            // Each percentage is amount*100/total, rounded by formatting with "0" and parsing back
            // to int; for example, 300 of 1200 gives 25 and 1 of 3 gives 33. Each row is rounded
            // on its own, so the sums later stored in row 13 can differ from 100: three equal
            // buckets give 99.
            for (int conta = 0; conta <= 11; conta++)
            {
                if (ResumenVencimientos[conta].ImporteVencido > 0)
                {
                    if (TotVencido > 0)
                    {
                        ResumenVencimientos[conta].PorcentajeVencido =
                            int.Parse(
                                (ResumenVencimientos[conta].ImporteVencido*100/TotVencido).ToString(
                                    "0"));
                    }

                    // PorcenVencido adds the row's percentage whenever the row has an overdue
                    // amount, while PorcenPorVencer below adds only inside the positive-total
                    // check.
                    PorcenVencido += ResumenVencimientos[conta].PorcentajeVencido;
                }
                if (ResumenVencimientos[conta].ImportePorVencer > 0)
                {
                    if (TotPorVencer > 0)
                    {
                        ResumenVencimientos[conta].PorcentajePorVencer =
                            int.Parse((ResumenVencimientos[conta].ImportePorVencer*100/TotPorVencer).ToString(
                                "0"));

                        PorcenPorVencer += ResumenVencimientos[conta].PorcentajePorVencer;
                    }
                }
                // PorcentajeTotal is measured against Total, the combined short-term amount, so a
                // row's share counts both its overdue and not-yet-due amounts.
                if (Total > 0)
                {
                    ResumenVencimientos[conta].PorcentajeTotal =
                        int.Parse(((ResumenVencimientos[conta].ImporteVencido +
                                    ResumenVencimientos[conta].ImportePorVencer)*100/Total).ToString(
                                        "0"));
                }
                PorcenTotal += ResumenVencimientos[conta].PorcentajeTotal;
            }
            // The accumulated sums replace the percentages of row 13.
            ResumenVencimientos[13].PorcentajeVencido = PorcenVencido;
            ResumenVencimientos[13].PorcentajePorVencer = PorcenPorVencer;
            ResumenVencimientos[13].PorcentajeTotal = PorcenTotal;
            // Rows 14–17 take overdue and not-yet-due percentages against the amounts of row 18,
            // while their PorcentajeTotal is measured against the short-term Total from row 13.
            for (int conta = 14; conta <= 17; conta++)
            {
                if (ResumenVencimientos[conta].ImporteVencido > 0)
                {
                    if (TotVencidoLargo > 0)
                    {
                        ResumenVencimientos[conta].PorcentajeVencido =
                            int.Parse(((ResumenVencimientos[conta].ImporteVencido*100)/TotVencidoLargo).ToString(
                                "0"));
                    }
                }
                if (ResumenVencimientos[conta].ImportePorVencer > 0)
                {
                    if (TotPorVencerLargo > 0)
                    {
                        ResumenVencimientos[conta].PorcentajePorVencer =
                            int.Parse((ResumenVencimientos[conta].ImportePorVencer*100/TotPorVencerLargo).ToString(
                                "0"));
                    }
                }
                if (Total > 0)
                {
                    ResumenVencimientos[conta].PorcentajeTotal =
                        int.Parse(((ResumenVencimientos[conta].ImporteVencido +
                                    ResumenVencimientos[conta].ImportePorVencer)*100/Total).ToString(
                                        "0"));
                }
            }
            // The percentages of row 18 are then overwritten with the sums of rows 14–17.
            ResumenVencimientos[18].PorcentajeVencido = ResumenVencimientos[14].PorcentajeVencido +
                                                        ResumenVencimientos[15].PorcentajeVencido +
                                                        ResumenVencimientos[16].PorcentajeVencido +
                                                        ResumenVencimientos[17].PorcentajeVencido;
            ResumenVencimientos[18].PorcentajePorVencer = ResumenVencimientos[14].PorcentajePorVencer +
                                                          ResumenVencimientos[15].PorcentajePorVencer +
                                                          ResumenVencimientos[16].PorcentajePorVencer +
                                                          ResumenVencimientos[17].PorcentajePorVencer;
            ResumenVencimientos[18].PorcentajeTotal = ResumenVencimientos[14].PorcentajeTotal +
                                                      ResumenVencimientos[15].PorcentajeTotal +
                                                      ResumenVencimientos[16].PorcentajeTotal +
                                                      ResumenVencimientos[17].PorcentajeTotal;

            return ResumenVencimientos;
        }

        /// <summary>
        /// Obtiene Resumen por Cliente de Vencimientos
        /// </summary>
        /// <returns></returns>
        public IList<ResumenVencimientoCliente> ObtenerResumenVencimientosPorCliente(
            IList<AnalisisSaldoDTO> movimientos)
        {
            // The result is one flat list with one record per movement and bucket, not one per
            // client. Each overdue amount lands in V1 (0–30 days), V2 (31–60), V3 (61–90) or V4
            // (91 and more), and not-yet-due amounts go into separate records.
            IList<ResumenVencimientoCliente> clientes = new List<ResumenVencimientoCliente>();

            // Bucket bounds in overdue days; the last bound only advances aux, since V4 checks the
            // lower bound alone.
            int[] TablaV = new int[4] {30, 60, 90, 100000};
            int aux = 0;

            // ToList builds a new sorted list, so the caller's list keeps its order.
            movimientos =
                (from P in movimientos
                 orderby P.ClienteNombre
                 select P).Cast<AnalisisSaldoDTO>().ToList();

            for (int i = 0; i <= 3; i++)
            {
                int vencAux = (int) TablaV.GetValue(i);

                // Each non-payment movement gets a new record on every pass, so it yields four
                // records. Only the field for the current pass can be nonzero, and only when
                // DiasVencidos falls in that bucket. For example, 45 days puts ImporteVencido in
                // V2 on pass 1 and zeros on passes 0, 2 and 3.
                foreach (AnalisisSaldoDTO mov in
                    movimientos.Where(p => p.EsPago != true))
                {
                    var registro = new ResumenVencimientoCliente
                    {
                        ClaveCliente = mov.ClienteClave,
                        NombreCliente = mov.ClienteNombre
                    };

                    int diasVenc = mov.DiasVencidos;

                    switch (i)
                    {
                        case 0:
                            registro.V1 = diasVenc >= aux && diasVenc <= vencAux ? mov.ImporteVencido : 0;
                            break;
                        case 1:
                            registro.V2 = diasVenc >= aux && diasVenc <= vencAux ? mov.ImporteVencido : 0;
                            break;
                        case 2:
                            registro.V3 = diasVenc >= aux && diasVenc <= vencAux ? mov.ImporteVencido : 0;
                            break;
                        case 3:
                            registro.V4 = diasVenc >= aux ? mov.ImporteVencido : 0;
                            break;
                    }

                    // SerieFolio joins series and number as text, so "A" and 15 give "A15".
                    // NoVencidos is never set on these records.
                    registro.SerieFolio = mov.DocuSerie + mov.DocuNumero;
                    registro.Total = registro.V1 + registro.V2 + registro.V3 + registro.V4 + registro.NoVencidos;
                    registro.EmpresaNombre = mov.EmpresaNombre;
                    clientes.Add(registro);
                }

                aux = vencAux + 1;
            }

            // A second pass adds one record per movement, payments included. Each carries only the
            // not-yet-due amount in NoVencidos, which is left unset when ImporteVencer is 0, and
            // gets no SerieFolio.
            foreach (AnalisisSaldoDTO mov in movimientos)
            {
                var registro = new ResumenVencimientoCliente
                {
                    ClaveCliente = mov.ClienteClave,
                    NombreCliente = mov.ClienteNombre
                };

                if (mov.ImporteVencer != 0)
                {
                    registro.NoVencidos = mov.ImporteVencer;
                }

                registro.Total = registro.V1 + registro.V2 + registro.V3 + registro.V4 + registro.NoVencidos;

                registro.EmpresaNombre = mov.EmpresaNombre;

                clientes.Add(registro);
            }

            // The final order is client name, then SerieFolio as text. Records without SerieFolio
            // hold null and sort ahead of the others for the same client, and folios compare as
            // strings, so "A100" comes before "A15".
            clientes = (from P in clientes
                        orderby P.NombreCliente, P.SerieFolio ascending
                        select P).Cast<ResumenVencimientoCliente>().ToList();


            clientes.GroupBy(P => P.NombreCliente);


            var resulta = clientes;

            return resulta;
        }

        public IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldos(int idCliente, string fecha, int idEmpresa,int idSucursal, int idCuenta,
            string serie, long folio)
        {
            IList<MovimientoAuxiliarDetalle> lstReporte = new List<MovimientoAuxiliarDetalle>();
            IList<MovimientoAuxiliarDetalle> lstReporteAgrupado = new List<MovimientoAuxiliarDetalle>();
            // Each returned item is an object[] read by fixed positions: 1–3 company, branch and
            // account, 4–5 policy, 6 date, 7 concept, 8–9 series and number, 10–11 affected number
            // and series, 12 due date, 13 payments, 15 amount, 16 a flag, 17 receivable account id
            // and 22 client name.
            IList<object> ListaConsulta =
                _DAO.ObtenerAnalisisSaldos(idCliente, fecha, idEmpresa, idSucursal, idCuenta, serie, folio,-1,-1);
            string _documentoAfecta = string.Empty;
            TimeSpan ts;
            string _docuSerie = string.Empty;
            string _docuAfectaSerie = string.Empty;
            int diasVencidos = 0;
            bool _esOrdenCompra = false;
            object antiguaCantidad = new object();

            for (int cont = 0; cont < ListaConsulta.Count; cont++)
            {
                _docuSerie = string.Empty;
                _docuAfectaSerie = string.Empty;

                _esOrdenCompra = false;

                // A true in column 16 leaves _esOrdenCompra false and a false sets it; a null also
                // leaves it false.
                if (((object[]) ListaConsulta[cont])[16] != null)
                {
                    _esOrdenCompra = ((bool) ((object[]) ListaConsulta[cont])[16]) ? false : true;
                }

                // When _esOrdenCompra is set, the series at position 8 is left out of both
                // Documento and DocuSerie. The inner if has no braces of its own, so it runs only
                // under this outer condition.
                if (!_esOrdenCompra)
                if (((object[]) ListaConsulta[cont])[8] != null)
                {
                    _docuSerie = ((object[]) ListaConsulta[cont])[8].ToString();
                }
                
                // The affected series is taken whenever it is present, whatever _esOrdenCompra
                // holds.
                if (((object[]) ListaConsulta[cont])[11] != null)
                {
                    _docuAfectaSerie = ((object[]) ListaConsulta[cont])[11].ToString();
                }

                MovimientoAuxiliarDetalle edicionReporte = new MovimientoAuxiliarDetalle();
                edicionReporte.Empresa = int.Parse(((object[]) ListaConsulta[cont])[1].ToString());
                edicionReporte.Sucursal = int.Parse(((object[]) ListaConsulta[cont])[2].ToString());
                edicionReporte.Cuenta = int.Parse(((object[]) ListaConsulta[cont])[3].ToString());
                edicionReporte.IdCuentaCxc = int.Parse(((object[]) ListaConsulta[cont])[17].ToString());
                // Poliza joins the text of position 4 with a numeric position 5 padded to at least
                // five digits by the format "0000#", so 42 becomes "00042".
                edicionReporte.Poliza = ((object[]) ListaConsulta[cont])[4].ToString() +
                                        string.Format("{0:0000#}", ((object[]) ListaConsulta[cont])[5]);
                edicionReporte.Fecha = System.Convert.ToDateTime(((object[]) ListaConsulta[cont])[6]);
                edicionReporte.Concepto = int.Parse(((object[]) ListaConsulta[cont])[7].ToString());
                // Documento is the series plus the number, so "F" and 1234 give "F1234";
                // DocuNumero parses the same number as a long.
                edicionReporte.Documento = _docuSerie +
                                           ((object[]) ListaConsulta[cont])[9].ToString();
                edicionReporte.DocuNumero = long.Parse(((object[]) ListaConsulta[cont])[9].ToString());
                edicionReporte.DocuSerie = _docuSerie;
                edicionReporte.NombreCliente = ((object[]) ListaConsulta[cont])[22].ToString();
                edicionReporte.ImporteMovimiento = decimal.Parse(((object[]) ListaConsulta[cont])[15].ToString());
                edicionReporte.DocumentoAfecta = _docuAfectaSerie +
                                                 ((object[]) ListaConsulta[cont])[10].ToString();

                _documentoAfecta = edicionReporte.DocumentoAfecta;
                // Both dates are cut to their day by formatting as dd/MM/yyyy and converting back,
                // which relies on the current culture reading that format. A due date before the
                // day of fecha counts as overdue.
                if (
                    System.Convert.ToDateTime(
                        System.Convert.ToDateTime(((object[]) ListaConsulta[cont])[12]).ToString("dd/MM/yyyy")) <
                    System.Convert.ToDateTime(System.Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")))
                {
                    // A null due date converts to DateTime.MinValue above and so enters this
                    // branch, but this check then leaves Vencido and PorVencer unset.
                    if (((object[]) ListaConsulta[cont])[12] != null)
                    {
                        //dias vencidos = Hoy - fecha de vencimiento
                        ts =
                            System.Convert.ToDateTime(fecha) -
                            System.Convert.ToDateTime(
                                System.Convert.ToDateTime(((object[]) ListaConsulta[cont])[12]).ToString(
                                    "dd/MM/yyyy"));
                        // Days overdue are the whole days between fecha and the due day. A due
                        // date nine days before fecha gives 9, shown with the payment count as
                        // "9/3" when position 13 holds 3.
                        diasVencidos = ts.Days;
                        edicionReporte.VencidoDiasPagos = diasVencidos + "/" +
                                                          ((object[]) ListaConsulta[cont])[13].ToString();
                        edicionReporte.Vencido = edicionReporte.ImporteMovimiento;
                        edicionReporte.PorVencerDiasPagos = "";
                        edicionReporte.PorVencer = 0;
                    }
                }
                else
                {
                    // Due dates on or after the day of fecha are not yet due; a due date on the
                    // same day as fecha gives 0 days.
                    if (((object[]) ListaConsulta[cont])[12] != null)
                    {
                        //dias x vencer = fecha de vencimiento menos Hoy
                        ts = System.Convert.ToDateTime(
                                System.Convert.ToDateTime(((object[]) ListaConsulta[cont])[12]).ToString(
                                    "dd/MM/yyyy")) - System.Convert.ToDateTime(fecha);
                        diasVencidos = ts.Days;
                        edicionReporte.PorVencerDiasPagos = diasVencidos + "/" +
                                                            ((object[]) ListaConsulta[cont])[13].ToString();
                        edicionReporte.PorVencer = edicionReporte.ImporteMovimiento;
                        edicionReporte.Vencido = 0;
                        edicionReporte.VencidoDiasPagos = "";
                    }
                }
                // Only movements with a positive amount reach the report; zero and negative
                // amounts are dropped.
                if (edicionReporte.ImporteMovimiento > 0)
                {
                    lstReporte.Add(edicionReporte);
                }
            }

          

            return lstReporte;
        }
    }
}
