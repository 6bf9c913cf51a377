/*
 * Builds a one-year account statement for a client or a supplier. It queries movement detail rows,
 * turns each row into an Auxiliar line with charge and payment columns, runs a balance per
 * document, and rolls twelve monthly totals. tipoPan 1 works on clients and receivables, and
 * tipoPan 2 on suppliers and payables; the header lookups treat any value other than 1 as a
 * supplier. The same query result is read twice: once into an unfiltered list that feeds the
 * supplier monthly openings, and once into the lines that fall inside the mes1..mes2 window. The
 * returned list always holds a single EstadodeCuenta.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Dynamic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using NHibernate.Exceptions;
using NHibernate.Criterion;
using System.Linq.Expressions;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Web.Controllers;
using System.Xml.Serialization;
using System.Web.Configuration;
using System.Net.Mail;
using Spring.Context.Support;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models {
    /// <summary>
    /// Clase de Servicios transaccionales de Movimiento CXC
    /// </summary>
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC{
        /// <summary>
        /// Obtener estado de cuenta
        /// </summary>
        /// <param name="idEmp">Id de empresa</param>
        /// <param name="idSuc">Id de Sucursal</param>
        /// <param name="idCliente">Id de Cliente</param>
        /// <param name="idConsignado">Id de Ubicacion</param>
        /// <param name="idCuenta">Id de Cuenta</param>
        /// <param name="anio">Año</param>
        /// <param name="mes">Mes</param>
        /// <param name="anualizado">anualizada si o no</param>
        /// <param name="fechaCorte">Fecha de corte</param>
        /// <param name="col1">columna 1</param>
        /// <param name="col2">columna 2</param>
        /// <param name="col3">columna 3</param>
        /// <param name="tipoPan">Tipo Panel</param>
        /// <param name="totalVencidoVencer">Tipo de saldos</param>
        /// <param name="mes1">Mes inicial del periodo</param>
        /// <param name="mes2">Mes final del periodo</param>
        /// <param name="chkSaldoEmpSuc">chek de saldos por empresa y sucursal</param>
        /// <param name="ordenado"> Ordenado </param>
        /// <param name="chkNotasCredito"> con o sin notas de credito </param>
        /// <returns>devuelve una lista auxiliar</returns>
        public IList<EstadodeCuenta> ObtenerEstadodeCuentaAnualizado(int idEmp, int idSuc, int idCliente, int idCuenta, int anio, int mes,
            bool anualizado, DateTime fechaCorte, string col1, string col2, string col3, int tipoPan, int totalVencidoVencer, int mes1,
            int mes2, bool chkSaldoEmpSuc, int ordenado = 0, bool chkNotasCredito = false, string where = "", bool chkSaldoSuc = false,
            int idConsignado = 0)
        {
            // auxiliarLista ends up holding the statement lines inside the period. auxiliarLista2
            // collects every returned row plus its reversal copies, and later feeds the supplier
            // monthly openings.
            IList<Auxiliar> auxiliarLista = new List<Auxiliar>();
            IList<Auxiliar> auxiliarLista2 = new List<Auxiliar>();
            IList<EstadodeCuenta> estadosCta = new List<EstadodeCuenta>();
            int year = anio;
            
            // The incoming mes is replaced by mes2, so the upper bound is always the last day of
            // the period's final month.
            mes = mes2;
            // Builds the last day of mes2 as eight-digit yyyyMMdd text; for example, mes2 = 2 in a
            // non-leap year gives the year followed by "0228". The query compares it as text with
            // SQL Server convert style 112, which has the same shape, so text order matches date
            // order.
            var fechafinalComparar = string.Format("{0}{1}{2}", year, mes.ToString("00"), DateTime.DaysInMonth(year, mes).ToString("00"));
            // panel and subPanel are spliced into entity and property names of the query and the
            // sort, so tipoPan 2 switches every path to the CXP side.
            string panel = "CXC";
            string  subPanel = "Cliente";
            if (tipoPan == 2)
            {
                subPanel = "Proveedor";
                panel = "CXP";
            }
            // Fixed lower bound for the movement date: rows dated earlier are never read by either
            // pass.
            var fechaInicio = string.Format("{0}0101", 2005);
            // Sorting keeps each document's rows together. The CargoAbono direction differs by
            // panel so that the opening row type used by the balance walk (C for clients, A for
            // suppliers) comes first, and the newest movement date comes first within it.
            var order = "order by  det.DocuSerie asc, det.DocuNumero asc, " + (tipoPan == 2 ? " det.CargoAbono asc " : " det.CargoAbono desc ") + ",det.Movimiento" + panel + ".Fecha desc";
            // Services are resolved by name from the Spring application context on each call, so
            // these names and interface casts must match the configured object definitions.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCliente serviciosClientes = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            IServiciosCuentaDeCuentaPorCobrar serviciosCC = (IServiciosCuentaDeCuentaPorCobrar)ctx.GetObject("ServiciosCuentaDeCuentaPorCobrar");
            IServiciosCuentaDeCuentaPorPagar serviciosCP = (IServiciosCuentaDeCuentaPorPagar)ctx.GetObject("ServiciosCuentaDeCuentaPorPagar");
            IServiciosConsignadoA serviciosConsignado = (IServiciosConsignadoA)ctx.GetObject("ServiciosConsignadoA");

            // Placeholder instances that the FindById results in the branch below replace.
            Cliente cliente = new Cliente();
            Proveedor proveedor = new Proveedor();
            EstadodeCuenta edoCta = new EstadodeCuenta();
            CuentaDeCuentaPorCobrar cc = new CuentaDeCuentaPorCobrar();
            CuentaDeCuentaPorPagar cp = new CuentaDeCuentaPorPagar();
            // Only tipoPan 1 resolves a client and, when idConsignado is non-zero, its consignado.
            // Every other value resolves a supplier using the same idCliente.
            if (tipoPan == 1)
            {
                cliente = serviciosClientes.FindById(idCliente);
                edoCta.Cliente = cliente;
                edoCta.Consignado = idConsignado == 0 ? null :serviciosConsignado.FindById(idConsignado);
                if (cliente.TotalReporte != null)
                    edoCta.GrupoNombre = cliente.TotalReporte.Nombre;
                if (cliente.Tipo != null)
                    edoCta.TipoNombre = cliente.Tipo.Nombre;

                cc = serviciosCC.FindById(idCuenta);
                // The account key and name stay empty when FindById returns no receivable account.
                if (cc != null)
                {
                    edoCta.CuentaClave = cc.Clave.ToString();
                    edoCta.CuentaNombre = cc.Nombre;
                }
            }
            else
            {
                proveedor = serviciosProveedor.FindById(idCliente);
                edoCta.Proveedor = proveedor;
                if (proveedor != null && proveedor.TotalReporte != null)
                    edoCta.GrupoNombre = proveedor.TotalReporte.Nombre;
                if (proveedor != null && proveedor.Tipo != null)
                    edoCta.TipoNombre = proveedor.Tipo.Nombre;

                // The payable account for idCuenta has to exist here, since its Clave is read with
                // no check.
                cp = serviciosCP.FindById(idCuenta);
                edoCta.CuentaClave = cp.Clave.ToString();
                edoCta.CuentaNombre = cp.Nombre;
            }
            decimal saldo = 0;
            int dias = 0;

            // adic receives the raw rows; each one is an object[] whose positions follow the
            // select list built next.
            ArrayList adic = new ArrayList();
            // Column positions used by both passes. Positions 0–16 are shared: account key/name,
            // concept key/name, movement date at 4, series 5, number 6, affected series/number
            // 7–8, due date 9, C/A flag 10, amount 11, payment form 12, automatic flag 13, detail
            // id 14, policy type key 15, movement key 16. For clients, 17 is the concept short
            // name, 18 the type key, 19 Diferencia, 20 ImporteFactura, 21 FolioPago and 22
            // FechaCancelacion. For suppliers, 17 is FacturaProveedor, 18 the short name, 19 the
            // class key and 20 FechaCancelacion.
            string col = "select det." + panel + ".Clave, det." + panel + ".Nombre, det.ConceptoCargoAbono" + panel + ".Clave, det.ConceptoCargoAbono" + panel + ".Nombre, det.Movimiento" + panel + ".Fecha, det.DocuSerie, det.DocuNumero, det.DocuAfectaSerie, det.DocuAfectaNumero, det.FechaVencimiento, det.CargoAbono, det.ImportePagar, det.FormaPago, det.MovimientoAutomatico, det.Id, det.Movimiento" + panel + ".TipoPoliza.Clave, det.Movimiento" + panel + ".Clave" +(tipoPan == 2 ? ",det.FacturaProveedor" : "") + " , det.ConceptoCargoAbono" + panel + ".NombreCorto ,det.ConceptoCargoAbono" + panel + (tipoPan == 2 ? ".Clase" : ".Tipo") + ".Clave " +(tipoPan == 1 ? ", det.Diferencia, det.ImporteFactura, det.FolioPago " : "") + ",det.FechaCancelacion from Movimiento" + panel + "Detalle det where det." + subPanel + ".Id = " + idCliente+ (idConsignado > 0 ? " and det.Consignado.Id = " + idConsignado : "") + " and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + panel + ".Fecha),112) < '" + fechafinalComparar + "' or convert(varchar,det.Movimiento" + panel + ".Fecha,112) <='" + fechafinalComparar + "') and convert(varchar,det.Movimiento" + panel + ".Fecha,112) between '" + fechaInicio + "' and '" + fechafinalComparar + "' ";

            // Three scopes. chkSaldoEmpSuc reads every company and branch, chkSaldoSuc restricts
            // to company idEmp, and otherwise both company and branch must match. A non-zero
            // idCuenta also restricts the account. The caller's where text goes in just before the
            // ORDER BY, so when it is not empty it must begin with a connective such as "and".
            if (chkSaldoEmpSuc)
            {
                // The DAO result is cast to ArrayList, so the query call must return that concrete
                // type.
                adic = (ArrayList)_DAO.FindObjectsByQuery(col + (idCuenta != 0 ? " and det." + panel + ".Id = " + idCuenta : " ")+" " + where + " " + order, 1);
            } else if (chkSaldoSuc) { 
                    adic = (ArrayList)_DAO.FindObjectsByQuery(col + " and det.Movimiento" + panel + ".Empresa.Id = " + idEmp + (idCuenta != 0 ? " and det." + panel + ".Id = " + idCuenta : " ")+" "+where + " " + order, 1);
            }
            else 
            {
                adic = (ArrayList)_DAO.FindObjectsByQuery(col + " and det.Movimiento" + panel + ".Empresa.Id = " + idEmp + " and det.Movimiento" + panel + ".Sucursal.Id = " + idSuc + (idCuenta != 0 ? " and det." + panel + ".Id = " + idCuenta : " ")+" " + where + " " + order, 1);
            }

            // First pass: every returned row, across all months and years in the date range,
            // becomes an Auxiliar in auxiliarLista2.
            for (int i = 0; i < adic.Count; i++)
            {
                var auxiliar = new Auxiliar();
                // The client layout has two extra columns, which is why indexes depend on tipoPan,
                // such as 17/18 for the concept short name and 22/20 for the cancellation date.
                auxiliar.IdMovimientoDetalle = long.Parse(((object[])adic[i])[14].ToString());
                auxiliar.ClaveCuenta = ((object[])adic[i])[0].ToString();
                auxiliar.NombreCuenta = ((object[])adic[i])[1].ToString();
                auxiliar.Cuenta = auxiliar.ClaveCuenta + " " + auxiliar.NombreCuenta;
                auxiliar.ClaveConcepto = ((object[])adic[i])[2].ToString();
                // NombreConcepto takes the concept's short name column, not the full name at index
                // 3.
                auxiliar.NombreConcepto = ((object[])adic[i])[tipoPan == 1 ? 17 : 18].ToString();
                auxiliar.Concepto = auxiliar.ClaveConcepto + " " + auxiliar.NombreConcepto;
                // Mes and Anio come from the movement date at index 4; Mes is what later groups
                // rows into monthly totals.
                auxiliar.FechaEmision = (DateTime)((object[])adic[i])[4];
                auxiliar.NombreMes = obtenerNombreMes(((DateTime)((object[])adic[i])[4]).Month);
                auxiliar.Mes = ((DateTime)((object[])adic[i])[4]).Month;
                auxiliar.Anio = ((DateTime)((object[])adic[i])[4]).Year;
                auxiliar.CargoAbono = ((object[])adic[i])[10].ToString();

                // The folio is the series (empty when null) plus the number, followed by "C" when
                // the row has a cancellation date. Client abonos are the exception and get no
                // suffix. For example, series "F", number 15 on a cancelled client charge gives
                // "F15C".
                auxiliar.SerieFolio = (((object[])adic[i])[5] == null ? "" : ((object[])adic[i])[5].ToString()) + ((object[])adic[i])[6].ToString() + (((object[])adic[i])[tipoPan == 1 ? 22 : 20] == null ? "" : tipoPan == 1 ? (auxiliar.CargoAbono == "A" ? "" : "C") : "C");

                // Cancelado is set only on client charge rows, and it is true exactly when a
                // cancellation date exists; every other row keeps the default.
                if (tipoPan == 1)
                    if (auxiliar.CargoAbono == "C")
                        auxiliar.Cancelado = (((object[])adic[i])[tipoPan == 1 ? 22 : 20] == null ? 0 : 1 ) == 0? false : true;

                // The affected document is series plus number, with nulls as empty text. A result
                // of exactly "0" is cleared below, so a reference to document zero shows as blank.
                auxiliar.SerieFolioAfecta = (((object[])adic[i])[7] == null ? "" : ((object[])adic[i])[7].ToString()) + (((object[])adic[i])[8] == null ? "" : ((object[])adic[i])[8].ToString());
                // The type key column must hold non-null integer text, because its ToString result
                // goes straight into int.Parse.
                auxiliar.TipoConceptoClave = int.Parse(((object[])adic[i])[tipoPan == 1 ? 18 : 19].ToString());
                // When a row has no due date, its emission date stands in, so the day count below
                // always has a date.
                if (((object[])adic[i])[9] != null)
                {
                    auxiliar.FechaVencimiento = (DateTime)((object[])adic[i])[9];
                }
                else
                {
                    auxiliar.FechaVencimiento = (DateTime)((object[])adic[i])[4];
                }
                if (((object[])adic[i])[tipoPan == 1 ? 22: 20] != null) 
                {
                    auxiliar.FechaCancelacion = (DateTime)((object[])adic[i])[tipoPan == 1 ? 22 : 20];
                }
                // For clients, diferencia is read from index 20 (ImporteFactura in the select) and
                // importeFactura from index 19 (Diferencia). Suppliers leave both at zero, which
                // disables the adjustment further down.
                decimal diferencia = 0;
                decimal importeFactura = 0;
                if (tipoPan == 1){
                    if (((object[])adic[i])[20] != null)
                        diferencia = decimal.Parse(((object[])adic[i])[20].ToString());
                    if (((object[])adic[i])[19] != null)
                        importeFactura = decimal.Parse(((object[])adic[i])[19].ToString());
                }
                // A null amount leaves ImporteMovimiento at its default, and that value still
                // flows into the charge or payment column below.
                if (((object[])adic[i])[11] != null)
                {
                    auxiliar.ImporteMovimiento = decimal.Parse(((object[])adic[i])[11].ToString());
                }
                auxiliar.Referencia = ((object[])adic[i])[12] == null ? "" : ((object[])adic[i])[12].ToString();
                // "*" marks automatic movements; a null or false flag gives empty text. Rows
                // taking the else branch below have the mark blanked anyway.
                auxiliar.Automatico = ((object[])adic[i])[13] == null ? "" : ((bool)((object[])adic[i])[13] ? "*" : "");
                if (!String.IsNullOrEmpty(auxiliar.SerieFolioAfecta))
                {
                    if (auxiliar.SerieFolioAfecta == "0")
                    {
                        auxiliar.SerieFolioAfecta = String.Empty;
                    }
                }

                // The policy label is the policy type key, a space, then the movement key. For
                // clients, FolioPago at index 21 replaces it when present. The length check stops
                // the 21-column supplier rows from indexing past their end.
                auxiliar.Poliza = String.Format("{0} {1}", ((object[])adic[i])[15].ToString(), ((object[])adic[i])[16].ToString());

                if (((object[])adic[i]).Length > 21)
                {
                    if (((object[])adic[i])[21] != null)
                    {
                        auxiliar.Poliza = ((object[])adic[i])[21].ToString();
                    }
                }

                // Supplier rows carry the supplier invoice from index 17; on client rows that
                // index holds the concept short name.
                if (tipoPan != 1)
                {
                    auxiliar.FacturaProveedor = ((object[])adic[i])[17] == null ? "" : ((object[])adic[i])[17].ToString();

                }


                // A client A row goes into ImporteAbono and a supplier C row into ImporteCargo;
                // every other row takes the opposite column.
                if (auxiliar.CargoAbono == (tipoPan == 1 ? "A" : "C"))
                {
                    saldo = auxiliar.ImporteMovimiento;
                    dias = diferenciaDias(auxiliar.FechaVencimiento, fechaCorte);
                    if (tipoPan == 2)
                    {
                        auxiliar.ImporteCargo = auxiliar.ImporteMovimiento;

                    }
                    else
                    {
                        auxiliar.ImporteAbono = auxiliar.ImporteMovimiento;
                    }


                }
                else
                {
                    dias = diferenciaDias(auxiliar.FechaVencimiento, fechaCorte);
                    // In this pass a charge row's due date is reset to its emission date, after
                    // its day count has been taken.
                    auxiliar.FechaVencimiento = auxiliar.FechaEmision;
                    auxiliar.Automatico = "";
                    if (tipoPan == 2)
                    {
                        auxiliar.ImporteAbono = auxiliar.ImporteMovimiento;
                    }
                    else
                    {
                        auxiliar.ImporteCargo = auxiliar.ImporteMovimiento;
                    }
                }

                // Client-only adjustment, applied when the value at index 20 is positive and the
                // value at index 19 is non-zero. If the index-20 value exceeds ImporteAbono, the
                // index-19 value is added to ImporteAbono; otherwise it is subtracted.
                // ImporteMovimiento follows only when it equals ImporteAbono. Example: abono 100,
                // index 20 = 150, index 19 = 5 gives 105 in both. On a charge row ImporteAbono is
                // 0, so any positive index-20 value takes the add branch.
                if (tipoPan == 1)
                    if (((object[])adic[i])[20] != null)
                        if (diferencia > 0)
                            if (importeFactura != 0)
                                if (diferencia > auxiliar.ImporteAbono)
                                {
                                    if (auxiliar.ImporteMovimiento == auxiliar.ImporteAbono)
                                        auxiliar.ImporteMovimiento += importeFactura;
                                    auxiliar.ImporteAbono += importeFactura;
                                }
                                else
                                {
                                    if (auxiliar.ImporteMovimiento == auxiliar.ImporteAbono)
                                        auxiliar.ImporteMovimiento -= importeFactura;
                                    auxiliar.ImporteAbono -= importeFactura;
                                }

                // The row is added before any reversal copy, so a reversal always follows its
                // original.
                auxiliarLista2.Add(auxiliar);

                // A row whose concept key is the text "140" and whose cancellation differs from
                // its emission gets a negated copy dated at the cancellation. Full DateTime values
                // are compared, so a same-day cancellation with a different time still qualifies.
                if (auxiliar.ClaveConcepto == "140")
                {
                    if (auxiliar.FechaCancelacion != null)
                    {
                        if (auxiliar.FechaEmision != auxiliar.FechaCancelacion)
                        {

                            // The JSON round trip yields a separate Auxiliar, so changing the copy
                            // leaves the original, already in the list, untouched.
                            Auxiliar auxiliarCancelado = (Auxiliar)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(Auxiliar), VelleLio.Base.View.JsonManager.ConvertObjectToJSON(auxiliar, ""));
                            auxiliarCancelado.FechaEmision = auxiliarCancelado.FechaCancelacion.Value;
                            auxiliarCancelado.FechaVencimiento = auxiliarCancelado.FechaEmision;
                            // Only Mes moves to the cancellation month; Anio keeps the original
                            // year.
                            auxiliarCancelado.Mes = auxiliarCancelado.FechaEmision.Month;
                            auxiliarCancelado.ImporteAbono = auxiliarCancelado.ImporteAbono * -1;
                            auxiliarCancelado.ImporteCargo = auxiliarCancelado.ImporteCargo * -1;
                            auxiliarCancelado.ImporteMovimiento = auxiliarCancelado.ImporteMovimiento * -1;

                            // The copy is kept only when the original's emission falls in
                            // mes1..mes2 of the requested year, whatever month the cancellation
                            // falls in.
                            if (auxiliar.FechaEmision.Month >= mes1 && auxiliar.FechaEmision.Month <= mes2 && auxiliar.FechaEmision.Year == year)
                            {
                                auxiliarLista2.Add(auxiliarCancelado);
                            }
                        }
                    }
                }
            }

            // Second pass over the same rows builds the statement lines. Parsing matches the first
            // pass, except that charge rows keep their real due date, notes of credit can be
            // flipped into charges, and only rows emitted within mes1..mes2 of the year are kept.
            for (int i = 0; i < adic.Count; i++)
            {
                object[] fila = (object[])adic[i];
                var auxiliar = new Auxiliar();
                auxiliar.IdMovimientoDetalle = long.Parse(fila[14].ToString());
                auxiliar.ClaveCuenta = fila[0].ToString();
                auxiliar.NombreCuenta = fila[1].ToString();
                auxiliar.Cuenta = auxiliar.ClaveCuenta + " " + auxiliar.NombreCuenta;
                auxiliar.ClaveConcepto = fila[2].ToString();
                auxiliar.NombreConcepto = fila[tipoPan == 1 ? 17 : 18].ToString();
                auxiliar.Concepto = auxiliar.ClaveConcepto + " " + auxiliar.NombreConcepto;
                auxiliar.FechaEmision = (DateTime)fila[4];
                auxiliar.NombreMes = obtenerNombreMes(auxiliar.FechaEmision.Month);
                auxiliar.Mes = auxiliar.FechaEmision.Month;
                auxiliar.CargoAbono = fila[10].ToString();

                auxiliar.SerieFolio = (fila[5] == null ? "" : fila[5].ToString()) + fila[6].ToString() + (fila[tipoPan == 1 ? 22 : 20] == null ? "" : tipoPan == 1 ? (auxiliar.CargoAbono == "A" ? "" : "C") : "C");

                if (tipoPan == 1)
                    if (auxiliar.CargoAbono == "C")
                        auxiliar.Cancelado = fila[22] != null;

                auxiliar.SerieFolioAfecta = (fila[7] == null ? "" : fila[7].ToString()) + (fila[8] == null ? "" : fila[8].ToString());
                auxiliar.TipoConceptoClave = int.Parse(fila[tipoPan == 1 ? 18 : 19].ToString());
                if (fila[9] != null)
                {
                    auxiliar.FechaVencimiento = (DateTime)fila[9];
                }
                else
                {
                    auxiliar.FechaVencimiento = (DateTime)fila[4];
                }
                if (fila[tipoPan == 1 ? 22 : 20] != null)
                {
                    auxiliar.FechaCancelacion = (DateTime)fila[tipoPan == 1 ? 22 : 20];
                }
                decimal diferencia = 0;
                decimal importeFactura = 0;
                if (tipoPan == 1)
                {
                    if (fila[20] != null)
                        diferencia = decimal.Parse(fila[20].ToString());
                    if (fila[19] != null)
                        importeFactura = decimal.Parse(fila[19].ToString());
                }
                if (fila[11] != null)
                {
                    auxiliar.ImporteMovimiento = decimal.Parse(fila[11].ToString());
                }
                auxiliar.Referencia = fila[12] == null ? "" : fila[12].ToString();
                auxiliar.Automatico = fila[13] == null ? "" : ((bool)fila[13] ? "*" : "");
                if (!String.IsNullOrEmpty(auxiliar.SerieFolioAfecta))
                {
                    if (auxiliar.SerieFolioAfecta == "0")
                    {
                        auxiliar.SerieFolioAfecta = String.Empty;
                    }
                }

                auxiliar.Poliza = String.Format("{0} {1}", fila[15].ToString(), fila[16].ToString());

                if (fila.Length > 21)
                {
                    if (fila[21] != null)
                    {
                        auxiliar.Poliza = fila[21].ToString();
                    }
                }

                if (tipoPan != 1)
                {
                    auxiliar.FacturaProveedor = fila[17] == null ? "" : fila[17].ToString();
                }

                if (auxiliar.CargoAbono == (tipoPan == 1 ? "A" : "C"))
                {
                    saldo = auxiliar.ImporteMovimiento;
                    dias = diferenciaDias(auxiliar.FechaVencimiento, fechaCorte);
                    if (tipoPan == 1)
                    {
                        auxiliar.ImporteAbono = auxiliar.ImporteMovimiento;
                    }
                    else
                    {
                        auxiliar.ImporteCargo = auxiliar.ImporteMovimiento;
                    }
                }
                else
                {
                    dias = diferenciaDias(auxiliar.FechaVencimiento, fechaCorte);
                    auxiliar.Automatico = "";
                    if (tipoPan == 1)
                    {
                        auxiliar.ImporteCargo = auxiliar.ImporteMovimiento;
                    }
                    else
                    {
                        auxiliar.ImporteAbono = auxiliar.ImporteMovimiento;
                    }
                }

                if (tipoPan == 1)
                    if (fila[20] != null)
                        if (diferencia > 0)
                            if (importeFactura != 0)
                                if (diferencia > auxiliar.ImporteAbono)
                                {
                                    if (auxiliar.ImporteMovimiento == auxiliar.ImporteAbono)
                                        auxiliar.ImporteMovimiento += importeFactura;
                                    auxiliar.ImporteAbono += importeFactura;
                                }
                                else
                                {
                                    if (auxiliar.ImporteMovimiento == auxiliar.ImporteAbono)
                                        auxiliar.ImporteMovimiento -= importeFactura;
                                    auxiliar.ImporteAbono -= importeFactura;
                                }

                // With chkNotasCredito, rows whose concept type key is 140 become negative
                // charges: an abono of 50 turns into ImporteCargo -50, ImporteAbono 0 and
                // ImporteMovimiento -50. This test uses TipoConceptoClave, whereas the reversal
                // copy below tests the concept key text ClaveConcepto.
                if (chkNotasCredito)
                {
                    if (auxiliar.TipoConceptoClave == 140)
                    {
                        auxiliar.CargoAbono = "C";
                        auxiliar.ImporteCargo = auxiliar.ImporteAbono * -1;
                        auxiliar.ImporteAbono = 0;
                        auxiliar.ImporteMovimiento = auxiliar.ImporteMovimiento * -1;
                    }
                }

                // Rows emitted outside mes1..mes2 of the requested year are parsed but dropped;
                // when mes1 is greater than mes2, nothing is kept.
                if (auxiliar.FechaEmision.Month >= mes1 && auxiliar.FechaEmision.Month <= mes2 && auxiliar.FechaEmision.Year == year)
                {
                    auxiliarLista.Add(auxiliar);

                    if (auxiliar.ClaveConcepto == "140")
                    {
                        if (auxiliar.FechaCancelacion != null)
                        {
                            if (auxiliar.FechaEmision != auxiliar.FechaCancelacion)
                            {
                                // The copy here is built from the possibly flipped row, so a note
                                // of credit shown as charge -50 yields a copy with charge 50 at
                                // the cancellation date.
                                Auxiliar auxiliarCancelado = (Auxiliar)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(Auxiliar), VelleLio.Base.View.JsonManager.ConvertObjectToJSON(auxiliar, ""));
                                auxiliarCancelado.FechaEmision = auxiliarCancelado.FechaCancelacion.Value;
                                auxiliarCancelado.FechaVencimiento = auxiliarCancelado.FechaEmision;
                                auxiliarCancelado.Mes = auxiliarCancelado.FechaEmision.Month;
                                auxiliarCancelado.ImporteAbono = auxiliarCancelado.ImporteAbono * -1;
                                auxiliarCancelado.ImporteCargo = auxiliarCancelado.ImporteCargo * -1;
                                auxiliarCancelado.ImporteMovimiento = auxiliarCancelado.ImporteMovimiento * -1;
                                auxiliarLista.Add(auxiliarCancelado);
                            }
                        }
                    }
                }
            }

            // Sort for the balance walk. The second OrderBy re-sorts the whole list, and since
            // LINQ ordering is stable the first key only breaks ties. Suppliers end up by
            // SerieFolio, then CargoAbono ascending; clients by SerieFolioOrden descending, then
            // CargoAbono descending.
            if (tipoPan == 2)
            {
                auxiliarLista = auxiliarLista.OrderBy(p => p.CargoAbono).OrderBy(p=>p.SerieFolio).ToList().Cast<Auxiliar>().ToList();
            }
            else
            {
                auxiliarLista = auxiliarLista.OrderByDescending(p => p.CargoAbono).OrderByDescending(p => p.SerieFolioOrden).ToList().Cast<Auxiliar>().ToList();
            }

                // Running balance per document. A run of opening rows (C for clients, A for
                // suppliers) sets the balance, summing while consecutive opening rows share
                // SerieFolioAfecta and restarting otherwise. Each following counter row subtracts
                // its amount. Example: a client charge of 100, then abonos of 30 and 20, then
                // another charge: the balance goes 100, 70, 50.
                decimal saldoActualB3 = 0;

                for (var i=0; i<auxiliarLista.Count; i++){
                    if (auxiliarLista[i].CargoAbono == (tipoPan == 2 ? "A" : "C"))
                    {
                        if (i > 0)
                        {
                            if (auxiliarLista[i - 1].SerieFolioAfecta == auxiliarLista[i].SerieFolioAfecta)
                            {
                                // An opening row with a zero amount contributes its own
                                // SaldoAnterior, which at this point has not yet received the
                                // monthly value assigned near the end.
                                saldoActualB3 += (tipoPan == 2 ? auxiliarLista[i].ImporteAbono : auxiliarLista[i].ImporteCargo) == 0 ? auxiliarLista[i].SaldoAnterior : (tipoPan == 2 ? auxiliarLista[i].ImporteAbono : auxiliarLista[i].ImporteCargo);
                            }
                            else
                            {
                                saldoActualB3 = (tipoPan == 2 ? auxiliarLista[i].ImporteAbono : auxiliarLista[i].ImporteCargo) == 0 ? auxiliarLista[i].SaldoAnterior : (tipoPan == 2 ? auxiliarLista[i].ImporteAbono : auxiliarLista[i].ImporteCargo);
                            }
                        }
                        else
                        {
                            saldoActualB3 = (tipoPan == 2 ? auxiliarLista[i].ImporteAbono : auxiliarLista[i].ImporteCargo) == 0 ? auxiliarLista[i].SaldoAnterior : (tipoPan == 2 ? auxiliarLista[i].ImporteAbono : auxiliarLista[i].ImporteCargo);
                        }
                        // An opening row gets SaldoActual only when it is last, or when the next
                        // row opens a different affected document. Counter rows get it only when
                        // last or followed by an opening row, so in the example only the second
                        // abono shows 50.
                        if ((auxiliarLista.Count) > (i + 1))
                        {
                            if (auxiliarLista[i + 1].CargoAbono == (tipoPan == 2 ? "A" : "C") && auxiliarLista[i].SerieFolioAfecta != auxiliarLista[i + 1].SerieFolioAfecta)
                                auxiliarLista[i].SaldoActual = saldoActualB3;
                        }
                        else
                        {
                            auxiliarLista[i].SaldoActual = saldoActualB3;
                        }
                    }
                    else
                    {
                        saldoActualB3 -= (tipoPan == 2 ? auxiliarLista[i].ImporteCargo : auxiliarLista[i].ImporteAbono);
                        if (auxiliarLista.Count > (i + 1))
                        {
                            if (auxiliarLista[i + 1].CargoAbono == (tipoPan == 2 ? "A" : "C"))
                                auxiliarLista[i].SaldoActual = saldoActualB3;
                        }
                        else
                        {
                            auxiliarLista[i].SaldoActual = saldoActualB3;
                        }
                    }
                }

            //Ordenamiento
            if (tipoPan == 2)
            {
                // Display ordering: suppliers by folio, flag and date; clients by folio when
                // ordenado is 1, otherwise by date first. The list is sorted again by Mes and
                // SerieFolio right after, so these keys survive only as tie-breakers among rows
                // sharing a month and folio.
                auxiliarLista = auxiliarLista.OrderBy(p => p.SerieFolio).ThenBy(p => p.CargoAbono).ThenBy(p => p.FechaEmision).ToList().Cast<Auxiliar>().ToList();
            }
            else if (ordenado == 1)
            {
                auxiliarLista = auxiliarLista.OrderBy(p => p.SerieFolio).ThenByDescending(p => p.CargoAbono).ThenBy(p => p.FechaEmision).ToList().Cast<Auxiliar>().ToList();
            }
            else
            {
                auxiliarLista = auxiliarLista.OrderBy(p => p.FechaEmision).ThenBy(p => p.SerieFolio).ThenByDescending(p => p.CargoAbono).ToList().Cast<Auxiliar>().ToList();
            }

            // Twelve accumulators are always built, with index 0 for January, regardless of mes1
            // and mes2. Each one calls ObtenerMovimientosCXCPorAnioMes for its month.
            IList<AcumuladoMensualCXC> acumulados = new List<AcumuladoMensualCXC>();
            auxiliarLista = auxiliarLista.OrderBy(p => p.Mes).ThenBy(p => p.SerieFolio).ToList().Cast<Auxiliar>().ToList();
            for (int x = 1; x <= 12; x++)
            {
                AcumuladoMensualCXC acuMensual = new AcumuladoMensualCXC();
                // Supplier opening for month x is the positive abonos minus the positive cargos of
                // auxiliarLista2 rows whose Mes equals x. Mes alone is matched, so rows with that
                // month number from any year in the query range count, and the value is not
                // chained from the previous month.
                if (tipoPan == 2)
                    acuMensual.SaldoAnterior = auxiliarLista2.Where(s => s.ImporteAbono > 0 && s.Mes == x).Sum(s => s.ImporteAbono) - auxiliarLista2.Where(s => s.ImporteCargo > 0 && s.Mes == x).Sum(s => s.ImporteCargo);
                else
                    if (x == 1)
                    {
                        decimal cargosAnt = auxiliarLista2.Where(s => s.ImporteCargo > 0 && s.Mes < mes1).Sum(s => s.ImporteCargo);
                        decimal abonosAnt = auxiliarLista2.Where(s => s.ImporteAbono > 0 && s.Mes < mes1).Sum(s => s.ImporteAbono);
                        acuMensual.SaldoAnterior = cargosAnt - abonosAnt;
                        // The client January opening is the value
                        // ObtenerSaldoAnteriorMovimientosCXC returns for the year, scope flags and
                        // consignado.
                        acuMensual.SaldoAnterior = ObtenerSaldoAnteriorMovimientosCXC(idEmp, idSuc, idCliente, idCuenta, year, chkSaldoEmpSuc, chkNotasCredito, chkSaldoSuc, idConsignado);
                    }
                    else 
                    {
                        // Later client months chain: acumulados[x - 2] is the previous month, so
                        // February opens with January's SaldoActual.
                        acuMensual.SaldoAnterior = acumulados[x - 2].SaldoActual;
                    }

                IList<Auxiliar> movimientosMes = ObtenerMovimientosCXCPorAnioMes(idEmp, idSuc, idCliente, idCuenta, year, x, tipoPan, chkSaldoEmpSuc, chkNotasCredito, idConsignado, chkSaldoSuc);
                acuMensual.Cargos = movimientosMes.Sum(p => p.ImporteCargo);
                acuMensual.Abonos = movimientosMes.Sum(p => p.ImporteAbono);
                // Clients add charges and subtract payments; suppliers do the reverse. For
                // example, a client month opening at 1000 with cargos 300 and abonos 200 closes at
                // 1100, which the next month takes as its opening.
                if (tipoPan == 2)
                {
                    acuMensual.SaldoActual = (acuMensual.SaldoAnterior - acuMensual.Cargos + acuMensual.Abonos);
                }
                else
                {
                    acuMensual.SaldoActual = (acuMensual.SaldoAnterior + acuMensual.Cargos - acuMensual.Abonos);
                }
                acuMensual.NombreMes = obtenerNombreMes(x);
                acumulados.Add(acuMensual);


            }


            string claveFechaMes = "";
            string claveFechaMesAux = "";
            // Only the first line of each year-month receives that month's opening balance, taken
            // from index Mes - 1; later lines get 0. Lines of one month are contiguous because of
            // the Mes sort above.
            for (int i = 0; i < auxiliarLista.Count; i++)
            {
                claveFechaMes = String.Format("{0}{1}", auxiliarLista[i].FechaEmision.Year, auxiliarLista[i].FechaEmision.Month.ToString("00"));
                if (claveFechaMes != claveFechaMesAux)
                {
                    auxiliarLista[i].SaldoAnterior = acumulados[auxiliarLista[i].Mes - 1].SaldoAnterior;
                }
                else
                {
                    auxiliarLista[i].SaldoAnterior = 0;
                }
                claveFechaMesAux = claveFechaMes;
            }
            // An empty result still yields one blank Auxiliar line, so callers never receive an
            // empty Auxiliar list.
            if (auxiliarLista.Count == 0)
            {
                Auxiliar nuevo = new Auxiliar();
                auxiliarLista.Add(nuevo);
            }
            // edoCta carries the header data from the lookups, the twelve monthly accumulators and
            // the detail lines.
            edoCta.Mensuales = acumulados;
            edoCta.Auxiliar = auxiliarLista;
            estadosCta.Add(edoCta);
            return estadosCta;
        }

        
    }
}
