/*
 * Builds the accounts-receivable balance analysis returned to web-service callers: it loads
 * receivable movements, turns each into an AnalisisSaldoDTO with days-to-due and days-overdue
 * figures, nets charges ("C") against payments ("A") per document, then filters, sorts and
 * converts the rows. Data passes through stages: raw movements (resultado) become intermediate
 * DTOs (listaReportesCxc1), which are copied into fresh DTOs (listaReporte), pruned through id
 * lists (idsEliminar, idsPendientes), filtered by the caller's options and finally converted by
 * exchange rate. The stages depend on order: the document sort comes before netting, removals come
 * before client totals, and the sign is adjusted last. Settings are read through the Spring
 * context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Data.OleDb;
using VelleLio.Base.Data;
using log4net;
using System.Web.Mvc;
using System.Security.Authentication.ExtendedProtection;

using SuperADMINISTRADOR.Validation;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {


        /// <summary>
        /// Returns the balance rows as of the report date in fecha, which Convert.ToDateTime must
        /// be able to parse because it is converted many times below. primerOrdenado,
        /// segundoOrdenado and tercerOrdenado pick both the grouping totals and the final sort
        /// clause. diasVencidos/tipoVencido and diasVencer are day filters that apply only when
        /// positive. vencimientos limits rows to overdue (1) or not yet due (2). tcCierre enables
        /// the exchange-difference columns when above 0.01. fechaVencimiento, when given, keeps
        /// only charges due by that day.
        /// </summary>
        public IList<AnalisisSaldoDTO> ObtenerSaldoWebServices(string fecha, int primerOrdenado, int segundoOrdenado, int tercerOrdenado, int diasVencidos, int diasVencer, bool mostrarHistorico, bool mostarComprobantesPagados = true, int vencimientos = 0,bool soloNegativos=false,int tipoVencido=1,bool noConsignados = false, bool unaColumna = false, bool soloPesos=false, decimal tcCierre = 0,bool mostrarCondicionesCredito = false, bool mostrarMoneda = false, bool mostrarEnMonedaOriginal = false, bool soloCreditoExcedido = false, string fechaVencimiento = "", int tipoVencimiento = 0)
        {
           
            // Both flags are fixed to false here, so only the else branches of the client block
            // below run. Each client change then resets the two builders and writes only the fixed
            // label text.
            bool mostarObservaciones = false;
            bool mostarDirecciones = false;

            string[] campoEmpresa = { "" };

            string campo = "";
            // Builds the string passed as the first argument of ObtenerSaldosReporte. campoEmpresa
            // and campo are the empty values it receives.
            string currentcliente = ConstruccionParaConsultaSaldoWebServices(1, campoEmpresa, campo);

            // Running index passed to ObtenerMovimientoAnalisisSaldo. It grows for every source
            // row, including rows that are later not added.
            long j = 0;
            bool todosExpresados =  false;

            IList<AnalisisSaldoDTO> listaReportesCxc1 = new List<AnalisisSaldoDTO>();
            IList<AnalisisSaldoDTO> listaReportesCxc = new List<AnalisisSaldoDTO>();

            List<AnalisisSaldoDTO> listaReporte = new List<AnalisisSaldoDTO>();

         
            List<AnalisisSaldoDTO> listaReporteB = new List<AnalisisSaldoDTO>();
            IList<AnalisisSaldoDTO> listaReportesCxcVencidos = new List<AnalisisSaldoDTO>();

            //totaliza x cliente
            int lastClienteClave = 0;

            DateTime? fechaVig = null;
            DateTime? fechaVenc = null;
            string vendedorClave;
            string vendedorNombre;
            int dias;
            decimal importeVencer = 0;
            decimal importeVencido = 0;
            StringBuilder clienteDireccionS = new StringBuilder();
            StringBuilder clienteTelefonos = new StringBuilder();

            // Services are fetched from the Spring context by object name. A missing definition
            // fails at GetObject. The configuration service is cast with as, so a wrong type would
            // only surface at its first use below.
            var context = ContextRegistry.GetContext();
            //SPRING
            IServiciosVenta servicioVentas = (IServiciosVenta)context.GetObject("ServiciosVenta");
            var servicioConfiguracionGlobal = context.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            // The sort groups every movement by series and number. Within a document, CargoAbono
            // descending puts "C" rows before "A" rows.
            IList<MovimientoCXCDetalle> resultado = ObtenerSaldosReporte(currentcliente, false, noConsignados, soloPesos, mostrarMoneda, primerOrdenado);
            resultado = resultado.Cast<MovimientoCXCDetalle>()
                                  .ToList()
                                  .OrderBy(p => p.DocuSerie)
                                  .ThenBy(p => p.DocuNumero)
                                  .ThenByDescending(P => P.CargoAbono)
                                  .ToList();

            //estatus del pedido que determina que haya 
            bool esActivo = true;

            foreach (var item in resultado)
            {
                // Reset on every row. A movement with no sale counts as active; otherwise the
                // sale's Estado decides.
                esActivo = true;

                    if (item.Venta != null)
                    {
                        esActivo = item.Venta.Estado;
                    }
                
                // Client change is detected against the previous row only. Because rows are sorted
                // by document, the builders may be rebuilt many times for the same client.
                if(item.Cliente.Clave != lastClienteClave)
                {
                    lastClienteClave = item.Cliente.Clave;

                    clienteDireccionS.Length = 0;
                    clienteTelefonos.Length = 0;

                    if (mostarDirecciones)
                    {
                        if (item.Cliente.Direccion != null)
                        {
                            clienteDireccionS.Append(item.Cliente.Direccion.DireccionFormatoReporte);
                        }
                        else
                        {
                            clienteDireccionS.Append("");
                        }
                    }
                    else
                    {
                        clienteDireccionS.Append("Dirección:");
                    }
                    if (mostarObservaciones)
                    {

                        if (!String.IsNullOrEmpty(item.Cliente.DatosContactoUno))
                        {
                            clienteTelefonos.Append(string.Format("Teléfonos: {0}", item.Cliente.DatosContactoUno));

                        }
                        else
                        {
                            clienteTelefonos.Append("");
                        }

                    }
                    else
                    {
                        clienteDireccionS.Append("Teléfonos:");
                    }
                }
                
                //Analisis de Factura 
                if (item.Venta!=null)
                {
                    // The seller comes from the client of the linked sale. Without a sale or an
                    // assigned seller, both fields are empty strings.
                    if(item.Venta.Cliente.VendedorAsignado!=null)
                    {
                        vendedorClave = item.Venta.Cliente.VendedorAsignado.Clave.ToString();
                        vendedorNombre = item.Venta.Cliente.VendedorAsignado.Nombre;
                    }
                    else
                    {
                        vendedorNombre = "";
                        vendedorClave = "";
                    }
                }else
                {
                    vendedorNombre ="";
                    vendedorClave = "";

                }

                AnalisisSaldoDTO movimiento = ObtenerMovimientoAnalisisSaldo(fecha, true, vendedorNombre, vendedorClave,
                                                                         clienteDireccionS,clienteTelefonos,
                                                                            item, false,
                                                                            j,esActivo);

                // Only movements with a due date are kept. Of those, a movement stays if it has no
                // cancellation date or was cancelled after the report date, so it was still open
                // at fecha.
                if (item.FechaVencimiento.HasValue)
                {
                    if (!item.FechaCancelacion.HasValue || item.FechaCancelacion > Convert.ToDateTime(fecha))
                    {
                        listaReportesCxc1.Add(movimiento);
                    }
                }

                j = j + 1;
            
            }

                // Both assignments are aliases of listaReportesCxc1; no copy is made.
                listaReportesCxc = listaReportesCxc1;

            listaReportesCxcVencidos = listaReportesCxc;

            bool diasTransFechaReporte = false;
            // Reads the per-company, per-branch setting that decides the reference date for
            // elapsed days. A missing row or the text "undefined" means false. Any other value
            // goes to bool.Parse, which throws unless it is "True" or "False" in any casing.
            ConfiguracionGlobal configuracion = servicioConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" },
                                                                                        new object[] { "DiversosSaldosDiasTransFechaReporte", int.Parse(sm.idEmpresa), int.Parse(sm.idSucursal) });
            if (configuracion == null)
            {
                diasTransFechaReporte = false;
            }
            else if (configuracion.Valor == "undefined")
            {
                diasTransFechaReporte = false;
            }
            else
            {
                diasTransFechaReporte = bool.Parse(configuracion.Valor);
            }
         
            //Calculo de saldo Web services
            foreach (var item in listaReportesCxcVencidos)
            {
                // Each pass builds a new DTO from the intermediate one. The vencer and vencido
                // dates both start from the same due date.
                dias = 0;
                fechaVig = null;
                fechaVenc = null;

                importeVencer = item.ImporteVencer;
                importeVencido = item.ImporteVencido;
                fechaVig = item.FechaVencimiento;
                fechaVenc = item.FechaVencimiento;

                if (item.ImporteMovimiento < 0)
                {
                    fechaVenc = item.FechaVencimiento;
                }

                AnalisisSaldoDTO dto = new AnalisisSaldoDTO();

                dto.Id = item.Id;
                dto.Guia = item.Guia;
                dto.DireccionCompleta = item.DireccionCompleta;
                dto.IdEmpresa = item.IdEmpresa;
                dto.IdSucursal = item.IdSucursal;
                dto.EsPPD = item.EsPPD;
                dto.DocuNumero = item.DocuNumero;
                dto.EmpresaId = item.EmpresaId;
                dto.SuspenderCredito = item.SuspenderCredito;
                dto.IdInterno = item.IdInterno;
                

                dto.ClienteId = item.ClienteId;
                dto.ClienteClave = item.ClienteClave;
                dto.ClienteNombre = item.ClienteNombre; dto.ClienteNombreEntero = item.ClienteNombre + item.ClienteId;
                dto.ConceptoClave = item.ConceptoClave;
                dto.ConceptoNombre = item.ConceptoNombre;
                dto.CuentaId = item.CuentaId;
                dto.EsNegativo = item.EsNegativo;
                dto.DocuSerie = item.DocuSerie;
                dto.DocuAfectaSerie = item.DocuAfectaSerie;
                dto.CuentaClave = item.CuentaClave;
                dto.CuentaNombre = item.CuentaNombre;

                dto.DiasPagosVencido = item.DiasPagosVencido;
                dto.DiasPagoVencer = item.DiasPagoVencer;

                dto.Direccion = item.Direccion;
                dto.Documento = item.Documento;
                dto.EmpresaClave = item.EmpresaClave;
                dto.EmpresaNombre = item.EmpresaNombre;
                dto.Fecha = item.Fecha;
                // With the setting on, elapsed days count from the document date to the report
                // date; otherwise to today. For example, a document dated 10 days before fecha
                // gives 10 under the setting.
                if (diasTransFechaReporte)
                {
                    dto.DiasTranscurridos = (Convert.ToDateTime(fecha) - dto.Fecha).Days;
                }
                else
                {
                    dto.DiasTranscurridos = (DateTime.Today - dto.Fecha).Days;
                }

                dto.GrupoClave = item.GrupoClave;
                dto.GrupoNombre = item.GrupoNombre;
                dto.TipoGrupoClave = item.TipoGrupoClave;
                dto.TipoGrupoNombre = item.TipoGrupoNombre;
                dto.TipoGrupoOrdenamiento = item.TipoGrupoOrdenamiento;
                // The payment folio takes precedence over the policy number whenever it is
                // non-empty.
                dto.NumeroPoliza = string.IsNullOrEmpty(item.FolioPago) ? item.NumeroPoliza : item.FolioPago;
                dto.SucursalClave = item.SucursalClave;
                dto.FormaPago = (item.FormaPago == null) ? "" : item.FormaPago;
                dto.SucursalNombre = item.SucursalNombre;
                dto.Telefonos = item.Telefonos;
                dto.VendedorClave = item.VendedorClave;
                dto.VendedorNombre = item.VendedorNombre;

                dto.SaldoComprobanteVencer = item.SaldoComprobanteVencer;
                dto.SaldoComprobanteVencido = item.SaldoComprobanteVencido;
                //Vencimientos - Para deudor
                dto.FechaVencimientoVencer = fechaVig;
                dto.FechaVencimientoVencido = fechaVenc; 

                dto.ImporteVencer = importeVencer;

                dto.ImporteVencido = importeVencido;

                dto.ImporteAbonado = item.ImporteAbonado;
                dto.CargoAbono = item.CargoAbono;
                dto.EsPago = item.EsPago;
                dto.TipoCambio = item.TipoCambio;

                dto.IVA = item.IVA;
                dto.SubTotal = item.SubTotal;

                dto.FormaPagoId = item.FormaPagoId;
                dto.FormaPagoNombre = item.FormaPagoNombre;

                // The stored limit is multiplied by 1000 here. For example, 50 becomes 50000, and
                // that scaled value is what the label and the soloCreditoExcedido filter use.
                dto.LimiteCredito = item.LimiteCredito * 1000;
                dto.MonedaClave = item.MonedaClave;
                dto.MonedaNombre = item.MonedaNombre;
                dto.IdTipoMoneda = item.IdTipoMoneda;
                dto.ConsignadoClave = item.ConsignadoClave;
                dto.ConsignadoNombre = item.ConsignadoNombre;
                dto.Consignado = item.ConsignadoClave + " " + item.ConsignadoNombre;
                dto.ZonaClave = item.ZonaClave;
                dto.ZonaNombre = item.ZonaNombre;
                dto.Zona = item.ZonaClave + " " + item.ZonaNombre;
                dto.ArticuloClave = item.ArticuloClave;


                dto.FechaVencimiento = item.FechaVencimiento;

                if(mostrarCondicionesCredito)
                {
                    // Appends the payment form and the scaled limit to the client name, for
                    // example "Name(Credit) Limite: 50,000.00". The separators follow the current
                    // culture.
                    dto.ClienteNombre = string.Format("{0}({1}) Limite: {2}", dto.ClienteNombre, dto.FormaPagoNombre,
                                                                     dto.LimiteCredito.ToString("#,##0.00"));
                }

                // Convert.ToDateTime on a null boxed value gives DateTime.MinValue, so this
                // difference is meaningless when there is no due date. The check below then
                // replaces it with -1. For example, a due date 10 days after fecha gives 10.
                TimeSpan cal = (Convert.ToDateTime(fechaVig) - Convert.ToDateTime(fecha));
                dias = cal.Days;
                if (fechaVig == null)
                {
                    dias = -1;
                    importeVencer = 0;
                }
                dto.DiasVencer = dias;
                var valor_c = item.DiasVencer;
                // When the source DiasVencer is above 1, the label shows both numbers, for example
                // 10 and 30 give "10/30". Otherwise a result of 0 shows as "1" and any other value
                // shows as is.
                if (valor_c > 1)
                {
                    dto.DiasPagoVencer = dias + "/" + valor_c;
                }
                else
                {
                    dto.DiasPagoVencer = dias == 0 ? "1" : dias.ToString();
                }
                dto.DiasVencer = dias;    




                //Vencido
                dto.ImporteMovimiento = importeVencer;
                // Days overdue run from the due date to the report date, the opposite direction of
                // days to due. A due date 5 days before fecha gives 5 here and -5 above.
                cal = Convert.ToDateTime(fecha) - Convert.ToDateTime(fechaVenc);
                dias = cal.Days;
                if (fechaVenc == null)
                {
                    dias = -1;
                    importeVencido = 0;
                }
                dto.DiasVencido = dias;
                var valor_cv = item.DiasVencido;
                // Same label rule as the days-to-due label, using the source DiasVencido.
                if (valor_cv > 1)
                {
                    dto.DiasPagosVencido = dias + "/" + valor_cv;
                }
                else
                {
                    dto.DiasPagosVencido = dias == 0 ? "1" : dias.ToString();
                }

                dto.DiasVencidos = dias;

                //Vencido

                dto.ImporteMovimiento = dto.ImporteMovimiento +  importeVencido;


                dto.CuentaVentasClave = item.CuentaVentasClave;
                dto.CuentaVentasNombre = item.CuentaVentasNombre;

                // A row is kept when either amount is at least 0.01 or negative. Rows whose
                // amounts are both zero, or both below 0.01 and not negative (for example 0.004
                // and 0), are dropped.
                if (dto.ImporteVencer >= Convert.ToDecimal(.01) || dto.ImporteVencido >= Convert.ToDecimal(.01) || 
                    dto.ImporteVencer< 0 || dto.ImporteVencido < 0)
                {
                    listaReporte.Add(dto);
                }
            }

            //Ordenamiento Primer reporte por cliente
            listaReporte = listaReporte.Cast<AnalisisSaldoDTO>().ToList().OrderBy(p => p.IdEmpresa).ThenBy(P => P.IdSucursal).ThenBy(p => Convert.ToInt32(p.ClienteClave))  //Clave de cliente ordenamiento
                                  .ThenBy(p => p.DocuSerie)
                                  .ThenBy(p => p.DocuNumero)
                                  .ThenByDescending(P => P.ImporteMovimiento)  //Importe tipo de cliente
                                  .ToList();

            //Eliminar ids
            List<long> idsEliminar = new List<long>();
            // Ids of rows whose document already nets to zero but whose last row has not been
            // reached yet. They are moved to idsEliminar only if the document is still zero at its
            // last row.
            List<long> idsPendientes = new List<long>();
            decimal saldo = 0;
            // A second ordering by client id for the balance helpers. It holds the same DTO
            // objects as listaReporte, so changes made to rows below are visible through it.
            List<AnalisisSaldoDTO> listaOrdenada = listaReporte.OrderBy(P => P.IdEmpresa)
                                                               .ThenBy(P => P.IdSucursal)
                                                               .ThenBy(P => P.ClienteId)
                                                               .ThenBy(P => P.DocuSerie)
                                                               .ThenBy(P => P.DocuNumero)
                                                               .Cast<AnalisisSaldoDTO>()
                                                               .ToList();

            // True when every row has account 2190, and also when listaReporte is empty because
            // both counts are 0. Either case forces the historic path and the interno-based sort
            // at the end.
            todosExpresados = listaReporte.Count(P => P.CuentaClave == 2190) == listaReporte.Count;
            if (todosExpresados)
            {
                mostrarHistorico = true;
            }

            // Historic path: payments are moved into the column of their charge, and documents
            // whose balance nets to zero have their ids queued for removal.
            if (mostrarHistorico)
            {
                int total = listaReporte.Count;
                for (int i = 0; i < total; i++)
                {
                    AnalisisSaldoDTO aSaldo = listaReporte.ElementAt(i);

                    // For a payment, the day labels are cleared and the charge of the same number
                    // and series is looked up. The payment's amount is moved to the column the
                    // charge uses (to-due when the charge has a to-due amount, otherwise overdue),
                    // and negated when EsNegativo is set.
                    if (aSaldo.CargoAbono == "A")
                    {
                        aSaldo.DiasPagosVencido = "";
                        aSaldo.DiasPagoVencer = "";
                        AnalisisSaldoDTO cargo = ObtenerAnalisisConsultaSaldo(listaReporte, aSaldo.DocuNumero, aSaldo.DocuSerie, "C");
                        if (cargo != null)
                        {
                            aSaldo.ImporteVencer = 0;
                            aSaldo.ImporteVencido = 0;
                            if (cargo.ImporteVencer != 0)
                            {
                                aSaldo.ImporteVencer = aSaldo.ImporteMovimiento;
                                if (aSaldo.EsNegativo)
                                {
                                    aSaldo.ImporteVencer = aSaldo.ImporteVencer * -1;
                                }
                            }
                            else
                            {
                                aSaldo.ImporteVencido = aSaldo.ImporteMovimiento;
                                if (aSaldo.EsNegativo)
                                {
                                    aSaldo.ImporteVencido = aSaldo.ImporteVencido * -1;
                                }
                            }
                        }
                    }

                    // Every row except the last is handled here. The document balance is only
                    // resolved at a change of DocuNumero; the series is not compared at this step.
                    if (i < total - 1)
                    {
                        IList<long> idsSaldados = null;
                        if (listaReporte.ElementAt(i + 1).DocuNumero != aSaldo.DocuNumero)
                        {
                            // At the last row of a document, a zero balance queues the pending ids
                            // and the settled ids returned by the helper. A non-zero balance
                            // discards the pending ids. The balance is written to the column in
                            // use only when it differs from that column's amount, and never for
                            // all-2190 reports.
                            saldo = ObtenerAnalisisConsultaSaldoPorCliente(listaReporte, aSaldo.DocuNumero, aSaldo.DocuSerie, aSaldo.ClienteId, out idsSaldados);
                            if (saldo == 0)
                            {
                                idsEliminar.AddRange(idsPendientes);
                                idsEliminar.AddRange(idsSaldados);
                                idsPendientes.Clear();
                            }
                            else
                            {
                                idsPendientes.Clear();
                            }

                            if (aSaldo.ImporteVencido != 0)
                            {
                                if (saldo != aSaldo.ImporteVencido && !todosExpresados)
                                {
                                    aSaldo.SaldoComprobanteVencido = saldo;
                                }
                            }
                            else
                            {
                                if (saldo != aSaldo.ImporteVencer && !todosExpresados)
                                {
                                    aSaldo.SaldoComprobanteVencer = saldo;
                                }
                            }
                        }
                        else
                        {
                            // Inside a document, a zero balance only marks this row as pending;
                            // whether it is removed depends on the balance at the document's last
                            // row.
                            saldo = ObtenerAnalisisConsultaSaldoPorCliente(listaReporte, aSaldo.DocuNumero, aSaldo.DocuSerie, aSaldo.ClienteId, out idsSaldados);
                            if (saldo == 0)
                            {
                                idsPendientes.Add(aSaldo.Id);
                            }
                        }
                    }
                    else
                    {
                        // The final row sums its document directly. It only fills the balance
                        // columns and collects no ids, although zero-amount rows are still removed
                        // further down.
                        saldo = listaReporte.Where(P => P.DocuNumero == aSaldo.DocuNumero && P.DocuSerie == aSaldo.DocuSerie && P.ClienteId == aSaldo.ClienteId)
                                            .Sum(P => P.ImporteMovimiento);

                        if (aSaldo.ImporteVencido != 0)
                        {
                            if (saldo != aSaldo.ImporteVencido && !todosExpresados)
                            {
                                aSaldo.SaldoComprobanteVencido = saldo;
                            }
                        }
                        else
                        {
                            if (saldo != aSaldo.ImporteVencer && !todosExpresados)
                            {
                                aSaldo.SaldoComprobanteVencer = saldo;
                            }
                        }
                    }
                }
            }
            else
            {
                // Non-historic path: every concept 70 row is removed outright, and each document
                // collapses to its first charge carrying the remaining balance.
                idsEliminar.AddRange(listaReporte.Where(P => P.ConceptoClave == 70).Select(P => P.Id));

                string ultimaLlave = "";
                int total = listaReporte.Count;
                for (int i = 0; i < total; i++)
                {
                    AnalisisSaldoDTO aSaldo = listaReporte.ElementAt(i);

                    if (aSaldo.CargoAbono == "C" && aSaldo.ConceptoClave != 70)
                    {
                        // The key joins type, series, number, company and branch without
                        // separators; for example series A, number 123, company 1, branch 1 give
                        // "C-A12311". A later charge with the same key as the one before it is
                        // removed instead of processed.
                        string llave = string.Format("{0}-{1}{2}{3}{4}", aSaldo.CargoAbono, aSaldo.DocuSerie, aSaldo.DocuNumero.ToString(),
                                                     aSaldo.IdEmpresa, aSaldo.IdSucursal);
                        if (ultimaLlave != llave)
                        {
                            // The balance is computed over listaOrdenada for this series, number,
                            // client, company and branch.
                            saldo = ObtenerSaldoAnalisisSAldoDTO(listaOrdenada, aSaldo.DocuSerie, aSaldo.DocuNumero, aSaldo.ClienteId, aSaldo.IdEmpresa, aSaldo.IdSucursal);

                            // Removals are skipped for the last row. Otherwise a zero balance
                            // removes the pending ids and every id of the document, and a non-zero
                            // balance removes only the document's payments, since their effect is
                            // folded into the charge.
                            if (i < total - 1)
                            {
                                if (saldo == 0)
                                {
                                    idsEliminar.AddRange(idsPendientes);
                                    idsEliminar.AddRange(ObtenerSaldoAnalisisSAldoDTOIds(listaOrdenada, aSaldo.DocuSerie, aSaldo.DocuNumero, aSaldo.ClienteId, aSaldo.IdEmpresa, aSaldo.IdSucursal));
                                    idsPendientes.Clear();
                                }
                                else
                                {
                                    idsEliminar.AddRange(listaReporte.Where(P => P.CargoAbono == "A" && P.DocuSerie == aSaldo.DocuSerie && P.DocuNumero == aSaldo.DocuNumero && P.ClienteId == aSaldo.ClienteId)
                                                                     .Select(P => P.Id));
                                    idsPendientes.Clear();
                                }
                            }

                            // The charge's active column and ImporteMovimiento become the balance.
                            // The label "<-SALDO" or "SALDO->" marks a partly paid charge; for
                            // example, if the helper returns 600 for a 1000 charge, the marker is
                            // set.
                            if (aSaldo.ImporteVencido != 0)
                            {
                                aSaldo.ImporteVencido = saldo;
                                if (saldo != aSaldo.ImporteMovimiento)
                                {
                                    aSaldo.TipoVencido = "<-SALDO";
                                }
                            }
                            else
                            {
                                aSaldo.ImporteVencer = saldo;
                                if (saldo != aSaldo.ImporteMovimiento)
                                {
                                    aSaldo.TipoVencer = "SALDO->";
                                }
                            }
                            aSaldo.ImporteMovimiento = saldo;
                        }
                        else
                        {
                            idsEliminar.Add(aSaldo.Id);
                        }

                        ultimaLlave = llave;
                    }
                }
            }

            // Duplicates are dropped before filtering. The list is then cleared so it can be
            // reused by the next removal passes.
            idsEliminar = idsEliminar.Distinct().Cast<long>().ToList();
            listaReporte = listaReporte.Where(P => !idsEliminar.Contains(P.Id)).Cast<AnalisisSaldoDTO>().ToList();
            idsEliminar.Clear();

            foreach (AnalisisSaldoDTO analisis in listaReporte)
            {
                // A balance equal to the movement carries no extra information, so it is reset to
                // 0.
                if (analisis.ImporteMovimiento == analisis.SaldoComprobanteVencer)
                {
                    analisis.SaldoComprobanteVencer = 0;
                }
                if (analisis.ImporteMovimiento == analisis.SaldoComprobanteVencido)
                {
                    analisis.SaldoComprobanteVencido = 0;
                }

                // Client totals depend on segundoOrdenado: 0 totals by client, 1 by client and
                // account, 3 by client and currency. When paid documents are hidden and no
                // due-date cutoff is given, a client whose total is zero has all its rows queued.
                decimal totalAgrupado = 0;
                if (segundoOrdenado == 0)
                {
                    totalAgrupado = listaReporte.Where(P => P.ClienteId == analisis.ClienteId).Sum(P => P.ImporteMovimiento);
                }
                else if (segundoOrdenado == 1)
                {
                    totalAgrupado = listaReporte.Where(P => P.ClienteId == analisis.ClienteId && P.CuentaClave == analisis.CuentaClave).Sum(P => P.ImporteMovimiento);
                }
                else if (segundoOrdenado == 3)
                {
                    totalAgrupado = listaReporte.Where(P => P.ClienteId == analisis.ClienteId && P.MonedaClave == analisis.MonedaClave).Sum(P => P.ImporteMovimiento);
                }

                if (totalAgrupado == 0 && !mostarComprobantesPagados)
                {
                    List<long> idsCliente = listaReporte.Where(P => P.ClienteId == analisis.ClienteId).Select(P => P.Id).Cast<long>().ToList();
                    if (string.IsNullOrEmpty(fechaVencimiento))
                    {
                        idsEliminar.AddRange(idsCliente);
                    }
                }
            }

            // Rows with a zero movement amount are always queued, whatever the options. Ids that
            // are not in the list, or appear twice, are skipped by the null check below.
            idsEliminar.AddRange(listaReporte.Where(P => P.ImporteMovimiento == 0).Select(P => P.Id).Cast<long>().ToList());

            foreach (long id in idsEliminar)
            {
                AnalisisSaldoDTO eliminar = listaReporte.FirstOrDefault(P => P.Id == id);
                if (eliminar != null)
                {
                    listaReporte.Remove(eliminar);
                }
            }
            idsEliminar.Clear();

            // In the historic view each charge goes to EliminarComprobantesPagados, which receives
            // idsEliminar; the ids it leaves there are removed afterwards. When paid documents are
            // shown, charges from the report month and year are not passed at all.
            if (mostrarHistorico)
            {
                foreach (AnalisisSaldoDTO comprobante in listaReporte)
                {
                    if (comprobante.CargoAbono == "C")
                    {
                        if (mostarComprobantesPagados)
                        {
                            // The report date goes through a "dd/MM/yyyy" string and back. Only
                            // its month and year are compared.
                            DateTime fechaCorte = Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy"));
                            bool mismoPeriodo = comprobante.Fecha.Month == fechaCorte.Month && comprobante.Fecha.Year == fechaCorte.Year;
                            if (!mismoPeriodo)
                            {
                                EliminarComprobantesPagados(fecha, listaReporte, idsEliminar, comprobante, true);
                            }
                        }
                        else
                        {
                            EliminarComprobantesPagados(fecha, listaReporte, idsEliminar, comprobante, false);
                        }
                    }
                }

                foreach (long id in idsEliminar)
                {
                    AnalisisSaldoDTO eliminar = listaReporte.FirstOrDefault(P => P.Id == id);
                    if (eliminar != null)
                    {
                        listaReporte.Remove(eliminar);
                    }
                }
            }

            // 1 keeps rows with an overdue amount and 2 keeps rows with a to-due amount. Any other
            // value keeps all rows.
            switch (vencimientos)
            {
                case 1:
                    listaReporte = listaReporte.Where(P => P.ImporteVencido != 0).Cast<AnalisisSaldoDTO>().ToList();
                    break;
                case 2:
                    listaReporte = listaReporte.Where(P => P.ImporteVencer != 0).Cast<AnalisisSaldoDTO>().ToList();
                    break;
            }

            if (diasVencidos > 0)
            {
                // tipoVencido picks the comparison against diasVencidos: 1 keeps more days
                // overdue, 2 keeps fewer, 3 keeps exactly that many. Any other value applies no
                // comparison.
                switch (tipoVencido)
                {
                    case 1:
                        listaReporte = listaReporte.Where(P => P.DiasVencido > diasVencidos).Cast<AnalisisSaldoDTO>().ToList();
                        break;
                    case 2:
                        listaReporte = listaReporte.Where(P => P.DiasVencido < diasVencidos).Cast<AnalisisSaldoDTO>().ToList();
                        break;
                    case 3:
                        listaReporte = listaReporte.Where(P => P.DiasVencido == diasVencidos).Cast<AnalisisSaldoDTO>().ToList();
                        break;
                }

                // After the comparison, rows with no overdue amount and fewer days than the limit
                // are dropped. For example, with 30 and tipoVencido 2, this leaves only rows that
                // have an overdue amount.
                IList<AnalisisSaldoDTO> listaSinVencer = listaReporte.Where(P => P.ImporteVencido == 0 && P.DiasVencido < diasVencidos).Cast<AnalisisSaldoDTO>().ToList();
                foreach (AnalisisSaldoDTO sinVencer in listaSinVencer)
                {
                    listaReporte.Remove(sinVencer);
                }
            }

            if (diasVencer > 0)
            {
                // Keeps rows due within diasVencer days. Rows without a due date carry -1 and so
                // always pass.
                listaReporte = listaReporte.Where(P => P.DiasVencer <= diasVencer).Cast<AnalisisSaldoDTO>().ToList();
            }

            if (soloCreditoExcedido)
            {
                // The inner query reads the list as it was before this assignment, because ToList
                // finishes before listaReporte is replaced. A row stays when its client's total
                // exceeds the row's scaled LimiteCredito.
                listaReporte = listaReporte.Where(P => listaReporte.Where(x => x.ClienteId == P.ClienteId).Sum(x => x.ImporteMovimiento) > P.LimiteCredito)
                                           .Cast<AnalisisSaldoDTO>().ToList();
            }

            if (soloNegativos)
            {
                listaReporte = listaReporte.Where(P => P.ImporteVencer < 0 || P.ImporteVencido < 0).Cast<AnalisisSaldoDTO>().ToList();
            }

            if (!string.IsNullOrEmpty(fechaVencimiento))
            {
                // Keeps only charges that have a due date strictly before the day after the given
                // date, so anything due at any time on that date stays. Payments are dropped.
                for (int i = 0; i < listaReporte.Count; i++)
                {
                    if (listaReporte[i].CargoAbono == "C" && listaReporte[i].FechaVencimiento.HasValue)
                    {
                        if (listaReporte[i].FechaVencimiento < DateTime.Parse(fechaVencimiento).AddDays(1))
                        {
                            listaReporteB.Add(listaReporte[i]);
                        }
                    }
                }
                listaReporte = listaReporteB;
            }

            // Company, branch, numeric client key, then date. The string-based sort below replaces
            // this order whenever it runs.
            if (unaColumna)
            {
                listaReporte = listaReporte.OrderBy(P => P.EmpresaClave)
                                           .ThenBy(P => P.SucursalClave)
                                           .ThenBy(P => int.Parse(P.ClienteClave))
                                           .ThenBy(P => P.Fecha)
                                           .Cast<AnalisisSaldoDTO>()
                                           .ToList();
            }

            // Builds one sort clause from the options. For example, primer 1, segundo 1 and tercer
            // 1 give "EmpresaClave asc,SucursalClave asc,CuentaClave asc,ClienteClaveInt
            // asc,DocuSerie asc,DocuNumero asc,CargoAbono desc, Fecha asc". CargoAbono desc puts
            // each charge before its payments.
            List<string> ordenamiento = new List<string>();
            if (tercerOrdenado == 1)
            {
                ordenamiento.Add("EmpresaClave asc,SucursalClave asc");
            }
            switch (segundoOrdenado)
            {
                case 1:
                    ordenamiento.Add("CuentaClave asc");
                    break;
                case 2:
                    ordenamiento.Add("VendedorClaveInt asc");
                    break;
                case 3:
                    ordenamiento.Add("MonedaClave asc");
                    break;
            }
            switch (primerOrdenado)
            {
                case 1:
                    ordenamiento.Add("ClienteClaveInt asc");
                    break;
                case 3:
                    ordenamiento.Add("ClienteNombre asc, ClienteClaveInt asc");
                    break;
                case 4:
                    ordenamiento.Add("TipoGrupoClave asc, ClienteClave asc");
                    break;
                case 5:
                    ordenamiento.Add("TipoGrupoClave asc, ClienteNombre asc");
                    break;
                case 9:
                    ordenamiento.Add("ClienteClaveInt asc, ConsignadoClave asc ,ZonaClave asc");
                    break;
            }
            if (tercerOrdenado == 3)
            {
                ordenamiento.Add("DiasVencido desc,DiasPorVencer asc");
            }
            if (todosExpresados)
            {
                ordenamiento.Add("CargoAbonoIdInterno asc,DocuSerie asc,DocuNumero asc, Fecha asc");
            }
            else
            {
                ordenamiento.Add("DocuSerie asc,DocuNumero asc,CargoAbono desc, Fecha asc");
            }
            // With segundoOrdenado 3 the clause is built but not applied, so the order from the
            // earlier steps remains.
            if (segundoOrdenado != 3)
            {
                listaReporte = OrderByHelper.OrderBy(listaReporte, string.Join(",", ordenamiento.ToArray())).ToList();
            }

            // Option 6 puts the clients with the largest total first. OrderByDescending is stable,
            // so rows of clients with equal totals keep their earlier order.
            if (primerOrdenado == 6)
            {
                foreach (AnalisisSaldoDTO asSaldo in listaReporte)
                {
                    asSaldo.TotalPorCliente = listaReporte.Where(P => P.ClienteId == asSaldo.ClienteId).Sum(P => P.ImporteMovimiento);
                }
                listaReporte = listaReporte.OrderByDescending(P => P.TotalPorCliente).Cast<AnalisisSaldoDTO>().ToList();
            }

            // The current transaction of the session's database is passed to each per-row settings
            // lookup below.
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

                foreach (var item in listaReporte)
                {
                    AnalisisSaldoDTO dto = item;

                    // Only rows with an exchange rate above 0.01 are converted. The national
                    // amount is fixed before any change, for example 100 at rate 20 gives 2000.
                    if (dto.TipoCambio > Convert.ToDecimal(.01))
                    {
                        dto.ImporteMovimientoMonedaNacional = dto.ImporteMovimiento * dto.TipoCambio;
                        if (soloPesos || mostrarEnMonedaOriginal)
                        {
                            // The "manejar cartera en pesos" setting is read per row for its
                            // company and branch. A non-null value must be "True" or "False", or
                            // Boolean.Parse throws.
                            var manejarCarteraPesosObj = servicioVentas.ObtenerDiversosEmpresaSucursal(dto.EmpresaId,
                                                                                                                 dto.IdSucursal,
                                                                                                                 "DiversosVentasManejarCarteraPesos",
                                                                                                                 transaccion);
                            bool manejarCarteraPesos = manejarCarteraPesosObj != null && Boolean.Parse(manejarCarteraPesosObj.ToString());

                            // Without that setting, soloPesos multiplies every amount by the rate,
                            // so 100 at rate 20 becomes 2000. With the setting, original-currency
                            // display divides the amounts of currency type 2 by the rate.
                            if (!manejarCarteraPesos && soloPesos)
                            {
                                dto.SubTotal = dto.SubTotal * dto.TipoCambio;
                                dto.IVA = dto.IVA * dto.TipoCambio;


                                dto.ImporteMovimiento = dto.ImporteMovimiento * dto.TipoCambio;
                                dto.ImporteVencer = dto.ImporteVencer != 0 ? dto.ImporteVencer * dto.TipoCambio : 0;
                                dto.ImporteVencido = dto.ImporteVencido != 0 ? dto.ImporteVencido * dto.TipoCambio : 0;

                            }
                            else if (manejarCarteraPesos && mostrarEnMonedaOriginal && dto.IdTipoMoneda == 2)
                            {
                                dto.SubTotal = dto.SubTotal / dto.TipoCambio;
                                dto.IVA = dto.IVA / dto.TipoCambio;

                                dto.ImporteMovimiento = dto.ImporteMovimiento /dto.TipoCambio;
                                dto.ImporteVencer = dto.ImporteVencer != 0 ? dto.ImporteVencer / dto.TipoCambio : 0;
                                dto.ImporteVencido = dto.ImporteVencido != 0 ? dto.ImporteVencido / dto.TipoCambio : 0;
                            }
                        }
                        //Calculo de diferencial cambiario
                        if (tcCierre > Convert.ToDecimal(.01))
                        {
                            // Uses ImporteMovimiento as it stands after any conversion above. For
                            // example, 100 at closing rate 21 gives 2100, a difference of 100
                            // against 2000.
                            dto.ImporteCierreMonedaNacional = (dto.ImporteMovimiento) * tcCierre;
                            dto.DiferenciaCambiaria = dto.ImporteCierreMonedaNacional - dto.ImporteMovimientoMonedaNacional;
                        }
                    }
                    //Adecuacion del signo de importe
                    if (dto.EsNegativo)
                    {
                        // The sign is applied last, so every filter and total above works on the
                        // amount before negation.
                        dto.ImporteMovimiento = dto.ImporteMovimiento * -1;
                    }

                }
                return listaReporte;
        }
       
    }
}
