/*
 * Builds accounts-receivable balance-analysis rows (AnalisisSaldoDTO) from receivable movements
 * and splits each amount into an overdue bucket and a not-yet-due bucket measured against a report
 * date. Private helpers find rows by id or by document keys, total a client's signed amounts for a
 * document, queue the ids of settled documents, map one detail line onto a row, and drop repeated
 * adjacent rows. The public report method walks the DAO results in the order returned: charges
 * create rows, and later payment movements subtract from rows already created for the same
 * document. A payment met before its charge finds no row to reduce, and rows reduced to zero in
 * both buckets are removed only after the whole pass.
 */
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        #region Funciones Auxiliares

        /// <summary>
        /// Linear search that returns the first row whose Id equals the given id, so with duplicate
        /// ids the earliest one wins; an empty list or no match gives null.
        /// </summary>
        private AnalisisSaldoDTO ObtenerAnalisisConsultaSaldoPorId(List<AnalisisSaldoDTO> lista, long id)
        {
            foreach (AnalisisSaldoDTO item in lista)
            {
                if (item.Id == id) return item;
            }
            return null;
        }

        /// <summary>
        /// A row matches only when number, series and charge/payment flag all agree; string == is
        /// ordinal and case-sensitive, and two null strings count as equal.
        /// </summary>
        private AnalisisSaldoDTO ObtenerAnalisisConsultaSaldo(List<AnalisisSaldoDTO> lista, long docuNumero, string docuSerie, string cargoAbono)
        {
            foreach (AnalisisSaldoDTO item in lista)
            {
                if (item.DocuNumero == docuNumero && item.DocuSerie == docuSerie && item.CargoAbono == cargoAbono) return item;
            }
            return null;
        }

        /// <summary>
        /// Totals the signed amounts of every row for this document and client, and reports their
        /// ids through the out list. Rows flagged EsNegativo are subtracted, so 100 plus a flagged
        /// 30 gives 70. The out list is always a new list, so with no match the caller gets an
        /// empty list and 0.
        /// </summary>
        private decimal ObtenerAnalisisConsultaSaldoPorCliente(List<AnalisisSaldoDTO> lista, long docuNumero, string docuSerie, int idCliente, out IList<long> ids)
        {
            ids = new List<long>();
            decimal total = 0;
            foreach (AnalisisSaldoDTO item in lista)
            {
                if (item.DocuNumero == docuNumero && item.DocuSerie == docuSerie && item.ClienteId == idCliente)
                {
                    ids.Add(item.Id);
                    if (item.EsNegativo)
                        total += (item.ImporteMovimiento * -1);
                    else
                        total += item.ImporteMovimiento;
                }
            }
            return total;
        }

        private void EliminarComprobantesPagados(string fecha, IList<AnalisisSaldoDTO> listaReporte, List<long> idsEliminar, AnalisisSaldoDTO a, bool verificarFecha = true)
        {
            //Eliminamos los comprobantes que ya estén pagados
            List<AnalisisSaldoDTO> comprobantes = listaReporte.Where(P => P.Id == a.Id && P.ImporteMovimiento == a.ImporteMovimiento).Select(P => P).Cast<AnalisisSaldoDTO>().ToList();
            // Nothing is queued unless at least one row in the report carries both a's Id and a's
            // amount; if a is itself an element of listaReporte it matches itself.
            if (comprobantes.Count > 0)
            {
                // The document counts as settled when a's amount plus the total of the matched
                // rows is exactly zero.
                if (a.ImporteMovimiento + comprobantes.Sum(P => P.ImporteMovimiento) == 0)
                {
                    // With date checking on, a settled document is queued only when the last
                    // matched row, in report-list order, falls in a different month or year from
                    // the report date, so documents settled within the report's month stay
                    // visible.
                    if (verificarFecha == true)
                    {
                        //Verificamos si el pago es de este mes
                        if (comprobantes[comprobantes.Count - 1].Fecha.Month != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Month || comprobantes[comprobantes.Count - 1].Fecha.Year != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Year)
                        {
                            // a's own id goes in first, followed by every matched id; idsEliminar
                            // is never deduplicated, so repeated calls can add the same id again.
                            idsEliminar.Add(a.Id);
                            idsEliminar.AddRange(comprobantes.Select(P => P.Id).Cast<long>().ToList());
                        }
                    }
                    else
                    {
                        idsEliminar.Add(a.Id);
                        idsEliminar.AddRange(comprobantes.Select(P => P.Id).Cast<long>().ToList());
                    }
                }
                else
                {
                    // When the matches do not net out, the whole report list is checked instead:
                    // if all positive and all negative amounts cancel (for example 500 and -500),
                    // every negative row's id is queued.
                    decimal negativos = 0;
                    decimal positivos = 0;
                    negativos = listaReporte.Where(P => P.ImporteMovimiento < 0).Sum(P => P.ImporteMovimiento);
                    positivos = listaReporte.Where(P => P.ImporteMovimiento > 0).Sum(P => P.ImporteMovimiento);
                    if (negativos + positivos == 0) //Fue pagado por otra factura
                    {
                        idsEliminar.AddRange(listaReporte.Where(P => P.ImporteMovimiento < 0).Select(P => P.Id).Cast<long>().ToList());
                    }
                }
            }
        }

        /// <summary>
        /// Maps one detail line onto a fresh row; the row's Id comes from idAsignar, not from the
        /// line. Cliente, CXC, MovimientoCXC, ConceptoCargoAbonoCXC and Venta are dereferenced
        /// without null checks, so the caller must supply them loaded. The amounts on letra can be
        /// changed by this call (see the payment branches below).
        /// </summary>
        private AnalisisSaldoDTO ObtenerMovimientoAnalisisSaldo(string fecha, bool mostrarHistorico, string VendedorNombre, string VendedorClave, StringBuilder sbDireccion, StringBuilder sbTelefonos,
            MovimientoCXCDetalle letra, bool esPago = false, long idAsignar = 0, bool activa = true)
        {
            TimeSpan resta;
            int dias = 0;
            AnalisisSaldoDTO analisis = new AnalisisSaldoDTO();
            // Missing article key and payment form become empty strings, so the row never carries
            // null for them.
            if (letra.ClaveArticulo != null)
            {
                analisis.ArticuloClave = letra.ClaveArticulo;
            }
            else
                analisis.ArticuloClave = "";
            analisis.CuentaClave = letra.CXC.Clave;
            if (letra.FormaPago == null)
            {
                analisis.FormaPago = "";
            }
            else
                analisis.FormaPago = letra.FormaPago;
            analisis.DireccionCompleta = letra.Cliente.Direccion;
            analisis.Guia = letra.NumeroGuia;
            analisis.Id = idAsignar;
            analisis.EsPPD = letra.EsPPD;
            analisis.EsChequeDevuelto = letra.EsChequeDevuelto;
            analisis.EsNegativo = letra.EsNegativo;
            analisis.FolioPago = letra.FolioPago;
            analisis.CargoAbono = letra.CargoAbono;
            analisis.SuspenderCredito = letra.Cliente.SuspenderCredito;
            analisis.CuentaNombre = letra.CXC.Nombre;
            analisis.CuentaId = letra.CXC.Id;
            analisis.DocuSerie = letra.DocuSerie;
            analisis.DocuAfectaSerie = letra.DocuAfectaSerie;
            analisis.CargoDocuNumero = letra.CargoAbono == "A" ? letra.DocuAfectaNumero : 0; // the charge a payment pays: its balance folds it in (ObtenerSaldo)
            analisis.DocuNumero = letra.DocuNumero;
            analisis.IdInterno = letra.IdInterno;
            analisis.ClienteId = letra.Cliente.Id;
            analisis.ClienteClave = letra.Cliente.Clave.ToString();
            analisis.ConceptoClave = letra.ConceptoCargoAbonoCXC.Clave;
            analisis.ClienteNombre = letra.Cliente.Nombre;
            // The short concept name is preferred, and the full name is used only when the short
            // one is null or empty.
            analisis.ConceptoNombre = String.IsNullOrEmpty(letra.ConceptoCargoAbonoCXC.NombreCorto) ? letra.ConceptoCargoAbonoCXC.Nombre : letra.ConceptoCargoAbonoCXC.NombreCorto;
            // An inactive document gets a trailing "C": series "A", number 15, inactive gives
            // "A15C".
            analisis.Documento = letra.DocuSerie + letra.DocuNumero + (activa == true ? "" : "C");
            analisis.EmpresaId = letra.MovimientoCXC.Empresa.Id;
            analisis.EmpresaClave = letra.MovimientoCXC.Empresa.Clave;
            analisis.EmpresaNombre = letra.MovimientoCXC.Empresa.Nombre;
            analisis.FechaVencimiento = Convert.ToDateTime(letra.FechaVencimiento);
            analisis.IdEmpresa = letra.IdEmpresa;
            analisis.IdSucursal = letra.IdSucursal;
            analisis.Fecha = Convert.ToDateTime(letra.MovimientoCXC.Fecha);
            // A client with no group, or a group with no group type, falls back to 0 and "" for
            // the group and type fields; currency does the same when Moneda is null.
            analisis.GrupoClave = letra.Cliente.Grupo == null ? 0 : letra.Cliente.Grupo.Clave;
            analisis.GrupoNombre = letra.Cliente.Grupo == null ? "" : letra.Cliente.Grupo.Nombre;
            analisis.MonedaClave = letra.Moneda == null ? 0 : letra.Moneda.Clave;
            analisis.MonedaNombre = letra.Moneda == null ? "" : letra.Moneda.Nombre;
            analisis.IdTipoMoneda = letra.Moneda == null ? 0 : letra.Moneda.TipoMoneda.Id;
            analisis.TipoGrupoClave = letra.Cliente.Grupo == null ? 0 : letra.Cliente.Grupo.GrupoTipo == null ? 0 : letra.Cliente.Grupo.GrupoTipo.Clave;
            analisis.TipoGrupoNombre = letra.Cliente.Grupo == null ? "" : letra.Cliente.Grupo.GrupoTipo == null ? "" : letra.Cliente.Grupo.GrupoTipo.Nombre;
            analisis.TipoGrupoOrdenamiento = letra.Cliente.Grupo == null ? 0 : letra.Cliente.Grupo.GrupoTipo == null ? 0 : letra.Cliente.Grupo.GrupoTipo.Orden;
            analisis.NumeroPoliza = letra.MovimientoCXC.TipoPoliza.Clave + letra.MovimientoCXC.Clave;
            analisis.SucursalClave = letra.MovimientoCXC.Sucursal.Clave;
            analisis.SucursalNombre = letra.MovimientoCXC.Sucursal.Nombre;
            analisis.VendedorClave = VendedorClave;
            analisis.VendedorNombre = VendedorNombre;
            analisis.Direccion = sbDireccion.ToString();
            analisis.Telefonos = sbTelefonos.ToString();
            analisis.ImporteAbonado = letra.ImporteAbonado;
            // Consignee key and name are copied here; the block near the end copies them again
            // together with the consignee id.
            if (letra.Consignado != null)
            {
                analisis.ConsignadoClave = letra.Consignado.Clave;
                analisis.ConsignadoNombre = letra.Consignado.Nombre;
            }
            if (letra.Zona != null)
            {
                analisis.ZonaClave = letra.Zona.Clave;
                analisis.ZonaNombre = letra.Zona.Nombre;
            }
            if (letra.Cliente.FormaPago != null)
            {
                analisis.FormaPagoId = letra.Cliente.FormaPago.Id;
                analisis.FormaPagoNombre = letra.Cliente.FormaPago.Nombre;
            }
            analisis.LimiteCredito = letra.Cliente.LimiteCredito.HasValue == true ? letra.Cliente.LimiteCredito.Value : 0;
            // The report date is reduced to its day by formatting and parsing again, so the time
            // of day drops out of the comparisons below.
            DateTime fechaGrid = Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"));
            // DateTime.MinValue stands in for "no due date" and sends the line to the undated
            // branch further down.
            DateTime fechaVence = letra.FechaVencimiento.HasValue == false ? DateTime.MinValue : Convert.ToDateTime(letra.FechaVencimiento.Value.ToString("dd/MM/yyyy"));
            analisis.TipoCambio = letra.ImpMonedaExtranjera;
            analisis.IVA = letra.Iva;
            analisis.SubTotal = letra.SubTotal;
            // Overdue means the due day is strictly before the report day, so a line due on the
            // report day itself is treated as still to fall due.
            if (fechaVence != DateTime.MinValue)
            {
                if (fechaVence < fechaGrid)
                {
                    // The day count uses the full report date, time included, and TimeSpan.Days
                    // truncates: report date 10 March 15:00 and due date 1 March give 9, shown as
                    // "9/1".
                    resta = Convert.ToDateTime(fecha) - fechaVence;
                    dias = resta.Days;
                    analisis.DiasPagosVencido = dias + "/" + 1;
                    // For a positive charge the overdue amount is the outstanding part unless the
                    // historic view is asked for: charge 1000 with 400 paid shows 600, or 1000
                    // when historic.
                    if (letra.ImporteCargo > 0)
                    {
                        if (mostrarHistorico == false)
                        {
                            analisis.ImporteVencido = letra.ImporteCargo - letra.ImporteAbonado;
                        }
                        else
                        {
                            analisis.ImporteVencido = letra.ImporteCargo;
                        }
                    }
                    else
                    {
                        // A charge of zero or less falls back to the payment amount whenever that
                        // amount is nonzero.
                        analisis.ImporteVencido = letra.ImporteCargo;
                        if (letra.ImporteAbono != 0) analisis.ImporteVencido = letra.ImporteAbono;
                    }
                    analisis.DiasPagoVencer = "";
                    analisis.ImporteVencer = 0;
                    analisis.ImporteMovimiento = analisis.ImporteVencido;
                    // For payments ("A") tied to a positive invoice amount, a nonzero Diferencia
                    // is applied to ImporteAbono on letra itself. With payment -90, invoice 100
                    // and Diferencia 10, the payment's magnitude 90 is under 100, so it becomes
                    // -100. When the magnitudes are equal it stays unchanged.
                    if (letra.CargoAbono == "A")
                    {
                        if (letra.ImporteFactura > 0)
                        {
                            if (letra.Diferencia != 0)
                            {
                                if (letra.ImporteAbono * -1 < letra.ImporteFactura)
                                {
                                    letra.ImporteAbono = letra.ImporteAbono - letra.Diferencia;
                                }
                                else
                                    if (letra.ImporteAbono * -1 > letra.ImporteFactura)
                                    {
                                        letra.ImporteAbono = letra.ImporteAbono + letra.Diferencia;
                                    }
                            }
                        }
                        // The adjusted payment then replaces both the overdue amount and the
                        // movement amount worked out above.
                        analisis.ImporteVencido = letra.ImporteAbono;
                        analisis.ImporteMovimiento = analisis.ImporteVencido;
                    }
                }
                else
                {
                    // Days left until the due day, where 0 is shown as 1: a line due on the report
                    // day reads "1/1".
                    resta = fechaVence - fechaGrid;
                    dias = resta.Days;
                    analisis.DiasPagoVencer = (dias == 0 ? 1 : dias) + "/" + 1;
                    analisis.ImporteVencer = letra.ImporteCargo - letra.ImporteAbonado;
                    // Here the historic view also swaps in the payment amount when that amount is
                    // nonzero. In the overdue branch that swap happens only for charges of zero or
                    // less.
                    if (letra.ImporteCargo > 0)
                    {
                        if (mostrarHistorico == false)
                        {
                            analisis.ImporteVencer = letra.ImporteCargo - letra.ImporteAbonado;
                        }
                        else
                        {
                            analisis.ImporteVencer = letra.ImporteCargo;
                            if (letra.ImporteAbono != 0) analisis.ImporteVencer = letra.ImporteAbono;
                        }
                    }
                    else
                    {
                        analisis.ImporteVencer = letra.ImporteCargo;
                    }
                    analisis.ImporteVencido = 0;
                    analisis.DiasPagosVencido = "";
                    analisis.ImporteMovimiento = analisis.ImporteVencer;
                    // Applies the same Diferencia adjustment to payments as the overdue branch
                    // does, with the result going to the not-yet-due bucket.
                    if (letra.CargoAbono == "A")
                    {
                        if (letra.ImporteFactura > 0)
                        {
                            if (letra.Diferencia != 0)
                            {
                                if (letra.ImporteAbono * -1 < letra.ImporteFactura)
                                {
                                    letra.ImporteAbono = letra.ImporteAbono - letra.Diferencia;
                                }
                                else
                                    if (letra.ImporteAbono * -1 > letra.ImporteFactura)
                                    {
                                        letra.ImporteAbono = letra.ImporteAbono + letra.Diferencia;
                                    }
                            }
                        }
                        analisis.ImporteVencer = letra.ImporteAbono;
                        analisis.ImporteMovimiento = analisis.ImporteVencer;
                    }
                }
            }
            else
            {
                // With no due date, both day texts are empty, the not-yet-due bucket is 0 and
                // ImporteVencido keeps its default. The movement amount is the charge, or the
                // payment when esPago is set.
                analisis.DiasPagosVencido = "";
                if (esPago == false)
                {
                    analisis.ImporteMovimiento = letra.ImporteCargo;
                }
                else
                {
                    analisis.ImporteMovimiento = letra.ImporteAbono;
                }
                analisis.DiasPagoVencer = "";
                analisis.ImporteVencer = 0;
            }
            // This block sets the consignee id as well as key and name.
            if (letra.Consignado != null)
            {
                analisis.ConsignadoId = letra.Consignado.Id;
                analisis.ConsignadoClave = letra.Consignado.Clave;
                analisis.ConsignadoNombre = letra.Consignado.Nombre;
            }
            // A sale with no sales account is grouped under key 9999, "Saldos Iniciales"; Venta
            // itself must not be null.
            if (letra.Venta.CuentaVenta == null)
            {
                analisis.CuentaVentasClave = 9999; analisis.CuentaVentasNombre = "Saldos Iniciales";
            }
            else
            {
                analisis.CuentaVentasClave = letra.Venta.CuentaVenta.Clave;
                analisis.CuentaVentasNombre = letra.Venta.CuentaVenta.Nombre;
            }
            return analisis;
        }

        /// <summary>
        /// Drops a row only when its document and amount both equal those of the row just before
        /// it, so A1/100, A1/100, A2/50, A1/100 yields three rows. Duplicates that are not adjacent
        /// are kept, so callers must sort first if they want all of them removed.
        /// </summary>
        private IList<object> Distinct(IList<AnalisisSaldoDTO> objs)
        {
            string docu = "";
            decimal imp = 0;
            IList<AnalisisSaldoDTO> objsRegresar = new List<AnalisisSaldoDTO>();
            foreach (AnalisisSaldoDTO analisis in objs)
            {
                if (analisis.Documento != docu || imp != analisis.ImporteMovimiento)
                {
                    objsRegresar.Add(analisis);
                }
                docu = analisis.Documento;
                imp = analisis.ImporteMovimiento;
            }
            return objsRegresar.Cast<object>().ToList();
        }
        #endregion

        /// <summary>
        /// Runs the query through the DAO and builds the report in one pass over the results. The
        /// address, phone and vendor values carry over between iterations. An address is looked up
        /// only when the charge's client differs from the previous charge's client, so unsorted
        /// results cause repeated lookups.
        /// </summary>
        public IList<AnalisisSaldoDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha)
        {
            IList<AnalisisSaldoDTO> objs = new List<AnalisisSaldoDTO>();
            IList<AnalisisSaldoDTO> objsEliminar = new List<AnalisisSaldoDTO>();
            IList<object> objsClientes = new List<object>();
            int idCliente = 0;
            string CargoAbono = string.Empty;
            string VendedorNombre = "";
            string VendedorClave = "";
            object grupo = new object();
            bool esCargo = false;
            bool ventaCancelada = false;
            StringBuilder auxDireccion = new StringBuilder();
            StringBuilder auxTelefonos = new StringBuilder();
            TimeSpan resta;
            int dias = 0;
            IList<MovimientoCXCDetalleDTO> movimientos = _DAO.ObtenerAnalisisSaldosReporte(hql, ponerDireccion, ponerTelefonos);
            foreach (MovimientoCXCDetalleDTO mov in movimientos)
            {
                AnalisisSaldoDTO analisis = new AnalisisSaldoDTO();
                #region Formato Cliente

                // Only "C" counts as a charge, and every other value is handled as a payment.
                if (mov.CargoAbono == "C")
                {
                    esCargo = true;
                }
                else
                {
                    esCargo = false;
                }
                ventaCancelada = false;
                // Movements of a cancelled sale (Estado false) are skipped entirely, whether they
                // are charges or payments; a movement without a sale is kept.
                if (mov.Venta != null)
                    ventaCancelada = mov.Venta.Estado == false ? true : false;
                if (ventaCancelada == false)
                {
                    if (esCargo)
                    {
                        if (mov.ClienteDTO.Id != idCliente)
                        {
                            idCliente = mov.ClienteDTO.Id;
                            // Setting Length to 0 empties the shared builders before the new
                            // client's text is added. Rows already built are not affected, since
                            // each one holds a string taken through ToString.
                            auxDireccion.Length = 0;
                            auxTelefonos.Length = 0;
                            // When no address is found, the rows still get the bare "Dirección:"
                            // and "Teléfonos:" labels.
                            Direccion direccion = (Direccion)_DAOCliente.FindObjectByQuery("select cliente.Direccion from Cliente as cliente where cliente.Id = :idCliente", new string[] { "idCliente" }, new object[] { mov.ClienteDTO.Id });
                            if (direccion != null)
                            {
                                auxDireccion.Append(string.Format("Dirección: {0}", direccion.DireccionFormatoReporte));
                                auxTelefonos.Append(string.Format("Teléfonos: {0}", direccion.ReferenciaFormatoReporte));
                            }
                            else
                            {
                                auxDireccion.Append("Dirección:");
                                auxTelefonos.Append("Teléfonos:");
                            }
                        }

                        // Vendor fields are refreshed on every charge, and a client with no vendor
                        // gets "Sin Vendedor asignado" and key "0".
                        if (mov.ClienteDTO.VendedorAsignado != null)
                        {
                            VendedorClave = mov.ClienteDTO.VendedorAsignado.Clave.ToString();
                            VendedorNombre = mov.ClienteDTO.VendedorAsignado.Nombre;
                        }
                        else
                        {
                            VendedorNombre = "Sin Vendedor asignado";
                            VendedorClave = "0";
                        }
                        analisis.ClienteId = mov.ClienteDTO.Id;
                        analisis.CuentaClave = mov.CuentaPorCobrar.Clave;
                        analisis.CuentaId = mov.CuentaPorCobrar.Id;
                        analisis.DocuSerie = mov.DocuSerie;
                        analisis.DocuAfectaSerie = mov.DocuAfectaSerie;
                        analisis.CuentaNombre = mov.CuentaPorCobrar.Nombre;
                        analisis.ClienteClave = mov.ClienteDTO.Clave.ToString();
                        analisis.ClienteNombre = mov.ClienteDTO.Nombre;
                        analisis.ConceptoClave = mov.ConceptoCargoAbonoCXC.Clave;
                        // Documento is the movement's own series and number, which is the key that
                        // payments match on below. DocuNumero, by contrast, takes the number of
                        // the document the movement affects.
                        analisis.Documento = mov.DocuSerie + mov.DocuNumero;
                        analisis.DocumentoAfecta = mov.DocuAfectaSerie + mov.DocuAfectaNumero;
                        analisis.DocuNumero = mov.DocuAfectaNumero;
                        analisis.EmpresaClave = mov.MovimientoCXC.EmpresaDTO.Clave;
                        analisis.EmpresaNombre = mov.MovimientoCXC.EmpresaDTO.Nombre;
                        // Without a due date the row's date falls back to the current day.
                        analisis.Fecha = mov.FechaVencimiento.HasValue == true ? Convert.ToDateTime(mov.FechaVencimiento) : DateTime.Today;
                        analisis.GrupoClave = mov.ClienteDTO.TotalReporte == null ? 0 : mov.ClienteDTO.TotalReporte.Clave;
                        analisis.GrupoNombre = mov.ClienteDTO.TotalReporte == null ? "" : mov.ClienteDTO.TotalReporte.Nombre;
                        analisis.ImporteMovimiento = mov.Importe;
                        // The policy number is the policy-type key followed by the movement key
                        // padded to five digits, so key 42 yields "00042" after the type key.
                        analisis.NumeroPoliza = mov.MovimientoCXC.TipoPolizaDTO.Clave + mov.MovimientoCXC.Clave.ToString("00000");
                        analisis.SucursalClave = mov.MovimientoCXC.SucursalDTO.Clave;
                        analisis.SucursalNombre = mov.MovimientoCXC.SucursalDTO.Nombre;
                        analisis.VendedorClave = VendedorClave;
                        analisis.VendedorNombre = VendedorNombre;
                        analisis.Direccion = auxDireccion.ToString();
                        analisis.Telefonos = auxTelefonos.ToString();

                        // The split works as in the detail-line helper, but the "/n" suffix is the
                        // movement's NumPagos, and an undated charge counts its whole amount as
                        // overdue.
                        DateTime fechaGrid = Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"));
                        DateTime fechaVence = mov.FechaVencimiento.HasValue == false ? DateTime.MinValue : Convert.ToDateTime(mov.FechaVencimiento.Value.ToString("dd/MM/yyyy"));
                        if (fechaVence != DateTime.MinValue)
                        {
                            if (fechaVence < fechaGrid)
                            {
                                resta = Convert.ToDateTime(fecha) - fechaVence;
                                dias = resta.Days;
                                analisis.DiasPagosVencido = dias + "/" + mov.NumPagos;
                                analisis.ImporteVencido = mov.Importe;
                                analisis.DiasPagoVencer = "";
                                analisis.ImporteVencer = 0;
                            }
                            else
                            {
                                resta = fechaVence - fechaGrid;
                                dias = resta.Days;
                                analisis.DiasPagoVencer = (dias == 0 ? 1 : dias) + "/" + mov.NumPagos;
                                analisis.ImporteVencer = mov.Importe;
                                analisis.ImporteVencido = 0;
                                analisis.DiasPagosVencido = "";
                            }
                        }
                        else
                        {
                            analisis.DiasPagosVencido = "";
                            analisis.ImporteVencido = mov.Importe;
                            analisis.DiasPagoVencer = "";
                            analisis.ImporteVencer = 0;
                        }

                        // Only charges with a positive amount become rows, so zero and negative
                        // charges are dropped.
                        if (analisis.ImporteMovimiento > 0)
                        {
                            objs.Add(analisis);
                        }
                    }
                    else
                    {
                        // Each payment reduces every row already built for the same document. The
                        // overdue bucket is reduced while it is positive, otherwise the
                        // not-yet-due bucket: overdue 600 less a payment of 200 leaves 400.
                        foreach (AnalisisSaldoDTO a in objs.Where(P => P.Documento == mov.DocuSerie + mov.DocuNumero))
                        {
                            if (a.ImporteVencido > 0)
                            {
                                a.ImporteVencido = a.ImporteVencido - Convert.ToDecimal(mov.ImporteAbono);
                            }
                            else
                            {
                                a.ImporteVencer = a.ImporteVencer - Convert.ToDecimal(mov.ImporteAbono);
                            }
                            // Only an exact zero in both buckets queues the row. An overpaid row
                            // goes negative and stays in the report.
                            if (a.ImporteVencido == 0 && a.ImporteVencer == 0)
                            {
                                objsEliminar.Add(a);
                            }
                        }
                    }
                }
                #endregion
            }

            // Removal waits until the pass is over, because removing from objs while it is being
            // enumerated would make the enumeration throw.
            foreach (AnalisisSaldoDTO a in objsEliminar)
            {
                objs.Remove(a);
            }
            return objs;
        }
    }
}
