/*
 * Builds the rows of a receivables balance analysis as of a report date. Movement details come
 * from ObtenerSaldosReporte, each becomes a row through ObtenerMovimientoAnalisisSaldo, and a
 * second pass copies each row into a fresh AnalisisSaldoDTO while recomputing days and amounts
 * against that date. A netting pass then either keeps the payment history or collapses each charge
 * to its remaining balance, gathering the ids of rows to drop and removing them in bulk. The
 * surviving rows are narrowed by the caller's filters, ordered through OrderByHelper with a key
 * string built from the ordering codes, then adjusted for exchange rate and sign.
 */
using VelleLio.Base.Data;
using VelleLio.CFDI.Core;
using Ionic.Zip;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Web;
using SuperADMINISTRADOR.Web.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {

        /// <summary>
        /// fecha is the report date as text and is parsed with Convert.ToDateTime under the current
        /// culture, so text that does not parse makes the call throw. The three ordering codes pick
        /// the sort keys at the end. segundoOrdenado also chooses how balances are grouped for the
        /// zero-balance check, and primerOrdenado 6 ranks clients by their total. Numeric filters
        /// left at 0 and an empty fechaVencimiento apply no filter, except that diasVencidosDel and
        /// diasVencidosAl act together.
        /// </summary>
        public IList<AnalisisSaldoDTO> ObtenerSaldo(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha, int primerOrdenado, int segundoOrdenado, int tercerOrdenado, int diasVencidos, int diasVencer, bool mostrarHistorico, bool mostarComprobantesPagados = true, int vencimientos = 0, bool soloNegativos = false, int tipoVencido = 1, bool noConsignados = false, bool unaColumna = false, bool soloPesos = false, decimal tcCierre = 0, bool mostrarCondicionesCredito = false, bool mostrarMoneda = false, bool mostrarEnMonedaOriginal = false, bool soloCreditoExcedido = false, string fechaVencimiento = "", int tipoVencimiento = 0, int diasVencidosDel = 0, int diasVencidosAl = 0)
        {
            // Running position of each detail, passed to ObtenerMovimientoAnalisisSaldo; it counts
            // every detail, including ones dropped below for lack of a due date.
            var contador = 0L;
            bool todosCanceladas = false;
            var listaTotal = new List<AnalisisSaldoDTO>();
            var listaSaldosVencidos = new List<AnalisisSaldoDTO>();
            var listaReporte = new List<AnalisisSaldoDTO>();

            var listaSaldo = new List<AnalisisSaldoDTO>();
            int claveClienteAnterior = 0;
            DateTime? fechaDC = null;
            DateTime? fechaVencidoDC = null;
            string strVendedor = "", strVendedorClave = "";
            int diasVenc = 0, diasPorVencer;
            decimal importeVencidoDecimal = 0, importeVencerDecimal = 0;
            StringBuilder direccion = new StringBuilder();
            StringBuilder telefonos = new StringBuilder();
            // Services are looked up in the Spring registry by object name; the direct cast throws
            // if the object found does not implement IServiciosVenta.
            Spring.Context.IApplicationContext appContext = Spring.Context.Support.ContextRegistry.GetContext();
            var serviciosVenta = (IServiciosVenta)appContext.GetObject("ServiciosVenta");
            var serviciosConfig = appContext.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;


            // Only hql, noConsignados, soloPesos, mostrarMoneda and primerOrdenado reach the
            // query; the second argument is fixed to false.
            var listaSaldosReporte = ObtenerSaldosReporte(hql, false, noConsignados, soloPesos, mostrarMoneda, primerOrdenado);
            // Ordering by serie, number and then CargoAbono descending puts a document's "C" rows
            // ahead of its "A" rows, since "C" sorts after "A".
            listaSaldosReporte = listaSaldosReporte.Cast<MovimientoCXCDetalle>().ToList().OrderBy(p => p.DocuSerie).ThenBy(p =>
                          p.DocuNumero).ThenByDescending(P => P.CargoAbono).ToList();

            foreach (MovimientoCXCDetalle _MovCxC in listaSaldosReporte)
            {
                // A detail with no Venta keeps esCancelada true; otherwise it takes the sale's
                // Estado.
                bool esCancelada = true;
                if (_MovCxC.Venta != null)
                {
                    esCancelada = _MovCxC.Venta.Estado;
                }

                // The address and phone buffers are rebuilt only when the client differs from the
                // previous detail. Because the list is ordered by document rather than client, one
                // client can be rebuilt several times, while consecutive rows of one client reuse
                // the same two StringBuilder instances. Setting Length to 0 empties them before
                // appending.
                if (_MovCxC.Cliente.Clave != claveClienteAnterior)
                {
                    claveClienteAnterior = _MovCxC.Cliente.Clave;
                    direccion.Length = 0;
                    telefonos.Length = 0;
                    if (ponerDireccion)
                    {
                        if (_MovCxC.Cliente.Direccion != null)
                        {
                            direccion.Append(_MovCxC.Cliente.Direccion.DireccionFormatoReporte);
                        }
                        else
                        {
                            direccion.Append("");
                        }
                    }
                    else
                    {
                        // Without ponerDireccion the buffer holds just the label and no address;
                        // the phone block below follows the same pattern.
                        direccion.Append("Dirección:");
                    }
                    if (ponerTelefonos)
                    {
                        if (!string.IsNullOrEmpty(_MovCxC.Cliente.DatosContactoUno))
                        {
                            telefonos.Append(String.Format("Teléfonos: {0}", _MovCxC.Cliente.DatosContactoUno));
                        }
                        else
                        {
                            telefonos.Append("");
                        }
                    }
                    else
                    {
                        telefonos.Append("Teléfonos:");
                    }
                }
                // Vendor key and name come from the vendor assigned to the sale's client. A detail
                // without a sale, or a client without a vendor, gets empty strings, so no value
                // carries over from the previous detail.
                if (_MovCxC.Venta != null)
                {

                    if (_MovCxC.Venta.Cliente.VendedorAsignado != null)
                    {
                        int claveVendedor = _MovCxC.Venta.Cliente.VendedorAsignado.Clave;
                        strVendedorClave = claveVendedor.ToString();
                        strVendedor = _MovCxC.Venta.Cliente.VendedorAsignado.Nombre;
                    }
                    else
                    {
                        strVendedor = "";
                        strVendedorClave = "";
                    }

                }
                else
                {
                    strVendedor = "";
                    strVendedorClave = "";
                }

                // The row is built from the shared buffers and the vendor strings set above for
                // this detail.
                var analisisSaldo = ObtenerMovimientoAnalisisSaldo(fecha, true, strVendedor, strVendedorClave, direccion, telefonos, _MovCxC, false, contador, esCancelada);

                // Only details with a due date enter the list. Of those, uncancelled ones are
                // kept, and cancelled ones only when the cancellation falls after the report date,
                // so a detail cancelled on or before fecha is left out of the balance.
                if (_MovCxC.FechaVencimiento != null)
                {
                    if (_MovCxC.FechaCancelacion == null)
                        listaSaldosVencidos.Add(analisisSaldo);
                    else
                    {
                        if (_MovCxC.FechaCancelacion > Convert.ToDateTime(Convert.ToDateTime(fecha)))
                            listaSaldosVencidos.Add(analisisSaldo);
                    }

                }
                contador++;
            }
            // listaTotal refers to the same list object, not a copy.
            listaTotal = listaSaldosVencidos;

            todosCanceladas = false;
            var esCALNORIA = serviciosConfig.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosSaldosDiasTransFechaReporte", int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal) });
            if (esCALNORIA == null)
            {
                todosCanceladas = false;
            }
            else
            {
                if (esCALNORIA.Valor == "undefined")
                {
                    todosCanceladas = false;
                }
                else
                {
                    todosCanceladas = bool.Parse(esCALNORIA.Valor);
                }

            }

            // Each row is copied into a new AnalisisSaldoDTO rather than edited in place, and its
            // days and amounts are recomputed against fecha.
            foreach (var _AnalisisSaldo in listaTotal)
            {
                diasVenc = 0;
                fechaDC = null;
                fechaVencidoDC = null;

                importeVencerDecimal = _AnalisisSaldo.ImporteVencer;
                importeVencidoDecimal = _AnalisisSaldo.ImporteVencido;

                fechaDC = _AnalisisSaldo.FechaVencimiento;
                fechaVencidoDC = _AnalisisSaldo.FechaVencimiento;
                if (_AnalisisSaldo.ImporteMovimiento < 0)
                {
                    fechaVencidoDC = _AnalisisSaldo.FechaVencimiento;
                }

                var analisisSaldoDTO = new AnalisisSaldoDTO();

                analisisSaldoDTO.Id = _AnalisisSaldo.Id;
                analisisSaldoDTO.Guia = _AnalisisSaldo.Guia;
                analisisSaldoDTO.DireccionCompleta = _AnalisisSaldo.DireccionCompleta;
                analisisSaldoDTO.IdEmpresa = _AnalisisSaldo.IdEmpresa;
                analisisSaldoDTO.IdSucursal = _AnalisisSaldo.IdSucursal;
                analisisSaldoDTO.EsPPD = _AnalisisSaldo.EsPPD;
                analisisSaldoDTO.DocuNumero = _AnalisisSaldo.DocuNumero;
                analisisSaldoDTO.EmpresaId = _AnalisisSaldo.EmpresaId;
                analisisSaldoDTO.SuspenderCredito = _AnalisisSaldo.SuspenderCredito;
                analisisSaldoDTO.IdInterno = _AnalisisSaldo.IdInterno;
                analisisSaldoDTO.ClienteId = _AnalisisSaldo.ClienteId;
                analisisSaldoDTO.ClienteClave = _AnalisisSaldo.ClienteClave;
                analisisSaldoDTO.ClienteNombre = _AnalisisSaldo.ClienteNombre;
                // Name followed by ClienteId, e.g. name X with id 12 gives "X12"; it serves as the
                // per-client key when zero-balance clients are removed later.
                analisisSaldoDTO.ClienteNombreEntero = _AnalisisSaldo.ClienteNombre + _AnalisisSaldo.ClienteId.ToString();
                analisisSaldoDTO.ConceptoClave = _AnalisisSaldo.ConceptoClave;
                analisisSaldoDTO.ConceptoNombre = _AnalisisSaldo.ConceptoNombre;
                analisisSaldoDTO.CuentaId = _AnalisisSaldo.CuentaId;
                analisisSaldoDTO.EsNegativo = _AnalisisSaldo.EsNegativo;
                analisisSaldoDTO.DocuSerie = _AnalisisSaldo.DocuSerie;
                analisisSaldoDTO.DocuAfectaSerie = _AnalisisSaldo.DocuAfectaSerie;
                analisisSaldoDTO.CargoDocuNumero = _AnalisisSaldo.CargoDocuNumero;
                analisisSaldoDTO.CuentaClave = _AnalisisSaldo.CuentaClave;
                analisisSaldoDTO.CuentaNombre = _AnalisisSaldo.CuentaNombre;
                analisisSaldoDTO.DiasPagosVencido = _AnalisisSaldo.DiasPagosVencido;
                analisisSaldoDTO.DiasPagoVencer = _AnalisisSaldo.DiasPagoVencer;
                analisisSaldoDTO.Direccion = _AnalisisSaldo.Direccion;
                analisisSaldoDTO.Documento = _AnalisisSaldo.Documento;
                analisisSaldoDTO.EmpresaClave = _AnalisisSaldo.EmpresaClave;
                analisisSaldoDTO.EmpresaNombre = _AnalisisSaldo.EmpresaNombre;
                analisisSaldoDTO.Fecha = _AnalisisSaldo.Fecha;

                // With the setting on, days are counted from the document date to the report date;
                // otherwise to today. A document dated 10 days before fecha shows 10 in the first
                // case whatever day the report runs.
                if (todosCanceladas)
                {
                    analisisSaldoDTO.DiasTranscurridos = (Convert.ToDateTime(fecha) - analisisSaldoDTO.Fecha).Days;
                }
                else
                {
                    analisisSaldoDTO.DiasTranscurridos = (DateTime.Today - analisisSaldoDTO.Fecha).Days;
                }


                analisisSaldoDTO.GrupoClave = _AnalisisSaldo.GrupoClave;
                analisisSaldoDTO.GrupoNombre = _AnalisisSaldo.GrupoNombre;
                analisisSaldoDTO.TipoGrupoClave = _AnalisisSaldo.TipoGrupoClave;
                analisisSaldoDTO.TipoGrupoNombre = _AnalisisSaldo.TipoGrupoNombre;
                analisisSaldoDTO.TipoGrupoOrdenamiento = _AnalisisSaldo.TipoGrupoOrdenamiento;
                // FolioPago takes precedence over NumeroPoliza whenever it is not null or empty.
                analisisSaldoDTO.NumeroPoliza = (String.IsNullOrEmpty(_AnalisisSaldo.FolioPago) ? _AnalisisSaldo.NumeroPoliza : _AnalisisSaldo.FolioPago);
                analisisSaldoDTO.SucursalClave = _AnalisisSaldo.SucursalClave;
                analisisSaldoDTO.FormaPago = _AnalisisSaldo.FormaPago == null ? "" : _AnalisisSaldo.FormaPago;
                analisisSaldoDTO.SucursalNombre = _AnalisisSaldo.SucursalNombre;
                analisisSaldoDTO.Telefonos = _AnalisisSaldo.Telefonos;
                analisisSaldoDTO.VendedorClave = _AnalisisSaldo.VendedorClave;
                analisisSaldoDTO.VendedorNombre = _AnalisisSaldo.VendedorNombre;
                analisisSaldoDTO.SaldoComprobanteVencer = _AnalisisSaldo.SaldoComprobanteVencer;
                analisisSaldoDTO.SaldoComprobanteVencido = _AnalisisSaldo.SaldoComprobanteVencido;
                analisisSaldoDTO.FechaVencimientoVencer = fechaDC;
                analisisSaldoDTO.FechaVencimientoVencido = fechaVencidoDC;
                analisisSaldoDTO.ImporteVencer = importeVencerDecimal;
                analisisSaldoDTO.ImporteVencido = importeVencidoDecimal;
                analisisSaldoDTO.ImporteAbonado = _AnalisisSaldo.ImporteAbonado;
                analisisSaldoDTO.CargoAbono = _AnalisisSaldo.CargoAbono;
                analisisSaldoDTO.EsPago = _AnalisisSaldo.EsPago;
                analisisSaldoDTO.TipoCambio = _AnalisisSaldo.TipoCambio;
                analisisSaldoDTO.IVA = _AnalisisSaldo.IVA;
                analisisSaldoDTO.SubTotal = _AnalisisSaldo.SubTotal;
                analisisSaldoDTO.FormaPagoId = _AnalisisSaldo.FormaPagoId;
                analisisSaldoDTO.FormaPagoNombre = _AnalisisSaldo.FormaPagoNombre;

                // The stored limit is multiplied by 1000 here; this scaled value is what the
                // client-name label prints and what the soloCreditoExcedido filter compares.
                analisisSaldoDTO.LimiteCredito = _AnalisisSaldo.LimiteCredito * 1000;
                analisisSaldoDTO.MonedaClave = _AnalisisSaldo.MonedaClave;
                analisisSaldoDTO.MonedaNombre = _AnalisisSaldo.MonedaNombre;
                analisisSaldoDTO.IdTipoMoneda = _AnalisisSaldo.IdTipoMoneda;
                analisisSaldoDTO.ConsignadoClave = _AnalisisSaldo.ConsignadoClave;
                analisisSaldoDTO.ConsignadoNombre = _AnalisisSaldo.ConsignadoNombre;
                analisisSaldoDTO.Consignado = _AnalisisSaldo.ConsignadoClave + " " + _AnalisisSaldo.ConsignadoNombre;
                analisisSaldoDTO.ZonaClave = _AnalisisSaldo.ZonaClave;
                analisisSaldoDTO.ZonaNombre = _AnalisisSaldo.ZonaNombre;
                analisisSaldoDTO.Zona = _AnalisisSaldo.ZonaClave + " " + _AnalisisSaldo.ZonaNombre;
                analisisSaldoDTO.ArticuloClave = _AnalisisSaldo.ArticuloClave;

                analisisSaldoDTO.FechaVencimiento = _AnalisisSaldo.FechaVencimiento;

                if (mostrarCondicionesCredito)
                {
                    // Appends the payment form and limit to the displayed name, e.g. a stored
                    // limit of 5 shows as "Limite: 5,000.00". ClienteNombreEntero was set earlier
                    // from the plain name, so grouping by it is unaffected.
                    analisisSaldoDTO.ClienteNombre = string.Format("{0}({1}) Limite: {2}", analisisSaldoDTO.ClienteNombre, analisisSaldoDTO.FormaPagoNombre, analisisSaldoDTO.LimiteCredito.ToString("#,##0.00"));
                }
                // DiasVencer is the number of days from the report date to the due date: due 15
                // days after fecha gives 15, due 15 days before gives -15. A missing due date
                // gives -1 and zeroes the local amount, which lowers ImporteMovimiento below but
                // not ImporteVencer, already copied.
                TimeSpan span = (Convert.ToDateTime(fechaDC)) - (Convert.ToDateTime(fecha));
                diasVenc = span.Days;
                if (fechaDC == null)
                {
                    diasVenc = -1;
                    importeVencerDecimal = 0;
                }
                analisisSaldoDTO.DiasVencer = diasVenc;

                diasPorVencer = _AnalisisSaldo.DiasVencer;
                // When the source's DiasVencer exceeds 1, the label pairs both counts, e.g.
                // "15/30"; otherwise it shows just the computed days, with 0 shown as "1".
                if (diasPorVencer > 1)
                {
                    analisisSaldoDTO.DiasPagoVencer = diasVenc + "/" + diasPorVencer;

                }
                else
                    analisisSaldoDTO.DiasPagoVencer = diasVenc == 0 ? "1" : diasVenc.ToString();

                analisisSaldoDTO.DiasVencer = diasVenc;
                analisisSaldoDTO.ImporteMovimiento = importeVencerDecimal;

                // Same due date with the sign reversed: days elapsed since the due date, so 15
                // days past due gives 15. Both DiasVencido and DiasVencidos receive this value,
                // and the later filters read one or the other.
                span = (Convert.ToDateTime(fecha)) - (Convert.ToDateTime(fechaVencidoDC));
                diasVenc = span.Days;
                if (fechaVencidoDC == null)
                {
                    diasVenc = -1;
                    importeVencidoDecimal = 0;

                }
                analisisSaldoDTO.DiasVencido = diasVenc;

                diasPorVencer = _AnalisisSaldo.DiasVencido;

                if (diasPorVencer > 1)
                    analisisSaldoDTO.DiasPagosVencido = diasVenc + "/" + diasPorVencer;
                else
                    analisisSaldoDTO.DiasPagosVencido = diasVenc == 0 ? "1" : diasVenc.ToString();

                analisisSaldoDTO.DiasVencidos = diasVenc;
                // ImporteMovimiento ends as the sum of the two buckets, each zeroed when its date
                // is missing.
                analisisSaldoDTO.ImporteMovimiento += importeVencidoDecimal;

                analisisSaldoDTO.CuentaVentasClave = _AnalisisSaldo.CuentaVentasClave;
                analisisSaldoDTO.CuentaVentasNombre = _AnalisisSaldo.CuentaVentasNombre;
                // A row is kept when either bucket is at least 0.01 or below zero; a row whose
                // buckets each lie from 0 up to but not including 0.01 is dropped here.
                if (analisisSaldoDTO.ImporteVencer >= Convert.ToDecimal(".01") || analisisSaldoDTO.ImporteVencido >= Convert.ToDecimal(".01") || analisisSaldoDTO.ImporteVencer < 0 || analisisSaldoDTO.ImporteVencido < 0)
                {
                    listaReporte.Add(analisisSaldoDTO);
                }
            }

            // Groups rows by company, branch, client key read as a number, then document, with
            // larger amounts first inside a document. The netting pass below detects document
            // boundaries by comparing each row with the next, so it depends on this order.
            // Convert.ToInt32 throws on a client key that is not numeric.
            listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().OrderBy(p => p.IdEmpresa).ThenBy(p => p.IdSucursal).ThenBy(p =>
                          Convert.ToInt32(p.ClienteClave)).ThenBy(p => p.DocuSerie).ThenBy(p =>
                          p.DocuNumero).ThenByDescending(P => P.ImporteMovimiento).ToList();
            var idsEliminar = new List<long>();

            var idsTemporal = new List<long>();
            var importeTotal = Decimal.Zero;
            List<AnalisisSaldoDTO> listaFiltrar;
            // A second ordering keyed by ClienteId for the balance helpers. It holds the same row
            // objects, so amounts rewritten in listaReporte during netting are seen by later
            // lookups through listaFiltrar.
            listaFiltrar = listaReporte.Cast<AnalisisSaldoDTO>().OrderBy(P => P.IdEmpresa).ThenBy(P => P.IdSucursal).ThenBy(P =>
                          P.ClienteId).ThenBy(P => P.DocuSerie).ThenBy(P =>
                          P.DocuNumero).ToList();

            // True when every row has CuentaClave 2190, which also holds for an empty list; it
            // forces the historical branch and keeps SaldoComprobante values from being
            // overwritten there.
            var comprobantesAgrupados = listaReporte.Where(P => P.CuentaClave == 2190).Count() == listaReporte.Count;
            if (comprobantesAgrupados)
                mostrarHistorico = true;
            if (mostrarHistorico)
            {
                var jValue = listaReporte.Count;
                for (var i = 0; i < jValue; i++)
                {
                    var asSaldo = listaReporte.ElementAt(i);
                    // Payment rows lose their day labels and move their amount into the bucket
                    // matching the related charge found by ObtenerAnalisisConsultaSaldo:
                    // ImporteVencer if that charge has an amount to become due, ImporteVencido
                    // otherwise, with the sign flipped when EsNegativo. A payment with no related
                    // charge keeps its buckets.
                    if (asSaldo.CargoAbono == "A")
                    {
                        asSaldo.DiasPagosVencido = "";
                        asSaldo.DiasPagoVencer = "";
                        var relacionado = ObtenerAnalisisConsultaSaldo(listaReporte, asSaldo.DocuNumero, asSaldo.DocuSerie, "C");
                        if (relacionado != null)
                        {
                            asSaldo.ImporteVencer = 0;
                            asSaldo.ImporteVencido = 0;
                            if (relacionado.ImporteVencer != 0)
                            {
                                asSaldo.ImporteVencer = asSaldo.ImporteMovimiento;
                                if (asSaldo.EsNegativo)
                                {
                                    asSaldo.ImporteVencer = asSaldo.ImporteVencer * -1;
                                }
                            }
                            else
                            {
                                asSaldo.ImporteVencido = asSaldo.ImporteMovimiento;
                                if (asSaldo.EsNegativo)
                                {
                                    asSaldo.ImporteVencido = asSaldo.ImporteVencido * -1;
                                }
                            }
                        }
                    }
                    // When the next row has a different document number, this row closes its
                    // document. A zero total from ObtenerAnalisisConsultaSaldoPorCliente marks the
                    // ids it returns plus any pending ids from earlier rows, while a non-zero
                    // total discards the pending ids. The total is stored as the open balance of
                    // whichever bucket is filled when it differs from that bucket.
                    if (i < jValue - 1)
                    {
                        if (listaReporte.ElementAt(i + 1).DocuNumero != asSaldo.DocuNumero)
                        {
                            IList<long> idsAEliminar;

                            importeTotal = ObtenerAnalisisConsultaSaldoPorCliente(listaReporte, asSaldo.DocuNumero,
                                                                                  asSaldo.DocuSerie, asSaldo.ClienteId, out idsAEliminar);
                            if (importeTotal == 0)
                            {
                                idsEliminar.AddRange(idsTemporal);
                                idsEliminar.AddRange(idsAEliminar);
                                idsTemporal.Clear();
                            }
                            else
                            {
                                idsTemporal.Clear();
                            }
                            if (asSaldo.ImporteVencido != 0)
                            {
                                if (importeTotal != asSaldo.ImporteVencido)
                                {
                                    if (!comprobantesAgrupados)
                                        asSaldo.SaldoComprobanteVencido = importeTotal;
                                }
                            }
                            else
                            {
                                if (importeTotal != asSaldo.ImporteVencer)
                                {
                                    if (!comprobantesAgrupados)
                                        asSaldo.SaldoComprobanteVencer = importeTotal;
                                }
                            }
                        }
                        else
                        {
                            // Inside a document, a row whose document total is already zero is
                            // held in idsTemporal until the closing row decides whether the whole
                            // document goes.
                            IList<long> idsAEliminar;

                            importeTotal = ObtenerAnalisisConsultaSaldoPorCliente(listaReporte, asSaldo.DocuNumero,
                                                                                  asSaldo.DocuSerie, asSaldo.ClienteId, out idsAEliminar);
                            if (importeTotal == 0)
                            {
                                idsTemporal.Add(asSaldo.Id);
                            }
                        }

                    }
                    else
                    {
                        // The last row has no next row to compare, so its total is summed here:
                        // charges with this number plus payments whose CargoDocuNumero points at
                        // it. Unlike the other rows, nothing is marked for removal from this
                        // total.
                        importeTotal = listaReporte.Where(P => ((P.CargoAbono == "C" && P.DocuNumero == asSaldo.DocuNumero) || (P.CargoAbono == "A" && P.CargoDocuNumero == asSaldo.DocuNumero))).Sum(P => P.ImporteMovimiento);
                        if (asSaldo.ImporteVencido != 0)
                        {
                            if (importeTotal != asSaldo.ImporteVencido)
                            {
                                if (!comprobantesAgrupados)
                                    asSaldo.SaldoComprobanteVencido = importeTotal;
                            }
                        }
                        else
                        {
                            if (importeTotal != asSaldo.ImporteVencer)
                            {
                                if (!comprobantesAgrupados)
                                    asSaldo.SaldoComprobanteVencer = importeTotal;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without history, every row with ConceptoClave 70 is marked up front, and the
                // loop below handles only charges outside that concept.
                idsEliminar.AddRange(listaReporte.Where(P => P.ConceptoClave == 70).Select(P => P.Id));

                var asSaldoComprobante = "";
                var jValue = listaReporte.Count;
                for (var i = 0; i < jValue; i++)
                {
                    var asSaldo = listaReporte.ElementAt(i);
                    if (asSaldo.CargoAbono == "C" && asSaldo.ConceptoClave != 70)
                    {
                        // asSaldoComprobante holds the key of the last charge handled, built from
                        // CargoAbono, serie, number, company and branch. A charge whose key
                        // repeats the previous one is dropped; the sort above places such repeats
                        // together among the charges.
                        if (asSaldoComprobante != String.Format("{0}-{1}{2}{3}{4}", asSaldo.CargoAbono, asSaldo.DocuSerie, asSaldo.DocuNumero.ToString(), asSaldo.IdEmpresa, asSaldo.IdSucursal))
                        {
                            if (i < jValue - 1)
                            {
                                // For every charge but the last, the remaining balance comes from
                                // ObtenerSaldoAnalisisSAldoDTO. A zero balance marks the pending
                                // ids and every id ObtenerSaldoAnalisisSAldoDTOIds returns;
                                // otherwise the rows pointing at this charge through
                                // CargoDocuNumero with the same serie, client, company and branch
                                // are marked, leaving the charge alone to carry the balance.
                                importeTotal = ObtenerSaldoAnalisisSAldoDTO(listaFiltrar, asSaldo.DocuSerie, asSaldo.DocuNumero, asSaldo.ClienteId, asSaldo.IdEmpresa, asSaldo.IdSucursal);
                                if (importeTotal == 0)
                                {
                                    idsEliminar.AddRange(idsTemporal);
                                    idsEliminar.AddRange(ObtenerSaldoAnalisisSAldoDTOIds(listaFiltrar, asSaldo.DocuSerie, asSaldo.DocuNumero, asSaldo.ClienteId, asSaldo.IdEmpresa, asSaldo.IdSucursal));
                                    idsTemporal.Clear();
                                }
                                else
                                {
                                    idsEliminar.AddRange(listaReporte.Where(P => P.CargoDocuNumero == asSaldo.DocuNumero && P.DocuSerie == asSaldo.DocuSerie && P.ClienteId == asSaldo.ClienteId && P.IdEmpresa == asSaldo.IdEmpresa && P.IdSucursal == asSaldo.IdSucursal).Select(P => P.Id));
                                    idsTemporal.Clear();
                                }

                                // The balance replaces whichever bucket held the charge, and that
                                // bucket's Tipo field is tagged "<-SALDO" when the balance differs
                                // from the original amount.
                                if (asSaldo.ImporteVencido != 0)
                                {
                                    asSaldo.ImporteVencido = importeTotal;
                                    if (importeTotal != asSaldo.ImporteMovimiento)
                                    {
                                        asSaldo.TipoVencido = "<-SALDO";
                                    }
                                }
                                else
                                {
                                    asSaldo.ImporteVencer = importeTotal;
                                    if (importeTotal != asSaldo.ImporteMovimiento)
                                    {
                                        asSaldo.TipoVencer = "<-SALDO";
                                    }
                                }
                                // SubTotal and IVA are scaled by the share still open: a charge of
                                // 1000 with balance 250 gives importeIVA 25, so both are
                                // multiplied by 0.25. This has to run before ImporteMovimiento is
                                // overwritten with the balance on the next line.
                                if (asSaldo.ImporteMovimiento != importeTotal)
                                {
                                    var importeIVA = (importeTotal * 100) / asSaldo.ImporteMovimiento;
                                    asSaldo.SubTotal = asSaldo.SubTotal * (importeIVA / 100);
                                    asSaldo.IVA = asSaldo.IVA * (importeIVA / 100);
                                }
                                asSaldo.ImporteMovimiento = importeTotal;
                            }
                            else
                            {
                                // The last row gets the same balance and tagging, but marks no
                                // related rows and does not rescale SubTotal or IVA.
                                importeTotal = ObtenerSaldoAnalisisSAldoDTO(listaFiltrar, asSaldo.DocuSerie, asSaldo.DocuNumero, asSaldo.ClienteId, asSaldo.IdEmpresa, asSaldo.IdSucursal);
                                if (asSaldo.ImporteVencido != 0)
                                {
                                    asSaldo.ImporteVencido = importeTotal;
                                    if (importeTotal != asSaldo.ImporteMovimiento)
                                    {
                                        asSaldo.TipoVencido = "<-SALDO";
                                    }
                                }
                                else
                                {
                                    asSaldo.ImporteVencer = importeTotal;
                                    if (importeTotal != asSaldo.ImporteMovimiento)
                                    {
                                        asSaldo.TipoVencer = "<-SALDO";
                                    }
                                }
                                asSaldo.ImporteMovimiento = importeTotal;
                            }

                        }
                        else
                        {
                            idsEliminar.Add(asSaldo.Id);
                        }
                        asSaldoComprobante = String.Format("{0}-{1}{2}{3}{4}", asSaldo.CargoAbono, asSaldo.DocuSerie, asSaldo.DocuNumero.ToString(), asSaldo.IdEmpresa, asSaldo.IdSucursal);
                    }
                }


            }

            // Ids are made distinct before filtering, and idsEliminar is cleared afterwards so the
            // next stage starts from an empty set.
            idsEliminar = idsEliminar.Cast<long>().Distinct().ToList();
            listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => !idsEliminar.Contains(P.Id)).ToList();
            idsEliminar.Clear();

            // The branch for which EsCALNORIA() is true keeps zero-amount rows and clients whose
            // balance nets to zero.
            if (!EsCALNORIA())
            {
                foreach (var a in listaReporte)
                {
                    // A per-document balance equal to the whole amount is reset to 0, so only
                    // balances that differ from the amount remain shown.
                    if (a.ImporteMovimiento == a.SaldoComprobanteVencer)
                        a.SaldoComprobanteVencer = 0;
                    if (a.ImporteMovimiento == a.SaldoComprobanteVencido)
                        a.SaldoComprobanteVencido = 0;
                    // The sum used for the zero-balance check depends on segundoOrdenado: 0 sums
                    // per client, 1 per TipoGrupoClave, 3 per company and branch; any other value
                    // leaves it at zero, so the check passes for every row.
                    var importeSado = Decimal.Zero;
                    //Verificar vencidos por cliente.
                    if (segundoOrdenado == 0)
                        importeSado = listaReporte.Where(P => P.ClienteId == a.ClienteId).Sum(P => P.ImporteMovimiento);
                    else
                        if (segundoOrdenado == 1)
                            importeSado = listaReporte.Where(P => P.TipoGrupoClave == a.TipoGrupoClave).Sum(P => P.ImporteMovimiento);
                        else
                            if (segundoOrdenado == 3)
                                importeSado = listaReporte.Where(P => P.EmpresaId == a.EmpresaId && P.IdSucursal == a.IdSucursal).Sum(P => P.ImporteMovimiento);

                    if (importeSado == 0 && !mostarComprobantesPagados)
                    {
                        // When the group nets to zero and paid receipts are not wanted, all rows
                        // sharing the name-plus-id key are marked, but only when no
                        // fechaVencimiento filter was given.
                        var clavesEliminar = listaReporte.Where(P => P.ClienteNombreEntero == a.ClienteNombreEntero).Select(P => P.Id).Cast<long>().ToList();
                        if (String.IsNullOrEmpty(fechaVencimiento))
                            idsEliminar.AddRange(clavesEliminar);
                    }
                }

                // In this branch rows with zero ImporteMovimiento are marked as well. Removal then
                // walks the ids and deletes the first row found with each id; an id marked twice
                // finds no row the second time and is skipped.
                idsEliminar.AddRange(listaReporte.Where(P => P.ImporteMovimiento == 0).Select(P => P.Id).Cast<long>().ToList());
                foreach (var i in idsEliminar)
                {
                    if (listaReporte.Where(P => P.Id == i).Select(P => P).ToList().Count > 0)
                    {
                        var obj = listaReporte.Where(P => P.Id == i).Select(P => P).ToList()[0];
                        if (null != obj)
                        {
                            listaReporte.Remove(obj);
                        }

                    }

                }


            }

            idsEliminar.Clear();
            // With history on, charges are handed to EliminarComprobantesPagados together with
            // idsEliminar, and removal waits until after the loop because changing a List<T> while
            // a foreach walks it throws InvalidOperationException.
            if (mostrarHistorico)
            {
                foreach (AnalisisSaldoDTO _asSaldo in listaReporte)
                {
                    var asSaldo = _asSaldo;

                    //Quitar Documentos Pagados
                    if (asSaldo.CargoAbono == "C")
                    {
                        if (mostarComprobantesPagados)
                        {
                            // When paid receipts are shown, only charges dated in a different
                            // month or year from fecha go through it, with true; charges of the
                            // report's month are not passed. Otherwise every charge goes through
                            // with false.
                            if (asSaldo.Fecha.Month != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Month || asSaldo.Fecha.Year != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Year)
                            {
                                EliminarComprobantesPagados(fecha, listaReporte, idsEliminar, asSaldo, true);
                            }
                        }
                        else
                        {
                            EliminarComprobantesPagados(fecha, listaReporte, idsEliminar, asSaldo, false);
                        }

                    }
                }
                foreach (var i in idsEliminar)
                {
                    if (listaReporte.Where(P => P.Id == i).Select(P => P).ToList().Count > 0)
                    {
                        var obj = listaReporte.Where(P => P.Id == i).Select(P => P).ToList()[0];
                        if (null != obj)
                        {
                            listaReporte.Remove(obj);
                        }
                    }

                }

            }


            // 1 keeps rows with an overdue amount, 2 keeps rows with an amount to become due; 0 or
            // any other value keeps all rows.
            switch (vencimientos)
            {
                case 1://Solo Vencidos
                    listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.ImporteVencido != 0).ToList();
                    break;
                case 2:
                    listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.ImporteVencer != 0).ToList();
                    break;
            }

            //Quitar comprobantes con diferencia vencidas 
            if (diasVencidos > 0)
            {
                // tipoVencido picks the day count compared with diasVencidos: 1 DiasVencidos, 2
                // DiasVencido, 3 DiasTranscurridos, each also requiring DiasVencer to be 0. Any
                // other value skips this filter but still removes negative rows below.
                switch (tipoVencido)
                {
                    case 1:
                        listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.DiasVencidos >= diasVencidos && P.DiasVencer == 0).ToList();
                        break;
                    case 2:
                        listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.DiasVencido >= diasVencidos && P.DiasVencer == 0).ToList();
                        break;
                    case 3:
                        listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.DiasTranscurridos >= diasVencidos && P.DiasVencer == 0).ToList();
                        break;

                }
                // Negative rows are collected first and removed afterwards, since removing from
                // listaReporte while enumerating it would throw.
                var listaEliminar = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.ImporteMovimiento < 0).ToList();
                foreach (var asSaldo in listaEliminar)
                {
                    listaReporte.Remove(asSaldo);
                }

            }

            //Filtrar por dias Vencidos .. Varios rangos..
            if (diasVencidosDel != 0 || diasVencidosAl != 0)
            {
                // Both bounds are inclusive and applied together, so giving diasVencidosDel 30
                // with diasVencidosAl left at 0 keeps no rows.
                listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.DiasVencidos >= diasVencidosDel && P.DiasVencidos <= diasVencidosAl).ToList();
            }

            // Keeps rows with at least diasVencer days left before the due date.
            if (diasVencer > 0)
            {
                listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => (P.DiasVencer >= diasVencer)).ToList();
            }
            //Filtrar Credito excedido
            if (soloCreditoExcedido)
            {
                // Keeps rows of clients whose summed ImporteMovimiento, matched by company key,
                // branch key and client key, exceeds the scaled LimiteCredito; clients with
                // SuspenderCredito or a zero limit are excluded. The sum is recomputed for each
                // row over the whole list, so the cost grows with the square of the row count.
                listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => (P.SuspenderCredito ? false : (P.LimiteCredito != 0 ? (P.LimiteCredito < listaReporte.Where(P1 => P1.EmpresaClave == P.EmpresaClave && P1.SucursalClave == P.SucursalClave && P1.ClienteClave == P.ClienteClave).Sum(P1 => P1.ImporteMovimiento)) : false))).ToList();
            }
            // Keeps rows with a negative amount in either bucket.
            if (soloNegativos)
            {
                listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().Where(P => P.ImporteVencer < 0 || P.ImporteVencido < 0).ToList();
            }
            //Filtrar comprobantes que se ocupan en la fecha de vencimiento
            if (!String.IsNullOrEmpty(fechaVencimiento))
            {
                // Keeps only charges due before midnight after fechaVencimiento, so the whole
                // given day counts. Payment rows and charges without a due date are dropped, and
                // the date text is parsed with DateTime.Parse under the current culture.
                for (int i = 0; i < listaReporte.Count; i++)
                {
                    if (listaReporte[i].CargoAbono == "C")
                    {
                        if (listaReporte[i].FechaVencimiento != null && (listaReporte[i].FechaVencimiento < DateTime.Parse(fechaVencimiento).AddDays(1))) listaSaldo.Add(listaReporte[i]);
                    }

                }
                listaReporte = listaSaldo;

            }
            //Dejar la columna unica para cuentas contables 
            if (unaColumna)
            {
                // Orders by company, branch, client key as a number and date; int.Parse throws on
                // a client key that is not a number.
                listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().OrderBy(P => P.EmpresaClave).ThenBy(P => P.SucursalClave).ThenBy(P =>
                           int.Parse(P.ClienteClave)).ThenBy(P => P.Fecha).Cast<AnalisisSaldoDTO>().ToList();
            }
            #region Ordenamiento
            // Sort keys are added in this sequence: company and branch when tercerOrdenado is 1,
            // the segundoOrdenado key, the primerOrdenado key, the day keys when tercerOrdenado is
            // 3, then document keys. For example primerOrdenado 1, segundoOrdenado 2 and
            // tercerOrdenado 1 give "EmpresaClave asc,SucursalClave asc,VendedorClaveInt
            // asc,ClienteClaveInt asc,DocuSerie asc,DocuNumero asc,CargoAbono desc, Fecha asc".
            var ListaOrdenar = new List<string>();

            if (tercerOrdenado == 1)
            {
                ListaOrdenar.Add("EmpresaClave asc,SucursalClave asc");
            }
            switch (segundoOrdenado)
            {
                case 1:
                    ListaOrdenar.Add("CuentaClave asc");
                    break;
                case 2:
                    ListaOrdenar.Add("VendedorClaveInt asc");
                    break;
                case 3:
                    ListaOrdenar.Add("MonedaClave asc");
                    break;
            }
            switch (primerOrdenado)
            {
                case 1:
                    ListaOrdenar.Add("ClienteClaveInt asc");
                    break;
                case 3:
                    ListaOrdenar.Add("ClienteNombre asc, ClienteClaveInt asc");
                    break;
                case 4:
                    ListaOrdenar.Add("TipoGrupoClave asc, ClienteClave asc");
                    break;
                case 5:
                    ListaOrdenar.Add("TipoGrupoClave asc, ClienteNombre asc");
                    break;
                case 9:
                    ListaOrdenar.Add("ClienteClaveInt asc, ConsignadoClave asc ,ZonaClave asc");
                    break;

            }
            if (tercerOrdenado == 3)
            {
                ListaOrdenar.Add("DiasVencido desc,DiasPorVencer asc");
            }
            if (comprobantesAgrupados)
            {
                ListaOrdenar.Add("CargoAbonoIdInterno asc,DocuSerie asc,DocuNumero asc, Fecha asc");
            }
            else
            {
                ListaOrdenar.Add("DocuSerie asc,DocuNumero asc,CargoAbono desc, Fecha asc");
            }

            // With segundoOrdenado 3 the key string is built but not applied, so the list keeps
            // its earlier order.
            if (segundoOrdenado != 3)
                listaReporte = SuperADMINISTRADOR.Core.OrderByHelper.OrderBy(listaReporte, string.Join(",", ListaOrdenar.ToArray())).ToList();
            #endregion
            //Agrupamiento de totales por empresa, sucursal y cliente
            if (primerOrdenado == 6)
            {
                // Each row receives its client's total within the same company and branch, then
                // the list is ranked by that total, largest first; the sum is recomputed per row
                // over the whole list.
                foreach (var asSaldo in listaReporte)
                {
                    asSaldo.TotalPorCliente = listaReporte.Where(P => P.EmpresaId == asSaldo.EmpresaId && P.IdSucursal == asSaldo.IdSucursal && P.ClienteId == asSaldo.ClienteId).Sum(P => P.ImporteMovimiento);
                }
                listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().OrderByDescending(P => P.TotalPorCliente).Cast<AnalisisSaldoDTO>().ToList();
            }
            //Calcular valores por monedas cuando hay tipo de cambio.
            var sqlTran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Rates of 0.01 or less count as no exchange rate, and such rows keep their amounts as
            // they are.
            foreach (var _AnalisisSaldo in listaReporte)
            {
                if (_AnalisisSaldo.TipoCambio > Convert.ToDecimal(".01"))
                {
                    // ImporteMovimiento 100 at TipoCambio 20 gives ImporteMovimientoMonedaNacional
                    // 2000.
                    _AnalisisSaldo.ImporteMovimientoMonedaNacional = _AnalisisSaldo.ImporteMovimiento * _AnalisisSaldo.TipoCambio;
                    if (soloPesos || mostrarEnMonedaOriginal)
                    {
                        // The DiversosVentasManejarCarteraPesos setting is read per row for the
                        // row's company and branch under the current transaction; null counts as
                        // false, and any other value must read True or False for bool.Parse.
                        var diverso = serviciosVenta.ObtenerDiversosEmpresaSucursal(_AnalisisSaldo.EmpresaId, _AnalisisSaldo.IdSucursal, "DiversosVentasManejarCarteraPesos", sqlTran);
                        var diversoValor = diverso != null ? bool.Parse(diverso.ToString()) : false;

                        // Without that setting, soloPesos multiplies every amount by the rate, so
                        // 100 at 20 becomes 2000; buckets at zero stay zero.
                        if (!diversoValor && soloPesos)
                        {
                            _AnalisisSaldo.SubTotal = _AnalisisSaldo.SubTotal * _AnalisisSaldo.TipoCambio;
                            _AnalisisSaldo.IVA = _AnalisisSaldo.IVA * _AnalisisSaldo.TipoCambio;
                            _AnalisisSaldo.ImporteMovimiento = _AnalisisSaldo.ImporteMovimiento * _AnalisisSaldo.TipoCambio;
                            _AnalisisSaldo.ImporteVencer = _AnalisisSaldo.ImporteVencer != 0 ? _AnalisisSaldo.ImporteVencer * _AnalisisSaldo.TipoCambio : 0;
                            _AnalisisSaldo.ImporteVencido = _AnalisisSaldo.ImporteVencido != 0 ? _AnalisisSaldo.ImporteVencido * _AnalisisSaldo.TipoCambio : 0;
                        }
                        else
                        {
                            // With the setting on and mostrarEnMonedaOriginal, rows with
                            // IdTipoMoneda 2 are divided by the rate instead, e.g. 2000 at 20
                            // becomes 100.
                            if (diversoValor && mostrarEnMonedaOriginal != false && _AnalisisSaldo.IdTipoMoneda == 2)//Dolares
                            {
                                _AnalisisSaldo.SubTotal = _AnalisisSaldo.SubTotal / _AnalisisSaldo.TipoCambio;
                                _AnalisisSaldo.IVA = _AnalisisSaldo.IVA / _AnalisisSaldo.TipoCambio;
                                _AnalisisSaldo.ImporteMovimiento = _AnalisisSaldo.ImporteMovimiento / _AnalisisSaldo.TipoCambio;
                                _AnalisisSaldo.ImporteVencer = _AnalisisSaldo.ImporteVencer != 0 ? _AnalisisSaldo.ImporteVencer / _AnalisisSaldo.TipoCambio : 0;
                                _AnalisisSaldo.ImporteVencido = _AnalisisSaldo.ImporteVencido != 0 ? _AnalisisSaldo.ImporteVencido / _AnalisisSaldo.TipoCambio : 0;
                            }
                        }
                    }
                    if (tcCierre > Convert.ToDecimal(".01"))
                    {
                        // ImporteMovimiento here is the value after any conversion above. The
                        // difference is the closing-rate amount minus the national amount, e.g.
                        // 100 at closing rate 21 and rate 20 gives 2100 - 2000 = 100.
                        _AnalisisSaldo.ImporteCierreMonedaNacional = _AnalisisSaldo.ImporteMovimiento * tcCierre;
                        _AnalisisSaldo.DiferenciaCambiaria = _AnalisisSaldo.ImporteCierreMonedaNacional - _AnalisisSaldo.ImporteMovimientoMonedaNacional;
                    }
                }
                // The EsNegativo sign flip is the last step, after all filters and totals, which
                // therefore saw the unflipped amounts; ImporteVencer and ImporteVencido keep their
                // sign.
                if (_AnalisisSaldo.EsNegativo)
                {
                    _AnalisisSaldo.ImporteMovimiento = _AnalisisSaldo.ImporteMovimiento * -1;
                }
            }

            return listaReporte;
        }
    }
}
