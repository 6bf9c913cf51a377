/*
 * Builds a supplier accounts-payable aging report. It loads movements through
 * ObtenerSaldosRelacionAnalitica, keeps those still open at the cutoff date, and splits each one
 * into to-be-due and overdue amounts with day counts. The rows are then sorted and filtered by the
 * caller's options. Negative rows are netted into, or shown beneath, their documents, settled
 * documents are dropped, and optional aging buckets and currency conversion are applied. One list,
 * saldosAcumulados, is changed in place through every stage and returned, so each stage depends on
 * the order and content the earlier ones leave.
 */
using VelleLio.Infraestructure.Services;
using Microsoft.SqlServer.Server;
using NHibernate;
using NHibernate.Metadata;
using NHibernate.Type;
using Spring.Context;
using Spring.Context.Support;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        #region IServiciosMovimientoCXP Members

        /// <summary>
        /// Returns one row per open movement. fecha is the cutoff date, parsed with
        /// Convert.ToDateTime; when UsaFechaActual is set, DateTime.Now is the reference for day
        /// counts instead. primerOrdenado, segundoOrdenado and tercerOrdenado pick the sort keys.
        /// diasVencidos and diasVencer cap the day counts when above zero. mostrarHistorico keeps
        /// negative rows as their own lines instead of netting them into their document. soloPesos
        /// and tcCierre drive the currency conversion at the end.
        /// </summary>
        public IList<AnalisisSaldoCXPDTO> ObtenerSaldoReporteEspecial(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha, int primerOrdenado, int segundoOrdenado, int tercerOrdenado,
                                                            int diasVencidos, int diasVencer, bool mostrarHistorico, bool mostarComprobantesPagados = true,
                                                            bool soloPesos = false, decimal tcCierre = 0, bool UsaFechaActual = false, bool UsarFechaFacturaProveedor = false, bool mostrarColVencimientos = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IList<string> devolver = new List<string>();
            long contador = 0;
            var AgruparSaldosProveedor = false;
            //mov. con saldos a vencer y vencido
            var analisis = new List<AnalisisSaldoCXPDTO>();
            var saldoReal = new List<AnalisisSaldoCXPDTO>();
            // saldosAcumulados is the report list that every later stage sorts, filters, edits and
            // finally returns.
            var saldosAcumulados = new List<AnalisisSaldoCXPDTO>();
            var lstAnalisisSaldos = new List<AnalisisSaldoCXPDTO>();
            // Starts at 0, so the first movement builds the address text unless its provider Id is
            // itself 0.
            int proveedor = 0;
            DateTime? fechaVencimientoVencido = null, fechaVencimientoVencer = null;
            string auxiliarPVI = "", auxiliarPVD = "";
            // dias and diasCons are counted over the whole run and are never reset per provider or
            // document. They only decide whether a zero day count is shown as "1".
            int dias = 0, diasCons = 0; decimal ImporteVencido = 0, ImporteVencer = 0;
            StringBuilder sb1 = new StringBuilder();
            StringBuilder sb2 = new StringBuilder();
            // The caller's ordering is replaced: everything from the first "order by " onward is
            // cut off and a fixed order is appended. The query must contain "order by " exactly,
            // otherwise IndexOf returns -1 and Substring throws.
            hql = hql.Substring(0, hql.IndexOf("order by ")) + " order by det.FacturaProveedor asc, det.DocuSerie asc, det.DocuNumero asc, det.CargoAbono asc";

            var movimientos = ObtenerSaldosRelacionAnalitica(hql, AgruparSaldosProveedor, UsarFechaFacturaProveedor);
            for (int i = 0; i < movimientos.Count(); i++)
            {
                bool esValidoCompra = true;
                if (movimientos[i].Compra != null)
                {
                    esValidoCompra = movimientos[i].Compra.Estado;
                }

                // The address and phone builders are only rebuilt when the provider Id differs
                // from the previous movement's, so consecutive movements of one provider share the
                // same text.
                if (movimientos[i].Proveedor.Id != proveedor)
                {
                    proveedor = movimientos[i].Proveedor.Id;
                    sb1.Length = 0;
                    sb2.Length = 0;
                    // With ponerDireccion, the builders get the formatted address and phones, or
                    // stay empty when the provider has no address. Without it they hold only the
                    // bare labels.
                    if (ponerDireccion)
                    {
                        if (movimientos[i].Proveedor.Direccion != null)
                        {
                            sb1.Append(movimientos[i].Proveedor.Direccion.DireccionFormatoReporte);
                            sb2.Append($"Teléfonos: {movimientos[i].Proveedor.Direccion.ReferenciaFormatoReporte}");
                        }
                        else
                        {
                            sb1.Append("");
                            sb2.Append("");
                        }
                    }
                    else
                    {
                        sb1.Append("Dirección:");
                        sb2.Append("Teléfonos:");
                    }
                }

				// contador passes the movement's position in the loaded list.
				AnalisisSaldoCXPDTO dTO = ObtenerMovimientoAnalisisSaldo(fecha, true, auxiliarPVI, auxiliarPVD, sb1, sb2, movimientos[i], false, contador, UsaFechaActual, mostrarColVencimientos);
				// Only movements with a due date are kept. Of those, only ones not cancelled, or
				// cancelled after the cutoff date, are kept, i.e. those still open at fecha.
				if (movimientos[i].FechaVencimiento != null)
				{
					if (movimientos[i].FechaCancelacion == null)
					{
						analisis.Add(dTO);
					}
					else if ((DateTime)movimientos[i].FechaCancelacion > Convert.ToDateTime(Convert.ToDateTime(fecha)))
                    {
                        analisis.Add(dTO);
                    }
                }
                contador++;
            }
            //Separar datos para comprobar el vencimiento correctamente.
            saldoReal = analisis;
            // Second pass: rebuilds each kept row as a fresh DTO, so changes made by later stages
            // never touch the entries in analisis.
            for (int i = 0; i < saldoReal.Count; i++)
            {
                fechaVencimientoVencido = null;
                fechaVencimientoVencer = null;
                ImporteVencido = saldoReal[i].ImporteVencido;
                ImporteVencer = saldoReal[i].ImporteVencer;
                // The due date goes into the to-be-due slot, the overdue slot or both, according
                // to which amounts are non-zero. A negative movement always gets it in the overdue
                // slot.
                if (saldoReal[i].ImporteVencer != 0)
                {
                    fechaVencimientoVencer = saldoReal[i].FechaVencimiento;
                }
                if (saldoReal[i].ImporteVencido != 0)
                {
                    fechaVencimientoVencido = saldoReal[i].FechaVencimiento;
                }

                // Counts rows with a positive to-be-due amount whose due date is on or after the
                // reference date. The next check counts positive overdue amounts whose date is
                // before it.
                if (saldoReal[i].ImporteVencer > 0 && saldoReal[i].FechaVencimiento >= (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)))
                {
                    diasCons++;
                }
                if (saldoReal[i].ImporteVencido > 0 && saldoReal[i].FechaVencimiento < (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)))
                {
                    dias++;
                }
                if (saldoReal[i].ImporteMovimiento < 0)
                {
                    fechaVencimientoVencido = saldoReal[i].FechaVencimiento;
                }

                AnalisisSaldoCXPDTO analisisSaldoCXPDTO = new AnalisisSaldoCXPDTO();

                analisisSaldoCXPDTO.Id = saldoReal[i].Id;
                analisisSaldoCXPDTO.DocuNumero = saldoReal[i].DocuNumero;
                analisisSaldoCXPDTO.EmpresaId = saldoReal[i].EmpresaId;
                analisisSaldoCXPDTO.ProveedorId = saldoReal[i].ProveedorId;
                analisisSaldoCXPDTO.ProveedorClave = saldoReal[i].ProveedorClave;
                analisisSaldoCXPDTO.ProveedorNombre = saldoReal[i].ProveedorNombre;
                analisisSaldoCXPDTO.ConceptoClave = saldoReal[i].ConceptoClave;
                analisisSaldoCXPDTO.ConceptoNombre = saldoReal[i].ConceptoNombre;
                analisisSaldoCXPDTO.CuentaId = saldoReal[i].CuentaId;
                analisisSaldoCXPDTO.DocuSerie = saldoReal[i].DocuSerie;
                analisisSaldoCXPDTO.DocuAfectaSerie = saldoReal[i].DocuAfectaSerie;
                analisisSaldoCXPDTO.CuentaClave = saldoReal[i].CuentaClave;
                analisisSaldoCXPDTO.CuentaNombre = saldoReal[i].CuentaNombre;
                analisisSaldoCXPDTO.DiasPagosVencido = saldoReal[i].DiasPagosVencido;
                analisisSaldoCXPDTO.DiasPagoVencer = saldoReal[i].DiasPagoVencer;
                analisisSaldoCXPDTO.Direccion = saldoReal[i].Direccion;
                analisisSaldoCXPDTO.Documento = saldoReal[i].Documento;
                analisisSaldoCXPDTO.EmpresaClave = saldoReal[i].EmpresaClave;
                analisisSaldoCXPDTO.EmpresaNombre = saldoReal[i].EmpresaNombre;
                analisisSaldoCXPDTO.Fecha = saldoReal[i].Fecha;
                analisisSaldoCXPDTO.GrupoClave = saldoReal[i].GrupoClave;
                analisisSaldoCXPDTO.GrupoNombre = saldoReal[i].GrupoNombre;
                analisisSaldoCXPDTO.NumeroPoliza = saldoReal[i].NumeroPoliza;
                analisisSaldoCXPDTO.SucursalClave = saldoReal[i].SucursalClave;
                // Null FormaPago and empty or null FacturaProveedor are stored as empty strings.
                analisisSaldoCXPDTO.FormaPago = saldoReal[i].FormaPago == null ? "" : saldoReal[i].FormaPago;
                analisisSaldoCXPDTO.SucursalNombre = saldoReal[i].SucursalNombre;
                analisisSaldoCXPDTO.Telefonos = saldoReal[i].Telefonos;
                analisisSaldoCXPDTO.VendedorClave = saldoReal[i].VendedorClave;
                analisisSaldoCXPDTO.VendedorNombre = saldoReal[i].VendedorNombre;
                analisisSaldoCXPDTO.SaldoComprobanteVencer = saldoReal[i].SaldoComprobanteVencer;
                analisisSaldoCXPDTO.SaldoComprobanteVencido = saldoReal[i].SaldoComprobanteVencido;

                analisisSaldoCXPDTO.FechaVencimientoVencer = fechaVencimientoVencer;
                analisisSaldoCXPDTO.FechaVencimientoVencido = fechaVencimientoVencido;

                analisisSaldoCXPDTO.ImporteVencer = ImporteVencer;
                analisisSaldoCXPDTO.ImporteVencido = ImporteVencido;

                analisisSaldoCXPDTO.ImporteAbonado = saldoReal[i].ImporteAbonado;
                analisisSaldoCXPDTO.CargoAbono = saldoReal[i].CargoAbono;
                analisisSaldoCXPDTO.IVA = saldoReal[i].IVA;
                analisisSaldoCXPDTO.SubTotal = saldoReal[i].SubTotal;
                analisisSaldoCXPDTO.IvaRetenido = saldoReal[i].IvaRetenido;
                analisisSaldoCXPDTO.IsrRetenido = saldoReal[i].IsrRetenido;
                analisisSaldoCXPDTO.Ieps = saldoReal[i].Ieps;

                if (saldoReal[i].FacturaProveedor != "" && saldoReal[i].FacturaProveedor != null)
                {
                    analisisSaldoCXPDTO.FacturaProveedor = saldoReal[i].FacturaProveedor;
                }
                else
                {
                    analisisSaldoCXPDTO.FacturaProveedor = "";
                }
                analisisSaldoCXPDTO.EsPago = saldoReal[i].EsPago;

                analisisSaldoCXPDTO.TipoCambio = saldoReal[i].TipoCambio;
                // Days until due. A missing date converts to DateTime.MinValue and gives a
                // meaningless figure, so the null check below replaces it with -1 and zeroes the
                // local amount.
                TimeSpan diferencia = Convert.ToDateTime(fechaVencimientoVencer) - (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha));
                int dife = diferencia.Days;
                if (fechaVencimientoVencer == null)
                {
                    dife = -1;
                    ImporteVencer = 0;
                }

                analisisSaldoCXPDTO.DiasVencer = dife;

                // While no more than one row has been counted, a zero day count is displayed as
                // "1"; after that, 0 is shown as "0". Example: diasCons 1 with dife 0 gives "1",
                // while diasCons 2 gives "0".
                if (diasCons > 1)
                {
                    analisisSaldoCXPDTO.DiasPagoVencer = dife.ToString();
                }
                else
                {
                    analisisSaldoCXPDTO.DiasPagoVencer = dife == 0 ? "1" : dife.ToString();
                }

                analisisSaldoCXPDTO.DiasVencer = dife;
                // ImporteMovimiento becomes the to-be-due amount plus the overdue amount added
                // below. Either side counts as zero when its due-date slot stayed empty.
                analisisSaldoCXPDTO.ImporteMovimiento = ImporteVencer;

                // Days overdue, measured from the due date to the reference date, so the value is
                // positive once the date has passed. -1 again marks a missing date.
                diferencia = (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)) - Convert.ToDateTime(fechaVencimientoVencido);
                var dif = diferencia.Days;

                if (fechaVencimientoVencido == null)
                {
                    dif = -1;
                    ImporteVencido = 0;
                }

                analisisSaldoCXPDTO.DiasVencido = dif;

                if (dias > 1)
                {
                    analisisSaldoCXPDTO.DiasPagosVencido = dif.ToString();
                }
                else
                {
                    analisisSaldoCXPDTO.DiasPagosVencido = dif == 0 ? "1" : dif.ToString();
                }

                analisisSaldoCXPDTO.DiasVencidos = dif;
                analisisSaldoCXPDTO.ImporteMovimiento += ImporteVencido;

				// Keeps a row when either amount is at least 0.01 or either is negative. Rows
				// whose amounts both lie between 0 and 0.01 are dropped.
				if ((analisisSaldoCXPDTO.ImporteVencer >= Convert.ToDecimal(".01") || analisisSaldoCXPDTO.ImporteVencido >= Convert.ToDecimal(".01"))
				  || (analisisSaldoCXPDTO.ImporteVencer < 0 || analisisSaldoCXPDTO.ImporteVencido < 0))
                {
                    saldosAcumulados.Add(analisisSaldoCXPDTO);
                }
            }
            /*Fin del Separar datos*/

            switch (primerOrdenado)
            {
                // Case 1 converts ProveedorClave with Convert.ToInt32, so non-numeric keys make
                // the sort throw. The final descending ImporteMovimiento puts a charge ahead of
                // negative rows that share its date.
                case 1:
                    saldosAcumulados = saldosAcumulados.OrderBy(p => Convert.ToInt32(p.ProveedorClave)).ThenBy(p => p.FacturaProveedor).ThenBy(p => p.DocuSerie).ThenBy(p => p.Documento).ThenBy(p => p.Fecha).ThenByDescending(P => P.ImporteMovimiento).ToList();
                    break;
                case 2:
                case 3:
                    saldosAcumulados = saldosAcumulados.OrderBy(p => p.ProveedorNombre).ThenBy(p => p.FacturaProveedor).ThenBy(p => p.Documento).ThenBy(p => p.Fecha).ThenByDescending(P => P.ImporteMovimiento).ToList();
                    break;
                case 4: //Grupo Proveedor
                    // The second OrderBy starts a new stable sort. Rows therefore end up ordered
                    // by ProveedorClave and then Fecha, with GrupoClave only breaking the
                    // remaining ties. Case 5 does the same with ProveedorNombre.
                    saldosAcumulados = saldosAcumulados.OrderBy(p => p.GrupoClave).OrderBy(p => p.ProveedorClave).ThenBy(p => p.Fecha).ToList();
                    break;
                case 5: //Grupo Proveedor Nombre
                    saldosAcumulados = saldosAcumulados.OrderBy(p => p.GrupoClave).OrderBy(p => p.ProveedorNombre).ThenBy(p => p.Fecha).ToList();
                    break;
            }

            // A second key is applied as a fresh sort, so it replaces the primary grouping and the
            // earlier order only survives among ties. CuentaClave and VendedorClave must be
            // numeric strings.
            switch (segundoOrdenado)
            {
                case 1: //Por Cuenta
                    saldosAcumulados = saldosAcumulados.OrderBy(p => Convert.ToInt32(p.CuentaClave)).ThenBy(p => p.Fecha).ToList();
                    break;
                case 2: //Por Vendedor
                    saldosAcumulados = saldosAcumulados.OrderBy(p => Convert.ToInt32(p.VendedorClave)).ThenBy(p => p.Fecha).ToList();
                    break;
                default:
                    break;
            }

            switch (tercerOrdenado)
            {
                case 1:
                    // Orders by SucursalClave and then Fecha. For the same stable-sort reason, the
                    // numeric EmpresaClave order only survives among ties.
                    saldosAcumulados = saldosAcumulados.OrderBy(p => Convert.ToInt32(p.EmpresaClave)).OrderBy(p => p.SucursalClave).ThenBy(p => p.Fecha).ToList();
                    break;
                default:
                    break;
            }

            // Limits of zero or less switch these filters off. Rows with no date carry -1 and
            // always pass.
            if (diasVencidos > 0)
            {
                saldosAcumulados = saldosAcumulados.Where(p => p.DiasVencidos <= diasVencidos).ToList();
            }
            if (diasVencer > 0)
            {
                saldosAcumulados = saldosAcumulados.Where(p => p.DiasVencer <= diasVencer).ToList();
            }
            //mov. agrupados supuestamente con saldos a vencer
            string auxClaveProveedor = "", auxDocumento = "";
            int auxTablaRef = 0, auxTabla = 0;

            List<long> provMovimientosAgrupados = new List<long>();
            // Nets negative rows into their documents. auxTabla holds the index of the most recent
            // positive row, since auxTablaRef tracks i. A negative row only joins it when
            // Documento and ProveedorClave match, so this relies on the sort leaving each negative
            // row after its charge.
            for (int i = 0; i < saldosAcumulados.Count(); i++)
            {
                if (saldosAcumulados[i].ImporteMovimiento < 0)
                {
                    if (saldosAcumulados[i].Documento == auxDocumento && saldosAcumulados[i].ProveedorClave == auxClaveProveedor)
                    {
                        if (saldosAcumulados[auxTabla].ImporteVencer > 0)
                        {
                            // In history mode the negative row stays, moved wholly into the same
                            // column as its document. Otherwise its taxes and amount are netted
                            // into the document and its Id is queued for removal. Example: a
                            // document with ImporteVencer 1000 and a row of -400 leaves the
                            // document at 600 in both ImporteVencer and ImporteMovimiento.
                            if (mostrarHistorico)
                            {
                                saldosAcumulados[i].ImporteVencido = 0;
                                saldosAcumulados[i].ImporteVencer = saldosAcumulados[i].ImporteMovimiento;
                            }
                            else
                            {
                                saldosAcumulados[auxTabla].SubTotal -= saldosAcumulados[i].SubTotal;
                                saldosAcumulados[auxTabla].IVA -= saldosAcumulados[i].IVA;
                                saldosAcumulados[auxTabla].IvaRetenido -= saldosAcumulados[i].IvaRetenido;
                                saldosAcumulados[auxTabla].Ieps -= saldosAcumulados[i].Ieps;
                                saldosAcumulados[auxTabla].ImporteVencer += saldosAcumulados[i].ImporteMovimiento;
                                saldosAcumulados[auxTabla].ImporteMovimiento += saldosAcumulados[i].ImporteMovimiento;
                                provMovimientosAgrupados.Add(saldosAcumulados[i].Id);
                            }
                        }
                        else if (saldosAcumulados[auxTabla].ImporteVencido > 0)
                        {
                            if (mostrarHistorico)
                            {
                                saldosAcumulados[i].ImporteVencer = 0;
                                saldosAcumulados[i].ImporteVencido = saldosAcumulados[i].ImporteMovimiento;
                            }
                            else
                            {
                                provMovimientosAgrupados.Add(saldosAcumulados[i].Id);
                                saldosAcumulados[auxTabla].SubTotal -= saldosAcumulados[i].SubTotal;
                                saldosAcumulados[auxTabla].IVA -= saldosAcumulados[i].IVA;
                                saldosAcumulados[auxTabla].IvaRetenido -= saldosAcumulados[i].IvaRetenido;
                                saldosAcumulados[auxTabla].Ieps -= saldosAcumulados[i].Ieps;
                                saldosAcumulados[auxTabla].ImporteVencido += saldosAcumulados[i].ImporteMovimiento;
                                saldosAcumulados[auxTabla].ImporteMovimiento += saldosAcumulados[i].ImporteMovimiento;
                            }
                        }
                    }
                }
                // Only positive rows become the anchor; zero rows neither anchor nor net.
                if (saldosAcumulados[i].ImporteMovimiento > 0)
                {
                    auxClaveProveedor = saldosAcumulados[i].ProveedorClave;
                    auxDocumento = saldosAcumulados[i].Documento;
                    auxTabla = auxTablaRef;
                }
                auxTablaRef++;
            }
            if (!mostrarHistorico)
            {
                foreach (var i in provMovimientosAgrupados)
                {
                    // Each queued Id came from this list, so the lookup finds it. Only the first
                    // row with that Id is removed.
                    var MovimientoAgrupado = saldosAcumulados.Where(P => P.Id == i).Select(P => P).ToList()[0];
                    if (MovimientoAgrupado != null)
                    {
                        saldosAcumulados.Remove(MovimientoAgrupado);
                    }
                }
            }
            // History mode computes a running balance per document. saldoDoc restarts at each
            // positive row and accumulates the following negative rows of the same provider and
            // document. Example: a charge of 1000 followed by an overdue row of -300 writes 700
            // into that row's SaldoComprobanteVencido.
            if (mostrarHistorico)
            {
                string auxPrimeraClaveProveedor = string.Empty, auxPrimeraDocumento = string.Empty;
                decimal saldoDoc = 0;
                auxTablaRef = 0;
                foreach (AnalisisSaldoCXPDTO item in saldosAcumulados)
                {
                    AnalisisSaldoCXPDTO valorOriginal = item;
                    // Applies to every row except the last. On reaching a new positive row, a
                    // non-zero balance left from the previous document is written onto the row
                    // just before it, in the column whose amount is non-zero.
                    if (auxTablaRef + 1 < saldosAcumulados.Count)
                    {
                        if (saldosAcumulados[auxTablaRef].ImporteMovimiento > 0)
                        {
                            if (saldoDoc != 0)
                            {
                                if (auxTablaRef > 0)
                                {
                                    if (saldosAcumulados[auxTablaRef - 1].ImporteVencer != 0)
                                    {
                                        saldosAcumulados[auxTablaRef - 1].SaldoComprobanteVencer = saldoDoc;
                                    }
                                    else if (saldosAcumulados[auxTablaRef - 1].ImporteVencido != 0)
                                    {
                                        saldosAcumulados[auxTablaRef - 1].SaldoComprobanteVencido = saldoDoc;
                                    }
                                    saldoDoc = 0;
                                }
                            }
                            saldoDoc = saldosAcumulados[auxTablaRef].ImporteMovimiento;
                        }
                        else
                        {
                            // A non-positive row continues the balance only when it matches the
                            // previous row's provider and document. Otherwise the balance resets
                            // to 0.
                            if (auxPrimeraClaveProveedor == valorOriginal.ProveedorClave && auxPrimeraDocumento == valorOriginal.Documento)
                            {
                                saldoDoc += valorOriginal.ImporteMovimiento;
                                if (saldosAcumulados[auxTablaRef].ImporteVencido != 0)
                                {
                                    saldosAcumulados[auxTablaRef].SaldoComprobanteVencido = saldoDoc;
                                }
                            }
                            else
                            {
                                saldoDoc = 0;
                            }
                        }
                    }
                    else
                    {
                        // The last row closes out the balance. If it continues the document, its
                        // own amount is added. If not, a positive pending balance is written to
                        // the previous row. Either way, the final saldoDoc is then written onto
                        // this row.
                        if (auxPrimeraClaveProveedor == valorOriginal.ProveedorClave && auxPrimeraDocumento == valorOriginal.Documento)
                        {
                            saldoDoc += valorOriginal.ImporteMovimiento;
                        }
                        else
                        {
                            if (saldoDoc > 0)
                            {
                                if (saldosAcumulados[auxTablaRef - 1].ImporteVencer != 0)
                                {
                                    saldosAcumulados[auxTablaRef - 1].SaldoComprobanteVencer = saldoDoc;
                                }
                                else if (saldosAcumulados[auxTablaRef - 1].ImporteVencido != 0)
                                {
                                    saldosAcumulados[auxTablaRef - 1].SaldoComprobanteVencido = saldoDoc;
                                }
                            }
                            saldoDoc = 0;
                        }
                        if (saldosAcumulados[auxTablaRef].ImporteVencer != 0)
                        {
                            saldosAcumulados[auxTablaRef].SaldoComprobanteVencer = saldoDoc;
                        }
                        else if (saldosAcumulados[auxTablaRef].ImporteVencido != 0)
                        {
                            saldosAcumulados[auxTablaRef].SaldoComprobanteVencido = saldoDoc;
                        }
                    }

                    auxPrimeraClaveProveedor = valorOriginal.ProveedorClave;
                    auxPrimeraDocumento = valorOriginal.Documento;
                    auxTablaRef++;
                }
            }
            provMovimientosAgrupados.Clear();

            //Otras referencias encontadas en mov. agrupados sin saldo a vencer
            foreach (var item in saldosAcumulados)
            {
                // A balance equal to the row's own amount adds nothing and is cleared, e.g. for a
                // charge of 1000 with no negative rows.
                if (item.ImporteMovimiento == item.SaldoComprobanteVencer)
                {
                    item.SaldoComprobanteVencer = 0;
                }
                if (item.ImporteMovimiento == item.SaldoComprobanteVencido)
                {
                    item.SaldoComprobanteVencido = 0;
                }
                // Sums every row sharing company, provider, document, number, series and affected
                // series. A total of exactly zero means the document is settled, so all its rows
                // are queued. Example: a charge of 1000 and a row of -1000 are both removed.
                var TotalMovimientoAcumulado = saldosAcumulados.Where(P => P.EmpresaId == item.EmpresaId
                   && P.ProveedorId == item.ProveedorId
                   && P.Documento == item.Documento
                   && P.DocuNumero == item.DocuNumero
                   && P.DocuSerie == item.DocuSerie
                   && P.DocuAfectaSerie == item.DocuAfectaSerie).Sum(P => P.ImporteMovimiento);
                if (TotalMovimientoAcumulado == 0)
                {
                    var idsMovs = saldosAcumulados.Where(P => P.EmpresaId == item.EmpresaId
                        && P.ProveedorId == item.ProveedorId
                        && P.Documento == item.Documento
                        && P.DocuNumero == item.DocuNumero
                        && P.DocuSerie == item.DocuSerie
                        && P.DocuAfectaSerie == item.DocuAfectaSerie).Select(P => P.Id).ToList();
                    provMovimientosAgrupados.AddRange(idsMovs);
                }
            }
            // Rows with a zero amount are queued as well.
            provMovimientosAgrupados.AddRange(saldosAcumulados.Where(P => P.ImporteMovimiento == 0).Select(P => P.Id).ToList());
            foreach (var i in provMovimientosAgrupados)
            {
                // Each member of a settled document queues the whole group again, so Ids repeat.
                // The existence check stops the second lookup from indexing an empty result.
                if (saldosAcumulados.Where(P => P.Id == i).Select(P => P).ToList().Count > 0)
                {
                    var MovimientoAgrupado = saldosAcumulados.Where(P => P.Id == i).Select(P => P).ToList()[0];
                    if (MovimientoAgrupado != null)
                    {
                        saldosAcumulados.Remove(MovimientoAgrupado);
                    }
                }
            }
            provMovimientosAgrupados.Clear();

            if (!mostrarHistorico)
            {
                string auxPrimeraClaveProveedor = string.Empty, auxPrimeraDocumento = string.Empty, claveProveedorConcepto = string.Empty;
                List<long> aux = new List<long>();
                //Revisar las fechas de pago de los V2's, que ya estan pagados.
                auxTablaRef = 0;
                foreach (AnalisisSaldoCXPDTO item in saldosAcumulados)
                {
                    AnalisisSaldoCXPDTO valorOriginal = item;

                    // Only abono rows ("A") are examined. With mostarComprobantesPagados, just
                    // those dated outside the month and year of fecha go to
                    // EliminarComprobantesPagados with true. Otherwise every abono goes with
                    // false. Both calls share aux, whose Ids are removed below.
                    if (valorOriginal.CargoAbono == "A")
                    {
                        if (mostarComprobantesPagados)
                        {
                            if (valorOriginal.Fecha.Month != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Month ||
                                 valorOriginal.Fecha.Year != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Year)
                            {
                                EliminarComprobantesPagados(fecha, saldosAcumulados, aux, valorOriginal, true);
                            }
                        }
                        else
                        {
                            EliminarComprobantesPagados(fecha, saldosAcumulados, aux, valorOriginal, false);
                        }
                    }
                }
                foreach (var i in aux)
                {
                    if (saldosAcumulados.Where(P => P.Id == i).Select(P => P).ToList().Count > 0)
                    {
                        var MovimientoAgrupado = saldosAcumulados.Where(P => P.Id == i).Select(P => P).ToList()[0];
                        if (MovimientoAgrupado != null)
                        {
                            saldosAcumulados.Remove(MovimientoAgrupado);
                        }
                    }
                }
            }

            // Final pass over the surviving rows.
            foreach (var item in saldosAcumulados)
            {
                AnalisisSaldoCXPDTO m = item;
                // Aging columns. A negative DiasVencidos, the -1 for no overdue date, blanks the
                // overdue text and amount. ImporteVencer lands in one bucket by DiasVencer: 1–3,
                // 4–8 or over 8. Example: DiasVencer 5 fills Entre4a8, while 0 or a negative value
                // fills none.
                if (mostrarColVencimientos)
                {
                    if (m.DiasVencidos < 0)
                    {
                        m.DiasPagosVencido = "";
                        m.ImporteVencido = 0;
                    }
                    if (m.DiasVencer >= 1 && m.DiasVencer <= 3)
                    {
                        m.Entre1a3 = m.ImporteVencer;
                    }
                    if (m.DiasVencer >= 4 && m.DiasVencer <= 8)
                    {
                        m.Entre4a8 = m.ImporteVencer;
                    }
                    if (m.DiasVencer > 8)
                    {
                        m.MasDe8 = m.ImporteVencer;
                    }
                }
                // A rate above 0.01 marks a row in another currency. The national-currency amount
                // is computed first, from the unconverted ImporteMovimiento. soloPesos then
                // converts the amounts and taxes in place.
                if (m.TipoCambio > Convert.ToDecimal(".01"))
                {
                    m.ImporteMovimientoMonedaNacional = m.ImporteMovimiento * m.TipoCambio;
                    if (soloPesos)
                    {
                        m.SubTotal = m.SubTotal * m.TipoCambio;
                        m.IVA = m.IVA * m.TipoCambio;
                        m.IvaRetenido = m.IvaRetenido * m.TipoCambio;
                        m.IsrRetenido = m.IsrRetenido * m.TipoCambio;
                        m.Ieps = m.Ieps * m.TipoCambio;
                        m.ImporteMovimiento = m.ImporteMovimiento * m.TipoCambio;
                        m.ImporteVencer = m.ImporteVencer != 0 ? m.ImporteVencer * m.TipoCambio : 0;
                        m.ImporteVencido = m.ImporteVencido != 0 ? m.ImporteVencido * m.TipoCambio : 0;
                    }
                    // With a closing rate, the amount is revalued and the exchange difference is
                    // taken against the national amount. Example without soloPesos: amount 100,
                    // TipoCambio 17 and tcCierre 18 give 1700, 1800 and a difference of 100.
                    if (tcCierre > Convert.ToDecimal(".01"))
                    {
                        m.ImporteCierreMonedaNacional = m.ImporteMovimiento * tcCierre;
                        m.DiferenciaCambiaria = m.ImporteCierreMonedaNacional - m.ImporteMovimientoMonedaNacional;
                    }
                }
            }

            // Returns the same list instance that every stage changed.
            var salvarDatos = saldosAcumulados;
            return salvarDatos;
        }
        #endregion
    }
}
