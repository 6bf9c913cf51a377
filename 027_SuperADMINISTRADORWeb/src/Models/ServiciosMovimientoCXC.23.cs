/*
 * Builds a one-element list that holds the account statement of one customer (tipoPan 1, CXC
 * tables) or supplier (tipoPan 2, CXP tables) for a month. The statement has a header, running
 * balances per document, a balance carried from earlier months and overdue and aging totals.
 * Header data comes from services looked up in the Spring context, and movement rows come from one
 * query built as a string and read back as object arrays whose column positions differ between the
 * two kinds. The rows are walked three times: sorted into document groups, used for per-document
 * balances, carry-forward rows and due days, then filtered to the month, whose running balances
 * feed the totals written to the returned EstadodeCuenta.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, Int32>, IServiciosMovimientoCXC {
        /// <summary>
        /// In the comments below, the opening side is CargoAbono "C" for customers and "A" for
        /// suppliers, and the paying side is the other letter. The incoming mes is always
        /// overwritten by mes1 or mes2, totalVencidoVencer 1 asks for the aging buckets, and where
        /// is only applied when chkSaldoEmpSuc is false.
        /// </summary>
        public IList<EstadodeCuenta> ObtenerMovimientosCXCPorAnio(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, int mes, bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, int tipoPan, int totalVencidoVencer, int mes1, int mes2,bool chkSaldoEmpSuc, int ordenado=0, bool chkNotasCredito = false, int idConsignado = 0, string where ="") {
            // Carry-forward rows, one for each earlier-month document that still had a balance;
            // they seed totalImprimir and their SaldoAnterior values add up to e.SaldoAnterior.
            var total = new List<Auxiliar>();
            // Rows of the printed statement: the carry-forward rows plus the movements issued in
            // the statement month.
            var totalImprimir = new List<Auxiliar>();
            // Second-pass rows carrying each document's SaldoActual and Dias, used only for the
            // overdue and aging sums.
            var listgrid = new List<Auxiliar>();
            // First-pass rows, sorted so that each document comes before the movements that affect
            // it.
            var listgrido = new List<Auxiliar>();
            // Index of the first sorted row not yet absorbed by a document's look-ahead scan in
            // the second pass; it only moves forward.
            var ultimoIndiceDisponible = 0;
            var estadodeCuenta = new List<EstadodeCuenta>();
            // Set on every second-pass row to whether that row carried a nonzero earlier balance.
            bool existeCanceladas = false;
            // anualizado chooses which month argument becomes the statement month.
            if (!anualizado) {
                mes = mes1;
            } else {
                mes = mes2;
            }
            // desde and hasta are yyyyMMdd strings, so they compare in date order with dates
            // converted by SQL Server style 112; hasta is the last day of the chosen month, e.g.
            // mes 2 in a non-leap year gives a value ending in "0228".
            var desde = string.Format("20050101");
            var hasta = string.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));
            // One query text serves both kinds; tabla and cliente swap in the supplier entity
            // names.
            string tabla = "CXC";
            string cliente = "Cliente";
            if (tipoPan == 2) {
                cliente = "Proveedor";
                tabla = "CXP";
            }
            // Query order: document series and number, then movement side (suppliers A first,
            // customers C first), then newest movement date first.
            var order = "order by  det.DocuSerie asc, det.DocuNumero asc, " + (tipoPan == 2 ? " det.CargoAbono asc " : " det.CargoAbono desc ") + ",det.Movimiento" + tabla + ".Fecha desc";
            // Services are fetched by name from the Spring context, so each of these names must be
            // registered there; all five are resolved whatever tipoPan is.
            var ctx = ContextRegistry.GetContext();
            var serviciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            var serviciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            var serviciosCuenta = (IServiciosCuentaDeCuentaPorCobrar)ctx.GetObject("ServiciosCuentaDeCuentaPorCobrar");
            var serviciosConsignadoA = (IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");
            var serviciosCuentaPorPagar = (IServiciosCuentaDeCuentaPorPagar)ctx.GetObject("ServiciosCuentaDeCuentaPorPagar");
            // Placeholder instances; the branch below replaces the ones it needs with FindById
            // results.
            var c = new Cliente();
            var prov = new Proveedor();
            // e is the single statement that is returned; every later step writes either its
            // header or its totals.
            var e = new EstadodeCuenta();
            var cu = new CuentaDeCuentaPorCobrar();
            var cupp = new CuentaDeCuentaPorPagar();

            // Only tipoPan 1 takes the customer branch; any other value reads a supplier.
            if (tipoPan == 1) {
                c = serviciosCliente.FindById(idCliente);
                e.Cliente = c;
                // An idConsignado of 0 leaves Consignado null, and the query filters by consignee
                // only when the id is positive.
                e.Consignado = idConsignado == 0 ? null : serviciosConsignadoA.FindById(idConsignado);
                // A customer without LimiteCredito counts as a limit of zero, which later makes
                // CreditoDisponible the negative of the balance in thousands.
                e.LimiteCredito = c.LimiteCredito.HasValue ? decimal.Parse(c.LimiteCredito.ToString()) : 0.00m;
                e.GrupoNombre = c.TotalReporte != null ? c.TotalReporte.Nombre : "";
                e.TipoNombre = c.Tipo.Nombre;
                // When the account lookup returns null, the account fields stay unset; with
                // idCuenta 0 the query also spans all accounts.
                cu = serviciosCuenta.FindById(idCuenta);
                if (cu != null) {
                    e.CuentaClave = cu.Clave.ToString();
                    e.CuentaNombre = cu.Nombre;
                }
            } else {
                prov = serviciosProveedor.FindById(idCliente);
                e.Proveedor = prov;
                // A supplier that is not found leaves the limit, group and type fields at their
                // defaults.
                if (prov != null) {
                    e.LimiteCredito = prov.LimiteCredito.HasValue ? int.Parse(prov.LimiteCredito.ToString()) : 0;
                    e.GrupoNombre = prov.TotalReporte != null ? prov.TotalReporte.Nombre : "";
                    e.TipoNombre = prov.Tipo.Nombre;
                }
                cupp = serviciosCuentaPorPagar.FindById(idCuenta);
                if (cupp != null) {
                    e.CuentaClave = cupp.Clave.ToString();
                    e.CuentaNombre = cupp.Nombre;
                }
            }

            // saldoVencido is the running balance of the current document in the second pass, and
            // diferenciaVencido the day count of the latest row.
            decimal saldoVencido = 0.00m;
            int diferenciaVencido = 0;
            ArrayList consulta;
            // With chkSaldoEmpSuc the movements of every company and branch are read and the
            // caller's where clause is not applied.
            if (chkSaldoEmpSuc) {
                // Columns 0 to 16 are shared: account, concept, date, series, number, affected
                // series and number, due date, side, amount, payment form, automatic flag, id,
                // policy type key and movement key. Suppliers then add FacturaProveedor,
                // NombreCorto, Clase key and FechaCancelacion (21 columns); customers add
                // NombreCorto, Tipo key, Diferencia, ImporteFactura, FolioPago and
                // FechaCancelacion (23 columns).
                consulta =
                    (ArrayList)_DAO.FindObjectsByQuery("select det." + tabla + ".Clave, det." + tabla + ".Nombre, " +
                                            "det.ConceptoCargoAbono" + tabla + ".Clave, det.ConceptoCargoAbono" +
                                            tabla + ".Nombre, det.Movimiento" + tabla + ".Fecha, det.DocuSerie, det.DocuNumero, " +
                                            "det.DocuAfectaSerie, det.DocuAfectaNumero, det.FechaVencimiento, det.CargoAbono, det.ImportePagar, det.FormaPago, det.MovimientoAutomatico, det.Id, det.Movimiento" +
                                            tabla + ".TipoPoliza.Clave, det.Movimiento" + tabla + ".Clave" +
                                            (tipoPan == 2 ? ",det.FacturaProveedor" : "") +
                                            " , det.ConceptoCargoAbono" + tabla + ".NombreCorto ,det.ConceptoCargoAbono" + tabla +
                                            (tipoPan == 2 ? ".Clase" : ".Tipo") + ".Clave " +
                                            (tipoPan == 1 ? ", det.Diferencia, det.ImporteFactura, det.FolioPago" : "") +
                                            ",det.FechaCancelacion " +
                                            "from Movimiento" + tabla + "Detalle det" +
                                            " where det." + cliente + ".Id = " + idCliente +
                                            (idConsignado > 0 ? " and det.Consignado.Id = " + idConsignado : "") +
                                            " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tabla + ".Fecha),112) < '" + hasta + "' or convert(varchar,det.Movimiento" + tabla + ".Fecha,112) <='" + hasta + "')" +
                                            " and convert(varchar,det.Movimiento" + tabla + ".Fecha,112) between '" + desde + "' and '" + hasta + "' " +
                                            (idCuenta != 0 ? " and det." + tabla + ".Id = " + idCuenta : " ") + order, 1);
            } else {
                // Every "where" in the caller's clause becomes "and" so it can follow the fixed
                // conditions; an empty string adds nothing.
                var filtroWhere = where.Replace("where", "and");
                // Same query as above, plus the company and branch filters and the caller's
                // conditions placed before the order clause.
                consulta = (ArrayList)_DAO.FindObjectsByQuery(
                    "select det." + tabla + ".Clave, det." + tabla + ".Nombre, " +
                    "det.ConceptoCargoAbono" + tabla + ".Clave, det.ConceptoCargoAbono" + tabla + ".Nombre, det.Movimiento" + tabla + ".Fecha, " +
                    "det.DocuSerie, det.DocuNumero, det.DocuAfectaSerie, det.DocuAfectaNumero, det.FechaVencimiento, det.CargoAbono, det.ImportePagar, " +
                    "det.FormaPago, det.MovimientoAutomatico, det.Id, det.Movimiento" + tabla +
                    ".TipoPoliza.Clave, det.Movimiento" + tabla + ".Clave" +
                    (tipoPan == 2 ? ",det.FacturaProveedor" : "") +
                    " , det.ConceptoCargoAbono" + tabla + ".NombreCorto ,det.ConceptoCargoAbono" + tabla + (tipoPan == 2 ? ".Clase" : ".Tipo") +
                    ".Clave " +
                    (tipoPan == 1 ? ", det.Diferencia, det.ImporteFactura, det.FolioPago" : "") + ",det.FechaCancelacion " +
                    "from Movimiento" + tabla + "Detalle det " +
                    " where det." + cliente + ".Id = " + idCliente +
                    (idConsignado > 0 ? " and det.Consignado.Id = " + idConsignado : "") +
                    " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tabla + ".Fecha),112) < '" + hasta + "' or convert(varchar,det.Movimiento" + tabla + ".Fecha,112) <='" + hasta + "') " +
                    " and convert(varchar,det.Movimiento" + tabla + ".Fecha,112) between '" + desde + "' and '" + hasta + "' " +
                    " and det.Movimiento" + tabla + ".Empresa.Id = " + idEmp + "  and det.Movimiento" + tabla + ".Sucursal.Id = " + idSuc +
                    (idCuenta != 0 ? " and det." + tabla + ".Id = " + idCuenta : " ") + filtroWhere + " " + order, 1);
            }

            // First pass: one Auxiliar for each query row, collected in listgrido.
            for (int x = 0; x < consulta.Count; x++) {
                // A row with no affected document (null series, or empty series with number "0")
                // is pointed at itself so it groups with its own movements; this writes into
                // consulta, so the third pass sees the same values.
                if (((object[])consulta[x])[7] == null || (string.IsNullOrEmpty(((object[])consulta[x])[7].ToString()) && ((object[])consulta[x])[8].ToString() == "0")) {
                    ((object[])consulta[x])[7] = ((object[])consulta[x])[5];
                    ((object[])consulta[x])[8] = ((object[])consulta[x])[6];
                }

                var eaux = new Auxiliar();
                eaux.IdMovimientoDetalle = long.Parse(((object[])consulta[x])[14].ToString());
                eaux.ClaveCuenta = ((object[])consulta[x])[0].ToString();
                eaux.NombreCuenta = ((object[])consulta[x])[1].ToString();
                eaux.Cuenta = eaux.ClaveCuenta + " " + eaux.NombreCuenta;
                eaux.ClaveConcepto = ((object[])consulta[x])[2].ToString();
                // The shown concept name is the NombreCorto column, whose index depends on the
                // kind, not the Nombre at index 3.
                eaux.NombreConcepto = ((object[])consulta[x])[tipoPan == 1 ? 17 : 18].ToString();
                eaux.Concepto = eaux.ClaveConcepto + " " + eaux.NombreConcepto;
                eaux.FechaEmision = (DateTime)((object[])consulta[x])[4];
                eaux.NombreMes = obtenerNombreMes(((DateTime)((object[])consulta[x])[4]).Month);
                eaux.Mes = ((DateTime)((object[])consulta[x])[4]).Month;
                // SerieFolio is series plus number, with a trailing "C" when the row has a
                // FechaCancelacion.
                eaux.SerieFolio = (((object[])consulta[x])[5] == null ? "" : ((object[])consulta[x])[5].ToString()) + ((object[])consulta[x])[6].ToString() + (((object[])consulta[x])[tipoPan == 1 ? 22 : 20] == null ? "" : "C");
                eaux.Serie = (((object[])consulta[x])[5] == null ? "" : ((object[])consulta[x])[5].ToString());
                eaux.Folio = int.Parse(((object[])consulta[x])[6].ToString());
                eaux.SerieFolioAfecta = (((object[])consulta[x])[7] == null ? "" : ((object[])consulta[x])[7].ToString()) + (((object[])consulta[x])[8] != null ? ((object[])consulta[x])[8].ToString() : "");
                // Without a due date the emission date is used, so the row's day count runs from
                // its emission.
                if (((object[])consulta[x])[9] != null) {
                    eaux.FechaVencimiento = (DateTime)((object[])consulta[x])[9];
                } else {
                    eaux.FechaVencimiento = (DateTime)((object[])consulta[x])[4];
                }
                // FechaCancelacion stays unset for rows without one, which is what the later month
                // and sign checks test.
                if (((object[])consulta[x])[tipoPan == 1 ? 22 : 20] != null) {
                    eaux.FechaCancelacion = (DateTime)((object[])consulta[x])[tipoPan == 1 ? 22 : 20];
                }
                var abonosRelacionados = 0.00m;
                var abonosPosteriores = 0.00m;
                // Only customer rows have 23 columns; there index 20 is ImporteFactura and 19 is
                // Diferencia, so supplier rows keep both at zero.
                if (((object[])consulta[x]).Length == 23) {
                    if (((object[])consulta[x])[20] != null) abonosRelacionados = decimal.Parse(((object[])consulta[x])[20].ToString());
                    if (((object[])consulta[x])[19] != null) abonosPosteriores = decimal.Parse(((object[])consulta[x])[19].ToString());
                }
                eaux.CargoAbono = ((object[])consulta[x])[10].ToString();
                if (((object[])consulta[x])[11] != null) {
                    eaux.ImporteMovimiento = decimal.Parse(((object[])consulta[x])[11].ToString());
                } else {
                    eaux.ImporteMovimiento = 0.00m;
                }
                eaux.Referencia = ((object[])consulta[x])[12] != null ? ((object[])consulta[x])[12].ToString() : "";
                // Automatic movements are marked "*", and the mark is cleared below for rows that
                // are not on the paying side.
                eaux.Automatico = ((object[])consulta[x])[13] == null ? "" : (bool)((object[])consulta[x])[13] ? "*" : "";
                // TipoConceptoClave comes from the concept's Tipo key for customers and its Clase
                // key for suppliers.
                eaux.TipoConceptoClave = int.Parse(((object[])consulta[x])[tipoPan == 1 ? 18 : 19].ToString());
                // An affected series and number of just "0" is shown as empty.
                if (!string.IsNullOrEmpty(eaux.SerieFolioAfecta)) {
                    if (eaux.SerieFolioAfecta == "0") {
                        eaux.SerieFolioAfecta = string.Empty;
                    }
                }
                // Policy text is "type key movement key", but for customers a non-null FolioPago
                // replaces it.
                eaux.Poliza = string.Format("{0} {1}", ((object[])consulta[x])[15].ToString(), ((object[])consulta[x])[16].ToString());
                if (((object[])consulta[x]).Length > 21) {
                    if (((object[])consulta[x])[21] != null) {
                        eaux.Poliza = ((object[])consulta[x])[21].ToString();
                    }
                }
                // FacturaProveedor exists only in supplier rows, at index 17.
                if (tipoPan != 1) {
                    eaux.FacturaProveedor = ((object[])consulta[x])[17] != null ? ((object[])consulta[x])[17].ToString() : "";
                }
                // The paying-side amount goes to ImporteAbono for customers and ImporteCargo for
                // suppliers; other rows fill the opposite field and lose the automatic mark.
                if (eaux.CargoAbono == (tipoPan == 1 ? "A" : "C")) {
                    if (tipoPan == 2) {
                        eaux.ImporteCargo = eaux.ImporteMovimiento;
                    } else {
                        eaux.ImporteAbono = eaux.ImporteMovimiento;
                    }
                } else {
                    eaux.Automatico = "";
                    if (tipoPan == 2) {
                        eaux.ImporteAbono = eaux.ImporteMovimiento;
                    } else {
                        eaux.ImporteCargo = eaux.ImporteMovimiento;
                    }
                }
                // For customer rows with a positive ImporteFactura and nonzero Diferencia,
                // ImporteAbono moves by Diferencia: up when ImporteFactura exceeds it, down
                // otherwise, and ImporteMovimiento follows only when it equaled ImporteAbono. E.g.
                // abono 100, ImporteFactura 150, Diferencia 5 gives 105 for both.
                if (tipoPan == 1)
                    if (((object[])consulta[x])[20] != null) {


                        if (abonosRelacionados > 0.00m) {
                            if (abonosPosteriores != 0.00m) {
                                if (abonosRelacionados > eaux.ImporteAbono) {
                                    if (eaux.ImporteMovimiento == eaux.ImporteAbono) eaux.ImporteMovimiento = eaux.ImporteMovimiento + abonosPosteriores;
                                    eaux.ImporteAbono = eaux.ImporteAbono + abonosPosteriores;
                                } else {
                                    if (eaux.ImporteMovimiento == eaux.ImporteAbono) eaux.ImporteMovimiento = eaux.ImporteMovimiento - abonosPosteriores;
                                    eaux.ImporteAbono = eaux.ImporteAbono - abonosPosteriores;
                                }
                            }
                        }
                    }
                listgrido.Add(eaux);
            }

            // Sorting by SerieFolioAfecta groups each document with the rows that affect it;
            // within a group the opening side comes first, then the emission date.
            if (tipoPan == 2) {
                listgrido = listgrido.OrderBy(lo => lo.SerieFolioAfecta).ThenBy(lo => lo.CargoAbono).ThenBy(lo => lo.FechaEmision).Cast<Auxiliar>().ToList();
            } else {
                listgrido = listgrido.OrderBy(lo => lo.SerieFolioAfecta).ThenByDescending(lo => lo.CargoAbono).ThenBy(lo => lo.FechaEmision).Cast<Auxiliar>().ToList();
            }
            // An empty result still yields one blank row, which the second pass turns into a
            // zero-balance listgrid row.
            if (listgrido.Count == 0) {
                var aux = ((Auxiliar)new Auxiliar());
                listgrido.Add(aux);
            }

            // Second pass over the sorted rows: each becomes a listgrid row with a running
            // document balance and due days, and earlier-month documents may add a carry-forward
            // row to total.
            for (int x = 0; x < listgrido.Count; x++) {
                var eaux = new Auxiliar();
                eaux.IdMovimientoDetalle = listgrido[x].IdMovimientoDetalle;
                eaux.ClaveCuenta = listgrido[x].ClaveCuenta;
                eaux.NombreCuenta = listgrido[x].NombreCuenta;
                eaux.Cuenta = eaux.ClaveCuenta + " " + eaux.NombreCuenta;
                eaux.ClaveConcepto = listgrido[x].ClaveConcepto;
                eaux.NombreConcepto = listgrido[x].NombreConcepto;
                eaux.Concepto = eaux.ClaveConcepto + " " + eaux.NombreConcepto;
                eaux.FechaEmision = listgrido[x].FechaEmision;
                eaux.NombreMes = listgrido[x].NombreMes;
                eaux.Mes = listgrido[x].Mes;
                eaux.SerieFolio = listgrido[x].SerieFolio;
                eaux.Serie = listgrido[x].Serie;
                eaux.Folio = listgrido[x].Folio;
                eaux.SerieFolioAfecta = listgrido[x].SerieFolioAfecta;
                // SerieFolioOrden is the affected document, or the row's own SerieFolio when it
                // affects none, so a document and its movements share one sort key.
                eaux.SerieFolioOrden = listgrido[x].SerieFolioAfecta == "" ? listgrido[x].SerieFolio : listgrido[x].SerieFolioAfecta;
                eaux.FechaVencimiento = listgrido[x].FechaVencimiento;
                eaux.CargoAbono = listgrido[x].CargoAbono;
                eaux.ImporteMovimiento = listgrido[x].ImporteMovimiento;
                eaux.Referencia = listgrido[x].Referencia;
                eaux.Automatico = listgrido[x].Automatico;
                eaux.FechaCancelacion = listgrido[x].FechaCancelacion;
                if (!string.IsNullOrEmpty(eaux.SerieFolioAfecta)) {
                    if (eaux.SerieFolioAfecta == "0") {
                        eaux.SerieFolioAfecta = string.Empty;
                    }
                }
                eaux.Poliza = listgrido[x].Poliza;
                if (tipoPan != 1) {
                    eaux.FacturaProveedor = listgrido[x].FacturaProveedor;
                }
                // totalZerro is reset on each row, so only rows that run the look-ahead carry a
                // balance.
                var totalZerro = (decimal)0;
                if (x > ultimoIndiceDisponible) {
                    ultimoIndiceDisponible = x;
                }

                // The look-ahead runs only on an opening row not already absorbed by an earlier
                // scan and dated before the statement month. Because the query stops at hasta, the
                // month-and-year test is true only for dates inside the statement month.
                if (eaux.CargoAbono == (tipoPan == 1 ? "C" : "A") && ultimoIndiceDisponible == x && (!(eaux.FechaEmision.Month >= mes && eaux.FechaEmision.Year >= anio) || (eaux.FechaCancelacion != null && !(eaux.FechaEmision.Month >= mes && eaux.FechaEmision.Year >= anio)))) {
                    // totalZerro starts at the document's amount and ends as what it still owed
                    // before the month.
                    totalZerro = eaux.ImporteMovimiento;
                    ultimoIndiceDisponible = x + 1;
                    if (ultimoIndiceDisponible < consulta.Count) {
                        // When the concept type is 120 and the raw query row at x - 1 (x itself
                        // for the first row) is on the opening side, the carried amount is set to
                        // zero instead of scanned.
                        if (listgrido[x].TipoConceptoClave != 120 || (tipoPan == 1 ? "C" : "A") != ((object[])consulta[x > 0 ? x - 1 : x])[10].ToString()) {
                            // Following opening rows of the same document add their earlier-month
                            // amounts and are marked as absorbed.
                            while ((tipoPan == 1 ? "C" : "A") == listgrido[ultimoIndiceDisponible].CargoAbono && eaux.SerieFolioAfecta == listgrido[ultimoIndiceDisponible].SerieFolioAfecta) {
                                if (!(listgrido[ultimoIndiceDisponible].FechaEmision.Month >= mes && listgrido[ultimoIndiceDisponible].FechaEmision.Year >= anio)) {
                                    totalZerro += listgrido[ultimoIndiceDisponible].ImporteMovimiento;
                                }
                                ultimoIndiceDisponible++;
                                if (listgrido.Count == ultimoIndiceDisponible) {
                                    break;
                                }
                            }
                            if (listgrido.Count != ultimoIndiceDisponible) {
                                // Following paying rows, while the document is from an earlier
                                // month, subtract their earlier-month amounts, so statement-month
                                // payments stay out of the carried balance. E.g. customer, charge
                                // 1000 in January, abonos 300 in February and 200 in March, March
                                // statement: totalZerro goes 1000 then 700, and SaldoAnterior is
                                // 700.
                                while ((tipoPan == 1 ? "A" : "C") == listgrido[ultimoIndiceDisponible].CargoAbono && !(eaux.FechaEmision.Month >= mes && eaux.FechaEmision.Year >= anio)) {
                                    if (!(listgrido[ultimoIndiceDisponible].FechaEmision.Month >= mes && listgrido[ultimoIndiceDisponible].FechaEmision.Year >= anio)) {
                                        totalZerro -= listgrido[ultimoIndiceDisponible].ImporteMovimiento;
                                    }
                                    eaux.SaldoAnterior = totalZerro;
                                    ultimoIndiceDisponible++;
                                    if (ultimoIndiceDisponible == consulta.Count) {
                                        break;
                                    }
                                }
                                if (ultimoIndiceDisponible < consulta.Count) {
                                    if (!(eaux.FechaEmision.Month >= listgrido[ultimoIndiceDisponible].FechaEmision.Month && eaux.FechaEmision.Year >= listgrido[ultimoIndiceDisponible].FechaEmision.Year)) {
                                        eaux.SaldoAnterior = totalZerro;
                                    }
                                }
                            }
                        } else {
                            totalZerro = 0.00m;
                        }
                    }
                    // The carried balance is also stored when the raw query row at x, or at x + 1
                    // while rows remain, is on the opening side.
                    if ((tipoPan == 1 ? "C" : "A") == ((object[])consulta[x + (ultimoIndiceDisponible == consulta.Count ? 0 : 1)])[10].ToString()) {
                        eaux.SaldoAnterior = totalZerro;
                    }
                }

                // Whether this row carried an earlier balance decides below whether a
                // carry-forward copy is made.
                if (totalZerro != 0) existeCanceladas = true;
                else existeCanceladas = false;
                // Paying row: it lowers saldoVencido; for customers a concept "140" abono with a
                // FechaCancelacion counts negative.
                if (eaux.CargoAbono == (tipoPan == 1 ? "A" : "C")) {
                    diferenciaVencido = diferenciaDias(eaux.FechaVencimiento, fechaCorte);
                    saldoVencido = saldoVencido - eaux.ImporteMovimiento;
                    if (tipoPan == 2) {
                        eaux.ImporteCargo = eaux.ImporteMovimiento;
                    } else {
                        eaux.ImporteAbono = eaux.ImporteMovimiento;
                        if (eaux.ClaveConcepto == "140" && eaux.FechaCancelacion != null) {
                            eaux.ImporteAbono = eaux.ImporteAbono * -1;
                        }
                    }
                    // SaldoActual and Dias are set only on a document's last row, that is, when
                    // the next sorted row opens another document or this is the final row.
                    if (consulta.Count > (x + 1)) {

                        if (listgrido[x + 1].CargoAbono == (tipoPan == 2 ? "A" : "C")) {
                            eaux.SaldoActual = saldoVencido;
                            eaux.Dias = diferenciaVencido;
                        }
                    } else if (consulta.Count == (x + 1)) {
                        eaux.SaldoActual = saldoVencido;
                        eaux.Dias = diferenciaVencido;
                    }
                } else {
                    // Opening row: saldoVencido restarts at its own amount; if it is also the
                    // document's last row, its balance and days are stored, with Dias 0 when the
                    // balance is zero.
                    diferenciaVencido = diferenciaDias(eaux.FechaVencimiento, fechaCorte);
                    saldoVencido = 0.00m;
                    saldoVencido = eaux.ImporteMovimiento;
                    eaux.Automatico = "";
                    if (tipoPan == 2) {
                        eaux.ImporteAbono = eaux.ImporteMovimiento;
                    } else {
                        eaux.ImporteCargo = eaux.ImporteMovimiento;
                    }
                    if (consulta.Count > (x + 1)) {
                        if (listgrido[x + 1].CargoAbono == (tipoPan == 2 ? "A" : "C")) {
                            eaux.SaldoActual = saldoVencido;
                            if (eaux.SaldoActual != 0) {
                                eaux.Dias = diferenciaVencido;
                            } else {
                                eaux.Dias = 0;
                            }
                        }
                    } else {
                        eaux.SaldoActual = saldoVencido;
                        if (eaux.SaldoActual != 0) {
                            eaux.Dias = diferenciaVencido;
                        } else {
                            eaux.Dias = 0;
                        }
                    }
                }
                listgrid.Add(eaux);
                // Both branches make the same copy: an earlier-month opening row that carried a
                // balance is cloned through a JSON round trip, so the listgrid row is left
                // untouched, and the clone keeps only its earlier balance, using SaldoActual when
                // SaldoAnterior is zero.
                if (!(consulta.Count == (x + 1))) {
                    if (listgrido[x].CargoAbono == (tipoPan == 2 ? "A" : "C") && existeCanceladas) {
                        if (!(eaux.FechaEmision.Month >= mes && eaux.FechaEmision.Year >= anio)) {
                            var auxcopy = ((Auxiliar)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(Auxiliar), VelleLio.Base.View.JsonManager.ConvertObjectToJSON(eaux, "")));
                            auxcopy.SaldoAnterior = auxcopy.SaldoAnterior == 0 ? auxcopy.SaldoActual : auxcopy.SaldoAnterior;
                            auxcopy.ImporteCargo = new decimal(0);
                            auxcopy.ImporteAbono = new decimal(0);
                            auxcopy.SaldoActual = new decimal(0);
                            total.Add(auxcopy);
                        }
                    }
                } else {
                    if (eaux.CargoAbono == (tipoPan == 2 ? "A" : "C") && existeCanceladas) {
                        if (!(eaux.FechaEmision.Month >= mes && eaux.FechaEmision.Year >= anio)) {
                            var auxcopy = ((Auxiliar)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(Auxiliar), VelleLio.Base.View.JsonManager.ConvertObjectToJSON(eaux, "")));
                            auxcopy.SaldoAnterior = auxcopy.SaldoAnterior == 0 ? auxcopy.SaldoActual : auxcopy.SaldoAnterior;
                            auxcopy.ImporteCargo = new decimal(0);
                            auxcopy.ImporteAbono = new decimal(0);
                            auxcopy.SaldoActual = new decimal(0);
                            total.Add(auxcopy);
                        }
                    }
                }
            }
            // Rows with Dias of zero or more count as overdue, and rows with negative Dias as not
            // yet due.
            var totalVencidoGlobal = listgrid.Where(s => s.Dias >= 0).Sum(s => s.SaldoActual);
            var totalVencidoOtro = listgrid.Where(s => s.Dias < 0).Sum(s => s.SaldoActual);
            // The balance before the month: what the earlier months' documents still owed (their rows in total).
            e.SaldoAnterior = total.Sum(s => s.SaldoAnterior);
            e.VencidoTotal = totalVencidoGlobal;
            e.PorVencerTotal = totalVencidoOtro;

            // saldoActual1 is the running balance of the third pass.
            decimal saldoActual1 = 0.00m;
            decimal saldoAnterior = e.SaldoAnterior;

            // The printed list starts with the carry-forward rows, whose amounts are zero and
            // whose SaldoAnterior holds the balance.
            for (int x = 0; x < total.Count; x++) {
                totalImprimir.Add(total[x]);
            }

            // Third pass over the raw query rows in query order, with the first pass's
            // affected-document fallback already applied; only statement-month rows are kept.
            for (int x = 0; x < consulta.Count; x++) {
                var eaux = new Auxiliar {
                    IdMovimientoDetalle = long.Parse(((object[])consulta[x])[14].ToString())
                };
                eaux.ClaveCuenta = ((object[])consulta[x])[0].ToString();
                eaux.NombreCuenta = ((object[])consulta[x])[1].ToString();
                eaux.Cuenta = eaux.ClaveCuenta + " " + eaux.NombreCuenta;
                eaux.ClaveConcepto = ((object[])consulta[x])[2].ToString();
                eaux.NombreConcepto = ((object[])consulta[x])[tipoPan == 1 ? 17 : 18].ToString();
                eaux.Concepto = eaux.ClaveConcepto + " " + eaux.NombreConcepto;
                eaux.FechaEmision = (DateTime)((object[])consulta[x])[4];
                eaux.NombreMes = obtenerNombreMes(((DateTime)((object[])consulta[x])[4]).Month);
                eaux.Mes = ((DateTime)((object[])consulta[x])[4]).Month;
                eaux.SerieFolio = (((object[])consulta[x])[5] == null ? "" : ((object[])consulta[x])[5].ToString()) + ((object[])consulta[x])[6].ToString() + (((object[])consulta[x])[tipoPan == 1 ? 22 : 20] == null ? "" : "C");
                eaux.Serie = (((object[])consulta[x])[5] == null ? "" : ((object[])consulta[x])[5].ToString());
                eaux.Folio = int.Parse(((object[])consulta[x])[6].ToString());
                eaux.SerieFolioAfecta = (((object[])consulta[x])[7] == null ? "" : ((object[])consulta[x])[7].ToString()) + (((object[])consulta[x])[8] != null ? ((object[])consulta[x])[8].ToString() : "");
                eaux.SerieFolioOrden = eaux.SerieFolioAfecta == "" ? eaux.SerieFolio : eaux.SerieFolioAfecta;
                eaux.TipoConceptoClave = int.Parse(((object[])consulta[x])[tipoPan == 1 ? 18 : 19].ToString());
                if (((object[])consulta[x])[9] != null) {
                    eaux.FechaVencimiento = (DateTime)((object[])consulta[x])[9];
                } else {
                    eaux.FechaVencimiento = (DateTime)((object[])consulta[x])[4];
                }
                if (((object[])consulta[x])[tipoPan == 1 ? 22 : 20] != null) {
                    eaux.FechaCancelacion = (DateTime)((object[])consulta[x])[tipoPan == 1 ? 22 : 20];
                }
                var abonosRelacionados = 0.00m;
                var abonosPosteriores = 0.00m;
                if (((object[])consulta[x]).Length == 23) {
                    if (((object[])consulta[x])[20] != null) abonosRelacionados = decimal.Parse(((object[])consulta[x])[20].ToString());
                    if (((object[])consulta[x])[19] != null) abonosPosteriores = decimal.Parse(((object[])consulta[x])[19].ToString());
                }
                eaux.CargoAbono = ((object[])consulta[x])[10].ToString();
                // A null amount leaves ImporteMovimiento at its default value here.
                if (((object[])consulta[x])[11] != null) {
                    eaux.ImporteMovimiento = decimal.Parse(((object[])consulta[x])[11].ToString());
                }
                eaux.Referencia = ((object[])consulta[x])[12] != null ? ((object[])consulta[x])[12].ToString() : "";
                eaux.Automatico = ((object[])consulta[x])[13] == null ? "" : (bool)((object[])consulta[x])[13] ? "*" : "";
                if (!string.IsNullOrEmpty(eaux.SerieFolioAfecta)) {
                    if (eaux.SerieFolioAfecta == "0") {
                        eaux.SerieFolioAfecta = string.Empty;
                    }
                }
                eaux.Poliza = string.Format("{0} {1}", ((object[])consulta[x])[15].ToString(), ((object[])consulta[x])[16].ToString());
                if (((object[])consulta[x]).Length > 21) {
                    if (((object[])consulta[x])[21] != null) {
                        eaux.Poliza = ((object[])consulta[x])[21].ToString();
                    }
                }
                if (tipoPan != 1) {
                    eaux.FacturaProveedor = ((object[])consulta[x])[17] != null ? ((object[])consulta[x])[17].ToString() : "";
                }
                // Paying row: in annual mode its amount always counts; in monthly mode it stays
                // zero when dated before the month number and not cancelled in that month or
                // later.
                if (eaux.CargoAbono == (tipoPan == 1 ? "A" : "C")) {
                    diferenciaVencido = diferenciaDias(eaux.FechaVencimiento, fechaCorte);
                    if (anualizado) {
                        if (tipoPan == 1) {
                            eaux.ImporteAbono = eaux.ImporteMovimiento;
                        } else {
                            eaux.ImporteCargo = eaux.ImporteMovimiento;
                        }
                    } else {
                        if (!(eaux.FechaEmision.Month < mes && !(eaux.FechaCancelacion != null && ((DateTime)eaux.FechaCancelacion).Month >= mes))) {
                            if (tipoPan == 1) {
                                eaux.ImporteAbono = eaux.ImporteMovimiento;
                                if (eaux.ClaveConcepto == "140" && eaux.FechaCancelacion != null) {
                                    eaux.ImporteAbono = eaux.ImporteAbono * -1;
                                }
                            } else {
                                eaux.ImporteCargo = eaux.ImporteMovimiento;
                            }
                        }
                    }

                    // Dias is set when the next raw row is on the opening side or this is the last
                    // row; SaldoActual is left for the running pass below.
                    if (consulta.Count > (x + 1)) {

                        if (((object[])consulta[x + 1])[10].ToString() == (tipoPan == 2 ? "A" : "C")) {
                            eaux.Dias = diferenciaVencido;
                        }
                    } else if (consulta.Count == (x + 1)) {
                        eaux.Dias = diferenciaVencido;
                    }
                } else {
                    // Opening row: days are taken from the due date before FechaVencimiento is
                    // replaced by the emission date.
                    diferenciaVencido = diferenciaDias(eaux.FechaVencimiento, fechaCorte);
                    eaux.FechaVencimiento = eaux.FechaEmision;
                    eaux.Automatico = "";
                    if (tipoPan == 1) {
                        eaux.ImporteCargo = eaux.ImporteMovimiento;
                    } else {
                        eaux.ImporteAbono = eaux.ImporteMovimiento;
                    }
                }
                // Same Diferencia adjustment as in the first pass.
                if (tipoPan == 1)
                    if (((object[])consulta[x])[20] != null) {
                        if (abonosRelacionados > 0.00m) {
                            if (abonosPosteriores != 0.00m) {
                                if (abonosRelacionados > eaux.ImporteAbono) {
                                    if (eaux.ImporteMovimiento == eaux.ImporteAbono) eaux.ImporteMovimiento = eaux.ImporteMovimiento + abonosPosteriores;
                                    eaux.ImporteAbono = eaux.ImporteAbono + abonosPosteriores;
                                } else {
                                    if (eaux.ImporteMovimiento == eaux.ImporteAbono) eaux.ImporteMovimiento = eaux.ImporteMovimiento - abonosPosteriores;
                                    eaux.ImporteAbono = eaux.ImporteAbono - abonosPosteriores;
                                }
                            }
                        }
                    }

                // With chkNotasCredito, concept type 140 rows become charges: the abono moves to
                // ImporteCargo with its sign flipped and ImporteMovimiento flips too, e.g. an
                // abono of 50 becomes a cargo of -50.
                if (chkNotasCredito) {
                    if (eaux.TipoConceptoClave == 140) {
                        eaux.CargoAbono = "C";
                        eaux.ImporteCargo = (eaux.ImporteAbono * -1);
                        eaux.ImporteAbono = 0.0m;
                        eaux.ImporteMovimiento *= -1;
                    }
                }

                // Only movements issued in the statement month and year are printed, and a
                // cancelled one only when it was cancelled in that same month and year.
                if (eaux.FechaEmision.Month == mes && eaux.FechaEmision.Year == anio && (eaux.FechaCancelacion == null || (((DateTime)eaux.FechaCancelacion).Month == mes && ((DateTime)eaux.FechaCancelacion).Year == anio))) {
                    totalImprimir.Add(eaux);
                }
            }

            // The second OrderBy becomes the main key and, because LINQ ordering is stable, the
            // first only breaks ties: customers sort by SerieFolioOrden descending then C before
            // A, suppliers by SerieFolio then A before C.
            if (tipoPan == 2) {
                totalImprimir = totalImprimir.OrderBy(p => p.CargoAbono).OrderBy(p => p.SerieFolio).Cast<Auxiliar>().ToList();
            } else {
                totalImprimir = totalImprimir.OrderByDescending(p => p.CargoAbono).OrderByDescending(p => p.SerieFolioOrden).Cast<Auxiliar>().ToList();
            }

            // An opening row adds its charge (ImporteCargo for customers, ImporteAbono for
            // suppliers), or its SaldoAnterior when that amount is zero as on carry-forward rows;
            // the sum restarts when the affected document differs from the previous row's.
            for (int x = 0; x < totalImprimir.Count; x++) {
                if (totalImprimir[x].CargoAbono == (tipoPan == 2 ? "A" : "C")) {
                    if (x > 0) {
                        if (totalImprimir[x - 1].SerieFolioAfecta == totalImprimir[x].SerieFolioAfecta) {
                            saldoActual1 += (tipoPan == 2 ? totalImprimir[x].ImporteAbono : totalImprimir[x].ImporteCargo) ==
                                            0.00m
                                                ? totalImprimir[x].SaldoAnterior
                                                : tipoPan == 2 ? totalImprimir[x].ImporteAbono : totalImprimir[x].ImporteCargo;
                        } else {
                            saldoActual1 =
                                (tipoPan == 2 ? totalImprimir[x].ImporteAbono : totalImprimir[x].ImporteCargo) == 0.00m
                                    ? totalImprimir[x].SaldoAnterior
                                    : tipoPan == 2 ? totalImprimir[x].ImporteAbono : totalImprimir[x].ImporteCargo;
                        }
                    } else {
                        saldoActual1 = (tipoPan == 2 ? totalImprimir[x].ImporteAbono : totalImprimir[x].ImporteCargo) == 0.00m
                            ? totalImprimir[x].SaldoAnterior
                            : tipoPan == 2 ? totalImprimir[x].ImporteAbono : totalImprimir[x].ImporteCargo;
                    }
                    // SaldoActual is written only where a document's run ends: before an opening
                    // row of another document, or at the end of the list.
                    if (totalImprimir.Count > (x + 1)) {
                        if (totalImprimir[x + 1].CargoAbono == (tipoPan == 2 ? "A" : "C") && totalImprimir[x].SerieFolioAfecta != totalImprimir[x + 1].SerieFolioAfecta) {
                            totalImprimir[x].SaldoActual = saldoActual1;
                        }
                    } else {
                        totalImprimir[x].SaldoActual = saldoActual1;
                    }
                } else {
                    // Paying rows subtract their amount. E.g. a carry-forward row of 700 followed
                    // by a March abono of 200 gives 700 then 500, stored on the abono row.
                    saldoActual1 = saldoActual1 - (tipoPan == 2 ? totalImprimir[x].ImporteCargo : totalImprimir[x].ImporteAbono);
                    if (totalImprimir.Count > (x + 1)) {
                        if (totalImprimir[x + 1].CargoAbono == (tipoPan == 2 ? "A" : "C")) {
                            totalImprimir[x].SaldoActual = saldoActual1;
                        }
                    } else {
                        totalImprimir[x].SaldoActual = saldoActual1;
                    }
                }
            }
            if (tipoPan == 2) {
                totalImprimir = totalImprimir.OrderBy(p => p.SerieFolio).ThenBy(p => p.CargoAbono).ThenBy(p => p.FechaEmision).Cast<Auxiliar>().ToList();
            } else {
                if (ordenado == 1) {
                    totalImprimir = totalImprimir.OrderBy(p => p.SerieFolioOrden).ThenByDescending(p => p.CargoAbono).ThenBy(p => p.FechaEmision).Cast<Auxiliar>().ToList();
                } else totalImprimir = totalImprimir.OrderBy(p => p.FechaEmision).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenByDescending(p => p.CargoAbono).Cast<Auxiliar>().ToList();
            }
            // Aging buckets over listgrid by Dias, filled in pairs: PorVencer1 up to 0, Vencido1 1
            // to 30, PorVencer2 31 to 60, Vencido2 61 to 90, PorVencer3 91 to 120, Vencido3 121 to
            // 150, PorVencer4 151 to 180, Vencido4 above 180.
            if (totalVencidoVencer == 1) {
                for (int x = 1; x <= 4; x++) {
                    switch (x) {
                        case 1:
                            e.PorVencer1 = listgrid.Where(s => s.Dias <= 0).Sum(s => s.SaldoActual);
                            e.Vencido1 = listgrid.Where(s => s.Dias > 0 && s.Dias <= 30).Sum(s => s.SaldoActual);
                            break;
                        case 2:
                            e.PorVencer2 = listgrid.Where(s => s.Dias > 30 && s.Dias <= 60).Sum(s => s.SaldoActual);
                            e.Vencido2 = listgrid.Where(s => s.Dias > 60 && s.Dias <= 90).Sum(s => s.SaldoActual);
                            break;
                        case 3:
                            e.PorVencer3 = listgrid.Where(s => s.Dias > 90 && s.Dias <= 120).Sum(s => s.SaldoActual);
                            e.Vencido3 = listgrid.Where(s => s.Dias > 120 && s.Dias <= 150).Sum(s => s.SaldoActual);
                            break;
                        case 4:
                            e.PorVencer4 = listgrid.Where(s => s.Dias > 150 && s.Dias <= 180).Sum(s => s.SaldoActual);
                            e.Vencido4 = listgrid.Where(s => s.Dias > 180).Sum(s => s.SaldoActual);
                            break;
                    }
                }
            }
            // FechaUltimoCargo and FechaUltimoAbono are assigned only when some printed row has
            // that letter, using literal C and A for both kinds; otherwise the locals fall back to
            // the current time and the fields are untouched.
            var fechaUltimoCargo = totalImprimir.Where(s => s.CargoAbono == "C").OrderByDescending(s => s.FechaEmision).ToList().Count == 0 ? DateTime.Now : (e.FechaUltimoCargo = totalImprimir.Where(s => s.CargoAbono == "C").OrderByDescending(s => s.FechaEmision).ToList()[0].FechaEmision);
            var fechaUltimoAbono = totalImprimir.Where(s => s.CargoAbono == "A").OrderByDescending(s => s.FechaEmision).ToList().Count == 0 ? DateTime.Now : (e.FechaUltimoAbono = totalImprimir.Where(s => s.CargoAbono == "A").OrderByDescending(s => s.FechaEmision).ToList()[0].FechaEmision);

            // Cargos sums ImporteCargo over opening-side rows and Abonos sums ImporteAbono over
            // paying-side rows; carry-forward rows add nothing because their amounts were zeroed.
            e.Cargos = totalImprimir.Where(s => s.CargoAbono == (tipoPan == 1 ? "C" : "A")).Sum(s => s.ImporteCargo);
            e.Abonos = totalImprimir.Where(s => s.CargoAbono == (tipoPan == 1 ? "A" : "C")).Sum(s => s.ImporteAbono);
            // For customers cargos raise the balance; for suppliers the signs swap. E.g.
            // SaldoAnterior 700, Cargos 0, Abonos 200 gives 500.
            if (tipoPan == 1) {
                e.SaldoActual = e.SaldoAnterior + e.Cargos - e.Abonos;
            } else {
                e.SaldoActual = e.SaldoAnterior - e.Cargos + e.Abonos;
            }

            // Available credit is given in thousands, rounded to a whole number: a limit of 50000
            // and a balance of 12400 give 37.6, formatted as "38" and parsed back to 38.
            e.CreditoDisponible = decimal.Parse(((e.LimiteCredito - e.SaldoActual) != 0
                ? ((e.LimiteCredito - e.SaldoActual) / (decimal)1000)
                : (decimal)0).ToString("0"));
            // The returned list is in date order, then series, number, and C before A.
            totalImprimir = totalImprimir.OrderBy(p => p.FechaEmision).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ThenByDescending(p => p.CargoAbono).Cast<Auxiliar>().ToList();

            e.Auxiliar = totalImprimir;
            estadodeCuenta.Add(e);
            return estadodeCuenta;
        }
    }
}
