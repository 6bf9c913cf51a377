/*
 * Builds aging rows for accounts-payable and accounts-receivable balance reports, sorting each
 * open movement into overdue or to-become-due against a cutoff date.
 * ObtenerMovimientoAnalisisSaldo turns one payable detail into an AnalisisSaldoCXPDTO with days
 * and amounts split by due date. EliminarComprobantesPagados then looks across the finished row
 * list and collects the ids of documents whose charges and payments cancel out, so a caller can
 * drop them. Distinct collapses adjacent repeated rows. ObtenerAnalisisSaldosReporte is a separate
 * pass over receivable details: it adds charges as rows and subtracts later payments from them,
 * removing rows that reach zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Text;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        /// <summary>
        /// Adds ids to idsEliminar without removing anything itself; the caller owns the list and
        /// does the filtering. It can append the same ids more than once if it is called for
        /// several rows of one document.
        /// </summary>
        private void EliminarComprobantesPagados(string fecha, IList<AnalisisSaldoCXPDTO> listaReporte, List<long> idsEliminar, AnalisisSaldoCXPDTO a, bool verificarFecha = true)
        {
            // Collects the payments ("A") that point back to the same account, supplier, series
            // and number as row a. A payment with no DocuAfectaSerie is ignored here.
            List<AnalisisSaldoCXPDTO> tmp = listaReporte.Where(P => P.CuentaClave == a.CuentaClave && P.ProveedorClave == a.ProveedorClave && P.DocuNumero == a.DocuNumero && P.DocuSerie == a.DocuSerie && string.IsNullOrEmpty(P.DocuAfectaSerie) == false && P.CargoAbono == "A").Select(P => P).Cast<AnalisisSaldoCXPDTO>().ToList();
            if (tmp.Count > 0)
            {
                // The document counts as settled only when a's amount plus its payments sums to
                // exactly zero, so the payments must carry the opposite sign, e.g. 1000 + (-600) +
                // (-400) = 0.
                if ((a.ImporteMovimiento + tmp.Sum(P => P.ImporteMovimiento)) == 0)
                {

                    if (verificarFecha)
                    {
                        // Only month and year of the last payment in list order are compared with
                        // the cutoff. A document settled within the cutoff month is kept, so that
                        // month's payment still shows; one settled in any other month is dropped.
                        if ((tmp[tmp.Count - 1].Fecha.Month == (System.Convert.ToDateTime(System.Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"))).Month && tmp[tmp.Count - 1].Fecha.Year == (System.Convert.ToDateTime(System.Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"))).Year) == false)
                        {
                            idsEliminar.Add(a.Id);
                            idsEliminar.AddRange(tmp.Select(P => P.Id).Cast<long>().ToList());
                        }
                    }
                    else
                    {
                        idsEliminar.Add(a.Id);
                        idsEliminar.AddRange(tmp.Select(P => P.Id).Cast<long>().ToList());
                    }
                }
                else
                {

                    decimal importeMovimiento = 0;
                    decimal importeVencimiento = 0;

                    // Partial payments: sums rows of the same supplier, number, series and
                    // charge/payment type, then separately rows sharing a's DocuAfectaSerie and
                    // due date. If the two sums cancel, the installment is considered settled.
                    importeMovimiento = listaReporte.Where(P => P.ProveedorClave == a.ProveedorClave && P.DocuNumero == a.DocuNumero && P.DocuSerie == a.DocuSerie && P.CargoAbono == a.CargoAbono).Sum(P => P.ImporteMovimiento);
                    importeVencimiento = listaReporte.Where(P => P.ProveedorClave == a.ProveedorClave && P.DocuNumero == a.DocuNumero && P.DocuAfectaSerie == a.DocuAfectaSerie && P.FechaVencimiento == a.FechaVencimiento).Sum(P => P.ImporteMovimiento);
                    if ((importeMovimiento + importeVencimiento) == 0)
                    {
                        // Removal here is keyed only on FacturaProveedor, so every row with that
                        // supplier invoice value is dropped, whatever its account or series.
                        idsEliminar.AddRange(listaReporte.Where(P => P.FacturaProveedor == a.FacturaProveedor).Select(P => P.Id).Cast<long>().ToList());
                    }
                }
            }
        }
        /// <summary>
        /// Maps one payable detail to a report row and splits its amount into overdue
        /// (ImporteVencido) or to-become-due (ImporteVencer), using fecha or the current time as
        /// the cutoff. idAsignar becomes the row Id that EliminarComprobantesPagados later
        /// collects. When mostrarHistorico is set, the full charge is shown instead of the
        /// remaining balance.
        /// </summary>
        private AnalisisSaldoCXPDTO ObtenerMovimientoAnalisisSaldo(string fecha, bool mostrarHistorico, string VendedorNombre, string VendedorClave, StringBuilder sbDireccion, StringBuilder sbTelefonos, MovimientoCXPDetalle letra, bool esPago = false, long idAsignar = 0, bool UsaFechaActual = false, bool mostrarColVencimientos = false)
        {
            TimeSpan interval;
            int dia = 0;
            AnalisisSaldoCXPDTO salida = new AnalisisSaldoCXPDTO();

            // letra.CXP, Proveedor, ConceptoCargoAbonoCXP and MovimientoCXP with its Empresa,
            // TipoPoliza and Sucursal are dereferenced without checks, so they must be loaded.
            // Only Grupo and FormaPago are allowed to be null.
            salida.CuentaClave = letra.CXP.Clave;
            if (letra.FormaPago == null)
            {
                salida.FormaPago = "";
            }
            else
            {
                salida.FormaPago = letra.FormaPago;
            }
            salida.Id = idAsignar;
            salida.CargoAbono = letra.CargoAbono;
            salida.CuentaNombre = letra.CXP.Nombre;
            salida.CuentaId = letra.CXP.Id;
            salida.DocuSerie = letra.DocuSerie;
            salida.DocuAfectaSerie = letra.DocuAfectaSerie;
            salida.IdDetalle = letra.Id;
            salida.DocuNumero = letra.DocuNumero;
            salida.ProveedorClave = letra.Proveedor.Clave.ToString();
            salida.ProveedorNombre = letra.Proveedor.Nombre;
            salida.ConceptoClave = letra.ConceptoCargoAbonoCXP.Clave;
            salida.ConceptoNombre = string.IsNullOrEmpty(letra.ConceptoCargoAbonoCXP.NombreCorto) ? letra.ConceptoCargoAbonoCXP.Nombre : letra.ConceptoCargoAbonoCXP.NombreCorto;
            salida.Documento = letra.DocuSerie + letra.DocuNumero;
            salida.EmpresaId = letra.MovimientoCXP.Empresa.Id;
            salida.EmpresaClave = letra.MovimientoCXP.Empresa.Clave;
            salida.EmpresaNombre = letra.MovimientoCXP.Empresa.Nombre;
            salida.FechaVencimiento = Convert.ToDateTime(letra.FechaVencimiento);
            salida.Fecha = Convert.ToDateTime(letra.MovimientoCXP.Fecha);
            salida.GrupoClave = (object)letra.Proveedor.Grupo == null ? 0 : letra.Proveedor.Grupo.Clave;
            salida.GrupoNombre = (object)letra.Proveedor.Grupo == null ? "" : letra.Proveedor.Grupo.Nombre;
            salida.NumeroPoliza = letra.MovimientoCXP.TipoPoliza.Clave + letra.MovimientoCXP.Clave;
            salida.SucursalClave = letra.MovimientoCXP.Sucursal.Clave;
            salida.SucursalNombre = letra.MovimientoCXP.Sucursal.Nombre;
            salida.VendedorClave = VendedorClave;
            // FacturaProveedor is left unset for empty or null values rather than copied.
            if (letra.FacturaProveedor != "" && (object)letra.FacturaProveedor != null)
            {
                salida.FacturaProveedor = letra.FacturaProveedor;
            }
            salida.VendedorNombre = VendedorNombre;
            salida.Direccion = sbDireccion.ToString();
            salida.Telefonos = sbTelefonos.ToString();
            salida.ImporteAbonado = letra.ImporteAbonado;
            salida.IVA = letra.IvaGrabado;
            salida.SubTotal = letra.SubtotalGrabado;
            salida.IvaRetenido = letra.IvaRetenido;
            salida.IsrRetenido = letra.IsrRetenido;
            salida.Ieps = letra.Ieps;



            // The cutoff is either the current moment, including time of day, or fecha reduced to
            // a date string and parsed back, which leaves midnight of that day.
            var fechaHOY = UsaFechaActual ? DateTime.Now : Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"));
            // A missing due date is mapped to DateTime.MinValue, which sends the row to the
            // no-due-date branch further down.
            var fechaVencimiento = letra.FechaVencimiento == null ? DateTime.MinValue : Convert.ToDateTime(letra.FechaVencimiento.Value.ToString("dd/MM/yyyy"));

            salida.TipoCambio = letra.TipoCambio;
            if (fechaVencimiento != DateTime.MinValue)
            {
                // A due date equal to the cutoff day already counts as overdue here.
                if (fechaVencimiento <= fechaHOY)
                {
                    // Elapsed days use the unreduced fecha. For example, a due date of the 1st and
                    // a cutoff of the 10th give 9, shown as "9/1"; the "/1" is a fixed installment
                    // count.
                    interval = (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)) - fechaVencimiento;
                    dia = interval.Days;
                    salida.DiasPagosVencido = dia + "/" + 1;

                    // For positive charges the overdue amount is the unpaid remainder: 1000
                    // charged with 400 paid gives 600, or the full 1000 when showing history.
                    if (letra.ImporteCargo > 0m)
                    {
                        if (!mostrarHistorico)
                        {
                            salida.ImporteVencido = letra.ImporteCargo - letra.ImporteAbonado;
                        }
                        else
                        {
                            salida.ImporteVencido = letra.ImporteCargo;
                        }
                       
                    }
                    else
                    {
                        salida.ImporteVencido = letra.ImporteCargo;
                        if (letra.ImporteAbono != 0)
                        {
                            salida.ImporteVencido = letra.ImporteAbono;
                        }
                    }
                    salida.DiasPagoVencer = "";
                    salida.ImporteVencer = 0;
                    salida.ImporteMovimiento = salida.ImporteVencido;
                    // Payments always report their own payment amount, overriding the charge-based
                    // figure computed just above.
                    if (letra.CargoAbono == "A")
                    {
                        salida.ImporteVencido = letra.ImporteAbono;
                        salida.ImporteMovimiento = salida.ImporteVencido;
                    }
                    // Charges are re-valued from ImporteCargo, replacing the remainder computed
                    // earlier. This branch writes the adjusted value back into letra.ImporteCargo,
                    // so the caller's detail object is changed too.
                    if (letra.CargoAbono == "C")
                    {
                        if (letra.ImporteFactura > 0)
                        {
                            if (letra.Diferencia != 0)
                            {
                                // Adjusts by Diferencia depending on the sign comparison with the
                                // invoice total. For example, cargo 1000, factura 1200 and
                                // Diferencia 50: since -1000 < 1200, cargo becomes 950.
                                if (letra.ImporteCargo * -1 < letra.ImporteFactura)
                                {
                                    letra.ImporteCargo = letra.ImporteCargo - letra.Diferencia;
                                }
                                else
                                {
                                    if (letra.ImporteCargo * -1 > letra.ImporteFactura)
                                    {
                                       letra.ImporteCargo =letra.ImporteCargo + letra.Diferencia;
                                     }
                                }
                            }
                        }

                        salida.ImporteVencido = letra.ImporteCargo;
                        salida.ImporteMovimiento = salida.ImporteVencido;
                    }
                }
                else
                {
                    // Not yet due. With the current-time cutoff, a due date tomorrow at midnight
                    // minus now at 15:00 gives 0 whole days, which is displayed as "1/1".
                    interval = fechaVencimiento - fechaHOY;
                    dia = interval.Days;
                    salida.DiasPagoVencer = (dia == 0 ? 1 : dia) + "/" + 1;

                    // Same split as the overdue case: remainder normally, full charge (or the
                    // payment amount if non-zero) when showing history. Rows with no positive
                    // charge take the payment amount.
                    salida.ImporteVencer = letra.ImporteCargo - letra.ImporteAbonado;
                    if (letra.ImporteCargo > 0)
                    {
                        if (!mostrarHistorico)
                        {
                            salida.ImporteVencer = letra.ImporteCargo - letra.ImporteAbonado;
                        }
                        else
                        {
                            salida.ImporteVencer = letra.ImporteCargo;
                            if (letra.ImporteAbono != 0)
                            {
                                salida.ImporteVencer = letra.ImporteAbono;
                            }
                        }
                    }
                    else
                    {
                        salida.ImporteVencer = letra.ImporteAbono;
                        salida.ImporteMovimiento = salida.ImporteVencer;
                    }
                    salida.ImporteVencido = 0;
                    salida.DiasPagosVencido = "";

                    // ImporteMovimiento is reassigned here, so the assignment in the
                    // non-positive-charge branch above only survives through this line.
                    salida.ImporteMovimiento = salida.ImporteVencer;
                    if (letra.CargoAbono == "A")
                    {
                        salida.ImporteVencer = letra.ImporteAbono;
                        salida.ImporteMovimiento = salida.ImporteVencer;
                    }

                }
            }
            else
            {
                // Without a due date, no aging is done: ImporteMovimiento is the charge, or the
                // payment when esPago is set, and both aging amounts stay unassigned or 0.
                salida.DiasPagosVencido = "";

                if (!esPago)
                {
                   salida.ImporteMovimiento= letra.ImporteCargo;
                }
                else
                {
                   salida.ImporteMovimiento= letra.ImporteAbono;
                }
                salida.DiasPagoVencer = "";
                salida.ImporteVencer = 0;


            }
            // dia keeps its last computed value; it stays 0 when there is no due date. A negative
            // day count blanks the overdue-days text when due-date columns are shown.
            if (mostrarColVencimientos && dia < 0)
            {
                salida.DiasPagosVencido = "";
            }
            return salida;
        }
        /// <summary>
        /// Removes only consecutive repeats: an item is kept when its Documento or
        /// ImporteMovimiento differs from the item just before it. Equal rows that are not adjacent
        /// all survive, so the input order matters. The seed values mean a first item with an empty
        /// Documento and a zero amount counts as a repeat.
        /// </summary>
        private IList<object> Distinct(IList<AnalisisSaldoCXPDTO> objs)
        {
            string odoc = "";
            decimal total = 0;
            IList<AnalisisSaldoCXPDTO> aux = new List<AnalisisSaldoCXPDTO>();


            foreach (var item in objs)
            {
                if (item.Documento != odoc || total != item.ImporteMovimiento)
                {
                    aux.Add(item);
                }
                odoc = item.Documento;
                total = item.ImporteMovimiento;
            }

            return aux.Cast<object>().ToList();
        }
        #region Anaslisis Saldos

        /// <summary>
        /// Receivable-side aging built straight from the DAO query. Charges become rows, and later
        /// payments reduce the rows they point to. A row whose overdue and to-become-due amounts
        /// both reach zero is removed before returning.
        /// </summary>
        public IList<AnalisisSaldoDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha)
        {

            var result = new List<AnalisisSaldoDTO>() as IList<AnalisisSaldoDTO>;
            var result2 = new List<AnalisisSaldoDTO>() as IList<AnalisisSaldoDTO>;

            var idCliente = 0;
            var vendedorNombre = string.Empty;
            var vendedorClave = "";
            bool esCargo = false;
            bool esventa = false;
            StringBuilder sbDireccion = new StringBuilder();
            StringBuilder sbTelefonos = new StringBuilder();
            TimeSpan interval;
            int dia = 0;

            // The loop depends on the query order: address lookups are cached per run of one
            // client, and a payment only finds charges already added before it.
            var lista2 = _DAO.ObtenerAnalisisSaldosReporte(hql, ponerDireccion, ponerTelefonos);
            foreach (MovimientoCXCDetalleDTO Detalle in lista2)
            {

                var salida = new AnalisisSaldoDTO();
                if (Detalle.CargoAbono == "C")
                {
                    esCargo = true;
                } else {
                    esCargo = false;
                }
                esventa = false;
                // Details tied to a sale whose Estado is false are skipped entirely, whether
                // charge or payment.
                if (Detalle.Venta != null)
                {
                    esventa = !Detalle.Venta.Estado ? true : false;
                }

                if (!esventa)
                {
                    if (esCargo)
                    {
                        // Address and phones are reloaded only when the client changes from the
                        // previous row; otherwise the builders keep the last client's text.
                        // idCliente starts at 0, so the first client with any other Id triggers a
                        // load.
                        if (Detalle.ClienteDTO.Id != idCliente)
                        {
                            idCliente = Detalle.ClienteDTO.Id;
                            sbDireccion.Length = 0;
                            sbTelefonos.Length = 0;
                            // The query returns the client's Direccion entity; when none is found,
                            // the labels are written with no text after them.
                            var dto = (Direccion)_DAOProveedor.FindObjectByQuery("select cliente.Direccion from Cliente as cliente where cliente.Id = :idCliente", new[] { "idCliente" }, new object[] { Detalle.ClienteDTO.Id });
                            if (dto != null) {
                                sbDireccion.Append(string.Format("Dirección: {0}", dto.DireccionFormatoReporte));
                                sbTelefonos.Append(string.Format("Teléfonos: {0}", dto.ReferenciaFormatoReporte));
                            }
                            else
                            {
                                sbDireccion.Append("Dirección:");
                                sbTelefonos.Append("Teléfonos:");
                            }
                            
                        }
                       
                        // When no salesperson is assigned, clave "0" and a fixed label are used.
                        if (Detalle.ClienteDTO.VendedorAsignado != null)
                        {
                            vendedorClave = Detalle.ClienteDTO.VendedorAsignado.Clave.ToString();
                            vendedorNombre = Detalle.ClienteDTO.VendedorAsignado.Nombre;
                        }
                        else
                        {
                            vendedorNombre = "Sin Vendedor asignado";
                            vendedorClave = "0";
                        }

                        salida.CuentaClave = Detalle.CuentaPorCobrar.Clave;
                        salida.CuentaNombre = Detalle.CuentaPorCobrar.Nombre;
                        salida.ClienteClave = Detalle.ClienteDTO.Clave.ToString();
                        salida.ClienteNombre = Detalle.ClienteDTO.Nombre;
                        salida.ConceptoClave = Detalle.ConceptoCargoAbonoCXC.Clave;
                        salida.Documento = Detalle.DocuSerie + Detalle.DocuNumero;
                        salida.DocumentoAfecta = Detalle.DocuAfectaSerie + Detalle.DocuAfectaNumero;
                        salida.DocuNumero = Detalle.DocuAfectaNumero;
                        salida.EmpresaClave = Detalle.MovimientoCXC.EmpresaDTO.Clave;
                        salida.EmpresaNombre = Detalle.MovimientoCXC.EmpresaDTO.Nombre;
                        // The report date is the due date, falling back to today when there is
                        // none.
                        salida.Fecha = Detalle.FechaVencimiento != null  ? Convert.ToDateTime(Detalle.FechaVencimiento) : DateTime.Today;
                        salida.GrupoClave = Detalle.ClienteDTO.TotalReporte== null ? 0 : Detalle.ClienteDTO.TotalReporte.Clave;
                        salida.GrupoNombre = Detalle.ClienteDTO.TotalReporte == null ? "" : Detalle.ClienteDTO.TotalReporte.Nombre;
                        salida.ImporteMovimiento = Detalle.Importe;
                        // The policy number pads the movement key to five digits, e.g. 42 becomes
                        // "00042" after the policy type key.
                        salida.NumeroPoliza = Detalle.MovimientoCXC.TipoPolizaDTO.Clave + Detalle.MovimientoCXC.Clave.ToString("00000");
                        salida.SucursalClave = Detalle.MovimientoCXC.SucursalDTO.Clave;
                        salida.SucursalNombre = Detalle.MovimientoCXC.SucursalDTO.Nombre;
                        salida.VendedorClave =vendedorClave;
                        salida.VendedorNombre =vendedorNombre;
                        salida.Direccion =(sbDireccion.ToString());
                        salida.Telefonos = sbTelefonos.ToString();


                        var fechaHOY = Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"));
                        var fechaVencimiento = Detalle.FechaVencimiento == null ? DateTime.MinValue : Convert.ToDateTime(Detalle.FechaVencimiento.Value.ToString("dd/MM/yyyy"));
                        if (fechaVencimiento != DateTime.MinValue)
                        {
                            // Unlike the payable method, a due date equal to the cutoff counts as
                            // to-become-due here and shows 0 days as "1/NumPagos".
                            if (fechaVencimiento < fechaHOY)
                            {
                                interval = Convert.ToDateTime(fecha) - fechaVencimiento;
                                dia = interval.Days;
                                salida.DiasPagosVencido = dia + "/" +Detalle.NumPagos;
                                salida.ImporteVencido = Detalle.Importe;
                                salida.DiasPagoVencer = "";
                                salida.ImporteVencer = 0;

                            }
                            else
                            {
                                interval = fechaVencimiento - fechaHOY;
                                dia = interval.Days;
                                salida.DiasPagoVencer = (dia == 0 ? 1 : dia)+ "/" + Detalle.NumPagos;
                                salida.ImporteVencer = Detalle.Importe;
                                salida.ImporteVencido = 0;
                                salida.DiasPagosVencido = "";

                            }
                        }
                        else
                        {
                            // A charge with no due date is treated as entirely overdue.
                            salida.DiasPagosVencido = "";
                            salida.ImporteVencido = Detalle.Importe;
                            salida.DiasPagoVencer = "";
                            salida.ImporteVencer = 0;

                        }
                        // Only positive charges are kept, so zero or negative charges never reach
                        // the list and cannot be matched by payments.
                        if (salida.ImporteMovimiento >0 ) {
                            result.Add(salida);
                        }

                       
                    }
                    else
                    {
                        // Finds earlier charge rows this payment applies to, by affected document,
                        // client and account. The Where is lazy over result, which is why removal
                        // is deferred instead of done inside this loop.
                        var filter = result.Where(P => P.DocumentoAfecta == Detalle.DocuAfectaSerie + Detalle.DocuAfectaNumero && P.ClienteClave == Detalle.ClienteDTO.Clave.ToString() && P.CuentaClave == Detalle.CuentaPorCobrar.Clave) as IEnumerable<AnalisisSaldoDTO>;
                        foreach (var tmp in filter)
                        {
                            // A payment reduces the overdue amount first if there is one,
                            // otherwise the to-become-due amount. For example, 1000 overdue minus
                            // a 400 payment leaves 600; a later 600 payment leaves 0.
                            if (tmp.ImporteVencido > 0)
                            {

                                tmp.ImporteVencido = (tmp.ImporteVencido) - Convert.ToDecimal(Detalle.ImporteAbono);
                            }
                            else
                            {
                                tmp.ImporteVencer = (tmp.ImporteVencer) - Convert.ToDecimal(Detalle.ImporteAbono);
                            }


                            // Only an exact zero on both amounts marks the row as settled;
                            // overpayment leaves a negative amount and keeps the row.
                            if (tmp.ImporteVencido == 0 && tmp.ImporteVencer == 0)
                            {
                                result2.Add(tmp);
                            }
                        }




                    }
                }


            }

            // Settled rows are removed after the main loop so result is not modified while a
            // filter over it is being enumerated.
            foreach (var item in result2)
            {
                result.Remove(item);
            }


            return result;
        }

        #endregion Analisis Saldos
    }
}
