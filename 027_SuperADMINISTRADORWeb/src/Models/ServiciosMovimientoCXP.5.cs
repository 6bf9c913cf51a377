/*
 * Turns positional row arrays into accounts-payable movement details, loads a movement by policy
 * type and number with a flag for linked cheques, and builds a supplier document history with
 * running balances. Each row is an Array read by fixed index, so callers must keep the same column
 * order. GetListDetail reloads the concept and currency through services from the Spring context.
 * GetListDetailSL builds light objects that carry only an Id, and its rows carry extra bank,
 * currency and tax columns at different positions. ObtenerHistoricoComprobantes runs in ordered
 * passes over one list: it drops duplicates, labels rows, appends clones for cancellations,
 * computes running balances, and then sets day counts and overdue flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.View;
using log4net;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, Int32>, IServiciosMovimientoCXP
    {
        #region Convertir Nuevos MovimientoDetalle a Detalle

        /// <summary>
        /// Builds one detail per element of listArray. Each element must itself be an Array holding
        /// at least 16 items; indexes 0, 1 and 2 are read as account, supplier and concept. The
        /// service objects are looked up once per call, and the currency is fetched once for every
        /// row when idMoneda is positive.
        /// </summary>
        public List<MovimientoCXPDetalle> GetListDetail(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosUsuario sUsu = (IServiciosUsuario)context.GetObject("ServiciosUsuario");
            IServiciosConceptoCargoAbonoCuentaPorPagar sConCA = (IServiciosConceptoCargoAbonoCuentaPorPagar)context.GetObject("ServiciosConceptoCargoAbonoCuentaPorPagar");
            IServiciosMoneda sMone = (IServiciosMoneda)context.GetObject("ServiciosMoneda");

            List<MovimientoCXPDetalle> details = new List<MovimientoCXPDetalle>();
            for (int i = 0; i < listArray.Length; i++)
            {
                MovimientoCXPDetalle mov = new MovimientoCXPDetalle();
                Array row = (Array)listArray.GetValue(i);

                if (idMoneda > 0)
                {
                    mov.Moneda = sMone.FindById(idMoneda);
                }
                // tipoCambio is copied into ImpMonedaExtranjera on every row, so the default of 0
                // leaves it at zero.
                mov.ImpMonedaExtranjera = tipoCambio;

                // Non-null placeholders are set first, so a null in slot 0 or 1 still leaves an
                // empty account or supplier object rather than null.
                mov.CXP = new CuentaDeCuentaPorPagar();
                mov.Proveedor = new ProveedorDTO();
                mov.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar();

                // Each slot is cast before the null test, so a value of any other type throws
                // InvalidCastException.
                if ((CuentaDeCuentaPorPagar)row.GetValue(0) != null)
                {
                    mov.CXP = (CuentaDeCuentaPorPagar)row.GetValue(0);
                }
                if ((ProveedorDTO)row.GetValue(1) != null)
                {
                    mov.Proveedor = (ProveedorDTO)row.GetValue(1);
                }
                mov.ConceptoCargoAbonoCXP = (ConceptoCargoAbonoCuentaPorPagar)row.GetValue(2);
                // Reloads the concept by the Id of the object in slot 2, so slot 2 must hold a
                // concept; a null there throws at .Id.
                mov.ConceptoCargoAbonoCXP = sConCA.FindById(mov.ConceptoCargoAbonoCXP.Id);

                // A concept Clave above 100 makes the row an abono ("A"); 100 or below makes it a
                // cargo ("C"). The amount in slot 8 goes only to the matching side, and the other
                // side is set to zero.
                if (mov.ConceptoCargoAbonoCXP.Clave > 100)
                {
                    mov.CargoAbono = "A";
                    if (Convert.ToDecimal(row.GetValue(8)) == 0)
                    {
                        mov.ImporteAbono = 0;
                    }
                    else
                    {
                        // Formatting with "#,##0.00" and parsing it back rounds the amount to two
                        // decimals in the current culture, e.g. 1234.567 gives "1,234.57" and then
                        // 1234.57.
                        mov.ImporteAbono = decimal.Parse(Convert.ToDecimal(row.GetValue(8)).ToString("#,##0.00"));
                    }
                    mov.ImporteCargo = 0;
                }
                else
                {
                    mov.CargoAbono = "C";
                    if (Convert.ToDecimal(row.GetValue(8)) == 0)
                    {
                        mov.ImporteCargo = 0;
                    }
                    else
                    {
                        mov.ImporteCargo = decimal.Parse(Convert.ToDecimal(row.GetValue(8)).ToString("#,##0.00"));
                    }
                    mov.ImporteAbono = 0;
                }
                mov.DocuSerie = row.GetValue(3) != null ? row.GetValue(3).ToString() : null;
                mov.DocuAfectaSerie = row.GetValue(6) != null ? row.GetValue(6).ToString() : null;

                //Si se le esta pasando un num vacio, le pasara la cantidad 0 y no hara ninguna operacion
                if (Convert.ToInt64(row.GetValue(4)) != 0)
                {
                    mov.DocuNumero = Convert.ToInt64(row.GetValue(4));
                }

                if (tipoMovimientoManual)
                {
                    mov.MovimientoAutomatico = false;
                }
                else
                {
                    mov.MovimientoAutomatico = true;
                }


                // Slot 7 is handled like slot 4: a null or zero affected number leaves
                // DocuAfectaNumero unset.
                if (Convert.ToInt64(row.GetValue(7)) != 0) //if que valida que siempre exista una poliza afectada
                {
                    mov.DocuAfectaNumero = Convert.ToInt64(row.GetValue(7));
                }

                // A null or zero payment count becomes 1, e.g. slot 9 = 0 gives NumPagos 1, and
                // slot 9 = 3 gives 3.
                mov.NumPagos = Convert.ToInt32(row.GetValue(9)).Equals(0) ? 1 : Convert.ToInt32(row.GetValue(9));

                if ((row.GetValue(10)) != null)
                {
                    mov.FechaVencimiento = Convert.ToDateTime(row.GetValue(10));
                }
                else
                {
                    mov.FechaVencimiento = null;
                }
                // Slots 11, 14 and 15 are read without a null check; Convert.ToDecimal turns null
                // into 0.
                mov.ImportePagar = Convert.ToDecimal(row.GetValue(11));
                mov.ImporteAbonado = Convert.ToDecimal(row.GetValue(14));
                mov.PorcProntoPago = Convert.ToDecimal(row.GetValue(15));

                // Rows of length 13 and all automatic movements read slot 12 as the purchase
                // detail and slot 13 as the supplier invoice, with Orden 0. Manual rows of any
                // other length read slot 12 as the existing detail Id and slot 13 as its order.
                if (row.Length == 13 || !tipoMovimientoManual)
                {
                    mov.Compra = (CompraCXPDetalle)row.GetValue(12);
                    if (row.GetValue(13) != null)
                    {
                        // The invoice text is set only when slot 13 is non-null, so otherwise
                        // FacturaProveedor keeps its default.
                        mov.FacturaProveedor = string.IsNullOrEmpty(row.GetValue(13).ToString()) ? "" : row.GetValue(13).ToString();
                    }
                    mov.Orden = 0;
                }
                else
                {
                    mov.Id = Convert.ToInt64(row.GetValue(12));
                    mov.Orden = Convert.ToInt32(row.GetValue(13));
                }
                // Every detail gets the same session user, fetched by id on each pass of the loop.
                UsuarioDTO usuarioS = sUsu.FindDTOById(idUsuarioSession);
                mov.Usuario = usuarioS;

                mov.Subtotal = Convert.ToDecimal(row.GetValue(17));
                mov.Iva = Convert.ToDecimal(row.GetValue(18));

                if (row.GetValue(19) != null) mov.FormaPago = row.GetValue(19).ToString();


                // Optional tax and exchange-rate columns are read only when non-null, so a null
                // keeps the property default.
                if (row.GetValue(20) != null) mov.IvaGrabado = Convert.ToDecimal(row.GetValue(20));
                if (row.GetValue(21) != null) mov.IvaRetenido = Convert.ToDecimal(row.GetValue(21));
                if (row.GetValue(22) != null) mov.IsrRetenido = Convert.ToDecimal(row.GetValue(22));
                if (row.GetValue(23) != null) mov.Ieps = Convert.ToDecimal(row.GetValue(23));
                if (row.GetValue(24) != null) mov.SubtotalTasa0 = Convert.ToDecimal(row.GetValue(24));
                if (row.GetValue(25) != null) mov.SubtotalExento = Convert.ToDecimal(row.GetValue(25));
                if (row.GetValue(26) != null) mov.TipoCambio = Convert.ToDecimal(row.GetValue(26));

                if (row.GetValue(27) != null)
                {
                    mov.SubtotalGrabado = Convert.ToDecimal(row.GetValue(27));
                }
                // Slots 28 to 30 are read only when the row is long enough, so rows of 28 items
                // are still accepted without the CFD id or the dates.
                if (row.Length > 28)
                {
                    if (row.GetValue(28) != null)
                    {
                        mov.IdCFD = Convert.ToInt64(row.GetValue(28));
                    }
                }

                if (row.Length > 29)
                {
                    if (row.GetValue(29) != null)
                    {
                        mov.FechaEmisionProveedor = Convert.ToDateTime(row.GetValue(29));
                    }
                }

                if (row.Length > 30)
                {
                    if (row.GetValue(30) != null)
                    {
                        mov.FechaProntoPago = Convert.ToDateTime(row.GetValue(30));
                    }
                }

                details.Add(mov);
            }
            return details;
        }

        #endregion

        /// <summary>
        /// Gets the movement for a company, branch, policy type, date and optional number from the
        /// DAO. For each detail it then checks tblChequeDetalle so callers can tell which details
        /// already have a cheque. It returns null when the DAO finds nothing.
        /// </summary>
        public MovimientoCXP BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos bd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The cheque lookups run on the transaction currently open for the active database, so
            // they see rows written earlier in that same transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            MovimientoCXP movimiento = _DAO.ObtenerMovimientosCXPPorPoliza(idEmpresa, idSucursal, idTipoPoliza, fecha, numero);
            if (movimiento != null)
            {
                if (movimiento.MovimientosCXPDetalles != null)
                {
                    long result;
                    foreach (MovimientoCXPDetalle moviDetaa in movimiento.MovimientosCXPDetalles)
                    {
                        // isnull(...,0) makes the scalar 0 when no cheque detail points at this
                        // movement detail, so TieneCheque is true only for a positive cheque
                        // detail id.
                        result = Convert.ToInt64(bd.ExecuteScalar(transaction, "select isnull((select top 1 id from tblChequeDetalle where idMovimientoCXPDetalle =" + moviDetaa.Id + "),0)"));
                        moviDetaa.TieneCheque = result > 0;
                    }
                }
            }
            return movimiento;
        }

        /// <summary>
        /// Reads the history rows for the given filter and connection, then turns them into display
        /// rows with labels, colours, running balances and overdue flags. A null DataTable yields
        /// an empty list.
        /// </summary>
        public IList<HistoricoPagoCXP> ObtenerHistoricoComprobantes(string where, string conn)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos bd = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");


            IList<HistoricoPagoCXP> pagos = new List<HistoricoPagoCXP>();
            IList<HistoricoPagoCXP> pagosUnidos = new List<HistoricoPagoCXP>();

            DataTable dt = bd.ObtenerHistoricoComprobantesCXP(where, conn);

            if (dt != null)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Columns are mapped by position. Columns 1, 2, 5, 11, 13 and 15 are cast
                    // directly, so a DBNull or another numeric type there throws. Nullable dates
                    // and amounts map DBNull to null or 0.
                    pagos.Add(new HistoricoPagoCXP
                    {
                        Serie = dr[0].ToString(),
                        Folio = (long)dr[1],
                        ProveedorClave = (int)dr[2],
                        NombreProveedor = dr[3].ToString(),
                        CargoAbono = dr[4].ToString(),
                        Emision = (DateTime)dr[5],
                        Cancelacion = string.IsNullOrEmpty(dr[6].ToString()) ? (DateTime?)null : (dr[6] == DBNull.Value ? (DateTime?)null : (DateTime)dr[6]),
                        Vencimiento = dr[7] == DBNull.Value ? (DateTime?)null : (DateTime)dr[7],
                        Concepto = dr[8].ToString(),
                        ImporteCargo = dr[9] == DBNull.Value ? 0 : (decimal)dr[9],
                        ImporteAbono = dr[10] == DBNull.Value ? 0 : (decimal)dr[10],
                        FechaMovimiento = (DateTime)dr[11],
                        DocuAfectaSerie = dr[12].ToString(),
                        DocuAfectaNumero = (long)dr[13],
                        DiasDiferencia = dr[14] == DBNull.Value ? 0 : ((DateTime)dr[14] - (DateTime)dr[7]).Days,
                        Id = (long)dr[15],
                        FacturaProveedor = dr[16].ToString(),
                    });
                }
            }

            // Keeps the first row for each Serie, Folio and supplier invoice. Only abono rows are
            // dropped as duplicates; cargo rows are always kept, even when repeated.
            foreach (var row in pagos)
            {
                if (pagosUnidos.Count(p => p.Serie == row.Serie && p.Folio == row.Folio && row.FacturaProveedor == p.FacturaProveedor && row.CargoAbono == "A") == 0)
                {
                    pagosUnidos.Add(row);
                }
            }

            pagos = pagosUnidos;
            IList<HistoricoPagoCXP> resultado = new List<HistoricoPagoCXP>();
            // residuoC carries the amount of the last active abono row forward to the cargo rows
            // that follow it in list order.
            decimal residuoC = 0;
            string Factura = "";

            foreach (HistoricoPagoCXP hist in pagos)
            {
                // An active abono row starts a balance: its Saldo and the carried residual both
                // become its ImporteCargo, and it is marked to add.
                if (hist.CargoAbono == "A" && hist.Cancelacion == null)
                {
                    hist.Saldo = hist.ImporteCargo;
                    residuoC = hist.ImporteCargo;
                    hist.Suma = true;
                    hist.Resta = false;
                }
                else if (hist.CargoAbono == "A" && hist.Cancelacion != null)
                {
                    // Emission and cancellation on the same calendar day with zero cargo relabels
                    // the row in red with the date, e.g. "05/ENE/24" after the dots are removed
                    // and the text is upper-cased. It also zeroes the carried residual.
                    if (hist.Cancelacion.Value.ToString("yyyyMMdd").Equals(hist.Emision.ToString("yyyyMMdd")) && hist.ImporteCargo == 0)
                    {
                        hist.Concepto = string.Format("Emitido y cancelado mísmo día {0}", hist.Cancelacion.Value.ToString("dd/MMM/yy").Replace(".", "").ToUpper());
                        hist.PintarRojo = true;
                        hist.Resta = true;
                        hist.Suma = false;
                        hist.ImporteCargo = 0;
                        hist.Saldo = 0;
                        residuoC = 0;
                        Factura = hist.DocuAfectaNumero > 0 ? hist.DocuAfectaSerie + hist.DocuAfectaNumero : hist.Serie + hist.Folio.ToString();
                    }
                    else
                    {
                        if (hist.Cancelacion != null)
                        {
                            // A cancelled abono that still has a positive cargo keeps adding its
                            // amount; otherwise it is shown in red as a cancellation with zero
                            // balance.
                            if (hist.ImporteCargo > 0)
                            {
                                hist.Saldo = hist.ImporteCargo;
                                hist.Suma = true;
                                hist.Resta = false;
                            }
                            else
                            {
                                hist.Suma = false;
                                hist.Resta = true;
                                hist.Concepto = string.Format("Cancelado rojo {0}", hist.Cancelacion.Value.ToString("dd/MMM/yy").Replace(".", "").ToUpper());
                                hist.PintarRojo = true;
                                hist.Saldo = 0;
                            }
                        }
                    }                    
                }

                if (hist.CargoAbono == "C")
                {
                    // A cargo row that affects a different folio gets its own serie and folio
                    // appended to the concept.
                    if (hist.DocuAfectaNumero != hist.Folio)
                    {
                        hist.Concepto += " [" + hist.Serie + hist.Folio + "]";
                        hist.Suma = false;
                        hist.Resta = true;
                    }
                    if (hist.Cancelacion != null)
                    {
                        // Same-day cancellation with zero cargo keeps the row and marks it in red
                        // as cancelled on the same day.
                        if (hist.Cancelacion.Value.ToString("yyyyMMdd").Equals(hist.Emision.ToString("yyyyMMdd")) && hist.ImporteCargo == 0)
                        {
                            hist.Concepto += " - Cancelado mísmo día [" + hist.Cancelacion.Value.ToString("dd/MMM/yy").Replace(".", "").ToUpper() + "]";
                            hist.PintarRojo = true;
                            hist.Suma = true;
                            hist.Resta = false;
                        }
                        else if (hist.ImporteAbono < 0)
                        {
                            hist.Concepto += " - Cancelado";
                            // Adding 0.00001 makes a zero residual positive, so the residual
                            // branch below runs for this row; an existing residual grows by the
                            // same tiny amount.
                            residuoC = residuoC + decimal.Parse(".00001");
                            hist.PintarRojo = true;
                            hist.Suma = true;
                            hist.Resta = false;
                        }
                        else if (hist.DocuAfectaNumero != hist.Folio)
                        {
                            // For a cancelled cargo that affects another folio, a clone dated at
                            // the cancellation is added as an extra adding row. The original row
                            // stays in place.
                            HistoricoPagoCXP hist2;

                            hist2 = (HistoricoPagoCXP)hist.Clone();
                            hist2.FechaMovimiento = hist2.Cancelacion.Value;
                            hist2.Concepto = string.Format(" [{0}{1}] cancelada el {2}", hist.Serie, hist.Folio, hist2.Cancelacion.Value.ToString("yyyyMMdd"));
                            hist2.Saldo = hist2.Saldo + hist2.ImporteAbono;
                            hist2.Suma = true;
                            hist2.Resta = false;
                            resultado.Add(hist2);
                        }
                    }
                    // Both branches mark every cargo row to subtract. With a carried residual,
                    // e.g. residual 1000 and abono 300, the row's Saldo becomes 700 and 700 is
                    // carried forward.
                    if (residuoC > 0)
                    {
                        hist.Suma = false;
                        hist.Resta = true;
                        hist.Saldo = residuoC - hist.ImporteAbono;
                        residuoC = residuoC - hist.ImporteAbono;
                    }
                    else
                    {
                        hist.Suma = false;
                        hist.Resta = true;
                    }
                }
            }

            // Union appends the cancellation clones after all the original rows, not next to their
            // source rows, and drops any item that the default equality treats as already present.
            pagos = pagos.Union(resultado).Cast<HistoricoPagoCXP>().ToList();

            decimal saldito = 0;
            string serieAnterior = "";
            long folioAnterior = 0;
            string facturita = "";
            // The "previous row" trackers start from the first row, so the first row never
            // triggers a reset by itself.
            if (pagos.Count > 0)
            {
                serieAnterior = pagos[0].Serie;
                folioAnterior = pagos[0].Folio;
                facturita = pagos[0].FacturaProveedor;
            }
            for (int i = 0; i < pagos.Count; i++)
            {
                // The running balance restarts at zero whenever serie, folio or supplier invoice
                // differ from the previous row, and on every cancelled row.
                if ((serieAnterior != pagos[i].Serie) || folioAnterior != pagos[i].Folio || facturita != pagos[i].FacturaProveedor || pagos[i].Cancelacion != null)
                {
                    saldito = 0;
                }
                if (pagos[i].Suma)
                {
                    // A restarted balance adds the previous row's Saldo, which this loop has
                    // already rewritten, to this row's amount. For example, a previous Saldo of
                    // 700 and an amount of 200 give 900.
                    if (saldito == 0)
                    {
                        saldito = pagos[i].ImporteMovimiento;
                        if (i != 0)
                        {
                            saldito += pagos[i - 1].Saldo;
                        }
                    }
                    else
                    {
                        saldito += pagos[i].ImporteMovimiento;
                    }
                }
                else if (pagos[i].Resta)
                {
                    // Subtraction always uses the absolute amount, so -300 and 300 both lower the
                    // balance by 300.
                    saldito -= pagos[i].ImporteMovimiento < 0 ? pagos[i].ImporteMovimiento * -1 : pagos[i].ImporteMovimiento;
                }

                pagos[i].Saldo = saldito;

                serieAnterior = pagos[i].Serie;
                folioAnterior = pagos[i].Folio;
                facturita = pagos[i].FacturaProveedor;
            }

            foreach (HistoricoPagoCXP hist in pagos)
            {
                // A fully paid abono (Saldo 0) gets the number of days from the Emision of the
                // first active cargo with the same serie and folio to its own movement date.
                if (hist.CargoAbono == "A" && hist.Saldo == 0)
                {
                    var fecha = pagos.Where(P => P.Serie == hist.Serie && P.Folio == hist.Folio && P.CargoAbono == "C" && P.Cancelacion == null).FirstOrDefault();
                    if (fecha != null)
                    {
                        var fechaPagoCompleto = fecha.Emision;
                        hist.DiasTotales = (hist.FechaMovimiento - fechaPagoCompleto).Days;
                    }
                }
                else if (hist.CargoAbono == "C" && hist.Cancelacion == null)
                {
                    // An active cargo is overdue when the active abonos of its serie and folio add
                    // up to less than its cargo and its due date is before today's local date.
                    var abonosCuenta = pagos.Where(P => P.Serie == hist.Serie && P.Folio == hist.Folio && P.CargoAbono == "A" && P.Cancelacion == null).Sum(P => P.ImporteAbono);
                    if (abonosCuenta < hist.ImporteCargo)
                    {
                        if (hist.Vencimiento.HasValue && DateTime.Today > hist.Vencimiento.Value)
                        {
                            hist.Atrasado = true;
                        }
                    }
                }
            }
            return pagos;
        }

        /// <summary>
        /// Builds details like GetListDetail, but without reloading the concept or currency. It
        /// keeps the amount in slot 8 unrounded and reads bank, currency and taxes from later
        /// columns. Only the user service is fetched from the Spring context.
        /// </summary>
        public List<MovimientoCXPDetalle> GetListDetailSL(Array listArray, bool tipoMovimientoManual, int idUsuarioSession, int idMoneda = 0, decimal tipoCambio = 0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosUsuario sUsu = (IServiciosUsuario)context.GetObject("ServiciosUsuario");

            List<MovimientoCXPDetalle> details = new List<MovimientoCXPDetalle>();
            for (int i = 0; i < listArray.Length; i++)
            {
                MovimientoCXPDetalle mov = new MovimientoCXPDetalle();
                Array row = (Array)listArray.GetValue(i);

                if (idMoneda > 0)
                {
                    // The currency carries only its Id; no lookup is made.
                    mov.Moneda = new Moneda(idMoneda);
                }
                mov.ImpMonedaExtranjera = tipoCambio;

                mov.CXP = new CuentaDeCuentaPorPagar();
                mov.Proveedor = new ProveedorDTO();
                mov.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar();

                if ((CuentaDeCuentaPorPagar)row.GetValue(0) != null)
                {
                    mov.CXP = (CuentaDeCuentaPorPagar)row.GetValue(0);
                }
                if ((ProveedorDTO)row.GetValue(1) != null)
                {
                    mov.Proveedor = (ProveedorDTO)row.GetValue(1);
                }
                // The concept is used exactly as passed, so its Clave must already be filled in; a
                // null slot 2 throws at Clave.
                mov.ConceptoCargoAbonoCXP = (ConceptoCargoAbonoCuentaPorPagar)row.GetValue(2);

                // Same rule as GetListDetail with the test reversed: Clave 100 or less makes a
                // cargo, and any higher value makes an abono.
                if (mov.ConceptoCargoAbonoCXP.Clave <= 100)
                {
                    mov.CargoAbono = "C";
                    if (Convert.ToDecimal(row.GetValue(8)) == 0)
                    {
                        mov.ImporteCargo = 0;
                    }
                    else
                    {
                        mov.ImporteCargo = Convert.ToDecimal(row.GetValue(8));
                    }
                    mov.ImporteAbono = 0;
                }
                else
                {
                    mov.CargoAbono = "A";
                    if (Convert.ToDecimal(row.GetValue(8)) == 0)
                    {
                        mov.ImporteAbono = 0;
                    }
                    else
                    {
                        mov.ImporteAbono = Convert.ToDecimal(row.GetValue(8));
                    }
                    mov.ImporteCargo = 0;
                }
                mov.DocuSerie = row.GetValue(3) != null ? row.GetValue(3).ToString() : null;
                mov.DocuAfectaSerie = row.GetValue(6) != null ? row.GetValue(6).ToString() : null;

                //Si se le esta pasando un num vacio, le pasara la cantidad 0 y no hara ninguna operacion
                if (Convert.ToInt64(row.GetValue(4)) != 0)
                {
                    mov.DocuNumero = Convert.ToInt64(row.GetValue(4));
                }

                if (tipoMovimientoManual)
                {
                    mov.MovimientoAutomatico = false;
                }
                else
                {
                    mov.MovimientoAutomatico = true;
                }


                if (Convert.ToInt64(row.GetValue(7)) != 0) //if que valida que siempre exista una poliza afectada
                {
                    mov.DocuAfectaNumero = Convert.ToInt64(row.GetValue(7));
                }

                mov.NumPagos = Convert.ToInt32(row.GetValue(9)).Equals(0) ? 1 : Convert.ToInt32(row.GetValue(9));

                if ((row.GetValue(10)) != null)
                {
                    mov.FechaVencimiento = Convert.ToDateTime(row.GetValue(10));
                }
                else
                {
                    mov.FechaVencimiento = null;
                }
                mov.ImportePagar = Convert.ToDecimal(row.GetValue(11));

                if (row.Length == 13)
                {
                    mov.Compra = (CompraCXPDetalle)row.GetValue(12);
                    mov.Orden = 0;
                }
                else
                {
                    // In this branch, slots 14, 15 and 19 to 25 are turned into text without a
                    // null check, so each must hold a value; an empty string skips the field.
                    mov.FormaPago = row.GetValue(14).ToString();
                    mov.FacturaProveedor = row.GetValue(15).ToString();

                    mov.Id = Convert.ToInt64(row.GetValue(12));
                    mov.Orden = Convert.ToInt32(row.GetValue(13));

                    // The bank object from slot 17 is copied into a new Banco that holds only its
                    // Id.
                    if (row.GetValue(17) != null) if (!string.IsNullOrEmpty(row.GetValue(17).ToString()))
                        {
                            mov.Banco = new Banco();
                            mov.Banco.Id = ((Banco)row.GetValue(17)).Id;
                        }

                    if (row.GetValue(18) != null) if (!string.IsNullOrEmpty(row.GetValue(18).ToString()))
                        {
                            // A currency in slot 18 replaces the one built from idMoneda above.
                            mov.Moneda = new Moneda();
                            mov.Moneda.Id = ((Moneda)row.GetValue(18)).Id;
                        }
                    if (!string.IsNullOrEmpty(row.GetValue(19).ToString()))
                    {
                        // Tax and exchange-rate text is parsed with decimal.Parse in the current
                        // culture, so the separators must match that culture.
                        mov.TipoCambio = decimal.Parse(row.GetValue(19).ToString());
                    }
                    if (!string.IsNullOrEmpty(row.GetValue(20).ToString()))
                    {
                        mov.SubtotalGrabado = decimal.Parse(row.GetValue(20).ToString());
                    }
                    if (!string.IsNullOrEmpty(row.GetValue(21).ToString()))
                    {
                        mov.IvaGrabado = decimal.Parse(row.GetValue(21).ToString());
                    }
                    if (!string.IsNullOrEmpty(row.GetValue(22).ToString()))
                    {
                        mov.IvaRetenido = decimal.Parse(row.GetValue(22).ToString());
                    }
                    if (!string.IsNullOrEmpty(row.GetValue(23).ToString()))
                    {
                        mov.IsrRetenido = decimal.Parse(row.GetValue(23).ToString());
                    }
                    if (!string.IsNullOrEmpty(row.GetValue(24).ToString()))
                    {
                        mov.SubtotalTasa0 = decimal.Parse(row.GetValue(24).ToString());
                    }
                    if (!string.IsNullOrEmpty(row.GetValue(25).ToString()))
                    {
                        mov.SubtotalExento = decimal.Parse(row.GetValue(25).ToString());
                    }
                }
                UsuarioDTO usuarioS = sUsu.FindDTOById(idUsuarioSession);
                mov.Usuario = usuarioS;
                // NumRel is read from slot 16 for every row, whichever branch was taken above.
                mov.NumRel = Convert.ToInt32(row.GetValue(16));

                details.Add(mov);
            }
            return details;
        }
    }
}
