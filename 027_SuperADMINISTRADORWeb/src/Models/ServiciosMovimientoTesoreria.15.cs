/*
 * Answers the treasury screens' reads and saves through the current NHibernate transaction's SQL
 * connection: a movement by id or by its number in a month or year, a bank statement parsed from
 * an uploaded Excel sheet, and the bank reconciliation's two sheets.
 * GuardarMovimientosEstadoCuentaConciliacion runs our sheet, then the bank's, then the marks of
 * earlier open rows; each sheet upserts its rows and then deletes the unreconciled rows of the
 * period it no longer lists. DecodificarMovimientos and ADecimal turn the client's Base64 JSON
 * lists and formatted amounts into values. GD builds one DIOT line of a supplier movement, appends
 * it to the caller's list and returns its literal INSERT text for a batch.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using ClosedXML.Excel;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The members of IServiciosMovimientoTesoreria (and the helpers its other pieces call) that the
    /// treasury controllers reach and no other piece of the class holds: the movement read by id or by
    /// number, the bank statement read from Excel, the saving of the bank reconciliation sheets and the
    /// DIOT lines of generarDiot.
    /// </summary>
    public partial class ServiciosMovimientoTesoreria
    {
        /// <summary>
        /// The treasury movement with that Id, with its detail lines.
        /// </summary>
        public MovimientoTesoreria ObtenerRegistroMovimientoTesoreriaPorId(int idMov)
        {
            return _DAO.FindById(idMov);
        }

        /// <summary>
        /// The treasury movement with that number (clave) of the voucher type, company and branch in
        /// the month (tipoEnumeracion 1, monthly numbering) or the year (any other value) of anio/mes;
        /// an empty movement (Id 0) when there is none, as ObtenerUltimoRegistroMovimientoTesoreria.
        /// </summary>
        public MovimientoTesoreria ObtenerRegistroMovimientoTesoreriaPorClave(int idEmpresa, int idSucursal, int idTipoPoliza,
            int anio, int mes, int tipoEnumeracion, int numero, DateTime fecha)
        {
            // The command must run on this transaction's connection and carry the transaction,
            // since ADO.NET rejects a command without it while the connection has a pending local
            // transaction; it also sees rows the same transaction has written but not committed.
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // isnull(min(...),0) turns "no row" into 0; if several rows share the number, the
            // lowest id wins.
            string sql = "select isnull(min(mt.id),0) from tblMovimientosTesoreria mt where mt.idEmpresa = @idEmpresa and mt.idSucursal = @idSucursal" +
                         " and mt.idTipoPoliza = @idTipoPoliza and mt.clave = @clave and year(mt.fecha) = @anio" +
                         (tipoEnumeracion == 1 ? " and month(mt.fecha) = @mes" : "");
            // The month filter is only appended for monthly numbering (tipoEnumeracion 1); for
            // yearly numbering the query never references @mes, which is added regardless.
            int id;
            using (SqlCommand cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                cmd.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                cmd.Parameters.AddWithValue("@idSucursal", idSucursal);
                cmd.Parameters.AddWithValue("@idTipoPoliza", idTipoPoliza);
                cmd.Parameters.AddWithValue("@clave", numero);
                cmd.Parameters.AddWithValue("@anio", anio);
                cmd.Parameters.AddWithValue("@mes", mes);
                id = Convert.ToInt32(cmd.ExecuteScalar());
            }
            // Callers tell "not found" by Id 0 on the returned object rather than by null.
            return id == 0 ? new MovimientoTesoreria() : ObtenerRegistroMovimientoTesoreriaPorId(id);
        }

        /// <summary>
        /// The bank statement ("ellos") of the Excel file that TesoreriaController.ImportarMovimientosEllos
        /// saved (RespaldoBD\ArchivoExcel.xlsx, first sheet), read with the Excel format idParametrosExcel:
        /// the column numbers (…NC) count from LetraInicioColumna, the first row is a title unless SinTitulo,
        /// at most MaximoRegistros rows (0: all) until the first empty row. The cheque number is the
        /// characters NumeroChequePI..NumeroChequePF of its column when they are given. Rows without a
        /// charge or credit are left out.
        /// </summary>
        public IList<ConciliacionBancaria> LeerExcel(int idParametrosExcel)
        {
            // The format record supplies every column position and limit used below; its id comes
            // from the import screen.
            var servFormato = (IServiciosConciliacionFormatoExcel)ContextRegistry.GetContext().GetObject("ServiciosConciliacionFormatoExcel");
            ConciliacionFormatoExcel formato = servFormato.FindById(idParametrosExcel);
            // The path is fixed under the application's base directory, so each import reads
            // whatever file the controller last saved there.
            string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"\RespaldoBD\ArchivoExcel.xlsx";
            var lista = new List<ConciliacionBancaria>();

            using (var libro = new XLWorkbook(ruta))
            {
                IXLWorksheet hoja = libro.Worksheet(1);
                // Column letters become numbers, e.g. "C" gives 3; with no letter, numbering
                // starts at column A (1).
                int columnaInicio = string.IsNullOrEmpty(formato.LetraInicioColumna) ? 1 : XLHelper.GetColumnNumberFromLetter(formato.LetraInicioColumna.Trim());
                // An NC value is 1-based from columnaInicio: start "C" (3) and NC 2 read column 4
                // (D); NC 0 or less means the column is not mapped and yields "".
                Func<int, int, string> texto = (fila, nc) => nc > 0 ? hoja.Cell(fila, columnaInicio + nc - 1).GetFormattedString().Trim() : "";
                Func<int, int, decimal> importe = (fila, nc) =>
                {
                    decimal valor;
                    // Currency signs and thousands commas are stripped before parsing, so
                    // "$1,234.50" gives 1234.50; "-200" gives 200 because the sign is dropped, and
                    // unparsable text gives 0.
                    return decimal.TryParse(texto(fila, nc).Replace("$", "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out valor) ? Math.Abs(valor) : 0;
                };

                // With a title row the data starts on row 2, otherwise on row 1.
                int renglon = formato.SinTitulo ? 1 : 2;
                // leidos counts every non-empty row visited, including those dropped later for
                // having no amount; e.g. MaximoRegistros 3 with a title reads rows 2, 3 and 4
                // only.
                for (int leidos = 0; formato.MaximoRegistros <= 0 || leidos < formato.MaximoRegistros; leidos++, renglon++)
                {
                    // The first fully empty row ends the read, even when later rows hold data.
                    if (hoja.Row(renglon).IsEmpty())
                    {
                        break;
                    }
                    var movimiento = new ConciliacionBancaria
                    {
                        Concepto = texto(renglon, formato.BeneficiarioConceptoNC),
                        Referencia = texto(renglon, formato.NoDepositoAbonoNC),
                        CuentaBancaria = texto(renglon, formato.CuentaContableNC),
                        Cargo = importe(renglon, formato.ImporteCargoNC),
                        Abono = importe(renglon, formato.ImporteAbonoNC)
                    };

                    // The date is optional; when the column is mapped but neither a true date cell
                    // nor one of the listed text formats, Fecha is left unset.
                    if (formato.FechaEmisionNC > 0)
                    {
                        IXLCell celdaFecha = hoja.Cell(renglon, columnaInicio + formato.FechaEmisionNC - 1);
                        DateTime fecha;
                        if (celdaFecha.DataType == XLDataType.DateTime)
                        {
                            movimiento.Fecha = celdaFecha.GetDateTime();
                        }
                        else if (DateTime.TryParseExact(celdaFecha.GetFormattedString().Trim(), new[] { "dd/MM/yyyy", "d/M/yyyy", "yyyyMMdd", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out fecha))
                        {
                            movimiento.Fecha = fecha;
                        }
                    }

                    string cheque = texto(renglon, formato.NumeroChequeNC);
                    // The slice is taken only when the start is positive, the end is not before it
                    // and the text reaches the start position.
                    if (formato.NumeroChequePI > 0 && formato.NumeroChequePF >= formato.NumeroChequePI && cheque.Length >= formato.NumeroChequePI)
                    {
                        // The length is capped at what the text has left; e.g. "CHQ001234" with PI
                        // 4 and PF 9 gives "001234", while a 6-character text with the same range
                        // gives its last 3 characters.
                        cheque = cheque.Substring(formato.NumeroChequePI - 1, Math.Min(formato.NumeroChequePF - formato.NumeroChequePI + 1, cheque.Length - formato.NumeroChequePI + 1));
                    }
                    int numeroCheque;
                    // Only the digits are kept, so "001234" becomes 1234; text with no digits
                    // fails the parse and NumeroCheque stays unassigned.
                    if (int.TryParse(new string(cheque.Where(char.IsDigit).ToArray()), out numeroCheque))
                    {
                        movimiento.NumeroCheque = numeroCheque;
                    }

                    // A row with neither charge nor credit is dropped but still counts against
                    // MaximoRegistros.
                    if (movimiento.Cargo != 0 || movimiento.Abono != 0)
                    {
                        lista.Add(movimiento);
                    }
                }
            }
            return lista;
        }

        /// <summary>
        /// Saves both sheets of the bank reconciliation of the period: our movements (tipo 1), the
        /// bank's (tipo 2) and the earlier movements still open (movAnteriores, only their
        /// reconciliation marks), each sheet with its opening balance and totals. Returns the rows
        /// of the period that the sheets no longer hold and were deleted; tabSeleccionado (the sheet
        /// on screen) does not change what is saved.
        /// </summary>
        public IList<ConciliacionBancariaEliminar> GuardarMovimientosEstadoCuentaConciliacion(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movNosotros, string monEllos, string fechaInicio, string fechaFin, string movAnteriores, string SaldoAnterior, string SaldoAnteriorEllos, string totalCargosNosotros, string totalAbonosNosotros, string totalCargosEllos, string totalAbonosEllos, int tabSeleccionado)
        {
            var eliminados = new List<ConciliacionBancariaEliminar>();
            // Each sheet filters its rows by tipo, so saving ours cannot delete the bank's rows
            // and vice versa; the returned list holds both sheets' deletions, ours first.
            eliminados.AddRange(GuardarMovimientosEstadoCuentaConciliacionNosotros(idEmp, idSuc, idCuenTeso, idSerie, movNosotros, fechaInicio, fechaFin, SaldoAnterior, totalCargosNosotros, totalAbonosNosotros));
            eliminados.AddRange(GuardarMovimientosEstadoCuentaConciliacionEllos(idEmp, idSuc, idCuenTeso, idSerie, monEllos, fechaInicio, fechaFin, SaldoAnteriorEllos, totalCargosEllos, totalAbonosEllos));

            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Rows with Id 0 have never been saved and are skipped; existing ones get only their
            // reconciliation fields rewritten, leaving amounts and dates untouched.
            foreach (ConciliacionBancaria anterior in DecodificarMovimientos(movAnteriores).Where(m => m.Id != 0))
            {
                using (SqlCommand cmd = new SqlCommand("update tblConciliacionesBancarias set conciliado = @conciliado, fechaConciliado = @fechaConciliado, numRef = @numRef where id = @id", transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@conciliado", anterior.Conciliado);
                    // A missing reconciliation date is written as SQL NULL, since AddWithValue
                    // does not accept a plain null.
                    cmd.Parameters.AddWithValue("@fechaConciliado", (object)anterior.FechaConciliacion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@numRef", anterior.NumRef);
                    cmd.Parameters.AddWithValue("@id", anterior.Id);
                    cmd.ExecuteNonQuery();
                }
            }
            return eliminados;
        }

        /// <summary>
        /// Saves our sheet (tipo 1) of the period; see GuardarHojaConciliacion.
        /// </summary>
        public IList<ConciliacionBancariaEliminar> GuardarMovimientosEstadoCuentaConciliacionNosotros(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movNosotros, string fechaInicio, string fechaFin, string SaldoAnterior, string totalCargosNosotros, string totalAbonosNosotros)
        {
            return GuardarHojaConciliacion(1, idEmp, idSuc, idCuenTeso, idSerie, movNosotros, fechaInicio, fechaFin, SaldoAnterior, totalCargosNosotros, totalAbonosNosotros);
        }

        /// <summary>
        /// Saves the bank's sheet (tipo 2) of the period; see GuardarHojaConciliacion.
        /// </summary>
        public IList<ConciliacionBancariaEliminar> GuardarMovimientosEstadoCuentaConciliacionEllos(int idEmp, int idSuc, int idCuenTeso, int idSerie, string movEllos, string fechaInicio, string fechaFin, string SaldoAnteriorEllos, string totalCargosEllos, string totalAbonosEllos)
        {
            return GuardarHojaConciliacion(2, idEmp, idSuc, idCuenTeso, idSerie, movEllos, fechaInicio, fechaFin, SaldoAnteriorEllos, totalCargosEllos, totalAbonosEllos);
        }

        /// <summary>
        /// One sheet of the reconciliation (movimientos: the client's list, JSON in Base64; fechas
        /// yyyyMMdd): each movement is inserted (Id 0) or updated in tblConciliacionesBancarias with
        /// the sheet's opening balance and totals, and the sheet's rows of the period, company,
        /// account and series that the list no longer holds and are not reconciled are deleted and
        /// returned.
        /// </summary>
        private IList<ConciliacionBancariaEliminar> GuardarHojaConciliacion(int tipo, int idEmp, int idSuc, int idCuenTeso, int idSerie, string movimientos,
            string fechaInicio, string fechaFin, string saldoAnterior, string totalCargos, string totalAbonos)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ConciliacionBancaria> hoja = DecodificarMovimientos(movimientos);
            // Totals arrive as the screen formats them; commas are removed, so "1,250.75" gives
            // 1250.75, and empty or unparsable text gives 0.
            decimal saldo = ADecimal(saldoAnterior), cargos = ADecimal(totalCargos), abonos = ADecimal(totalAbonos);

            foreach (ConciliacionBancaria m in hoja)
            {
                // Id 0 means a new row: the insert returns its identity through scope_identity;
                // any other Id rewrites that row.
                string sql = m.Id == 0
                    ? "insert into tblConciliacionesBancarias (idEmpresa,idSucursal,idSerie,fecha,fechaConciliado,referencia,concepto,poliza,saldoAnterior,cargo,abono,conciliado,tipo,idCT,numeroCheque,numRef,orden,totalCargoNosotros,totalAbonoNosotros,totalCargoEllos,totalAbonoEllos,automatica) " +
                      "values (@idEmpresa,@idSucursal,@idSerie,@fecha,@fechaConciliado,@referencia,@concepto,@poliza,@saldoAnterior,@cargo,@abono,@conciliado,@tipo,@idCT,@numeroCheque,@numRef,@orden,@totalCargoNosotros,@totalAbonoNosotros,@totalCargoEllos,@totalAbonoEllos,@automatica); select scope_identity()"
                    : "update tblConciliacionesBancarias set idEmpresa=@idEmpresa,idSucursal=@idSucursal,fecha=@fecha,fechaConciliado=@fechaConciliado,referencia=@referencia,concepto=@concepto,poliza=@poliza,saldoAnterior=@saldoAnterior,cargo=@cargo,abono=@abono," +
                      "conciliado=@conciliado,tipo=@tipo,idCT=@idCT,numeroCheque=@numeroCheque,numRef=@numRef,orden=@orden,totalCargoNosotros=@totalCargoNosotros,totalAbonoNosotros=@totalAbonoNosotros,totalCargoEllos=@totalCargoEllos,totalAbonoEllos=@totalAbonoEllos,automatica=@automatica where id=@id";
                using (SqlCommand cmd = new SqlCommand(sql, transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@idEmpresa", idEmp);
                    cmd.Parameters.AddWithValue("@idSucursal", idSuc);
                    cmd.Parameters.AddWithValue("@idSerie", idSerie);
                    cmd.Parameters.AddWithValue("@fecha", (object)m.Fecha ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@fechaConciliado", (object)m.FechaConciliacion ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@referencia", m.Referencia ?? "");
                    cmd.Parameters.AddWithValue("@concepto", m.Concepto ?? "");
                    cmd.Parameters.AddWithValue("@poliza", m.Poliza ?? "");
                    // Every row of the sheet stores the same opening balance and the same sheet
                    // totals.
                    cmd.Parameters.AddWithValue("@saldoAnterior", saldo);
                    cmd.Parameters.AddWithValue("@cargo", m.Cargo);
                    cmd.Parameters.AddWithValue("@abono", m.Abono);
                    cmd.Parameters.AddWithValue("@conciliado", m.Conciliado);
                    cmd.Parameters.AddWithValue("@tipo", tipo);
                    cmd.Parameters.AddWithValue("@idCT", idCuenTeso);
                    cmd.Parameters.AddWithValue("@numeroCheque", m.NumeroCheque);
                    cmd.Parameters.AddWithValue("@numRef", m.NumRef);
                    cmd.Parameters.AddWithValue("@orden", m.Orden);
                    // The totals go only to the pair of columns of this sheet's tipo; e.g. tipo 2
                    // with charges 500 writes totalCargoEllos 500 and totalCargoNosotros 0.
                    cmd.Parameters.AddWithValue("@totalCargoNosotros", tipo == 1 ? cargos : 0);
                    cmd.Parameters.AddWithValue("@totalAbonoNosotros", tipo == 1 ? abonos : 0);
                    cmd.Parameters.AddWithValue("@totalCargoEllos", tipo == 2 ? cargos : 0);
                    cmd.Parameters.AddWithValue("@totalAbonoEllos", tipo == 2 ? abonos : 0);
                    cmd.Parameters.AddWithValue("@automatica", m.Automatica);
                    if (m.Id != 0)
                    {
                        cmd.Parameters.AddWithValue("@id", m.Id);
                        cmd.ExecuteNonQuery();
                    }
                    else
                    {
                        // The new row's id, so that the sheet's rows kept below include it.
                        m.Id = Convert.ToInt64(cmd.ExecuteScalar());
                    }
                }
            }

            var eliminados = new List<ConciliacionBancariaEliminar>();
            // Built after the upserts so that rows inserted just now, which have their new ids,
            // are kept rather than deleted.
            var idsHoja = new HashSet<long>(hoja.Select(m => m.Id));
            // Reconciled rows are never candidates; the date is compared as yyyyMMdd text (style
            // 112), which orders like the date, so the period's bounds are inclusive days.
            using (SqlCommand cmd = new SqlCommand("select id, fecha, fechaConciliado, isnull(numRef,0), isnull(concepto,''), isnull(cargo,0), isnull(abono,0) from tblConciliacionesBancarias " +
                "where tipo = @tipo and idEmpresa = @idEmpresa and idCT = @idCT and idSerie = @idSerie and conciliado = 0 and convert(varchar,fecha,112) between @inicio and @fin", transaccion.Connection, transaccion))
            {
                cmd.Parameters.AddWithValue("@tipo", tipo);
                cmd.Parameters.AddWithValue("@idEmpresa", idEmp);
                cmd.Parameters.AddWithValue("@idCT", idCuenTeso);
                cmd.Parameters.AddWithValue("@idSerie", idSerie);
                cmd.Parameters.AddWithValue("@inicio", fechaInicio);
                cmd.Parameters.AddWithValue("@fin", fechaFin);
                using (SqlDataReader lector = cmd.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        long id = Convert.ToInt64(lector[0]);
                        // Rows the client still lists are kept; everything else in the period that
                        // is not reconciled is collected for deletion.
                        if (idsHoja.Contains(id))
                        {
                            continue;
                        }
                        eliminados.Add(new ConciliacionBancariaEliminar
                        {
                            IdMovimiento = id,
                            FechaMovimiento = Convert.ToDateTime(lector[1]),
                            FechaConciliado = lector[2] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(lector[2]),
                            NumRef = Convert.ToInt32(lector[3]),
                            Concepto = lector[4].ToString(),
                            ImporteCargo = Convert.ToDecimal(lector[5]),
                            ImporteAbono = Convert.ToDecimal(lector[6])
                        });
                    }
                }
            }
            // Deletion waits until the reader is disposed, because one connection cannot run
            // another command while a reader is open unless multiple active result sets are
            // enabled.
            foreach (ConciliacionBancariaEliminar eliminado in eliminados)
            {
                using (SqlCommand cmd = new SqlCommand("delete from tblConciliacionesBancarias where id = @id", transaccion.Connection, transaccion))
                {
                    cmd.Parameters.AddWithValue("@id", eliminado.IdMovimiento);
                    cmd.ExecuteNonQuery();
                }
            }
            return eliminados;
        }

        /// <summary>
        /// Null or empty input gives an empty list, so a sheet sent with no movements deletes all
        /// its unreconciled rows of the period.
        /// </summary>
        private static List<ConciliacionBancaria> DecodificarMovimientos(string movimientos)
        {
            if (string.IsNullOrEmpty(movimientos))
            {
                return new List<ConciliacionBancaria>();
            }
            // The client's list is Base64 text of JSON; a null result from the converter is turned
            // into an empty list as well.
            return (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), EncryptionHelper.Base64Decode(movimientos)) ?? new List<ConciliacionBancaria>();
        }

        /// <summary>
        /// Parses amounts with invariant culture after dropping commas; null, empty or unparsable
        /// text gives 0 instead of throwing.
        /// </summary>
        private static decimal ADecimal(string valor)
        {
            decimal resultado;
            return decimal.TryParse((valor ?? "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out resultado) ? resultado : 0;
        }

        /// <summary>
        /// A string of numCeros zeros, the number format of a level mask (as SuperAdminController.CadenaDeCeros).
        /// </summary>
        private static string CadenaDeCeros(int numCeros)
        {
            // E.g. 4 gives "0000"; 0 gives an empty string.
            return new string('0', numCeros);
        }

        /// <summary>
        /// One DIOT line of a supplier movement for generarDiot, as ContabilidadController.GenerarDIOT writes
        /// its lines: tipo 1 the taxed part (subtotal and VAT; the withheld VAT when the company discounts
        /// it), 2 the zero-rate part, 3 the exempt part. Adds the line to lista and returns its insert into
        /// tblDiot, for the batch that generarDiot runs. The withheld VAT that is not taken in the month
        /// of the movement (DiversosDescontarIvaRetenidoMesActual off) is stored as not applied, without
        /// an application date.
        /// </summary>
        private string GD(Diot movimiento, bool descontarIvaRetenido, bool ivaRetenidoMesActual, int tipo, IList<Diot> lista)
        {
            // Only the identifying and reference fields are copied; the amounts are set per tipo
            // below, so each line carries a single part of the movement.
            var linea = new Diot
            {
                Empresa = movimiento.Empresa,
                Proveedor = movimiento.Proveedor,
                ProveedorClave = movimiento.ProveedorClave,
                ProveedorNombre = movimiento.ProveedorNombre,
                ProveedorRFC = movimiento.ProveedorRFC,
                Operacion = movimiento.Operacion,
                TiposOpTerceros = movimiento.TiposOpTerceros,
                Factura = movimiento.Factura,
                Fecha = movimiento.Fecha,
                Referencia = movimiento.Referencia,
                Moneda = movimiento.Moneda,
                TipoCambio = movimiento.TipoCambio,
                TipoPoliza = movimiento.TipoPoliza,
                Poliza = movimiento.Poliza,
                UUID = movimiento.UUID,
                CFDIDescripcion = movimiento.CFDIDescripcion,
                IdCompra = movimiento.IdCompra,
                IdCheque = movimiento.IdCheque,
                ConceptoCXP = movimiento.ConceptoCXP,
                TipoConceptoCXP = movimiento.TipoConceptoCXP,
                FechaCompra = movimiento.FechaCompra,
                FechaPoliza = movimiento.FechaPoliza,
                ChequeraNombre = movimiento.ChequeraNombre,
                CuentaBancaria = movimiento.CuentaBancaria,
                ChequeFolio = movimiento.ChequeFolio,
                CodigoContable = movimiento.CodigoContable,
                Anio = movimiento.Anio,
                Mes = movimiento.Mes,
                TipoMovimiento = "Tesoreria"
            };
            string tipoImpuesto;
            switch (tipo)
            {
                // Withheld VAT travels only on the taxed line and only when the company discounts
                // it; otherwise it is written as 0.
                case 1:
                    linea.SubtotalGrabado = movimiento.SubtotalGrabado;
                    linea.IvaGrabado = movimiento.IvaGrabado;
                    linea.IvaRetenido = descontarIvaRetenido ? movimiento.IvaRetenido : 0;
                    linea.SubTotal = movimiento.SubtotalGrabado;
                    tipoImpuesto = linea.Tasa.Replace(" ", "");
                    break;
                case 2:
                    linea.SubtotalTasa0 = movimiento.SubtotalTasa0;
                    linea.SubTotal = movimiento.SubtotalTasa0;
                    tipoImpuesto = "0%";
                    break;
                // Any tipo other than 1 or 2 is treated as the exempt part.
                default:
                    linea.SubtotalExento = movimiento.SubtotalExento;
                    linea.SubTotal = movimiento.SubtotalExento;
                    tipoImpuesto = "E";
                    break;
            }
            linea.TipoImpuesto = tipoImpuesto;
            // IvaRetenido is assigned only in case 1, so zero-rate and exempt lines are always
            // applied; a taxed line with withheld VAT waits when the company does not take it in
            // the movement's month.
            linea.NoAplicado = linea.IvaRetenido != 0 && !ivaRetenidoMesActual;
            // The application date is the last day of the movement's month, e.g. a February
            // movement of a leap year gets the 29th.
            DateTime finMes = new DateTime(movimiento.Fecha.Year, movimiento.Fecha.Month, DateTime.DaysInMonth(movimiento.Fecha.Year, movimiento.Fecha.Month));
            if (!linea.NoAplicado)
            {
                linea.FechaAplicado = finMes;
            }
            lista.Add(linea);

            // Text values are quoted with embedded quotes doubled, so O'Neil becomes 'O''Neil',
            // and null becomes ''.
            Func<string, string> texto = v => "'" + (v ?? "").Replace("'", "''") + "'";
            // Invariant culture keeps the decimal point as "." whatever the server's culture, as
            // SQL literals need.
            Func<decimal, string> numero = v => v.ToString(CultureInfo.InvariantCulture);
            // isrRetenido is always written as 0 and fechaAplicado as NULL for lines not applied;
            // the trailing line break lets generarDiot join the returned statements into one
            // batch.
            return "INSERT INTO tblDiot (proveedorClave,proveedorNombre,proveedorRFC,subTotal,factura,fecha,referencia,idEmpresa,idProveedor,idTiposOpTerceros,idOperacion,subtotalGrabado,ivaGrabado,ivaRetenido,isrRetenido,subtotalTasa0,subtotalExento,idMoneda,tipoCambio,noAplicado,tipoMovimiento,tipoImpuesto,tipoPoliza,poliza,tax,fechaAplicado) values (" +
                   linea.ProveedorClave + "," + texto(linea.ProveedorNombre) + "," + texto(linea.ProveedorRFC) + "," + numero(linea.SubTotal) + "," + texto(linea.Factura) + ",'" + linea.Fecha.ToString("yyyyMMdd") + "'," + texto(linea.Referencia) + "," +
                   linea.Empresa.Id + "," + linea.Proveedor.Id + "," + (linea.TiposOpTerceros == null ? "null" : linea.TiposOpTerceros.Id.ToString()) + "," + (linea.Operacion == null ? "null" : linea.Operacion.Id.ToString()) + "," +
                   numero(linea.SubtotalGrabado) + "," + numero(linea.IvaGrabado) + "," + numero(linea.IvaRetenido) + ",0," + numero(linea.SubtotalTasa0) + "," + numero(linea.SubtotalExento) + "," +
                   (linea.Moneda != null ? linea.Moneda.Id : 0) + "," + numero(linea.TipoCambio) + "," + (linea.NoAplicado ? 1 : 0) + ",'Tesoreria'," + texto(tipoImpuesto) + "," + texto(linea.TipoPoliza) + "," + linea.Poliza + "," +
                   texto(linea.Tax) + "," + (linea.NoAplicado ? "null" : "'" + finMes.ToString("yyyyMMdd") + "'") + ") \r\n ";
        }
    }
}
