/*
 * Builds the accounts-receivable balance analysis rows for a report, from open receivable
 * movements down to the filtered, sorted and currency-adjusted list it returns. ObtenerSaldoNuevo
 * loads the movement details through ObtenerSaldosReporteNuevo and turns each one into an
 * AnalisisSaldoDTO with ObtenerMovimientoAnalisisSaldo. It then computes days to due date and days
 * overdue against the cut-off date, and works out each document's remaining balance. Rows whose
 * balance nets out are dropped, the caller's filters and sort keys are applied, and amounts are
 * finally converted by exchange rate. Helpers for each document's balance and for removing paid
 * documents take the working list and an id list that the method reads and edits between passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.CFD;
using log4net;
using NHibernate;
using NHibernate.Criterion;
using NHibernate.Linq;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC:ServiciosBarraBotones<MovimientoCXC,int>,IServiciosMovimientoCXC
    {
       /// <summary>
       /// Each flag and number only narrows, reorders or converts the rows; none of them adds rows.
       /// fecha is the cut-off date as text and is parsed with Convert.ToDateTime in several
       /// places, so text that cannot be parsed throws FormatException. vencimientos, tipoVencido,
       /// diasVencidos and diasVencer filter by due date, while primerOrdenado, segundoOrdenado and
       /// tercerOrdenado pick the sort keys. tcCierre above 0.01 adds the exchange difference at a
       /// closing rate.
       /// </summary>
       public IList<AnalisisSaldoDTO> ObtenerSaldoNuevo(string hql, bool ponerDireccion,     bool ponerTelefonos,      string fecha, int primerOrdenado, int segundoOrdenado,      int tercerOrdenado,       int diasVencidos,     int diasVencer,      bool mostrarHistorico, bool mostarComprobantesPagados = true,      int vencimientos = 0, bool soloNegativos = false,      int tipoVencido = 1, bool noConsignados=false, bool unaColumna=false, bool soloPesos=false,      decimal tcCierre=0, bool mostrarCondicionesCredito=false, bool mostrarMoneda=false,       bool mostrarEnMonedaOriginal = false, bool soloCreditoExcedido=false,      bool noEmpleados=false)
        {
            // Running index passed to ObtenerMovimientoAnalisisSaldo. It goes up for every source
            // row, including rows that are then left out, so it follows the row's position in
            // listaOriginal.
            long ii = 0;

            // Set once all report rows are in account 2190. It forces the historic pass and
            // changes both the sort keys and the sign handling later on.
            bool esNegativos = false;
            var lista = new List<AnalisisSaldoDTO>();
            var listaTemporal = new List<AnalisisSaldoDTO>();
            var listaReporte = new List<AnalisisSaldoDTO>();

            List<AnalisisSaldoDTO> lista1= new List<AnalisisSaldoDTO>();
            int claveCliente = 0;
            DateTime? fechaVencida, fechaPorVencer;
            string vendedorNombre = "";
            string vendedorClave = "";

            decimal saldoVencer = 0;
            decimal saldoVencido = 0;
            StringBuilder sbDirecion = new StringBuilder();
            StringBuilder sbTelefonos = new StringBuilder();

            // The sales service comes from the Spring context, not from injection, and is used
            // only at the end to read the per-branch setting for handling the portfolio in pesos.
            var contexto = ContextRegistry.GetContext();
            var serviciosVenta = (IServiciosVenta)contexto.GetObject("ServiciosVenta");

            var listaOriginal = ObtenerSaldosReporteNuevo(hql, false, noConsignados, soloPesos, mostrarMoneda, noEmpleados);
            // Sorting by serie, then number, then CargoAbono descending puts the charge rows ("C")
            // of a document ahead of its credit rows ("A").
            listaOriginal = listaOriginal.ToList().Cast<MovimientoCXCDetalle>().ToList().OrderBy(p => p.DocuSerie).ThenBy(p => p.DocuNumero).ThenByDescending(P => P.CargoAbono).ToList();

            foreach (var dto in listaOriginal)
            {
                bool estadoActivo = true;

                // Rows with no linked sale count as active; otherwise the sale's Estado is passed
                // along as the active flag.
                if(dto.Venta!= null)
                {
                    estadoActivo = dto.Venta.Estado;
                }


                // The address and phone text is rebuilt only when the client key differs from the
                // previous row's. Because rows are sorted by document and not by client, the same
                // client can have its text rebuilt many times.
                if (dto.Cliente.Clave != claveCliente)
                {
                    claveCliente = dto.Cliente.Clave;

                    // Setting Length to zero empties the shared builders, so each client's text
                    // does not carry on from the previous client.
                    sbDirecion.Length = 0;
                    sbTelefonos.Length = 0;

                    if (ponerDireccion)
                    {
                        if (dto.Cliente.Direccion != null)
                        {
                            sbDirecion.Append(@dto.Cliente.Direccion.DireccionFormatoReporte);
                        }
                        else
                        {
                            sbDirecion.Append("");
                        }
                    }
                    else
                    {
                        // When the address is not wanted, the builder holds only the label, so the
                        // row shows an empty labelled field.
                        sbDirecion.Append("Dirección:");
                    }
                    if (ponerTelefonos)
                    {
                        //telefonos

                        if (!string.IsNullOrEmpty(dto.Cliente.DatosContactoUno))
                        {
                            sbTelefonos.Append(string.Format("Teléfonos: {0}", dto.Cliente.DatosContactoUno));
                        }
                        else
                        {
                            sbTelefonos.Append("");
                        }
                    }
                    else
                    {
                        sbDirecion.Append("Teléfonos:");
                    }
                }

            
                // The seller is read from the client of the linked sale. Rows without a sale, or
                // whose client has no assigned seller, get empty seller key and name.
                if (dto.Venta != null)
                {
                    if (dto.Venta.Cliente.VendedorAsignado != null)
                    {
                        vendedorClave = dto.Venta.Cliente.VendedorAsignado.Clave.ToString();
                        vendedorNombre = dto.Venta.Cliente.VendedorAsignado.Nombre;

                    }
                    else
                    {
                        vendedorNombre = "";
                        vendedorClave = "";
                    }
                }
                else
                {
                    vendedorNombre = "";
                    vendedorClave = "";
                }

                // The shared builders are handed over as they are at this moment; their content
                // depends on the last client change seen in the loop.
                var aSaldoDto = ObtenerMovimientoAnalisisSaldo(fecha, true, vendedorNombre, vendedorClave, sbDirecion, sbTelefonos, dto,
                    false, ii, estadoActivo);

                // Only rows with a due date are kept. A cancelled row stays only if it was
                // cancelled strictly after the cut-off date, so at that date it still counted as
                // open.
                if (dto.FechaVencimiento != null)
                {
                    if (dto.FechaCancelacion == null)
                    {
                        lista.Add(aSaldoDto);
                    }
                    else
                    {
                        if (dto.FechaCancelacion > Convert.ToDateTime(Convert.ToDateTime(fecha)))
                        {
                            lista.Add(aSaldoDto);
                        }
                    }
                }
                ii++;
            }

            // Second pass: each kept row is copied into a new DTO, and the day counts and amount
            // fields are worked out again against fecha.
            var lista1Comparar = lista.ToList();

            foreach (var dtoPuente in lista1Comparar)
            {
                var puente = new ComprobantesPorCMPDto();
                int diasVencidosPuente = 0;
                fechaPorVencer = null;
                fechaVencida = null;

                // The original to-be-due and overdue amounts are kept separately, so they can be
                // zeroed below when the due date is missing.
                saldoVencer = dtoPuente.ImporteVencer;
                saldoVencido = dtoPuente.ImporteVencido;

                fechaVencida = dtoPuente.FechaVencimiento;
                fechaPorVencer = dtoPuente.FechaVencimiento;
                if (dtoPuente.ImporteMovimiento < 0)
                {
                    fechaPorVencer = dtoPuente.FechaVencimiento;
                }

                var aSaldo = new AnalisisSaldoDTO();
                aSaldo.Id = dtoPuente.Id;
                aSaldo.Guia = dtoPuente.Guia;
                aSaldo.DireccionCompleta = dtoPuente.DireccionCompleta;

                aSaldo.IdEmpresa = dtoPuente.IdEmpresa;
                aSaldo.IdSucursal = dtoPuente.IdSucursal;
                aSaldo.EsPPD = dtoPuente.EsPPD;


                aSaldo.DocuNumero = dtoPuente.DocuNumero;
                aSaldo.EmpresaId = dtoPuente.EmpresaId;
                aSaldo.SuspenderCredito = dtoPuente.SuspenderCredito;
                
                aSaldo.IdInterno = dtoPuente.IdInterno;
                aSaldo.ClienteId = dtoPuente.ClienteId;
                aSaldo.ClienteClave = dtoPuente.ClienteClave;
                aSaldo.ClienteNombre = dtoPuente.ClienteNombre;
                aSaldo.ConceptoClave = dtoPuente.ConceptoClave;
                aSaldo.ConceptoNombre = dtoPuente.ConceptoNombre;
                aSaldo.CuentaId = dtoPuente.CuentaId;
                aSaldo.EsNegativo = dtoPuente.EsNegativo;
                aSaldo.DocuSerie = dtoPuente.DocuSerie;
                aSaldo.DocuAfectaSerie = dtoPuente.DocuAfectaSerie;
                aSaldo.CuentaClave = dtoPuente.CuentaClave;
                aSaldo.CuentaNombre = dtoPuente.CuentaNombre;
                aSaldo.DiasPagosVencido = dtoPuente.DiasPagosVencido;
                aSaldo.DiasPagoVencer = dtoPuente.DiasPagoVencer;
                aSaldo.Direccion = dtoPuente.Direccion;
                aSaldo.Documento = dtoPuente.Documento;
                aSaldo.EmpresaClave = dtoPuente.EmpresaClave;
                aSaldo.EmpresaNombre = dtoPuente.EmpresaNombre;
                aSaldo.Fecha = dtoPuente.Fecha;
                // Elapsed days are counted from today's date and not from fecha, so this value
                // shifts with the day the report is run.
                aSaldo.DiasTranscurridos = (DateTime.Today - aSaldo.Fecha).Days;
                aSaldo.GrupoClave = dtoPuente.GrupoClave;
                aSaldo.GrupoNombre = dtoPuente.GrupoNombre;
                aSaldo.TipoGrupoClave = dtoPuente.TipoGrupoClave;
                aSaldo.TipoGrupoNombre = dtoPuente.TipoGrupoNombre;
                aSaldo.TipoGrupoOrdenamiento = dtoPuente.TipoGrupoOrdenamiento;
                // The payment folio is shown in place of the policy number whenever it is present.
                aSaldo.NumeroPoliza = String.IsNullOrEmpty(dtoPuente.FolioPago) ? dtoPuente.NumeroPoliza : dtoPuente.FolioPago;
                aSaldo.SucursalClave = dtoPuente.SucursalClave;
                aSaldo.FormaPago = dtoPuente.FormaPago == null ? "" : dtoPuente.FormaPago;
                aSaldo.SucursalNombre = dtoPuente.SucursalNombre;
                aSaldo.Telefonos = dtoPuente.Telefonos;
                aSaldo.VendedorClave = dtoPuente.VendedorClave;
                aSaldo.VendedorNombre = dtoPuente.VendedorNombre;
                aSaldo.SaldoComprobanteVencer = dtoPuente.SaldoComprobanteVencer;
                aSaldo.SaldoComprobanteVencido = dtoPuente.SaldoComprobanteVencido;
                aSaldo.FechaVencimientoVencer = fechaPorVencer;
                aSaldo.FechaVencimientoVencido = fechaVencida;
                aSaldo.ImporteVencer = saldoVencer;
                aSaldo.ImporteVencido = saldoVencido;
                aSaldo.ImporteAbonado = dtoPuente.ImporteAbonado;
                aSaldo.CargoAbono = dtoPuente.CargoAbono;

                aSaldo.EsPago = dtoPuente.EsPago;
                aSaldo.TipoCambio = dtoPuente.TipoCambio;
                aSaldo.IVA = dtoPuente.IVA;
                aSaldo.SubTotal = dtoPuente.SubTotal;
                aSaldo.FormaPagoId = dtoPuente.FormaPagoId;
                aSaldo.FormaPagoNombre = dtoPuente.FormaPagoNombre;
                // The stored credit limit is multiplied by 1000. This scaled value is what appears
                // in the client caption and what the credit-exceeded filter compares against.
                aSaldo.LimiteCredito = dtoPuente.LimiteCredito*1000;

                aSaldo.MonedaClave = dtoPuente.MonedaClave;
                aSaldo.MonedaNombre = dtoPuente.MonedaNombre;
                aSaldo.IdTipoMoneda = dtoPuente.IdTipoMoneda;

                if (mostrarCondicionesCredito)
                {
                    // Example: a client "X" with payment form "30 DIAS" and a scaled limit of 5000
                    // becomes "X(30 DIAS) Limite: 5,000.00" under a culture that groups digits
                    // with commas.
                    aSaldo.ClienteNombre = string.Format("{0}({1}) Limite: {2}", aSaldo.ClienteNombre,
                        aSaldo.FormaPagoNombre,aSaldo.LimiteCredito.ToString("#,##0.00")    
                        );
                }

                // Days until due, counted from the cut-off date. If the due date is 10 days after
                // fecha this gives 10; a missing date is forced to -1 and its to-be-due amount to
                // zero.
                var Restando = Convert.ToDateTime(fechaPorVencer) - Convert.ToDateTime(fecha);
                diasVencidosPuente = Restando.Days;
                if (fechaPorVencer == null)
                {
                    diasVencidosPuente = -1;
                    saldoVencer = 0;
                }
                aSaldo.DiasVencer = diasVencidosPuente;
                var diasVencerPuente = dtoPuente.DiasVencer;
                // With more than one to-be-due day count on the source row, the text shows both
                // values, such as "10/3". Otherwise it shows the computed days, and 0 is shown as
                // "1".
                if (diasVencerPuente > 1)
                {
                    aSaldo.DiasPagoVencer = string.Concat(diasVencidosPuente,"/",diasVencerPuente);
                }
                else
                {
                    aSaldo.DiasPagoVencer = diasVencidosPuente == 0 ? "1" : diasVencidosPuente.ToString();
                }
                aSaldo.DiasVencer = diasVencidosPuente;


                aSaldo.ImporteMovimiento = saldoVencer;
                // The overdue day count is the same difference taken the other way: a due date 10
                // days after fecha gives -10, and one 5 days before gives 5.
                Restando = Convert.ToDateTime(fecha) - Convert.ToDateTime(fechaVencida);
                diasVencidosPuente = Restando.Days;
                if (fechaVencida == null)
                {
                    diasVencidosPuente = -1;
                    saldoVencido = 0;
                }
                aSaldo.DiasVencido = diasVencidosPuente;
                var diasVencido = dtoPuente.DiasVencido;
                // The overdue text follows the same rule as the to-be-due text: "computed/source"
                // when the source count is above 1, and "1" in place of 0.
                if (diasVencido > 1)
                {
                    aSaldo.DiasPagosVencido = string.Concat(diasVencidosPuente, "/", diasVencido);
                }
                else
                {
                    aSaldo.DiasPagosVencido = diasVencidosPuente == 0 ? "1" : diasVencidosPuente.ToString();
                }
                aSaldo.DiasVencidos = diasVencidosPuente;
                // The movement amount becomes the sum of the to-be-due and overdue amounts, after
                // either has been zeroed for a missing date.
                aSaldo.ImporteMovimiento = aSaldo.ImporteMovimiento + saldoVencido;

                // Rows are kept if either amount is at least 0.01 or either is negative. Rows
                // where both are zero, or only a fraction of a cent above zero, are dropped.
                if (aSaldo.ImporteVencer >= Convert.ToDecimal(".01") || aSaldo.ImporteVencido >= Convert.ToDecimal(".01") || aSaldo.ImporteVencer < 0 || aSaldo.ImporteVencido < 0)
                {
                    listaReporte.Add(aSaldo);
                }
               
            }

            // Sorting by company, branch, numeric client key, serie, number and then movement
            // descending keeps each document's rows next to each other. The historic pass below
            // depends on that. Convert.ToInt32 makes key "10" sort after "9".
            listaReporte = listaReporte.ToList().OrderBy(p => p.IdEmpresa).ThenBy(p => p.IdSucursal)
                .ThenBy(p => Convert.ToInt32(p.ClienteClave))
                .ThenBy(p => p.DocuSerie).ThenBy(p => p.DocuNumero)
                .ThenByDescending(P => P.ImporteMovimiento).ToList();

            var idsEliminar = new List<long>();

            var listaPuente = new List<long>();

            decimal saldoPorCliente = 0;


            // A second copy ordered by internal client id. The non-historic pass uses it for its
            // per-document balance lookups.
            var lReporteT = listaReporte.ToList().OrderBy(P => P.IdEmpresa).ThenBy(P => P.IdSucursal).ThenBy(P=>P.ClienteId).ThenBy(P=>P.DocuSerie).ThenBy(P=>P.DocuNumero).ToList();

            // Also true when listaReporte is empty, since 0 equals 0. In that case the historic
            // branch runs, with nothing to loop over.
            esNegativos = listaReporte.Count(P => P.CuentaClave == 2190) == listaReporte.Count;
            if (esNegativos)
            {
                mostrarHistorico = true;
            }
            if (mostrarHistorico)
            {
                // The count is taken once; the loop only changes row fields and never adds or
                // removes rows from listaReporte.
                int maxLimite = listaReporte.Count;
                for (int i = 0; i < maxLimite; i++)
                {
                    var aSaldo = listaReporte.ElementAt(i);


                    // For a credit row, the day texts are cleared and its amount is moved into the
                    // to-be-due or overdue column, following the matching charge ("C") of the same
                    // serie and number. The sign is flipped for negative rows.
                    if (aSaldo.CargoAbono == "A")
                    {

                        aSaldo.DiasPagosVencido = "";
                        aSaldo.DiasPagoVencer = "";
                        var aSaldoFactura = ObtenerAnalisisConsultaSaldo(listaReporte, aSaldo.DocuNumero, aSaldo.DocuSerie, "C");

                        if (aSaldoFactura != null)
                        {
                            aSaldo.ImporteVencer = 0;
                            aSaldo.ImporteVencido = 0;

                            if (aSaldoFactura.ImporteVencer != 0)
                            {
                                aSaldo.ImporteVencer = aSaldo.ImporteMovimiento;
                                if (aSaldo.EsNegativo)
                                {
                                    aSaldo.ImporteVencer = aSaldo.ImporteVencer*-1;
                                }
                            }
                            else
                            {
                                aSaldo.ImporteVencido = aSaldo.ImporteMovimiento;
                                if (aSaldo.EsNegativo)
                                {
                                    aSaldo.ImporteVencido = aSaldo.ImporteVencido*-1;
                                }
                            }
                        }

                    }

                    // A change of DocuNumero in the next row marks the last row of a document.
                    // Only there is the document's full balance for this client worked out.
                    if (i < maxLimite - 1)
                    {
                        if (listaReporte.ElementAt(i + 1).DocuNumero != aSaldo.DocuNumero)
                        {
                            IList<long> ids = null;
                            // The helper returns the document's net balance for the client and,
                            // through ids, the row ids it took part in.
                            saldoPorCliente = ObtenerAnalisisConsultaSaldoPorCliente(listaReporte, aSaldo.DocuNumero, aSaldo.DocuSerie,
                                aSaldo.ClienteId,out ids
                                );

                            // A zero balance sends the ids held over from earlier rows of the same
                            // document, plus the helper's ids, to idsEliminar. Either way the
                            // holding list is cleared for the next document.
                            if (saldoPorCliente == 0)
                            {
                                idsEliminar.AddRange(listaPuente);
                                idsEliminar.AddRange(ids);
                                listaPuente.Clear();
                            }
                            else
                            {
                                listaPuente.Clear();
                            }

                            // The saldo-comprobante column is filled only when the balance differs
                            // from the amount already shown, and never when every row is in
                            // account 2190.
                            if (aSaldo.ImporteVencido != 0)
                            {
                                if (saldoPorCliente != aSaldo.ImporteVencido)
                                {
                                    if (!esNegativos)
                                    {
                                        aSaldo.SaldoComprobanteVencido = saldoPorCliente;
                                    }
                                }

                            }
                            else
                            {
                                if (saldoPorCliente != aSaldo.ImporteVencer)
                                {
                                    if (!esNegativos)
                                    {
                                        aSaldo.SaldoComprobanteVencer = saldoPorCliente;
                                    }
                                }
                            }
                        }
                        else
                        {

                            IList<long> ids = null;
                            saldoPorCliente = ObtenerAnalisisConsultaSaldoPorCliente(listaReporte, aSaldo.DocuNumero, aSaldo.DocuSerie,
                                aSaldo.ClienteId, out ids
                                );
                            // Rows inside a document whose running balance is already zero are
                            // held in listaPuente until the document's last row decides whether
                            // they go to idsEliminar.
                            if (saldoPorCliente == 0)
                            {
                                listaPuente.Add(aSaldo.Id);
                            }
                        }

   
                    }
                    else
                    {
                        // The last row of the list has no next row to compare with, so its balance
                        // is the sum of every row with the same DocuNumero, whatever its serie or
                        // client.
                        saldoPorCliente = listaReporte.Where(P => P.DocuNumero ==aSaldo.DocuNumero).Sum(P=>P.ImporteMovimiento);
                        if (aSaldo.ImporteVencido != 0)
                        {
                            if (saldoPorCliente != aSaldo.ImporteVencido)
                            {
                                if (!esNegativos)
                                {
                                    aSaldo.SaldoComprobanteVencido = saldoPorCliente;
                                }
                            }

                        }
                        else
                        {
                            if (saldoPorCliente != aSaldo.ImporteVencer)
                            {
                                if (!esNegativos)
                                {
                                    aSaldo.SaldoComprobanteVencer = saldoPorCliente;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside the historic view, all rows with concept 70 are collected for removal
                // first.
                idsEliminar.AddRange(listaReporte.Where(P => P.ConceptoClave == 70).Select(P=>P.Id));
                var idActual = "";
                
                int maxLimite = listaReporte.Count;
                for (int i = 0; i < maxLimite; i++)
                {
                    var aSaldo = listaReporte.ElementAt(i);
                    if (aSaldo.CargoAbono == "C" && aSaldo.ConceptoClave != 70)
                    {
                        // The key joins CargoAbono, serie, number, company and branch with no
                        // separators. Example: "C", "A", 123, 1, 2 gives "C-A12312". Only the
                        // first charge row with a given key gets its balance; later ones with the
                        // same key are collected at the else branch.
                        if (idActual != string.Format("{0}-{1}{2}{3}{4}", aSaldo.CargoAbono, aSaldo.DocuSerie, aSaldo.DocuNumero.ToString(),
                                    aSaldo.IdEmpresa, aSaldo.IdSucursal))
                        {
                            if (i < maxLimite - 1)
                            {
                                    // The balance comes from the client-ordered copy, matched on
                                    // serie, number, client, company and branch.
                                    saldoPorCliente = ObtenerSaldoAnalisisSAldoDTO(lReporteT, aSaldo.DocuSerie, aSaldo.DocuNumero, aSaldo.ClienteId, aSaldo.IdEmpresa, aSaldo.IdSucursal);

                                    if (saldoPorCliente == 0)
                                    {
                                        idsEliminar.AddRange(listaPuente);
                                        idsEliminar.AddRange(ObtenerSaldoAnalisisSAldoDTOIds(lReporteT, aSaldo.DocuSerie, aSaldo.DocuNumero, aSaldo.ClienteId, aSaldo.IdEmpresa, aSaldo.IdSucursal));
                                        listaPuente.Clear();
                                    }
                                    else
                                    {
                                  // With an open balance, payment rows in account 1 or 2 whose
                                  // Documento contains "PAGO" for the same document are collected,
                                  // so that only the charge carrying the balance remains.
                                  idsEliminar.AddRange(listaReporte.Where(P => (P.CuentaClave == 1 || P.CuentaClave == 2) && P.DocuSerie == aSaldo.DocuSerie && P.DocuNumero == aSaldo.DocuNumero
                                        && P.ClienteId == aSaldo.ClienteId && P.Documento.Contains("PAGO") && P.IdEmpresa == aSaldo.IdEmpresa && P.IdSucursal == aSaldo.IdSucursal).Select(P => P.Id));

                                    listaPuente.Clear();
                                }

                                // The column that already held an amount takes the balance.
                                // "<-SALDO" marks rows where the balance differs from the original
                                // movement, and the movement is then replaced by the balance.
                                if (aSaldo.ImporteVencido != 0)
                                {
                                    aSaldo.ImporteVencido = saldoPorCliente;
                                    if (saldoPorCliente != aSaldo.ImporteMovimiento)
                                    {
                                        aSaldo.TipoVencido = "<-SALDO";
                                    }

                                }
                                else
                                {
                                    aSaldo.ImporteVencer = saldoPorCliente;
                                    if (saldoPorCliente != aSaldo.ImporteMovimiento)
                                    {
                                        aSaldo.TipoVencer = "<-SALDO";
                                    }
                                }
                                aSaldo.ImporteMovimiento = saldoPorCliente; 
                            }
                            else
                            {
                                // On the last row the balance is taken the same way, but no
                                // payment rows or held ids are collected.
                                saldoPorCliente = ObtenerSaldoAnalisisSAldoDTO(lReporteT, aSaldo.DocuSerie, aSaldo.DocuNumero, aSaldo.ClienteId, aSaldo.IdEmpresa, aSaldo.IdSucursal);

                                if (aSaldo.ImporteVencido != 0)
                                {
                                    aSaldo.ImporteVencido = saldoPorCliente;
                                    if (saldoPorCliente != aSaldo.ImporteMovimiento)
                                    {
                                        aSaldo.TipoVencido = "<-SALDO";
                                    }

                                }
                                else
                                {
                                    aSaldo.ImporteVencer = saldoPorCliente;
                                    if (saldoPorCliente != aSaldo.ImporteMovimiento)
                                    {
                                        aSaldo.TipoVencer = "<-SALDO";
                                    }
                                }
                                aSaldo.ImporteMovimiento = saldoPorCliente; 
                            }
                        }
                        else
                        {
                            idsEliminar.Add(aSaldo.Id);
                        }

                        idActual = string.Format("{0}-{1}{2}{3}{4}", aSaldo.CargoAbono, aSaldo.DocuSerie, aSaldo.DocuNumero.ToString(), 
                                    aSaldo.IdEmpresa, aSaldo.IdSucursal);
                    }
                }
            }

            idsEliminar = idsEliminar.Distinct().ToList();

            // Negative rows for the client named "PUBLICO EN GENERAL" are dropped outright.
            listaReporte = listaReporte.Where(P => !(P.ImporteMovimiento < 0 && P.ClienteNombre == "PUBLICO EN GENERAL")).ToList();

            idsEliminar.Clear();

            foreach (var a in listaReporte)
            {
                // A document balance equal to the movement adds nothing, so it is zeroed and only
                // balances that differ stay visible.
                if (a.ImporteMovimiento == a.SaldoComprobanteVencer)
                {
                    a.SaldoComprobanteVencer = 0;
                }
                if (a.ImporteMovimiento == a.SaldoComprobanteVencido)
                {
                    a.SaldoComprobanteVencido = 0;
                }
                
                decimal sumaPago=0;

                // segundoOrdenado also decides which payments count: 0 sums account 1 "PAGO" rows,
                // 1 sums account 2 "NOTA" rows and 3 sums account 37 "NOTA" rows. These are
                // matched by number, client, company and branch, without serie; any other value
                // leaves sumaPago at 0.
                if (segundoOrdenado == 0)
                {
                    sumaPago = listaReporte.Where(P => P.CuentaClave == 1 && P.DocuNumero == a.DocuNumero
                           && P.ClienteId == a.ClienteId && P.Documento.Contains("PAGO") 
                           && P.IdEmpresa == a.IdEmpresa && P.IdSucursal == a.IdSucursal).Sum(P => P.ImporteMovimiento);
                }
                if (segundoOrdenado == 1)
                {
                    sumaPago = listaReporte.Where(P => P.CuentaClave == 2 && P.DocuNumero == a.DocuNumero
                           && P.ClienteId == a.ClienteId && P.Documento.Contains("NOTA")
                           && P.IdEmpresa == a.IdEmpresa && P.IdSucursal == a.IdSucursal).Sum(P => P.ImporteMovimiento);


                }
                if (segundoOrdenado == 3)
                {
                    sumaPago = listaReporte.Where(P => P.CuentaClave == 37 && P.DocuNumero == a.DocuNumero
                           && P.ClienteId == a.ClienteId && P.Documento.Contains("NOTA")
                           && P.IdEmpresa == a.IdEmpresa && P.IdSucursal == a.IdSucursal).Sum(P => P.ImporteMovimiento);


                }

                // When paid documents are hidden and no matching payment was summed, every payment
                // or note row of the same serie and number is collected.
                if (sumaPago == 0 && mostarComprobantesPagados == false)
                {
                    var idPago = listaReporte.Where(P => P.DocuSerie == a.DocuSerie && P.DocuNumero == a.DocuNumero
                   && P.ClienteId == a.ClienteId && (P.Documento.Contains("PAGO") || P.Documento.Contains("NOTA")) && P.IdEmpresa == a.IdEmpresa && P.IdSucursal == a.IdSucursal).Select(P => P.Id).ToList().Cast<long>().ToList();

                    idsEliminar.AddRange(idPago);
                }
            }

            // Rows whose movement ended at zero are also collected.
            idsEliminar.AddRange(listaReporte.Where(P=>P.ImporteMovimiento==0).Select(P=>P.Id).ToList().Cast<long>().ToList());

            // Each id in the list removes the first row found with that Id; ids no longer present
            // are skipped.
            foreach (var i in idsEliminar)
            {
                if (listaReporte.Where(P => P.Id == i).Select(p=>p).ToList().Count > 0)
                {
                    var elemento = listaReporte.Where(P => P.Id == i).Select(p => p).ToList()[0];
                    if (elemento != null)
                    {
                        listaReporte.Remove(elemento);    
                    }
                }
            }

            idsEliminar.Clear();

            if (mostrarHistorico)
            {
                string grupoActual = string.Empty;
                string cuentaActual = string.Empty;
                string docuActual = string.Empty;
                var eliminarPagos = new List<long>();

                foreach (var adrs in listaReporte)
                {

                    var sd = adrs;
                    if (sd.CargoAbono == "C")
                    {
                        if (mostarComprobantesPagados)
                        {
                            // With paid documents shown, only charges outside the cut-off month
                            // and year go to EliminarComprobantesPagados. With paid documents
                            // hidden, every charge does. The helper adds ids to idsEliminar, which
                            // are removed after the loop so listaReporte is not changed while it
                            // is being iterated.
                            if (!(sd.Fecha.Month == Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Month &&
                                sd.Fecha.Year == Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Year))
                            {
                                EliminarComprobantesPagados(fecha, listaReporte, idsEliminar, sd, true);
                            }

                        }
                        else
                        {
                            EliminarComprobantesPagados(fecha, listaReporte, idsEliminar, sd, false);
                        }
                    }
                }

                foreach (var i in idsEliminar)
                {
                    if (listaReporte.Where(P => P.Id == i).Select(p => p).ToList().Count > 0)
                    {
                        var elemento = listaReporte.Where(P => P.Id == i).Select(p => p).ToList()[0];
                        if (elemento != null)
                        {
                            listaReporte.Remove(elemento);
                        }
                    }
                }
            }



            // 1 keeps rows with an overdue amount, 2 keeps rows with a to-be-due amount, and any
            // other value keeps all rows.
            switch (vencimientos)
            {
                case 1:
                    listaReporte = listaReporte.ToList().Where(P => P.ImporteVencido != 0).ToList();
                    break;
                case 2:
                    listaReporte = listaReporte.ToList().Where(P => P.ImporteVencer != 0).ToList();
                    break;
            }

            if (diasVencidos > 0)
            {
                // tipoVencido 1 keeps an exact overdue day count, 2 keeps that count or more, and
                // 3 keeps rows not yet overdue (below 1). Afterwards rows with no to-be-due amount
                // are removed too.
                switch (tipoVencido)
                {
                    case 1:
                        listaReporte = listaReporte.ToList().Where(P => P.DiasVencido == diasVencidos).ToList();
                        break;
                    case 2:
                        listaReporte = listaReporte.ToList().Where(P => P.DiasVencido >= diasVencidos).ToList();
                        break;
                    case 3:
                        listaReporte = listaReporte.ToList().Where(P => P.DiasVencido < 1).ToList();
                        break;
                }

                var listaEliminar = listaReporte.ToList().Where(P => P.ImporteVencer == 0).ToList();

                foreach (var adrs in listaEliminar)
                {
                    var sd = adrs;
                    listaReporte.Remove(sd);
                }
            }

            if (diasVencer > 0)
            {
                // The bounds are exclusive at both ends: with diasVencer 30, rows with 31 to 89
                // days to due date remain.
                listaReporte = listaReporte.ToList().Where(P => P.DiasVencer > diasVencer && P.DiasVencer<90).ToList();
            }

            if (soloCreditoExcedido)
            {
                // Compares the movement with the limit that was multiplied by 1000 earlier.
                listaReporte = listaReporte.ToList().Where(P => P.ImporteMovimiento > P.LimiteCredito).ToList(); 
            }

            if (soloNegativos)
            {
                // The sign flip for EsNegativo rows has not happened yet, so this filter sees the
                // amounts with their sign from before that step.
                listaReporte = listaReporte.ToList().Where(P => P.ImporteVencer < 0 || P.ImporteVencido < 0).ToList();
            }

            if (unaColumna)
            {
                // int.Parse throws if a client key is not numeric. The dynamic sort below replaces
                // this order unless segundoOrdenado is 3.
                listaReporte = listaReporte.ToList().OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave)
                .ThenBy(P => int.Parse(P.ClienteClave)).ThenBy(P => P.Fecha).Cast<AnalisisSaldoDTO>().ToList();
            }

            // Sort keys are added from widest to narrowest: company/branch, then the second
            // choice, then the first, then the day columns, then the document keys. Example:
            // primer 3, segundo 1, tercer 1 gives "EmpresaClave asc,SucursalClave asc,CuentaClave
            // asc,ClienteNombre asc,DocuSerie asc,DocuNumero asc,CargoAbono desc, Fecha asc".
            var lOrdenamiento= new List<string>();

            if (tercerOrdenado == 1)
            {
                lOrdenamiento.Add("EmpresaClave asc,SucursalClave asc");
            }
            switch (segundoOrdenado)
            {
                case 1:
                    lOrdenamiento.Add("CuentaClave asc");
                    break;
                case 2:
                    lOrdenamiento.Add("VendedorClaveInt asc");
                    break;
                case 3:
                    lOrdenamiento.Add("MonedaClave asc");
                    break;
            }
            switch (primerOrdenado)
            {
                case 1:
                    lOrdenamiento.Add("ClienteClaveInt asc");
                    break;
                case 3:
                    lOrdenamiento.Add("ClienteNombre asc");
                    break;
                case 4:
                    lOrdenamiento.Add("TipoGrupoClave asc, ClienteClave asc");
                    break;
                case 5:
                    lOrdenamiento.Add("TipoGrupoClave asc, ClienteNombre asc");
                    break;
                case 9:
                    lOrdenamiento.Add("ClienteClave asc");
                    break;
            }

            if (tercerOrdenado==3)
            {
                lOrdenamiento.Add("DiasVencido desc,DiasPorVencer asc");
            }

            if (esNegativos)
            {
                lOrdenamiento.Add("CargoAbonoIdInterno asc,DocuSerie asc,DocuNumero asc, Fecha asc");
            }
            else
            {
                // CargoAbono descending puts each document's charge before its credits.
                lOrdenamiento.Add("DocuSerie asc,DocuNumero asc,CargoAbono desc, Fecha asc");
            }

            // With segundoOrdenado 3 the joined keys are not applied, and the earlier order stays
            // in place.
            if (segundoOrdenado != 3)
            {

                listaReporte = listaReporte.ToList().OrderBy(
                    string.Join(",", lOrdenamiento.ToArray())
                        ).ToList();
            }

            // Option 6 ranks clients by their total movement. OrderByDescending is stable, so each
            // client's rows keep the order they had before.
            if (primerOrdenado == 6)
            {

                foreach (var asSaldo in listaReporte)
                {
                    asSaldo.TotalPorCliente = listaReporte.Where(P => P.ClienteId == asSaldo.ClienteId).Sum(P => P.ImporteMovimiento);
                }

                listaReporte = listaReporte.OrderByDescending(P => P.TotalPorCliente).Cast<AnalisisSaldoDTO>().ToList();
            }

            // This transaction is passed to every lookup of the per-branch setting in the loop
            // below.
            var sessionFactory = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            foreach (var cfd in listaReporte)
            {
                var aSaldo = cfd;
                // Only rows with an exchange rate above 0.01 are converted. The national-currency
                // amount is captured before any conversion changes ImporteMovimiento.
                if (aSaldo.TipoCambio > Convert.ToDecimal(".01"))
                {
                    aSaldo.ImporteMovimientoMonedaNacional = aSaldo.ImporteMovimiento*aSaldo.TipoCambio;

                    if (soloPesos || mostrarEnMonedaOriginal)
                    {
 var ventasCarteraPesos = serviciosVenta.ObtenerDiversosEmpresaSucursal(aSaldo.EmpresaId, aSaldo.IdSucursal,
                                    "DiversosVentasManejarCarteraPesos", sessionFactory);

                            // A missing setting counts as false. A value whose text is not "True"
                            // or "False" makes bool.Parse throw.
                            var ventasCarteraPesosBool = ventasCarteraPesos != null ? bool.Parse(ventasCarteraPesos.ToString()) : false;

                            if (ventasCarteraPesosBool || !soloPesos)
                            {
                                // When the branch keeps its portfolio in pesos and original
                                // currency is requested, currency-2 rows are divided by the rate.
                                // Example: 2000 at rate 20 becomes 100.
                                if (ventasCarteraPesosBool && mostrarEnMonedaOriginal != false)
                                {
                                    if (aSaldo.IdTipoMoneda == 2)
                                    {
                                        //Dividir por el TC
                                        aSaldo.SubTotal = aSaldo.SubTotal / aSaldo.TipoCambio;
                                        aSaldo.IVA = aSaldo.IVA / aSaldo.TipoCambio;
                                        aSaldo.ImporteMovimiento = aSaldo.ImporteMovimiento / aSaldo.TipoCambio;
                                        aSaldo.ImporteVencer = (aSaldo.ImporteVencer != 0) ? aSaldo.ImporteVencer / aSaldo.TipoCambio : 0;
                                        aSaldo.ImporteVencido = (aSaldo.ImporteVencido != 0) ? aSaldo.ImporteVencido / aSaldo.TipoCambio : 0;
                                    }
                                }
                            }
                            else
                            {
                                //Multiplicar TC
                                    aSaldo.SubTotal = aSaldo.SubTotal * aSaldo.TipoCambio;
                                    aSaldo.IVA = aSaldo.IVA * aSaldo.TipoCambio;
                                    aSaldo.ImporteMovimiento = aSaldo.ImporteMovimiento * aSaldo.TipoCambio;
                                    aSaldo.ImporteVencer = (aSaldo.ImporteVencer != 0) ? aSaldo.ImporteVencer * aSaldo.TipoCambio : 0;
                                    aSaldo.ImporteVencido = (aSaldo.ImporteVencido != 0) ? aSaldo.ImporteVencido * aSaldo.TipoCambio : 0;
                            }
                    }

                    if (tcCierre > Convert.ToDecimal(".01"))
                    {
                        // The closing amount uses ImporteMovimiento after any conversion above.
                        // Example, with no conversion: 100 at rate 20 and tcCierre 21 gives 2100 -
                        // 2000 = 100.
                        aSaldo.ImporteCierreMonedaNacional = aSaldo.ImporteMovimiento*tcCierre;
                        aSaldo.DiferenciaCambiaria = aSaldo.ImporteCierreMonedaNacional - aSaldo.ImporteMovimientoMonedaNacional;
                    }
                } 

                // The sign of negative-flagged rows is flipped last, after every filter, sort and
                // currency step has used the unflipped amount.
                if (aSaldo.EsNegativo)
                {
                    aSaldo.ImporteMovimiento = aSaldo.ImporteMovimiento*-1;
                }
            }

            return listaReporte;
        }


    }
}
