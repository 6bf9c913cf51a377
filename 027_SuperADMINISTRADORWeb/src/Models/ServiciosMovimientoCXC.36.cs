using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Web;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The members of IServiciosMovimientoCXC that no other piece of the class holds, written from their
    /// callers (the receivables, sales and accounting controllers) and from the payables siblings
    /// (ServiciosMovimientoCXP), over the DAO and the database service the class already uses.
    /// </summary>
    public partial class ServiciosMovimientoCXC
    {
        #region Movimientos

        /// <summary>
        /// Id of the first receivables voucher of that day, voucher type, company and branch, or null.
        /// </summary>
        public int? ObtenerIdMovimientoCXC(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha)
        {
            return _DAO.ObtenerIdMovimientoCXC(idEmp, idSuc, idTipoPoliza, fecha);
        }

        /// <summary>
        /// Ids of the receivables vouchers with that number of the day, voucher type, company and branch.
        /// </summary>
        public IList<int> ObtenerIdMovimientoCXC(int idEmp, int idSuc, int idTipoPoliza, DateTime fecha, int numero)
        {
            var ids = new List<int>();
            using (SqlCommand cmd = Comando("select id from tblMovimientosCXC where idEmpresa = @idEmpresa and idSucursal = @idSucursal and idTipoPoliza = @idTipoPoliza and clave = @clave and convert(varchar,fecha,112) = @fecha order by id"))
            {
                cmd.Parameters.AddWithValue("@idEmpresa", idEmp);
                cmd.Parameters.AddWithValue("@idSucursal", idSuc);
                cmd.Parameters.AddWithValue("@idTipoPoliza", idTipoPoliza);
                cmd.Parameters.AddWithValue("@clave", numero);
                cmd.Parameters.AddWithValue("@fecha", fecha.ToString("yyyyMMdd"));
                using (SqlDataReader lector = cmd.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        ids.Add(Convert.ToInt32(lector[0]));
                    }
                }
            }
            return ids;
        }

        /// <summary>
        /// Id of the receivables voucher with that number in the month of fecha (as the client sends
        /// it), voucher type, company and branch; 0 when there is none.
        /// </summary>
        public int ObtenerIdMovimientoCXC(int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, string fecha)
        {
            DateTime dia = DateTime.Parse(fecha);
            using (SqlCommand cmd = Comando("select isnull(min(id),0) from tblMovimientosCXC where idEmpresa = @idEmpresa and idSucursal = @idSucursal and idTipoPoliza = @idTipoPoliza and clave = @clave and anio = @anio and mes = @mes"))
            {
                cmd.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                cmd.Parameters.AddWithValue("@idSucursal", idSucursal);
                cmd.Parameters.AddWithValue("@idTipoPoliza", idTipoPoliza);
                cmd.Parameters.AddWithValue("@clave", polizaNumero);
                cmd.Parameters.AddWithValue("@anio", dia.Year);
                cmd.Parameters.AddWithValue("@mes", dia.Month);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// The receivables voucher with that number in the month of fecha (numero 0: the voucher of that
        /// date), looked up on the database of conn, with its lines; a new voucher when there is none.
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCXC(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, string conn)
        {
            if (numero == 0)
            {
                numero = _DAO.BuscarNumeroPorFecha(idEmpresa, idSucursal, idTipoPoliza, fecha);
            }
            DataTable registros = Consultar(conn,
                "select top 1 id from tblMovimientosCXC where idEmpresa = @p0 and idSucursal = @p1 and idTipoPoliza = @p2 and clave = @p3 and anio = @p4 and mes = @p5 order by fecha asc",
                idEmpresa, idSucursal, idTipoPoliza, numero, fecha.Year, fecha.Month);
            return registros.Rows.Count > 0 ? FindById(Convert.ToInt32(registros.Rows[0][0])) : new MovimientoCXC();
        }

        /// <summary>
        /// The lines of the voucher ObtenerMovimientoCXC finds.
        /// </summary>
        public IList<MovimientoCXCDetalle> ObtenerDetalleMovimientoCXC(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero, string conn)
        {
            return ObtenerMovimientoCXC(idEmpresa, idSucursal, idTipoPoliza, fecha, numero, conn).MovimientosCXCDetalles ?? new List<MovimientoCXCDetalle>();
        }

        /// <summary>
        /// The earliest voucher of the month with that number, voucher type, company and branch, with its
        /// lines; when there is none, the voucher idmovimiento (a new one when that is 0), as
        /// ServiciosMovimientoCXP.ObtenerMovimientoCxPPrimeroDelMes.
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCXCPrimeroDelMes(int idEmpresa = 0, int idSucursal = 0, int idTipoPoliza = 0, int numero = 0, int mes = 0, int anio = 0, long idmovimiento = 0)
        {
            using (SqlCommand cmd = Comando("select top 1 id from tblMovimientosCXC where idEmpresa = @idEmpresa and idSucursal = @idSucursal and idTipoPoliza = @idTipoPoliza and mes = @mes and clave = @clave and anio = @anio order by fecha asc"))
            {
                cmd.Parameters.AddWithValue("@idEmpresa", idEmpresa);
                cmd.Parameters.AddWithValue("@idSucursal", idSucursal);
                cmd.Parameters.AddWithValue("@idTipoPoliza", idTipoPoliza);
                cmd.Parameters.AddWithValue("@mes", mes);
                cmd.Parameters.AddWithValue("@clave", numero);
                cmd.Parameters.AddWithValue("@anio", anio);
                object id = cmd.ExecuteScalar();
                if (id != null && id != DBNull.Value)
                {
                    idmovimiento = Convert.ToInt64(id);
                }
            }
            return idmovimiento == 0 ? new MovimientoCXC() : FindById((int)idmovimiento);
        }

        /// <summary>
        /// The receivables voucher of a sale's invoice (the charge line of the sale for the customer in
        /// a voucher of type 1), as ServiciosMovimientoCXP.ObtenerMovimientoFactura for purchases.
        /// </summary>
        public MovimientoCXC ObtenerMovimientoFactura(int idEmp, int idSuc, int idCliente, long idVenta)
        {
            string query = "select m from MovimientoCXC m inner join m.MovimientosCXCDetalles d where m.TipoPoliza.Id=1 and d.CargoAbono = 'C' and m.Empresa.Id = :emp and m.Sucursal.Id = :suc and d.Cliente.Id = :cliente and d.Venta.Id = :venta ";
            return (MovimientoCXC)_DAO.FindObjectByQuery(query, new[] { "emp", "suc", "cliente", "venta" }, new object[] { idEmp, idSuc, idCliente, idVenta });
        }

        /// <summary>
        /// Builds the voucher the client's receivables screen saves: the stored one (id) or a new one,
        /// with the header of the form and its lines (stored lines updated in place, new ones inserted in
        /// form order, lines no longer in the form removed); fecha dd/MM/yyyy, hora HH:mm:ss (else now).
        /// A new automatic voucher takes the next number of its type; the payments and notes of the
        /// stored lines tied to a sale are reversed first, as ServiciosMovimientoCXP does for purchases.
        /// </summary>
        public MovimientoCXC ObtenerMovimientoCuentaPorCobrarSL(int id, int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, List<MovimientoCXCDetalle> detalleMovimientoCuentaPorCobrar, string fecha, string hora, bool tipoMovimientoManual)
        {
            var movimiento = new MovimientoCXC();
            if (id != 0)
            {
                movimiento = FindById(id);
                RevertirPagosVentas(movimiento, false);
            }

            movimiento.Id = id;
            movimiento.Anio = Convert.ToInt32(fecha.Substring(6));
            movimiento.Mes = Convert.ToInt32(fecha.Substring(3, 2));
            movimiento.Empresa = new EmpresaDTO { Id = idEmpresa };
            movimiento.Sucursal = new SucursalDTO { Id = idSucursal };
            movimiento.TipoPoliza = new TipoPoliza { Id = idTipoPoliza };

            if (movimiento.MovimientosCXCDetalles != null)
            {
                for (var d = 0; d < detalleMovimientoCuentaPorCobrar.Count; d++)
                {
                    MovimientoCXCDetalle vista = detalleMovimientoCuentaPorCobrar[d];
                    if (vista.Id != 0)
                    {
                        MovimientoCXCDetalle guardado = movimiento.MovimientosCXCDetalles.FirstOrDefault(x => x.Id == vista.Id);
                        if (guardado != null)
                        {
                            AsignarDetalleCXC(guardado, vista, movimiento);
                            guardado.Orden = d;
                        }
                        continue;
                    }
                    vista.MovimientoCXC = movimiento;
                    vista.Orden = d;
                    movimiento.MovimientosCXCDetalles.Insert(Math.Min(d, movimiento.MovimientosCXCDetalles.Count), vista);
                }
                foreach (MovimientoCXCDetalle eliminado in movimiento.MovimientosCXCDetalles.Where(x => x.Id != 0 && detalleMovimientoCuentaPorCobrar.All(v => v.Id != x.Id)).ToList())
                {
                    movimiento.MovimientosCXCDetalles.Remove(eliminado);
                }
            }
            else
            {
                movimiento.MovimientosCXCDetalles = detalleMovimientoCuentaPorCobrar;
            }
            foreach (MovimientoCXCDetalle detalle in movimiento.MovimientosCXCDetalles.Where(x => x.MovimientoCXC == null))
            {
                detalle.MovimientoCXC = movimiento;
            }

            if (hora == null || hora.Length != 8)
            {
                hora = DateTime.Now.ToString("HH:mm:ss");
            }
            DateTime dia = DateTime.ParseExact(fecha, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            movimiento.Fecha = dia.Date;
            movimiento.Hora = DateTime.ParseExact(fecha + " " + hora, "dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);

            if (id == 0 && !tipoMovimientoManual)
            {
                polizaNumero = ObtenerNuevoFolioTipoPoliza(idTipoPoliza, 1, idEmpresa, idSucursal, new DateTime(movimiento.Anio, movimiento.Mes, 1));
            }
            movimiento.Clave = polizaNumero;
            return movimiento;
        }

        /// <summary>
        /// Deletes the voucher (its lines go with it) after reversing, on the sales, the payment lines
        /// tied to a sale, and records the deletion in the log, as ServiciosMovimientoCXP.EliminarMovimiento.
        /// </summary>
        public void EliminarMovimiento(MovimientoCXC mov)
        {
            if (mov == null)
            {
                return;
            }
            var ctx = ContextRegistry.GetContext();
            string detalles = string.Join("", mov.MovimientosCXCDetalles.Select(d =>
                " Serie: " + d.DocuSerie + " folio: " + d.DocuNumero + " SerieAfecta: " + d.DocuAfectaSerie + " folioAfecta: " + d.DocuAfectaNumero + " Importe: " + d.ImportePagar));
            RevertirPagosVentas(mov, true);
            Delete(mov);

            var serviciosTipoPoliza = (IServiciosTipoPoliza)ctx.GetObject("ServiciosTipoPoliza");
            var serviciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            serviciosBitacora.GrabarBitacora(new Bitacora
            {
                Catalogo = "MovimientoCXC",
                Fecha = DateTime.Now,
                Descripcion = "Se Elimino el Movimiento, Tipo Poliza: " + serviciosTipoPoliza.FindById(mov.TipoPoliza.Id).Clave + ", con Numero: " + mov.Clave +
                              ", con fecha :" + mov.Fecha.ToString("dd/MMM/yyyy").ToUpper() + " Detalles: " + detalles,
                IdEmpresa = mov.Empresa.Id,
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = mov.Sucursal.Id,
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Baja
            }, sm.cadenaConexion.ToString(), true);
        }

        /// <summary>
        /// Reverses the payments and notes of the stored lines of voucher id that are tied to a sale
        /// (before the voucher is changed), as ServiciosMovimientoCXP.EliminarPagos for purchases.
        /// </summary>
        public void EliminarPagos(int id)
        {
            if (id == 0)
            {
                return;
            }
            MovimientoCXC movimiento = FindById(id);
            if (movimiento != null)
            {
                RevertirPagosVentas(movimiento, false);
            }
        }

        /// <summary>
        /// For each line of the voucher tied to a sale: the sale's payments and notes lose the line's
        /// amount (the charge of a charge line, the payment of a payment line); soloAbonos: payment lines only.
        /// </summary>
        private void RevertirPagosVentas(MovimientoCXC movimiento, bool soloAbonos)
        {
            if (movimiento.MovimientosCXCDetalles == null)
            {
                return;
            }
            var servicioVenta = (IServiciosVenta)ContextRegistry.GetContext().GetObject("ServiciosVenta");
            foreach (MovimientoCXCDetalle detalle in movimiento.MovimientosCXCDetalles.Where(d => d.Venta != null && d.Venta.Id != 0 && (!soloAbonos || d.CargoAbono == "A")).ToList())
            {
                var venta = (VentaMovimientoCXCPagos)_DAO.FindObjectByQuery("from VentaMovimientoCXCPagos v where v.Id = :id", new[] { "id" }, new object[] { detalle.Venta.Id });
                if (venta != null)
                {
                    servicioVenta.EliminarPagosPagares(venta, detalle.CargoAbono == "C" ? detalle.ImporteCargo : detalle.ImporteAbono);
                }
            }
        }

        /// <summary>
        /// Cancels the receivables lines of a sale's invoice on that date (cancelaCero: also zeroes them).
        /// </summary>
        public void CancelarPagoFactura(long idVenta, DateTime fechaCancelacion, bool cancelaCero)
        {
            _DAO.CancelarPagoFactura(idVenta, fechaCancelacion, cancelaCero);
        }

        /// <summary>
        /// Removes the reference of the payment lines to the sale.
        /// </summary>
        public void EliminarReferenciaMovimientoPago(long idVenta)
        {
            _DAO.EliminarReferenciaMovimientoPago(idVenta);
        }

        /// <summary>
        /// Moves the receivables lines of a sale to the voucher idMovCabecera.
        /// </summary>
        public void ActualizarIdMovimientoCabecera(long idVenta, int idMovCabecera)
        {
            MovimientoCXC cabecera = FindById(idMovCabecera);
            foreach (MovimientoCXCDetalle detalle in LineasVenta(idVenta, null))
            {
                if (detalle.MovimientoCXC != null && detalle.MovimientoCXC.Id != idMovCabecera && detalle.MovimientoCXC.MovimientosCXCDetalles != null)
                {
                    detalle.MovimientoCXC.MovimientosCXCDetalles.Remove(detalle);
                }
                detalle.MovimientoCXC = cabecera;
                detalle.IdMovimientoCXC = idMovCabecera;
                if (!cabecera.MovimientosCXCDetalles.Contains(detalle))
                {
                    cabecera.MovimientosCXCDetalles.Add(detalle);
                }
            }
            _DAO.SaveOrUpdate(cabecera);
        }

        /// <summary>
        /// Puts the charge lines of a sale under the receivables account idCXC, due on fechaVencimiento
        /// (dd/MM/yyyy or yyyyMMdd).
        /// </summary>
        public void ActualizarCuentaCXCMovimientoCargo(long idVenta, int idCXC, string fechaVencimiento)
        {
            DateTime vencimiento = DateTime.ParseExact(fechaVencimiento, new[] { "dd/MM/yyyy", "yyyyMMdd" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            foreach (MovimientoCXCDetalle detalle in LineasVenta(idVenta, "C"))
            {
                detalle.CXC = new CuentaDeCuentaPorCobrar { Id = idCXC };
                detalle.FechaVencimiento = vencimiento;
                _DAO.SaveOrUpdate(detalle.MovimientoCXC);
            }
        }

        /// <summary>
        /// Dates the vouchers of a sale's charge lines on the date the sale went into the portfolio.
        /// </summary>
        public void ActualizarFechaMovimientoCargo(long idVenta, DateTime fechaEmitidoCartera)
        {
            foreach (MovimientoCXC movimiento in LineasVenta(idVenta, "C").Select(d => d.MovimientoCXC).Where(m => m != null).Distinct().ToList())
            {
                movimiento.Fecha = fechaEmitidoCartera.Date;
                movimiento.Hora = fechaEmitidoCartera;
                movimiento.Mes = fechaEmitidoCartera.Month;
                movimiento.Anio = fechaEmitidoCartera.Year;
                _DAO.SaveOrUpdate(movimiento);
            }
        }

        /// <summary>
        /// The subtotal and VAT of each payment line of the voucher, in the proportion of its payment to
        /// the charge of the same sale (a payment of half the invoice carries half its subtotal and VAT).
        /// </summary>
        public void ActualizarSubtotalesPagos(int idMovimientoCXC)
        {
            MovimientoCXC movimiento = FindById(idMovimientoCXC);
            if (movimiento == null || movimiento.MovimientosCXCDetalles == null)
            {
                return;
            }
            foreach (MovimientoCXCDetalle pago in movimiento.MovimientosCXCDetalles.Where(d => d.CargoAbono == "A" && d.Venta != null && d.Venta.Id != 0))
            {
                MovimientoCXCDetalle cargo = LineasVenta(pago.Venta.Id, "C").FirstOrDefault(c => c.FechaCancelacion == null);
                if (cargo == null || cargo.ImporteCargo == 0)
                {
                    continue;
                }
                pago.SubTotal = Math.Round(pago.ImporteAbono * cargo.SubTotal / cargo.ImporteCargo, 2);
                pago.Iva = Math.Round(pago.ImporteAbono * cargo.Iva / cargo.ImporteCargo, 2);
            }
            _DAO.SaveOrUpdate(movimiento);
        }

        private IList<MovimientoCXCDetalle> LineasVenta(long idVenta, string cargoAbono)
        {
            return _DAO.FindObjectsByQuery("from MovimientoCXCDetalle det where det.Venta.Id = " + idVenta +
                                           (cargoAbono == null ? "" : " and det.CargoAbono = '" + cargoAbono + "'"), 1)
                       .Cast<MovimientoCXCDetalle>().ToList();
        }

        #endregion

        #region Saldos

        /// <summary>
        /// Balance of a customer (charges less payments of the lines not cancelled), on the database of
        /// conn; a filter of 0 takes every company, branch, account or customer.
        /// </summary>
        public decimal ObtenerSaldoGeneralCliente(int idEmp, int idSuc, int idCta, int idCliente, string conn)
        {
            return SaldoGeneral(idEmp, idSuc, idCta, idCliente > 0 ? idCliente.ToString() : "", conn);
        }

        /// <summary>
        /// As ObtenerSaldoGeneralCliente for a list of customer ids (comma separated), the customers of a
        /// head customer.
        /// </summary>
        public decimal ObtenerSaldoGeneralClienteCabecera(int idEmp, int idSuc, int idCta, string idsClientes, string conn)
        {
            return SaldoGeneral(idEmp, idSuc, idCta, idsClientes, conn);
        }

        private decimal SaldoGeneral(int idEmp, int idSuc, int idCta, string idsClientes, string conn)
        {
            string clientes = string.Join(",", (idsClientes ?? "").Split(',').Select(s => s.Trim())
                                                                  .Where(s => { int valor; return int.TryParse(s, out valor) && valor > 0; }));
            var sql = new System.Text.StringBuilder("select isnull(sum(isnull(det.importeCargo,0)),0) - isnull(sum(isnull(det.importeAbono,0)),0) from tblMovimientosCXCDetalle det inner join tblMovimientosCXC mov on det.idMovimientoCXC = mov.id where det.fechaCancelacion is null ");
            var valores = new List<object> { idEmp, idSuc, idCta };
            if (idEmp > 0) { sql.Append("and mov.idEmpresa = @p0 "); }
            if (idSuc > 0) { sql.Append("and mov.idSucursal = @p1 "); }
            if (idCta > 0) { sql.Append("and det.idcxc = @p2 "); }
            if (clientes.Length > 0) { sql.Append("and det.idCliente in (" + string.Join(",", clientes.Split(',').Select(c => { valores.Add(int.Parse(c)); return "@p" + (valores.Count - 1); })) + ") "); }
            DataTable dt = Consultar(conn, sql.ToString(), valores.ToArray());
            return Convert.ToDecimal(dt.Rows[0][0]);
        }

        /// <summary>
        /// Running balance of a document's earlier lines: their charges less their payments.
        /// </summary>
        private decimal CalcularSaldo(ConcurrentBag<RelacionAnaliticaCliente> lineas)
        {
            return lineas.Sum(l => l.ImporteCargo - l.ImporteAbono);
        }

        #endregion

        #region Razón de rentabilidad

        /// <summary>
        /// Profitability of each customer in the period (the client's CuentasPorCobrar/ObtenerRazonRentabilidad
        /// screen, for the report viewer): what was sold to him (charges tied to a sale), its cost of
        /// sale, and the financial cost of his balance: the sum of his daily balances over the days of the
        /// period, their average, and the interest of the average at TasaInteres (yearly %, 365 days).
        /// Profit = sold - cost of sale - financial cost; the ratio is profit over sold, in %.
        /// Filters: companies (Empresa), customers (Cliente) and sale voucher types (TipoComprobante) by key.
        /// </summary>
        public void ObtenerRazonRentabilidad(rptRazonRentabilidadUI parametros)
        {
            DateTime inicio = parametros.FechaInicio.Date, fin = parametros.FechaFin.Date;
            int dias = (int)(fin - inicio).TotalDays + 1;
            string filtro = "";
            var claves = new List<SqlParameter>();
            if (!string.IsNullOrEmpty(parametros.Empresa)) { filtro += " and " + ServiciosCapturaPoliza.FiltroQueryParametros("emp.clave", SoloClaves(parametros.Empresa), claves); }
            if (!string.IsNullOrEmpty(parametros.Cliente)) { filtro += " and " + ServiciosCapturaPoliza.FiltroQueryParametros("c.clave", SoloClaves(parametros.Cliente), claves); }

            var lineas = new List<Tuple<int, int, string, int, int, string, Tuple<DateTime, decimal, decimal>>>();
            using (SqlCommand cmd = Comando("select emp.id, emp.clave, emp.nombre, c.id, c.clave, c.nombre, m.fecha, isnull(det.importeCargo,0), isnull(det.importeAbono,0) " +
                "from tblMovimientosCXCDetalle det inner join tblMovimientosCXC m on m.id = det.idMovimientoCXC inner join tblEmpresas emp on emp.id = m.idEmpresa inner join tblClientes c on c.id = det.idCliente " +
                "where det.fechaCancelacion is null and convert(varchar,m.fecha,112) <= @fin" + filtro))
            {
                cmd.Parameters.AddWithValue("@fin", fin.ToString("yyyyMMdd"));
                cmd.Parameters.AddRange(claves.ToArray());
                using (SqlDataReader lector = cmd.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        lineas.Add(Tuple.Create(Convert.ToInt32(lector[0]), Convert.ToInt32(lector[1]), lector[2].ToString(), Convert.ToInt32(lector[3]), Convert.ToInt32(lector[4]), lector[5].ToString(),
                                                Tuple.Create(Convert.ToDateTime(lector[6]).Date, Convert.ToDecimal(lector[7]), Convert.ToDecimal(lector[8]))));
                    }
                }
                cmd.Parameters.Clear();
            }

            string filtroVenta = filtro + (string.IsNullOrEmpty(parametros.TipoComprobante) ? "" : " and " + ServiciosCapturaPoliza.FiltroQueryParametros("tcv.clave", SoloClaves(parametros.TipoComprobante), claves));
            var ventas = new Dictionary<string, decimal[]>();
            using (SqlCommand cmd = Comando("select emp.id, c.id, isnull(sum(det.importeCargo),0), isnull(sum((select isnull(sum(dd.costoVenta),0) from tblDocumentosVentasEmitidosDetalle dd where dd.idDocumentoVentaEmitido = doc.id)),0) " +
                "from tblMovimientosCXCDetalle det inner join tblMovimientosCXC m on m.id = det.idMovimientoCXC inner join tblEmpresas emp on emp.id = m.idEmpresa inner join tblClientes c on c.id = det.idCliente " +
                "inner join tblDocumentosVentasEmitidos doc on doc.id = det.idVenta inner join tblTiposComprobantesVentas tcv on tcv.id = doc.idDocumentoVenta " +
                "where det.cargoAbono = 'C' and det.fechaCancelacion is null and convert(varchar,m.fecha,112) between @inicio and @fin" + filtroVenta + " group by emp.id, c.id"))
            {
                cmd.Parameters.AddWithValue("@inicio", inicio.ToString("yyyyMMdd"));
                cmd.Parameters.AddWithValue("@fin", fin.ToString("yyyyMMdd"));
                cmd.Parameters.AddRange(claves.ToArray());
                using (SqlDataReader lector = cmd.ExecuteReader())
                {
                    while (lector.Read())
                    {
                        ventas[lector[0] + "|" + lector[1]] = new[] { Convert.ToDecimal(lector[2]), Convert.ToDecimal(lector[3]) };
                    }
                }
            }

            var lista = new List<RazonRentabilidad>();
            foreach (var cliente in lineas.GroupBy(l => new { l.Item1, l.Item4 }))
            {
                var primera = cliente.First();
                decimal[] venta;
                ventas.TryGetValue(primera.Item1 + "|" + primera.Item4, out venta);
                decimal saldo = cliente.Where(l => l.Item7.Item1 < inicio).Sum(l => l.Item7.Item2 - l.Item7.Item3);
                var delDia = cliente.Where(l => l.Item7.Item1 >= inicio).GroupBy(l => l.Item7.Item1).ToDictionary(g => g.Key, g => g.Sum(l => l.Item7.Item2 - l.Item7.Item3));
                decimal sumaSaldoDiario = 0;
                for (DateTime dia = inicio; dia <= fin; dia = dia.AddDays(1))
                {
                    decimal movimientoDia;
                    if (delDia.TryGetValue(dia, out movimientoDia))
                    {
                        saldo += movimientoDia;
                    }
                    sumaSaldoDiario += saldo;
                }
                if (venta == null && sumaSaldoDiario == 0)
                {
                    continue;
                }

                decimal promedio = dias > 0 ? sumaSaldoDiario / dias : 0;
                decimal interes = Math.Round(promedio * parametros.TasaInteres / 100m / 365m * dias, 2);
                var razon = new RazonRentabilidad
                {
                    EmpresaId = primera.Item1,
                    EmpresaClave = primera.Item2,
                    EmpresaNombre = primera.Item3,
                    ClienteId = primera.Item4,
                    ClienteClave = primera.Item5,
                    ClienteNombre = primera.Item6,
                    ImporteVendido = venta != null ? venta[0] : 0,
                    CostoVenta = venta != null ? venta[1] : 0,
                    SumaSaldoDiario = sumaSaldoDiario,
                    Dias = dias,
                    PromedioDiario = Math.Round(promedio, 2),
                    Interes = interes,
                    InteresDiario = dias > 0 ? Math.Round(interes / dias, 2) : 0,
                    CostoFinanciero = interes
                };
                razon.Utilidad = razon.ImporteVendido - razon.CostoVenta - razon.CostoFinanciero;
                razon.RazonRentable = razon.ImporteVendido == 0 ? 0 : Math.Round(razon.Utilidad * 100 / razon.ImporteVendido, 2);
                lista.Add(razon);
            }

            var parametrosReporte = new ParametrosReporteDTO
            {
                Titulo = (parametros.NombreReporte ?? "").ToUpper() + parametros.RangoFechas,
                TipoReporte = "true",
                Entidad = "rptRazonRentabilidad",
                Hql = "",
                IsTotalesDetalles = parametros.Contenido.ToString(),
                NombrePantalla = "",
                NumeroCeros = "",
                Seleccion = JsonManager.ConvertObjectToJSON(parametros),
                Rango = parametros.RangoFechas,
                OcultarEncabezados = false
            };
            HttpContext.Current.Session["ImpresionListObject"] = lista.OrderBy(r => r.EmpresaClave).ThenBy(r => parametros.Orden == 2 ? r.ClienteNombre : r.ClienteClave.ToString("D10")).Cast<object>().ToList();
            HttpContext.Current.Session["ImpresionParametros"] = parametrosReporte;
        }

        #endregion

        private SqlCommand Comando(string sql)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            return new SqlCommand(sql, transaccion.Connection, transaccion);
        }

        /// <summary>
        /// A query on the database of conn with its values as parameters @p0, @p1 ... (in the order given).
        /// </summary>
        private static DataTable Consultar(string conn, string sql, params object[] valores)
        {
            var dt = new DataTable("tabla");
            using (var conexion = new SqlConnection(conn))
            using (var cmd = new SqlCommand(sql, conexion) { CommandTimeout = 900000 })
            {
                for (int i = 0; i < valores.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, valores[i]);
                }
                conexion.Open();
                dt.Load(cmd.ExecuteReader());
            }
            return dt;
        }
    }
}
