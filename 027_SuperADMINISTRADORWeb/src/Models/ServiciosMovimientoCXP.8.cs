/*
 * Turns positional query rows from the data-access fields into report rows for account statements,
 * payment lists, ledgers and balance reports. Most methods read each row as an object array by
 * column index, copy the columns into MovimientoAuxiliarDetalle or MovimientoCXPDetalle items,
 * split amounts into charges and credits or into overdue and not-yet-due, and drop rows whose
 * amount is not positive. ObtenerAuxiliares carries a running balance from one row to the next, so
 * the order of the rows it gets matters. ObtenerListaClientes returns nothing and instead leaves
 * its results and report parameters in the HTTP session for a later printing step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context.Support;
using Spring.Context;
using Spring.Objects;
using System.Web;
using System.Collections;

using ClosedXML.Excel;
using System.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// ServiciosMovimientoCXP.
    /// </summary>
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {
        #region IServiciosMovimientoCXP Members

        /// <summary>
        /// Looks up the movement with policy type id 1 that has a detail marked 'A' for the given
        /// company, branch, supplier and purchase. The inner join on the details means a movement
        /// without such a detail is not matched. The method returns whatever FindObjectByQuery
        /// yields, cast to MovimientoCXP.
        /// </summary>
        public MovimientoCXP ObtenerMovimientoFactura(int idEmp, int idSuc, int idProveedor, long idCompra)
        {
            MovimientoCXP movimiento = null;
            string query = "";
            // The ids are written straight into the HQL text, which is why the empty name and
            // value arrays are passed on the next line.
            query = string.Format("select m from MovimientoCXP m inner join m.MovimientosCXPDetalles d where m.TipoPoliza.Id=1 and d.CargoAbono = 'A' and m.Empresa.Id={0} and m.Sucursal.Id = {1} and d.Proveedor.Id = {2} and d.Compra.Id = {3} ", idEmp, idSuc, idProveedor, idCompra);
            movimiento = (MovimientoCXP)_DAO.FindObjectByQuery(query, new string[0], new object[0]);
            return movimiento;
        }
        #endregion

        /// <summary>
        /// Builds an aging analysis for one supplier as of the date in fecha. Each raw row becomes
        /// one detail. When the due date in column 12 falls before fecha, the amount goes to
        /// Vencido with a "days/column 13" label. Otherwise it goes to PorVencer. Only items with a
        /// positive amount are returned.
        /// </summary>
        public IList<MovimientoAuxiliarDetalle> ObtenerAnalisisSaldosPorVencerSL(int idProveedor, string fecha, int idEmpresa, int idSucursal, int idCuenta, string serie, long folio)
        {
                        
            IApplicationContext context = ContextRegistry.GetContext();
            // The supplier service is taken from the Spring context by name. It is used once per
            // row, on the same idProveedor, to fill NombreCliente.
            IServiciosProveedor svcProveedor = (IServiciosProveedor)context.GetObject("ServiciosProveedor");
            IList<MovimientoAuxiliarDetalle> listaAnalisisSaldos = new List<MovimientoAuxiliarDetalle>();
            IList<MovimientoAuxiliarDetalle> resConAbonos = new List<MovimientoAuxiliarDetalle>();
            IList<object> listaRes = _DAO.ObtenerAnalisisSaldosPorVencerSL(idProveedor, fecha, idEmpresa, idSucursal, idCuenta, serie, folio, -1, -1);
            
            string documentoAfecta = string.Empty;
            TimeSpan span;
            string serieFactura = string.Empty;
            string serieNC = string.Empty;
            int dias = 0;
            bool aplica = false;
            
            object o = new object();
            
            for (int i = 0; i < listaRes.Count; i++)
            {
                // These three values are reset on every pass so nothing from the previous row
                // carries over.
                serieFactura = string.Empty;
                serieNC = string.Empty;
                aplica = false;

                // Column 16 is inverted here. When it holds false, aplica becomes true and the
                // invoice series in column 8 is left out of Documento and DocuSerie. When it is
                // null or true, the series is kept.
                if (((object[])listaRes[i])[16] != null)
                {
                    aplica = !(bool)((object[])listaRes[i])[16] ? true : false;
                }

                if (!aplica)
                {
                    if (((object[])listaRes[i])[8] != null)
                    {
                        serieFactura = ((object[])listaRes[i])[8].ToString();
                    }
                }
                if (((object[])listaRes[i])[11] != null)
                {
                    serieNC = ((object[])listaRes[i])[11].ToString();
                }

                MovimientoAuxiliarDetalle analisisSaldo = new MovimientoAuxiliarDetalle();
                // int.Parse and long.Parse on ToString() need these columns to hold numeric text.
                // Any other value raises a FormatException.
                analisisSaldo.Empresa = int.Parse(((object[])listaRes[i])[1].ToString());
                analisisSaldo.Sucursal = int.Parse(((object[])listaRes[i])[2].ToString());
                analisisSaldo.Cuenta = int.Parse(((object[])listaRes[i])[3].ToString());
                
                analisisSaldo.IdCuentaCxc = int.Parse(((object[])listaRes[i])[17].ToString());
                // The format "{0:0000#}" pads the number to at least five digits, so policy number
                // 42 becomes "00042" after the type key in column 4.
                analisisSaldo.Poliza = ((object[])listaRes[i])[4].ToString() + string.Format("{0:0000#}", ((object[])listaRes[i])[5]);
                analisisSaldo.Fecha = Convert.ToDateTime(((object[])listaRes[i])[6]);
                analisisSaldo.Concepto = int.Parse(((object[])listaRes[i])[7].ToString());
                analisisSaldo.Documento = serieFactura + ((object[])listaRes[i])[9].ToString();
                analisisSaldo.DocuNumero = long.Parse(((object[])listaRes[i])[9].ToString());
                analisisSaldo.DocuSerie = serieFactura;

                // Column 22 is optional; a null gives an empty supplier invoice number.
                analisisSaldo.FacturaProveedor = ((object[])listaRes[i])[22] != null ? ((object[])listaRes[i])[22].ToString() : "";

                analisisSaldo.NombreCliente = svcProveedor.FindById(idProveedor).Nombre;

                // The amount is parsed from its text form with the current culture.
                analisisSaldo.ImporteMovimiento = decimal.Parse(((object[])listaRes[i])[15].ToString());
                // The affected document is the credit-note series from column 11, when present,
                // followed by the number in column 10.
                analisisSaldo.DocumentoAfecta = serieNC + ((object[])listaRes[i])[10].ToString();
                documentoAfecta = analisisSaldo.DocumentoAfecta;
                //revisando las fecha de vencimiento
                if (Convert.ToDateTime(Convert.ToDateTime(((object[])listaRes[i])[12]).ToString("dd/MM/yyyy")) < Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")))
                {
                    // The comparison above formats both dates as dd/MM/yyyy and parses them back,
                    // so only calendar dates are compared. A due date equal to fecha is not
                    // overdue and falls to the else branch. A null column 12 converts to
                    // DateTime.MinValue, enters this branch, and fails this check. Vencido and
                    // PorVencer are then left unset.
                    if (((object[])listaRes[i])[12] != null)
                    {
                        // Days overdue are fecha minus the due date. For example, due 01/03 with
                        // fecha 11/03 gives span.Days 10 and the label "10/" plus column 13.
                        span = Convert.ToDateTime(fecha) - Convert.ToDateTime(Convert.ToDateTime(((object[])listaRes[i])[12]).ToString("dd/MM/yyyy"));
                        dias = span.Days;
                        analisisSaldo.VencidoDiasPagos = dias + "/" + ((object[])listaRes[i])[13].ToString();
                        analisisSaldo.Vencido = analisisSaldo.ImporteMovimiento;
                        analisisSaldo.PorVencerDiasPagos = "";
                        analisisSaldo.PorVencer = 0;
                    }
                }
                else
                {
                    if (((object[])listaRes[i])[12] != null)
                    {
                        // Days remaining are the due date minus fecha. For example, due 20/03 with
                        // fecha 11/03 gives "9/" plus column 13, and 0 when both are the same day.
                        span = Convert.ToDateTime(Convert.ToDateTime(((object[])listaRes[i])[12]).ToString("dd/MM/yyyy")) - Convert.ToDateTime(fecha);
                        dias = span.Days;
                        analisisSaldo.PorVencerDiasPagos = dias + "/" + ((object[])listaRes[i])[13].ToString();
                        analisisSaldo.PorVencer = analisisSaldo.ImporteMovimiento;
                        analisisSaldo.Vencido = 0;
                        analisisSaldo.VencidoDiasPagos = "";
                    }
                }
                // Rows with a zero or negative amount are computed but not returned.
                if (analisisSaldo.ImporteMovimiento > 0)
                {
                    listaAnalisisSaldos.Add(analisisSaldo);
                }
            }
            return listaAnalisisSaldos;
        }

        /// <summary>
        /// Returns a two-element list. The first element is the list of payment details. The second
        /// is the last element of the DAO result, which the loop does not treat as a row. The DAO
        /// result must therefore hold at least that trailing element, because it is always read.
        /// </summary>
        public IList<object> ObtenerPagosCliente(Cliente entity, string serie, long folio, int start, int limit)
        {
            IList<MovimientoAuxiliarDetalle> resConAbonos = new List<MovimientoAuxiliarDetalle>();
            // The client's own company and branch scope the query. An empty date and account 0 are
            // passed, along with the paging values start and limit.
            IList<object> listaRes = _DAO.ObtenerAnalisisSaldos(entity.Id, "", entity.Empresa.Id, entity.Sucursal.Id, 0, serie, folio, start, limit);
            string documentoAfecta = string.Empty;
            bool retencion = true;
            bool aplica = false;
            object o = new object();
            // The bound Count - 1 stops before the trailing element that is passed back unchanged
            // at the end.
            for (int i = 0; i < listaRes.Count - 1; i++)
            {
                // Rows whose column 0 is "C" set retencion and are skipped at the !retencion test
                // below. Only the other rows can be kept.
                if (((object[])listaRes[i])[0].ToString() == "C")
                {
                    retencion = true;
                }
                else
                {
                    retencion = false;
                }
                aplica = false;

                // Unlike the aging method, column 16 is not inverted here. A true value excludes
                // the row entirely.
                if (((object[])listaRes[i])[16] != null)
                {
                    aplica = (bool)((object[])listaRes[i])[16];
                }

                if (!aplica)
                {
                    if (!retencion)
                    {
                        MovimientoAuxiliarDetalle analisisSaldo = new MovimientoAuxiliarDetalle();
                        analisisSaldo.Empresa = int.Parse(((object[])listaRes[i])[1].ToString());

                        analisisSaldo.Sucursal = int.Parse(((object[])listaRes[i])[2].ToString());
                        analisisSaldo.Cuenta = int.Parse(((object[])listaRes[i])[3].ToString());

                        analisisSaldo.IdCuentaCxc = int.Parse(((object[])listaRes[i])[17].ToString());
                        analisisSaldo.Poliza = ((object[])listaRes[i])[4].ToString() + String.Format("{0:0000#}", ((object[])listaRes[i])[5]);
                        analisisSaldo.Fecha = Convert.ToDateTime(((object[])listaRes[i])[6]);
                        analisisSaldo.Concepto = int.Parse(((object[])listaRes[i])[7].ToString());
                        // Series and number are read from columns 8 and 9. The affected document
                        // is column 11 followed by column 10.
                        analisisSaldo.Documento = ((object[])listaRes[i])[8].ToString() + ((object[])listaRes[i])[9].ToString();
                        analisisSaldo.DocuNumero = long.Parse(((object[])listaRes[i])[9].ToString());
                        analisisSaldo.DocuSerie = ((object[])listaRes[i])[8].ToString();
                        analisisSaldo.ImporteMovimiento = (retencion) ? Convert.ToDecimal(((object[])listaRes[i])[15]) : Convert.ToDecimal(((object[])listaRes[i])[14]);
                        analisisSaldo.DocumentoAfecta = ((object[])listaRes[i])[11].ToString() + ((object[])listaRes[i])[10].ToString();
                        // Columns 18 to 21 carry the policy, concept, movement and detail
                        // identifiers onto the item.
                        analisisSaldo.IdPoliza = int.Parse(((object[])listaRes[i])[18].ToString());
                        analisisSaldo.IdConceptoCargoAbono = int.Parse(((object[])listaRes[i])[19].ToString());
                        analisisSaldo.Id = int.Parse(((object[])listaRes[i])[20].ToString());
                        analisisSaldo.IdMovimientoDetalle = long.Parse(((object[])listaRes[i])[21].ToString());
                        if (analisisSaldo.ImporteMovimiento > 0)
                        {
                            resConAbonos.Add(analisisSaldo);
                        }
                    }
                }
            }
            // The details come first and the trailing raw element second, which is the order
            // callers index into.
            IList<object> listaAux = new List<object>();
            listaAux.Add(resConAbonos);
            listaAux.Add(listaRes[listaRes.Count - 1]);
            return listaAux;
        }

        /// <summary>
        /// Builds a ledger for one client account. The opening balance comes from the
        /// accumulated-balance DAO. Each detail then adds its charge and subtracts its credit from
        /// a running balance. When mesFin is 0, SaldoAnterior is the running balance before each
        /// row. Otherwise it is looked up per calendar month.
        /// </summary>
        public IList<MovimientoAuxiliarDetalle> ObtenerAuxiliares(int idCliente, int idCuenta, string fecha, int mes, int mesFin, int idEmpresa, int idSucursal)
        {
            IList<MovimientoAuxiliarDetalle> lstAxiliarDetalle = new List<MovimientoAuxiliarDetalle>();
            // Company and branch for the balance lookups come from the client record through a
            // named HQL parameter. They are not taken from idEmpresa and idSucursal, which only go
            // to the detail query.
            object o = _DAOProveedor.FindObjectByQuery("select cte.Empresa.Id, cte.Sucursal.Id from Cliente cte where cte.Id = :idCliente", new string[] { "idCliente" }, idCliente);
            int idEmp = Convert.ToInt32(((object[])o)[0]);
            int idSuc = Convert.ToInt32(((object[])o)[1]);
            int mesIni = mes;
            decimal acumClte = 0;
            decimal saldoAnt = 0;
            string fec = fecha;
            // itId numbers the output rows 0, 1, 2 and so on. It is not a database id.
            int itId = 0;
            // mesAnt starts at 0, which no month value equals. The first row in multi-month mode
            // therefore always triggers a balance lookup.
            int mesAnt = 0;

            // Balance at the start of mesIni, used as the starting point of the running total.
            acumClte = _DAOAcumulado.ObtenerSaldoAnteriorPorMeses(idEmp, idSuc, idCliente, idCuenta, mesIni);
            IList<MovimientoCXCDetalle> aux = _DAO.ObtenerAuxiliares(idCliente, idCuenta, fecha, mes, mesFin, idEmpresa, idSucursal);
            foreach (MovimientoCXCDetalle itAux in aux)
            {
                MovimientoAuxiliarDetalle item = new MovimientoAuxiliarDetalle();
                item.Id = itId;
                item.Empresa = itAux.MovimientoCXC.Empresa.Clave;
                item.Sucursal = itAux.MovimientoCXC.Sucursal.Clave;
                item.Concepto = itAux.ConceptoCargoAbonoCXC.Clave;
                item.Cuenta = itAux.CXC.Clave;
                // Months 1 to 12 are all covered, so every row gets a Spanish month name.
                switch (itAux.MovimientoCXC.Fecha.Month)
                {
                    case 1:
                        item.NombreMes = "Enero";
                        break;
                    case 2:
                        item.NombreMes = "Febrero";
                        break;
                    case 3:
                        item.NombreMes = "Marzo";
                        break;
                    case 4:
                        item.NombreMes = "Abril";
                        break;
                    case 5:
                        item.NombreMes = "Mayo";
                        break;
                    case 6:
                        item.NombreMes = "Junio";
                        break;
                    case 7:
                        item.NombreMes = "Julio";
                        break;
                    case 8:
                        item.NombreMes = "Agosto";
                        break;
                    case 9:
                        item.NombreMes = "Septiembre";
                        break;
                    case 10:
                        item.NombreMes = "Octubre";
                        break;
                    case 11:
                        item.NombreMes = "Noviembre";
                        break;
                    case 12:
                        item.NombreMes = "Diciembre";
                        break;
                }

                // Policy key followed by the number padded to five digits, for example number 7
                // becomes "00007".
                item.Poliza = itAux.MovimientoCXC.TipoPoliza.Clave + itAux.MovimientoCXC.Clave.ToString("00000"); ;
                item.Documento = itAux.DocuSerie + itAux.DocuNumero; ;
                item.DocumentoAfecta = itAux.DocuAfectaSerie + itAux.DocuAfectaNumero; ;
                item.Fecha = itAux.MovimientoCXC.Fecha;

                // Only "C" counts as a charge, taken from ImportePagar. Any other flag is treated
                // as a credit taken from ImporteAbono.
                if (itAux.CargoAbono == "C")
                {
                    item.Cargos = itAux.ImportePagar;
                    item.Abonos = 0;
                }
                else
                {
                    item.Cargos = 0;
                    item.Abonos = itAux.ImporteAbono;
                }

                //Mes Actual
                if (mesFin == 0)
                {
                    // Single-period mode: opening 1000, then a charge of 200, gives SaldoActual
                    // 1200. A following credit of 50 shows SaldoAnterior 1200 and SaldoActual
                    // 1150.
                    item.SaldoAnterior = acumClte;
                    item.SaldoActual = item.SaldoAnterior + item.Cargos - item.Abonos;
                    acumClte = item.SaldoActual;
                }
                else
                {
                    // A new month fetches that month's opening balance once and reuses it for the
                    // following rows of the same month. Rows of one month must be adjacent for
                    // this to hold, because returning to a month fetches it again.
                    if (mesAnt != itAux.MovimientoCXC.Fecha.Month)
                    {
                        item.SaldoAnterior = _DAOAcumulado.ObtenerSaldoAnteriorPorMeses(idEmp, idSuc, idCliente, idCuenta, itAux.MovimientoCXC.Fecha.Month);
                        saldoAnt = item.SaldoAnterior;
                    }
                    else
                    {
                        item.SaldoAnterior = saldoAnt;
                    }
                    // The running balance continues from acumClte across month boundaries. The
                    // fetched SaldoAnterior is shown but does not reset SaldoActual.
                    item.SaldoActual = acumClte + item.Cargos - item.Abonos;
                    acumClte = item.SaldoActual;
                }
                mesAnt = itAux.MovimientoCXC.Fecha.Month;
                itId++;
                lstAxiliarDetalle.Add(item);
            }
            return lstAxiliarDetalle;
        }

        /// <summary>
        /// Runs the caller's HQL and maps each positional result row onto a MovimientoCXPDetalle
        /// with lightweight supplier, account, concept, company and branch objects. The direct
        /// casts such as (int), (long), (decimal) and (DateTime) need the query to return exactly
        /// those boxed types, or an InvalidCastException is thrown. Columns past index 36 are read
        /// only when the row is long enough, so shorter projections still map.
        /// </summary>
        public IList<MovimientoCXPDetalle> ObtenerSaldosReporte(string hql, bool esAbono = false, bool UsarFechaFacturaProveedor = false)
        {
            IList<MovimientoCXPDetalle> resul = new List<MovimientoCXPDetalle>();
            ArrayList lstAux = (ArrayList)_DAO.FindObjectsByQuery(hql, 1);

            for (int i = 0; i < lstAux.Count; i++)
            {
                MovimientoCXPDetalle item = new MovimientoCXPDetalle();
                // Column 0 is the cancellation date. When it is null, the purchase is marked
                // active (Estado true). When it is present, the date is stored and Estado is
                // false.
                if (((object[])lstAux[i])[0] == null)
                {
                    item.Compra = new CompraCXPDetalle { Estado = true };
                }
                else
                {
                    item.FechaCancelacion = (DateTime)((object[])lstAux[i])[0];
                    item.Compra = new CompraCXPDetalle { Estado = false };
                }
                item.Proveedor = new ProveedorDTO
                {
                    Id = (int)((object[])lstAux[i])[1],
                    Clave = (int)((object[])lstAux[i])[6],
                    Nombre = ((object[])lstAux[i])[7].ToString(),
                    Direccion = (Direccion)((object[])lstAux[i])[2],
                    Rfc = ((object[])lstAux[i])[26].ToString()
                };
                item.Id = (long)((object[])lstAux[i])[27];
                item.Compra.Proveedor = item.Proveedor;
                // The total-report grouping is attached only when column 16 is present, and the
                // supplier group only when column 38 is.
                if (((object[])lstAux[i])[16] != null)
                {
                    item.Proveedor.TotalReporte = new TotalReporte
                    {
                        Clave = (int)((object[])lstAux[i])[16],
                        Nombre = ((object[])lstAux[i])[17].ToString()
                    };
                }
                item.CXP = new CuentaDeCuentaPorPagar
                {
                    Clave = (int)((object[])lstAux[i])[5],
                    Nombre = ((object[])lstAux[i])[36] == null ? "" : ((object[])lstAux[i])[36].ToString()
                };
                if (((object[])lstAux[i])[38] != null)
                {
                    item.Proveedor.Grupo = new Grupo { Clave = int.Parse(((object[])lstAux[i])[38].ToString()), Nombre = ((object[])lstAux[i])[39].ToString() };
                }
                // Null differences and invoice amounts become 0 instead of failing to parse.
                item.Diferencia = ((object[])lstAux[i])[34] == null ? 0 : decimal.Parse(((object[])lstAux[i])[34].ToString());
                item.ImporteFactura = ((object[])lstAux[i])[35] == null ? 0 : decimal.Parse(((object[])lstAux[i])[35].ToString());
                item.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar
                {
                    NombreCorto = ((object[])lstAux[i])[8] != null ? ((object[])lstAux[i])[8].ToString() : "",
                    Clave = int.Parse(((object[])lstAux[i])[31].ToString()),
                    Id = int.Parse(((object[])lstAux[i])[32].ToString())
                };
                // The series is upper-cased, and a null becomes an empty string.
                item.DocuSerie = (((object[])lstAux[i])[9] == null ? "" : ((object[])lstAux[i])[9].ToString()).ToUpper();
                item.DocuNumero = (long)((object[])lstAux[i])[10];
                item.MovimientoCXP = new MovimientoCXP
                {
                    Fecha = (DateTime)((object[])lstAux[i])[15],
                    Empresa = new EmpresaDTO
                    {
                        Id = (int)((object[])lstAux[i])[11],
                        Clave = (int)((object[])lstAux[i])[12],
                        Nombre = ((object[])lstAux[i])[13].ToString()
                    },
                    TipoPoliza = new TipoPoliza
                    {
                        Clave = ((object[])lstAux[i])[18].ToString(),
                    },                
                    Clave = (int)((object[])lstAux[i])[19],
                    Sucursal = new SucursalDTO
                    {
                        Clave = (int)((object[])lstAux[i])[20],
                        Nombre = ((object[])lstAux[i])[21].ToString()
                    }                    
                };
                if (((object[])lstAux[i])[14] != null)
                {
                    item.FechaVencimiento = (DateTime)((object[])lstAux[i])[14];
                }

                // Column 33 is the charge/credit flag. For "C", both amounts are negated, so a
                // column 22 value of 150 becomes ImporteCargo -150, and a null column 24 gives
                // ImporteAbono 0. Other flags keep the signs. A null flag leaves both amounts
                // unset and CargoAbono empty.
                if (((object[])lstAux[i])[33] != null)
                {
                    if (((object[])lstAux[i])[33].ToString() == "C")
                    {
                        item.ImporteCargo = (decimal)((object[])lstAux[i])[22] * -1;
                        if (((object[])lstAux[i])[24] != null)
                        {
                            item.ImporteAbono = (decimal)((object[])lstAux[i])[24] * -1;
                        }
                        else
                        {
                            item.ImporteAbono = 0;
                        }
                    }
                    else
                    {
                        item.ImporteCargo = ((object[])lstAux[i])[22] == null ? 0 : (decimal)((object[])lstAux[i])[22];
                        item.ImporteAbono = (decimal)((object[])lstAux[i])[24];
                    }
                }
                item.CargoAbono = ((object[])lstAux[i])[33] != null ? ((object[])lstAux[i])[33].ToString() : "";
                if (((object[])lstAux[i])[30] == null)
                {
                    item.FacturaProveedor = "";
                }
                else
                {
                    item.FacturaProveedor = ((object[])lstAux[i])[30].ToString().ToUpper();
                }
                if (((object[])lstAux[i])[28] != null)
                {
                    item.DocuAfectaSerie = ((object[])lstAux[i])[28].ToString();
                }
                item.DocuAfectaNumero = (long)((object[])lstAux[i])[29];
                // Optional trailing columns are read only when the row is long enough and only
                // when positive. Column 46 is checked after column 37, so when both are positive
                // the exchange rate from column 46 is used.
                if (((object[])lstAux[i]).Count() > 37)
                {
                    if (((object[])lstAux[i])[37] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[37] > 0)
                        {
                            item.TipoCambio = (decimal)((object[])lstAux[i])[37];
                        }
                    }
                }
                if (((object[])lstAux[i]).Count() > 46)
                {
                    if (((object[])lstAux[i])[46] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[46] > 0)
                        {
                            item.TipoCambio = (decimal)((object[])lstAux[i])[46];
                        }
                    }
                }
                if (((object[])lstAux[i]).Count() > 41)
                {
                    if (((object[])lstAux[i])[41] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[41] > 0)
                        {
                            item.IvaGrabado = (decimal)((object[])lstAux[i])[41];
                        }
                    }
                }
                // Columns 42 to 45 hold the taxed subtotal, retained IVA, retained ISR and IEPS.
                // The same length, null and positive-value guards apply to each.
                int ivaGRabado = 42;

                if (((object[])lstAux[i]).Count() > ivaGRabado)
                {
                    if (((object[])lstAux[i])[ivaGRabado] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[ivaGRabado] > 0)
                        {
                            item.SubtotalGrabado = (decimal)((object[])lstAux[i])[ivaGRabado];
                        }
                    }
                }
                int ivaRetenido = 43;
                if (((object[])lstAux[i]).Count() > ivaRetenido)
                {
                    if (((object[])lstAux[i])[ivaRetenido] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[ivaRetenido] > 0)
                        {
                            item.IvaRetenido = (decimal)((object[])lstAux[i])[ivaRetenido];
                        }
                    }
                }
                int isrRetenido = 44;
                if (((object[])lstAux[i]).Count() > isrRetenido)
                {
                    if (((object[])lstAux[i])[isrRetenido] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[isrRetenido] > 0)
                        {
                            item.IsrRetenido = (decimal)((object[])lstAux[i])[isrRetenido];
                        }
                    }
                }
                int ieps = 45;
                if (((object[])lstAux[i]).Count() > ieps)
                {
                    if (((object[])lstAux[i])[ieps] != null)
                    {
                        if ((decimal)((object[])lstAux[i])[ieps] > 0)
                        {
                            item.Ieps = (decimal)((object[])lstAux[i])[ieps];
                        }
                    }
                }

                // When an affected document number exists, it replaces the item's own series and
                // number. The report then shows the document being paid or credited.
                if (item.DocuAfectaNumero > 0)
                {
                    item.DocuSerie = item.DocuAfectaSerie;
                    item.DocuNumero = item.DocuAfectaNumero;
                }

                // Rows longer than 40 columns take the supplier emission date from column 40, and
                // leave it unset when that column is null. Shorter rows default to the movement
                // date.
                if (((object[])lstAux[i]).Count() > 40)
                {
                    if (((object[])lstAux[i])[40] != null)
                    {
                        item.FechaEmisionProveedor = (DateTime)((object[])lstAux[i])[40];
                    }
                }
                else
                {
                    item.FechaEmisionProveedor = item.MovimientoCXP.Fecha;
                }
                // When requested, the movement date is replaced by the supplier emission date. An
                // empty nullable date gives an empty ToString(), which skips the swap.
                if (UsarFechaFacturaProveedor)
                {
                    if (!String.IsNullOrEmpty(item.FechaEmisionProveedor.ToString()))
                    {
                        if (item.FechaEmisionProveedor != item.MovimientoCXP.Fecha)
                        {
                            item.MovimientoCXP.Fecha = item.FechaEmisionProveedor.Value;
                        }
                    }
                }
                resul.Add(item);
            }
            return resul;
        }

        /// <summary>
        /// Passes straight through to the DAO. The cuentas text defaults to empty when not given.
        /// </summary>
        public decimal ObtenerSaldoProveedor(int idProveedor, string fechaCorte, int tipo, int idEmpresa, int idSucursal, bool ignorarEmpSuc, string cuentas = "")
        {
            decimal saldo = _DAO.ObtenerSaldoProveedor(idProveedor, fechaCorte, tipo, idEmpresa, idSucursal, ignorarEmpSuc, cuentas);
            
            return saldo;
        }

        /// <summary>
        /// Reads report options by position from parametros: 0 title, 1 start month, 2 end month
        /// (empty means the same as the start), 3 "1" for the no-movements checkbox, 4 to 6 key,
        /// primary and secondary ordering, 7 "1" for ascending, 8 to 10 series, client and type, 11
        /// filter text, 12 range, and the last element the hide-headers flag. The year is always
        /// the current one.
        /// </summary>
        public void ObtenerListaClientes(Array parametros, string nombreReporte, bool agrupaCliente)
        {
            List<object> lstMovimientos = new List<object>();
            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();

            StringBuilder filtro = new StringBuilder();
            StringBuilder orderBy = new StringBuilder();
            StringBuilder sbSeleccion = new StringBuilder();
            
            string orderClave = parametros.GetValue(4).ToString();
            string orderPrimero = parametros.GetValue(5).ToString();
            string orderSegundo = parametros.GetValue(6).ToString();
            string tipoOrden = (parametros.GetValue(7).ToString() == "1") ? "asc" : "desc";

            int aniosCalculo = DateTime.Now.Year;
            int mesInicial = int.Parse(parametros.GetValue(1).ToString());
            int mesFinal = mesInicial;
            if (parametros.GetValue(2).ToString() != "")
            {
                mesFinal = int.Parse(parametros.GetValue(2).ToString());
            }

            // Each of these values is terminated with "|" so it can be appended to the selection
            // string.
            string serieInicial = parametros.GetValue(8).ToString() + "|";
            string clienteInicial = parametros.GetValue(9).ToString() + "|";
            string tipoInicial = parametros.GetValue(10).ToString() + "|";

            filtro.Append(parametros.GetValue(11).ToString());
            
            parametrosReporte.Titulo = parametros.GetValue(0).ToString();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = nombreReporte;
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";

            parametrosReporte.Seleccion = "";
            parametrosReporte.OcultarEncabezados = bool.Parse(parametros.GetValue(parametros.Length - 1).ToString());
            if (parametros.Length > 10)
            {
                parametrosReporte.Rango = parametros.GetValue(12).ToString();
            }
            orderBy.Append(" order by ");
            //Ordenes
            string mayor, mayorRangoCta, mayorRangoFecha, ordenClave, Rango, sinMovs;
            // Every flag starts as "false|" and switches to "true|" only when its ordering option
            // is used.
            mayor = mayorRangoCta = mayorRangoFecha = ordenClave = Rango = sinMovs = "false|";

            if (orderSegundo != "ninguno")
            {
                // A secondary order "A,B" with ascending direction appends "A asc, B asc, ". The
                // primary and key columns follow in that order.
                string[] split = orderSegundo.Split(',');
                orderBy.Append(string.Format("{0} {1}, {2} {1}, ", split[0], tipoOrden, split[1]));
                mayor = "true|";
            }
            if (orderPrimero != "ninguno")
            {
                orderBy.Append(orderPrimero + " " + tipoOrden + ", ");
                // Ordering by the account key sets the account-range flag. Any other primary order
                // sets the date-range flag.
                if (orderPrimero == "mcxcd.CXC.Clave")
                {
                    mayorRangoCta = "true|";
                }
                else
                {
                    mayorRangoFecha = "true|";
                }
            }
            if (orderClave == "mcxcd.Cliente.Clave" || orderClave == "mcxcd.Cliente.Nombre")
            {
                orderBy.Append(string.Format("{0} {1}", orderClave, tipoOrden));
                ordenClave = "true|";
            }
            // The two group-based key orders sort by group first and also set the Rango flag.
            if (orderClave == "mcxcd.Cliente.Grupo.Clave,mcxcd.Cliente.Clave" || orderClave == "mcxcd.Cliente.Grupo.Clave,mcxcd.Cliente.Nombre")
            {
                string[] split = orderClave.Split(',');
                orderBy.Append(string.Format("{0} {1}, {2} {1}", split[0], tipoOrden, split[1]));
                ordenClave = "true|";
                Rango = "true|";
            }
            if (parametros.GetValue(3).ToString() == "1")//Checkbox sin movimientos
            {
                sinMovs = "true|";
            }
            //Filtro
            sbSeleccion.Append(mayor + mayorRangoCta + mayorRangoFecha + ordenClave + Rango + sinMovs + serieInicial + clienteInicial + tipoInicial);
            parametrosReporte.Seleccion = sbSeleccion.ToString();
            // agrupaCliente picks the per-client query. Otherwise the per-movement query runs,
            // with the same year, months, filter and ordering.
            if (agrupaCliente)
            {
                lstMovimientos = _DAO.ObtenerListaClientes(aniosCalculo, mesInicial, mesFinal, filtro.ToString(), orderBy.ToString());
            }
            else
            {
                lstMovimientos = _DAO.ObtenerListaClientesMovimientos(aniosCalculo, mesInicial, mesFinal, filtro.ToString(), orderBy.ToString());
            }

            // Session.Add overwrites any earlier value under these keys, so each call replaces the
            // previous report's data. It needs a current request with session state.
            HttpContext.Current.Session.Add("ImpresionListObject", lstMovimientos);
            HttpContext.Current.Session.Add("ImpresionParametros", parametrosReporte);
        }      
    }
}
