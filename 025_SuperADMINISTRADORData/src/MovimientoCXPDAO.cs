/*
 * Reads and summarizes accounts-payable movements (MovimientoCXP and their detail lines) through
 * NHibernate, and in many methods also receivable detail lines and yearly AcumuladoCXC records.
 * Each method concatenates an HQL string and runs it through the inherited FindObjectByQuery or
 * FindObjectsByQuery, or through the current session when one unique result is needed. It then
 * shapes the rows into entities, Movimiento balance rows, or dynamic objects built from positional
 * column lists. Dates are compared as yyyyMMdd text, usually through convert(varchar, ..., 112).
 * Several report methods then create an AcumuladoCXCDAO to fill opening balances row by row, and
 * caller-supplied where and order by fragments are spliced in verbatim.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using NHibernate;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data-access object for MovimientoCXP keyed by int. It inherits its query helpers from
    /// GenericNHibernateDAO and is exposed through IMovimientoCXPDAO, one of whose members it also
    /// implements explicitly near the end.
    /// </summary>
    public class MovimientoCXPDAO : GenericNHibernateDAO<MovimientoCXP, int>, SuperADMINISTRADOR.Core.DataInterfaces.IMovimientoCXPDAO
    {
        /// <summary>
        /// Supplies ScriptPermiso to ObtenerMovimientosCxpVerificador. There it is appended right
        /// after "(e.Id", and the date predicate follows with no connector in between. For the HQL
        /// to parse, its text must complete the empresa condition, close the parenthesis and end
        /// with a conjunction.
        /// </summary>
        PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();

        /// <summary>
        /// The string argument goes unchanged to the base constructor; the _sf session factory used
        /// by the methods below is inherited from the base class.
        /// </summary>
        public MovimientoCXPDAO(string sf) : base(sf) { }

        /// <summary>
        /// Doubles every single quote so a text value can sit inside a quoted HQL literal; for
        /// example d'or becomes d''or. A null input returns null, which string concatenation later
        /// renders as an empty string.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns a newly constructed MovimientoInventario with its default values; no query is
        /// run.
        /// </summary>
        public SuperADMINISTRADOR.Core.MovimientoInventario obtenerVistaActualMes(string anio, string mes)
        {
            var vista = new SuperADMINISTRADOR.Core.MovimientoInventario();
            return vista;
        }

        #region IMovimientoCXPDAO Members

        /// <summary>
        /// Finds the highest poliza number (Clave) already used for an empresa, sucursal and poliza
        /// type. The first query looks only at movements dated exactly on fecha, comparing
        /// convert(varchar,Fecha,112) with a yyyyMMdd key built from the date. Only when that finds
        /// nothing does the method widen the search to the whole calendar month of fecha.
        /// </summary>
        public int BuscarNumeroPorFecha(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            // Starts at 0 and is then replaced by the day query's result, which is null when no
            // row matches.
            int? nMaxNumero = 0;

            // The day key is the year digits followed by the zero-padded month and day, so month 7
            // and day 4 contribute 07 and 04, matching the text that style 112 produces.
            nMaxNumero = (int?)FindObjectByQuery("select max(c.Clave) from MovimientoCXP c " +
                                                 "where c.Empresa.Id = " + idEmpresa + " and " +
                                                 "      c.Sucursal.Id = " + idSucursal + " and " +
                                                 "      c.TipoPoliza.Id = " + idTipoPoliza + " and " +
                                                 "      convert(varchar,c.Fecha,112) = '" + fecha.Year.ToString() + fecha.Month.ToString("00") + fecha.Day.ToString("00") + "'");
            // A null max (no rows) and a max of 0 are both treated as nothing found on that day,
            // which triggers the month-wide search.
            if ((nMaxNumero == null ? 0 : nMaxNumero.Value) == 0)
            {
                // The month range runs from day 01 to DateTime.DaysInMonth, so a 30-day month
                // yields the bounds yyyyMM01 and yyyyMM30. Because both sides are yyyyMMdd text,
                // between orders them the same way as dates.
                nMaxNumero = (int?)FindObjectByQuery("select max(c.Clave) from MovimientoCXP c " +
                                                     "where c.Empresa.Id = " + idEmpresa + " and " +
                                                     "      c.Sucursal.Id = " + idSucursal + " and " +
                                                     "      c.TipoPoliza.Id = " + idTipoPoliza + " and " +
                                                     "      convert(varchar,c.Fecha,112) between '" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01' and  '" +
                                                                                                      fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'");

                // If the month has no movements at all, numbering starts at 1.
                nMaxNumero = nMaxNumero == null ? 1 : nMaxNumero++;
            }

            // A non-null value is returned as is; null maps to 0.
            if (nMaxNumero != null)
                return nMaxNumero.Value;
            else
                return 0;
        }


        /// <summary>
        /// Finds the highest poliza number for an empresa, sucursal and poliza type. The type's
        /// IniciaNumeracion setting decides how far back numbering is shared: the month of fecha,
        /// the year of fecha, or all time. The TipoPoliza row is loaded first by Id because that
        /// setting lives on it.
        /// </summary>
        public int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
            // The cast expects this query to return a TipoPoliza entity.
            var tipoPoliza =  (TipoPoliza)FindObjectByQuery("from TipoPoliza where Id = " + idTipoPoliza);
            // Starts at 0, so an IniciaNumeracion value outside the three handled cases returns 0
            // without a second query.
            int? nMaxNumero = 0;

            switch (tipoPoliza.IniciaNumeracion)
            {
                case (int)NumeroacionPoliza.Mensual:

                    // Monthly numbering: the range is yyyyMM01 through the month's last day,
                    // compared directly against p.Fecha as yyyyMMdd literals; this method does not
                    // wrap the column in convert.
                    nMaxNumero = (int?)FindObjectByQuery("select max(p.Clave) from MovimientoCXP p where p.Empresa.Id = " + idEmpresa + " and p.Sucursal.Id = " + idSucursal +
                                                         " and p.TipoPoliza.Id = " + idTipoPoliza + " and p.Fecha between '" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01' and  '" +
                                                          fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'");
                    
                break;
                // Yearly numbering: the lower bound is yyyy0101 of fecha's year and the upper
                // bound is the last day of fecha's month, so later months of that year are not
                // counted. For fecha in month 4, the window covers months 1 to 4.
                case (int)NumeroacionPoliza.Anual:
                    nMaxNumero = (int?)FindObjectByQuery("select max(p.Clave) from MovimientoCXP p where p.Empresa.Id = " + idEmpresa + " and p.Sucursal.Id = " + idSucursal +
                                                         " and p.TipoPoliza.Id = " + idTipoPoliza + " and p.Fecha between '" + fecha.Year.ToString() + "0101' and  '" +
                                                          fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'");

                    break;
                // No reset: only empresa, sucursal and type filter the max, so numbering continues
                // regardless of date.
                case (int)NumeroacionPoliza.Nunca:
                    nMaxNumero = (int?)FindObjectByQuery("select max(p.Clave) from MovimientoCXP p where p.Empresa.Id = " + idEmpresa + " and p.Sucursal.Id = " + idSucursal +
                                                         " and p.TipoPoliza.Id = " + idTipoPoliza);
                    break;
            }

            // max over no rows yields null from any branch, which is reported as 0.
            if (nMaxNumero != null)
                return nMaxNumero.Value;
            else
                return 0;
        }


        /// <summary>
        /// Returns the balance of one provider (tipo CXP) or client (any other tipo) as of a cut
        /// date. For CXP it is abonos minus cargos over MovimientoCXPDetalle; otherwise it is
        /// cargos minus abonos over MovimientoCXCDetalle. Optional filters narrow the lines to one
        /// empresa and sucursal and to a comma-separated list of account Claves.
        /// </summary>
        public decimal ObtenerSaldoProveedor(int idProveedor, string fechaCorte, int tipo, int idEmpresa, int idSucursal, bool ignorarEmpSuc, string cuentas = "")
        {
            // strEmpSuc and strEmpSuc2 hold the optional empresa and sucursal filters; strDocto
            // and strDetalle hold the header and detail entity names of the chosen ledger.
            IList<object> saldos;
            System.Text.StringBuilder strQuery = new System.Text.StringBuilder();
            string strEmpSuc = "";
            string strEmpSuc2 = "";
            string strDetalle = "";            
            string strDocto = "";            
            string tipoProveedorCliente = "";            
            
            // Entity and association names are chosen here and spliced into the HQL, so the same
            // templates serve both ledgers. tipoProveedorCliente names the property that links a
            // detail line to its counterparty.
            if (tipo == (int)TipoSaldo.CXP)
            {
                strDocto = "MovimientoCXP";
                strDetalle = "MovimientoCXPDetalle";
                tipoProveedorCliente = "Proveedor";
            }
            else
            {
                strDocto = "MovimientoCXC";
                strDetalle = "MovimientoCXCDetalle";
                tipoProveedorCliente = "Cliente";
            }
            // When ignorarEmpSuc is true, no empresa or sucursal filter is added, and lines from
            // all of them are summed.
            if (!ignorarEmpSuc)
            {
                strEmpSuc = " and det." + strDocto + ".Empresa.Id = " + idEmpresa.ToString() + " ";
                strEmpSuc2 = " and det." + strDocto + ".Sucursal.Id = " + idSucursal.ToString() + " "; 
            }
            
            // strCuentas becomes an OR group of account Ids. For cuentas "101,205", each Clave is
            // resolved to its Id; if those Ids are 7 and 9, the result is " and (det.CXP.Id = 7 or
            // det.CXP.Id = 9) ". An empty string adds no account filter.
            String strCuentas = "";
            if (cuentas != "")
            {
                strCuentas = " and (";
            }
            // The split runs even when cuentas is empty, but its result is only read inside the
            // non-empty branch.
            String[] cuenta = cuentas.Split(new Char[] { ',' }); 
            if (cuentas != "")
            {
                // cuenta.Count() is the LINQ count over the array, equal to its Length.
                for (int i = 0; i < cuenta.Count(); i++)
                {
                    if (tipo == (int)TipoSaldo.CXP)
                    {
                        StringBuilder str =  new StringBuilder();
                        // Each entry must parse as a long. long.Parse accepts surrounding spaces,
                        // so "101, 205" works, while a non-numeric entry throws FormatException.
                        str.Append("select Id from CuentaDeCuentaPorPagar where Clave = " + long.Parse(cuenta[i]));
                        List<int> idc = FindObjectsByQuery(str.ToString(),1).Cast<int>().ToList();
                        // The payable branch reads idc[0] directly, so every listed Clave must
                        // exist in CuentaDeCuentaPorPagar, or the list indexer throws.
                        strCuentas += "det.CXP.Id = " + idc[0];
                    }
                    else
                    {
                        StringBuilder str =  new StringBuilder();
                        str.Append("select Id from CuentaDeCuentaPorCobrar where Clave = " + long.Parse(cuenta[i]));
                        List<int> idc = FindObjectsByQuery(str.ToString(),1).Cast<int>().ToList();
                        // The receivable branch substitutes Id 0 when the Clave is not found,
                        // which keeps the OR group well formed.
                        int id = 0;
                        if(idc.Count > 0)
                            id = idc[0];
                        strCuentas += "det.CXC.Id = " + id;
                    }
                    // " or " goes between entries only, never after the last one; the group is
                    // then closed with ") ".
                    if (i + 1 < cuenta.Count())
                    {
                        strCuentas += " or ";
                    }
                }
                strCuentas += ") ";
            }
            // fechaCorte is read as day/month/year separated by '/', and the parts are joined as
            // year+month+day into a yyyyMMdd key. The parts are not padded, so day and month must
            // already have two digits. The string must also contain at least two slashes, or index
            // [2] throws.
            String año = EscaparTexto(fechaCorte.Split(new Char[] { '/' })[2].ToString());
            String mes = EscaparTexto(fechaCorte.Split(new Char[] { '/' })[1].ToString());
            String diaMes = EscaparTexto(fechaCorte.Split(new Char[] { '/' })[0].ToString());
            // Both ledgers use the same date rule: a line counts when its cancellation date
            // (falling back to the movement date through coalesce) is on or before the cut, or
            // when its movement date is.
            if (tipo == (int)TipoSaldo.CXP)
            {
                if (fechaCorte == "")
                {
                    strQuery.Append("select sum(det.ImporteAbono) - sum(det.ImporteCargo) from " + strDetalle + " det where det." + tipoProveedorCliente + ".Id = "
                                    + idProveedor + strCuentas + " and ((convert(varchar,coalesce(det.FechaCancelacion,det."
                                    + strDocto + ".Fecha),112) <= '" + año + mes + diaMes + "') or convert(varchar,det."
                                    + strDocto + ".Fecha,112) <= '" + año + mes + diaMes + "') " + strEmpSuc + strEmpSuc2);
                }
                else
                {
                    // With a cut date, the detail is joined to its header as mov. mov.Fecha is
                    // also bounded by fechaCorte, parsed with Convert.ToDateTime under the current
                    // culture.
                    strQuery.Append("select sum(det.ImporteAbono) - sum(det.ImporteCargo) from " + strDetalle + " det, " + strDocto + " mov where mov.id = det."
                                    + strDocto + ".Id " + strCuentas + " and det." + tipoProveedorCliente + ".Id = " + idProveedor + " and (convert(varchar,mov.Fecha,112)<='"
                                    + Convert.ToDateTime(fechaCorte).ToString("yyyyMMdd") + "') and ((convert(varchar,coalesce(det.FechaCancelacion,det."
                                    + strDocto + ".Fecha),112) <= '" + año + mes + diaMes + "') or convert(varchar,det."
                                    + strDocto + ".Fecha,112) <= '" + año + mes + diaMes + "') " + strEmpSuc + strEmpSuc2);
                }
            }
            else
            {
                if (fechaCorte == "")
                {
                    // Same shape as the payable query, with the subtraction reversed to cargos
                    // minus abonos.
                    strQuery.Append("select sum(det.ImporteCargo) - sum(det.ImporteAbono) from " + strDetalle + " det where det." + tipoProveedorCliente + ".Id = "
                                    + idProveedor + strCuentas + " and ((convert(varchar,coalesce(det.FechaCancelacion,det."
                                    + strDocto + ".Fecha),112) <= '" + año + mes + diaMes + "') or convert(varchar,det."
                                    + strDocto + ".Fecha,112) <= '" + año + mes + diaMes + "') " + strEmpSuc + strEmpSuc2);
                }
                else
                {
                    strQuery.Append("select sum(det.ImporteCargo) - sum(det.ImporteAbono) from " + strDetalle + " det, " + strDocto + " mov where mov.id = det."
                                    + strDocto + ".Id " + strCuentas + " and det." + tipoProveedorCliente + ".Id = " + idProveedor + " and (convert(varchar,mov.Fecha,112)<='"
                                    + Convert.ToDateTime(fechaCorte).ToString("yyyyMMdd") + "') and ((convert(varchar,coalesce(det.FechaCancelacion,det."
                                    + strDocto + ".Fecha),112) <= '" + año + mes + diaMes + "') or convert(varchar,det."
                                    + strDocto + ".Fecha,112) <= '" + año + mes + diaMes + "') " + strEmpSuc + strEmpSuc2);
                }
            }
            // The aggregate query yields one row, whose value is null when no detail line matches,
            // because a SQL sum over no rows is null.
            saldos = FindObjectsByQuery(strQuery.ToString(),1).Cast<System.Object>().ToList();

            // Null is reported as 0; otherwise the value is turned into a decimal through its
            // string form.
            if (saldos[0] != null)
            {
                return decimal.Parse(saldos[0].ToString());
            }
            else
            {
                return 0;
            }

        }


        /// <summary>
        /// Fetches one poliza header. With numero null, it loads every MovimientoCXP of the
        /// empresa, sucursal and type within fecha's calendar month. With a numero, it loads those
        /// dated exactly on fecha with that Clave. Rows are sorted by Clave in memory, and the last
        /// one, the highest number, is returned.
        /// </summary>
        public MovimientoCXP ObtenerMovimientosCXPPorPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int? numero)
        {
            // Returned when nothing matches, so callers receive a new, unsaved MovimientoCXP with
            // default fields rather than null.
            var polizaEmpty = new MovimientoCXP();
            IList<MovimientoCXP> listaPolizas = new List<MovimientoCXP>();
            if (numero == null)
            {
                var polizas =  (from p in FindObjectsByQuery("from MovimientoCXP c where c.Empresa.Id = " + idEmpresa + " and " +
                                                                     "      c.Sucursal.Id = " + idSucursal + " and " +
                                                                     "      c.TipoPoliza.Id = " + idTipoPoliza + " and " +
                                                                     "      convert(varchar,c.Fecha,112) between '" + fecha.Year.ToString() + fecha.Month.ToString("00") + "01' and  '" +
                                                                                                              fecha.Year.ToString() + fecha.Month.ToString("00") + DateTime.DaysInMonth(fecha.Year, fecha.Month).ToString() + "'",1).Cast<MovimientoCXP>()                        
                                orderby p.Clave
                                select p).ToList();

                listaPolizas = polizas.ToList();
            }
            else
            {
                // fecha.ToString("yyyyMMdd") gives the same key that style 112 produces for the
                // stored date, so the equality compares whole days.
                var polizas =  (from p in FindObjectsByQuery("from MovimientoCXP c where c.Empresa.Id = " + idEmpresa + " and " +
                                                                     "      c.Sucursal.Id = " + idSucursal + " and " +
                                                                     "      c.TipoPoliza.Id = " + idTipoPoliza + " and " +
                                                                     "      convert(varchar, c.Fecha,112) = '" + fecha.ToString("yyyyMMdd") + "' and " +
                                                                     "      c.Clave = " + numero,1).Cast<MovimientoCXP>()
                                orderby p.Clave
                                select p).ToList();
                listaPolizas = polizas.ToList();
            }
            // An empty list falls through to the unsaved template.
            if (listaPolizas.Count > 0)
            {
                return listaPolizas[listaPolizas.Count - 1];
            }
            else
            {
                return polizaEmpty;
            }            
        }

        /// <summary>
        /// Produces one Movimiento row per month for a client and receivable account, starting at
        /// month 1 of fecha's year. Closed months come from the year's AcumuladoCXC record, whose
        /// per-month totals are read by property name. The month containing fecha is added from
        /// detail lines only when fecha is not that month's last day. Each row's SaldoAnterior is
        /// the previous row's SaldoActual, starting from the opening Cargo0 minus Abono0.
        /// </summary>
        public IList<Movimiento> ObtenerTotalesMensuales(int idCliente, int idCuenta, string fecha, int idEmpresa, int idSucursal, bool V)
        {
            // temp carries the running balance between rows; bandera is the month loop index and,
            // after the loop, the current month.
            IList<Movimiento> saldoMovimientos = new List<Movimiento>();
            string consulta = string.Empty;
            decimal temp = 0;
            int mes = 0;
            string mesNombre = "";
            int bandera = 1;
            bool bandera2 = false;

            // Picks the last month taken from the accumulation. With fecha on day 15 of month 6,
            // mes is 5 and bandera2 is set, so months 1 to 5 come from AcumuladoCXC and month 6
            // comes from detail lines. With fecha on the last day of month 6, mes is 6 and no
            // detail query runs.
            if (Convert.ToDateTime(fecha).Day < DateTime.DaysInMonth(Convert.ToDateTime(fecha).Year, Convert.ToDateTime(fecha).Month))
            {
                mes = Convert.ToDateTime(fecha).Month - 1;
                bandera2 = true;
            }
            else
            {
                mes = Convert.ToDateTime(fecha).Month;
            }
            // UniqueResult expects at most one AcumuladoCXC for the year, client, account, empresa
            // and sucursal; NHibernate throws when several rows match. A null result means no
            // accumulation, and then no closed-month rows are produced.
            consulta = string.Format("select obj from AcumuladoCXC as obj where obj.Anio = {0} and obj.Cliente.Id =" + idCliente + " and obj.Cuenta.Id = " + idCuenta + " and obj.Empresa.Id = " + idEmpresa + " and obj.Sucursal.Id = " + idSucursal + "", Convert.ToDateTime(fecha).Year);
            // The current session is used directly so that UniqueResult can be called, instead of
            // the list-returning base helpers.
            IQuery consQuery = _sf.GetCurrentSession().CreateQuery(consulta);
            var acumulado = consQuery.UniqueResult<AcumuladoCXC>();
            if (acumulado != null)
            {
                for (bandera = 1; bandera <= mes; bandera++)
                {
                    // Maps the month number to its Spanish name for the Mes field; the same table
                    // is repeated in the other month loops of this class.
                    switch (bandera)
                    {
                        case 1:
                            mesNombre = "Enero";
                            break;
                        case 2:
                            mesNombre = "Febrero";
                            break;
                        case 3:
                            mesNombre = "Marzo";
                            break;
                        case 4:
                            mesNombre = "Abril";
                            break;
                        case 5:
                            mesNombre = "Mayo";
                            break;
                        case 6:
                            mesNombre = "Junio";
                            break;
                        case 7:
                            mesNombre = "Julio";
                            break;
                        case 8:
                            mesNombre = "Agosto";
                            break;
                        case 9:
                            mesNombre = "Septiembre";
                            break;
                        case 10:
                            mesNombre = "Octubre";
                            break;
                        case 11:
                            mesNombre = "Noviembre";
                            break;
                        case 12:
                            mesNombre = "Diciembre";
                            break;
                    }
                    // Each closed month becomes one row.
                    Movimiento saldoMov = new Movimiento();
                    // Monthly totals live in properties named Abono1..Abono12 and Cargo1..Cargo12,
                    // fetched by reflection with the loop index. A missing property would make
                    // GetProperty return null and the GetValue call throw.
                    saldoMov.Abonos = Convert.ToDecimal(acumulado.GetType().GetProperty("Abono" + bandera.ToString()).GetValue(acumulado, null));
                    saldoMov.Cargos = Convert.ToDecimal(acumulado.GetType().GetProperty("Cargo" + bandera.ToString()).GetValue(acumulado, null));
                    saldoMov.Mes = mesNombre;
                    // Only the first month seeds the running balance with the opening values
                    // stored in Cargo0 and Abono0; later months continue from temp.
                    if (bandera == 1)
                    { 
                        temp = acumulado.Cargo0 - acumulado.Abono0;
                    }
                    saldoMov.SaldoAnterior = temp;
                    // Running balance: an opening of 100 with cargos 50 and abonos 30 gives
                    // SaldoActual 120, which becomes the next month's SaldoAnterior through temp.
                    saldoMov.SaldoActual = saldoMov.SaldoAnterior + saldoMov.Cargos - saldoMov.Abonos;
                    temp = saldoMov.SaldoActual;
                    saldoMovimientos.Add(saldoMov);
                }
            }

            // Adds the partial current month. When the loop has run, it exits with bandera equal
            // to mes + 1, which is fecha's month, so the switch below names that month.
            if (bandera2)
            {
                // Bounds for the partial month: day 1 of fecha's month through fecha itself, both
                // as yyyyMMdd.
                var fechaMesActual = new DateTime(Convert.ToDateTime(fecha).Year, Convert.ToDateTime(fecha).Month, 1).ToString("yyyyMMdd");
                var fechaActual = new DateTime(Convert.ToDateTime(fecha).Year, Convert.ToDateTime(fecha).Month, Convert.ToDateTime(fecha).Day).ToString("yyyyMMdd");

                // Filters by client, account and header date only. It returns a single row of two
                // sums as an object array: index 0 holds cargos and index 1 holds abonos.
                consulta = string.Format("select  sum(obj.ImporteCargo), sum(obj.ImporteAbono) from MovimientoCXCDetalle obj where  obj.Cliente.Id =" + idCliente + " and obj.CXC.Id = " + idCuenta + " and convert(varchar,obj.MovimientoCXC.Fecha,112) >= '" + fechaMesActual + "' and convert(varchar,obj.MovimientoCXC.Fecha,112) <= '" + fechaActual + "'");
                IList<object> mesActual = FindObjectsByQuery(consulta,1).Cast<object>().ToList();
                // The aggregate always returns a row. When no line matches, both sums are null,
                // and Convert.ToDecimal turns them into 0.
                if (mesActual.Count > 0)
                {
                    switch (bandera)
                    {
                        case 1:
                            mesNombre = "Enero";
                            break;
                        case 2:
                            mesNombre = "Febrero";
                            break;
                        case 3:
                            mesNombre = "Marzo";
                            break;
                        case 4:
                            mesNombre = "Abril";
                            break;
                        case 5:
                            mesNombre = "Mayo";
                            break;
                        case 6:
                            mesNombre = "Junio";
                            break;
                        case 7:
                            mesNombre = "Julio";
                            break;
                        case 8:
                            mesNombre = "Agosto";
                            break;
                        case 9:
                            mesNombre = "Septiembre";
                            break;
                        case 10:
                            mesNombre = "Octubre";
                            break;
                        case 11:
                            mesNombre = "Noviembre";
                            break;
                        case 12:
                            mesNombre = "Diciembre";
                            break;
                    }
                    Movimiento saldoMesActual = new Movimiento();
                    saldoMesActual.Abonos = Convert.ToDecimal(((object[])mesActual[0])[1]);
                    saldoMesActual.Cargos = Convert.ToDecimal(((object[])mesActual[0])[0]);
                    saldoMesActual.Mes = mesNombre;
                    // Continues from the closing balance of the last closed month, or from 0 when
                    // no accumulation was found.
                    saldoMesActual.SaldoAnterior = temp;
                    saldoMesActual.SaldoActual = saldoMesActual.SaldoAnterior + saldoMesActual.Cargos - saldoMesActual.Abonos;
                    saldoMovimientos.Add(saldoMesActual);
                }
            }
            return saldoMovimientos;
        }


        /// <summary>
        /// Same per-month balances as the other overload, but limited to months mesInicio through
        /// mesFin of fecha's year. Values always come from AcumuladoCXC, with no partial month
        /// added from detail lines.
        /// </summary>
        public IList<Movimiento> ObtenerTotalesMensuales(int idCliente, int idCuenta, string fecha, int mesInicio, int mesFin, int idEmpresa, int idSucursal)
        {
            IList<Movimiento> saldoMovimientos = new List<Movimiento>();
            string consulta = string.Empty;
            decimal temp = 0;
            string mesNombre = "";
            int bandera = 1;
            // All values go through string.Format placeholders here, while the other overload
            // concatenates the ids.
            consulta = string.Format("select obj from AcumuladoCXC as obj where obj.Anio = {0} and obj.Cliente.Id = {1} and obj.Cuenta.Id = {2} and obj.Empresa.Id = {3} and obj.Sucursal.Id = {4}", Convert.ToDateTime(fecha).Year, idCliente, idCuenta, idEmpresa, idSucursal);
            IQuery consQuery = _sf.GetCurrentSession().CreateQuery(consulta);
            var acumulado = consQuery.UniqueResult<AcumuladoCXC>();
            if (acumulado != null)
            {
                // The loop always starts at month 1, whatever mesInicio is.
                for (bandera = 1; bandera <= mesFin; bandera++)
                {
                    switch (bandera)
                    {
                        case 1:
                            mesNombre = "Enero";
                            break;
                        case 2:
                            mesNombre = "Febrero";
                            break;
                        case 3:
                            mesNombre = "Marzo";
                            break;
                        case 4:
                            mesNombre = "Abril";
                            break;
                        case 5:
                            mesNombre = "Mayo";
                            break;
                        case 6:
                            mesNombre = "Junio";
                            break;
                        case 7:
                            mesNombre = "Julio";
                            break;
                        case 8:
                            mesNombre = "Agosto";
                            break;
                        case 9:
                            mesNombre = "Septiembre";
                            break;
                        case 10:
                            mesNombre = "Octubre";
                            break;
                        case 11:
                            mesNombre = "Noviembre";
                            break;
                        case 12:
                            mesNombre = "Diciembre";
                            break;
                    }
                    // Rows are emitted only inside the requested range; mesInicio 3 and mesFin 5
                    // give three rows named Marzo, Abril and Mayo.
                    if (bandera >= mesInicio && bandera <= mesFin)
                    {
                        Movimiento saldoMov = new Movimiento();
                        saldoMov.Abonos = Convert.ToDecimal(acumulado.GetType().GetProperty("Abono" + bandera.ToString()).GetValue(acumulado, null));
                        saldoMov.Cargos = Convert.ToDecimal(acumulado.GetType().GetProperty("Cargo" + bandera.ToString()).GetValue(acumulado, null));
                        saldoMov.Mes = mesNombre;
                        // When mesInicio is 1, the first emitted month seeds from the opening
                        // Cargo0 minus Abono0.
                        if (bandera == 1)
                        {
                            temp = acumulado.Cargo0 - acumulado.Abono0;
                        }
                        saldoMov.SaldoAnterior = temp;
                        saldoMov.SaldoActual = saldoMov.SaldoAnterior + saldoMov.Cargos - saldoMov.Abonos;
                        temp = saldoMov.SaldoActual;
                        saldoMovimientos.Add(saldoMov);
                    }
                    else
                    {
                        // Each skipped month before mesInicio resets temp to the opening Cargo0
                        // minus Abono0, so with mesInicio 3 the row for month 3 starts from that
                        // opening value.
                        temp = acumulado.Cargo0 - acumulado.Abono0;
                    }
                }
            }
            return saldoMovimientos;
        }

        /// <summary>
        /// Lists receivable detail lines for a client and account, dated from January 1 of fecha's
        /// year up to fecha, with empresa and sucursal matched by Id on the header. When mesFin is
        /// 0, only header month mes is kept, ordered by year, month and then date. Otherwise months
        /// mes through mesFin are kept, ordered by date first.
        /// </summary>
        public IList<MovimientoCXCDetalle> ObtenerAuxiliares(int idCliente, int idCuenta, string fecha, int mes, int mesFin, int idEmpresa, int idSucursal)
        {
            string consulta = string.Empty;
            string fechaInicial;
            // yyyy0101, the first day of fecha's year, is the lower bound in both branches.
            fechaInicial = Convert.ToDateTime(fecha).Year.ToString() + "0101";
            if (mesFin == 0)
            {
                consulta = " from MovimientoCXCDetalle mov where mov.Cliente.Id = " + idCliente
                        + " and mov.CXC.Id = " + idCuenta
                        + " and convert(varchar,mov.MovimientoCXC.Fecha,112) >= '" + fechaInicial + "'"
                        + " and convert(varchar,mov.MovimientoCXC.Fecha,112) <= '" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + "'"
                        + " and mov.MovimientoCXC.Mes = " + mes
                        + " and mov.MovimientoCXC.Empresa.Id = " + idEmpresa + " and mov.MovimientoCXC.Sucursal.Id = " + idSucursal
                        + " order by mov.MovimientoCXC.Anio asc, mov.MovimientoCXC.Mes asc, mov.MovimientoCXC.Fecha asc";

            }
            else
            {
                consulta = " from MovimientoCXCDetalle mov where mov.Cliente.Id = " + idCliente
                        + " and mov.CXC.Id = " + idCuenta
                        + " and convert(varchar,mov.MovimientoCXC.Fecha,112) >= '" + fechaInicial + "'"
                        + " and convert(varchar,mov.MovimientoCXC.Fecha,112) <= '" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + "'"
                        + " and mov.MovimientoCXC.Mes between " + mes + " and " + mesFin
                        + " and mov.MovimientoCXC.Empresa.Id = " + idEmpresa + " and mov.MovimientoCXC.Sucursal.Id = " + idSucursal
                        + " order by mov.MovimientoCXC.Fecha asc, mov.MovimientoCXC.Anio asc, mov.MovimientoCXC.Mes asc";
            }
            // Each row is a mapped MovimientoCXCDetalle entity.
            return FindObjectsByQuery(consulta,1).Cast<MovimientoCXCDetalle>().ToList();
        }

        /// <summary>
        /// Lists a provider's open payable items, meaning detail lines whose ImporteCargo minus
        /// ImporteAbonado is not zero, for one empresa and sucursal, as positional object rows.
        /// Optional filters select one document by serie and folio, a cut date, and one account.
        /// When start and limit are both 0 or more, the result is one page of automatic abono lines
        /// with a positive amount. The total count is then appended as the last list element.
        /// </summary>
        public IList<object> ObtenerAnalisisSaldos(int idProveedor, string fecha, int idEmpresa, int idSucursal, int idCuenta = 0, string serie = null, long folio = 0, int start = -1, int limit = -1)
        {
            string filtroCoincidencias = string.Empty;
            // A folio of 0 or less means no document filter.
            if (folio > 0)
            {
                // With a folio, the document must match exactly. An empty or null serie matches
                // documents stored with an empty serie; a given serie has its quotes doubled by
                // EscaparTexto.
                filtroCoincidencias = string.IsNullOrEmpty(serie) ? " and mov.DocuSerie ='' and mov.DocuNumero = " + folio
                                                                  : " and mov.DocuSerie = '" + EscaparTexto(serie) + "' and mov.DocuNumero = " + folio;
            }
            string whereFecha = string.Empty;
            if (!string.IsNullOrEmpty(fecha))
                whereFecha = " and convert(varchar,mov.MovimientoCXP.Fecha,112) <= '" + Convert.ToDateTime(fecha).ToString("yyyyMMdd") + "'";
            string filtroCuentas = string.Empty;
            // An idCuenta of 0 or less keeps all of the provider's accounts.
            if (idCuenta > 0)
            {
                filtroCuentas = " and mov.CXP.Id = " + idCuenta;
            }
            string filtroAbonos = string.Empty;
            // Negative start or limit (the defaults) returns every matching row, with no count
            // appended.
            if (start >= 0 && limit >= 0)
            {
                filtroAbonos = " and mov.CargoAbono='A' and mov.MovimientoAutomatico=1 and mov.ImporteAbono>0";
            }

            var query = new System.Text.StringBuilder();
      
            // Column order is part of the contract, because callers read rows by position. Index 0
            // is CargoAbono and index 23 is Proveedor.Nombre, with FacturaProveedor at 22 as the
            // inline note marks. The left join keeps lines with no linked Compra, which get a null
            // doc.Estado.
            query.Append("select mov.CargoAbono," +
                                "mov.MovimientoCXP.Empresa.Clave," +
                                "mov.MovimientoCXP.Sucursal.Clave," +
                                "mov.CXP.Clave," +
                                "mov.MovimientoCXP.TipoPoliza.Clave," +
                                "mov.MovimientoCXP.Clave," +
                                "mov.MovimientoCXP.Fecha," +
                                "mov.ConceptoCargoAbonoCXP.Clave," +
                                "mov.DocuSerie," +
                                "mov.DocuNumero," +
                                "mov.DocuAfectaNumero," +
                                "mov.DocuAfectaSerie," +
                                "mov.FechaVencimiento," +
                                "mov.NumPagos," +
                                "mov.ImporteAbono," +
                                "mov.ImporteCargo - mov.ImporteAbonado ," +
                                "doc.Estado," +
                                "mov.CXP.Id," +
                                "mov.MovimientoCXP.TipoPoliza.Id," +
                                "mov.ConceptoCargoAbonoCXP.Id," +
                                "mov.MovimientoCXP.Id," +
                                "mov.Id, " +
                                "mov.FacturaProveedor, " +//22
                                "mov.Proveedor.Nombre" +
                            " from MovimientoCXPDetalle as mov left join mov.Compra as doc where mov.Proveedor.Id = " +
                                idProveedor + filtroCuentas + filtroCoincidencias +
                                " and (mov.ImporteCargo - mov.ImporteAbonado) != 0 and mov.MovimientoCXP.Empresa.Id=" + idEmpresa + " and mov.MovimientoCXP.Sucursal.Id =" +
                                 idSucursal + whereFecha + filtroAbonos + " order by mov.DocuSerie, mov.DocuNumero asc ");
            int count = 0;
            if (start >= 0 && limit >= 0)
            {
                // Fetches the requested page through the base helper's start and limit overload.
                var result = FindObjectsByQuery(query.ToString(), start, limit).Cast<Object>().ToList();
                // Turns the same query into a count by text replacement. The search string must
                // match the appended select list character for character, spaces included. Any
                // change to the columns above has to be copied here, or the count query keeps the
                // full column list.
                query.Replace("select mov.CargoAbono,mov.MovimientoCXP.Empresa.Clave,mov.MovimientoCXP.Sucursal.Clave,mov.CXP.Clave,mov.MovimientoCXP.TipoPoliza.Clave,mov.MovimientoCXP.Clave,mov.MovimientoCXP.Fecha,mov.ConceptoCargoAbonoCXP.Clave,mov.DocuSerie,mov.DocuNumero,mov.DocuAfectaNumero,mov.DocuAfectaSerie,mov.FechaVencimiento,mov.NumPagos,mov.ImporteAbono,mov.ImporteCargo - mov.ImporteAbonado ,doc.Estado,mov.CXP.Id,mov.MovimientoCXP.TipoPoliza.Id,mov.ConceptoCargoAbonoCXP.Id,mov.MovimientoCXP.Id,mov.Id, mov.FacturaProveedor, mov.Proveedor.Nombre", "select count(*)");
                query.Replace(" order by mov.DocuSerie, mov.DocuNumero asc ", "");
                // The count is added after the page rows, so the caller gets up to limit rows
                // followed by one integer.
                count = int.Parse(FindObjectsByQuery(query.ToString(),1).Cast<Object>().ToList()[0].ToString());
                result.Add(count);
                return result;
            }
            return FindObjectsByQuery(query.ToString(),1).Cast<Object>().ToList();
        }

        /// <summary>
        /// Returns the Clave of the ClasePoliza attached to a TipoPoliza, or 0 when the Id matches
        /// no row.
        /// </summary>
        public int ObtenerTipoClasePoliza(int idTipoPoliza)
        {
            int Poliza = 0;
            // string.Format has no placeholders here; the Id is concatenated directly.
            string hql = string.Format("select tp.ClasePoliza.Clave from TipoPoliza tp where id = " + idTipoPoliza + "");
            IList idPoliza = FindObjectsByQuery(hql,1);
            // An empty result keeps 0; otherwise the Clave is parsed from its string form.
            if (idPoliza.Count != 0)
                Poliza = int.Parse(idPoliza[0].ToString());
            return Poliza;
        }

        /// <summary>
        /// Returns receivable detail DTOs for a client and account up to a cut date, with empresa
        /// and sucursal matched by Id, ordered by CargoAbono descending. fecha is cut at fixed
        /// positions as dd/MM/yyyy, so it needs at least ten characters. Substring(6,4),
        /// Substring(3,2) and Substring(0,2) rebuild it as yyyyMMdd.
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerResumenVencimientos(int idCliente, int idCuenta, string fecha, int idEmpresa, int idSucursal)
        {
            return FindObjectsByQuery(" from MovimientoCXCDetalleDTO mov where mov.MovimientoCXC.Fecha <= '" + EscaparTexto(fecha.Substring(6, 4) + fecha.Substring(3, 2) + fecha.Substring(0, 2)) + "' and mov.MovimientoCXC.EmpresaDTO.Id =" + idEmpresa + " and mov.MovimientoCXC.SucursalDTO.Id =" + idSucursal + " and mov.ClienteDTO.Id = " + idCliente + " and mov.CuentaPorCobrar.Id = " + idCuenta + " order by mov.CargoAbono desc",1).Cast<MovimientoCXCDetalleDTO>().ToList();
        }

        /// <summary>
        /// Same open-item listing, paging and appended count as ObtenerAnalisisSaldos, except for
        /// the date bound set below.
        /// </summary>
        public IList<object> ObtenerAnalisisSaldosPorVencerSL(int idProveedor, string fecha, int idEmpresa, int idSucursal,
                                                       int idCuenta = 0, string serie = null, long folio = 0, int start = -1, int limit = -1)
        {
            string filtroCoincidencias = string.Empty;
            if (folio > 0)
            {
                filtroCoincidencias = string.IsNullOrEmpty(serie) ? " and mov.DocuSerie ='' and mov.DocuNumero = " + folio
                                                                  : " and mov.DocuSerie = '" + EscaparTexto(serie) + "' and mov.DocuNumero = " + folio;
            }
            string whereFecha = string.Empty;
            // Only whether fecha is empty matters here: when it is not, the bound is today's date
            // from DateTime.Now, not the value passed in.
            if (!string.IsNullOrEmpty(fecha))
                whereFecha = " and convert(varchar,mov.MovimientoCXP.Fecha,112) <= '" + DateTime.Now.ToString("yyyyMMdd") + "'";
            string filtroCuentas = string.Empty;
            if (idCuenta > 0)
            {
                filtroCuentas = " and mov.CXP.Id = " + idCuenta;
            }
            string filtroAbonos = string.Empty;
            if (start >= 0 && limit >= 0)
            {
                filtroAbonos = " and mov.CargoAbono='A' and mov.MovimientoAutomatico=1 and mov.ImporteAbono>0";
            }

            var query = new System.Text.StringBuilder();

            query.Append("select mov.CargoAbono," +
                                "mov.MovimientoCXP.Empresa.Clave," +
                                "mov.MovimientoCXP.Sucursal.Clave," +
                                "mov.CXP.Clave," +
                                "mov.MovimientoCXP.TipoPoliza.Clave," +
                                "mov.MovimientoCXP.Clave," +
                                "mov.MovimientoCXP.Fecha," +
                                "mov.ConceptoCargoAbonoCXP.Clave," +
                                "mov.DocuSerie," +
                                "mov.DocuNumero," +
                                "mov.DocuAfectaNumero," +
                                "mov.DocuAfectaSerie," +
                                "mov.FechaVencimiento," +
                                "mov.NumPagos," +
                                "mov.ImporteAbono," +
                                "mov.ImporteCargo - mov.ImporteAbonado ," +
                                "doc.Estado," +
                                "mov.CXP.Id," +
                                "mov.MovimientoCXP.TipoPoliza.Id," +
                                "mov.ConceptoCargoAbonoCXP.Id," +
                                "mov.MovimientoCXP.Id," +
                                "mov.Id, " +
                                "mov.FacturaProveedor, " + //22
                                "mov.Proveedor.Nombre "+
                            " from MovimientoCXPDetalle as mov left join mov.Compra as doc where mov.Proveedor.Id = " +
                                idProveedor + filtroCuentas + filtroCoincidencias +
                                " and (mov.ImporteCargo - mov.ImporteAbonado) != 0 and mov.MovimientoCXP.Empresa.Id=" + idEmpresa + " and mov.MovimientoCXP.Sucursal.Id =" +
                                 idSucursal + whereFecha + filtroAbonos + " order by mov.DocuSerie, mov.DocuNumero asc ");
            int count = 0;
            if (start >= 0 && limit >= 0)
            {
                var result = FindObjectsByQuery(query.ToString(), start, limit).Cast<Object>().ToList();
                // Must mirror the select list above exactly. The trailing space after
                // Proveedor.Nombre in this query lies outside the replaced text, so the
                // replacement still matches.
                query.Replace("select mov.CargoAbono,mov.MovimientoCXP.Empresa.Clave,mov.MovimientoCXP.Sucursal.Clave,mov.CXP.Clave,mov.MovimientoCXP.TipoPoliza.Clave,mov.MovimientoCXP.Clave,mov.MovimientoCXP.Fecha,mov.ConceptoCargoAbonoCXP.Clave,mov.DocuSerie,mov.DocuNumero,mov.DocuAfectaNumero,mov.DocuAfectaSerie,mov.FechaVencimiento,mov.NumPagos,mov.ImporteAbono,mov.ImporteCargo - mov.ImporteAbonado ,doc.Estado,mov.CXP.Id,mov.MovimientoCXP.TipoPoliza.Id,mov.ConceptoCargoAbonoCXP.Id,mov.MovimientoCXP.Id,mov.Id, mov.FacturaProveedor, mov.Proveedor.Nombre", "select count(*)");
                query.Replace(" order by mov.DocuSerie, mov.DocuNumero asc ", "");
                count = int.Parse(FindObjectsByQuery(query.ToString(),1).Cast<Object>().ToList()[0].ToString());
                result.Add(count);
                return result;
            }
            return FindObjectsByQuery(query.ToString(),1).Cast<Object>().ToList();
        }


        /// <summary>
        /// Provider counterpart of ObtenerResumenVencimientos: returns payable detail DTOs for a
        /// provider and account up to a dd/MM/yyyy cut date, with empresa and sucursal matched by
        /// Id, ordered by CargoAbono descending.
        /// </summary>
        public IList<MovimientoCXPDetalleDTO> ObtenerResumenVencimientosProveedor(int idProveedor, int idCuenta, string fecha, int idEmpresa, int idSucursal)
        {
            return FindObjectsByQuery(" from MovimientoCXPDetalleDTO mov where mov.MovimientoCXP.Fecha <= '"
                                      + EscaparTexto(fecha.Substring(6, 4) + fecha.Substring(3, 2) + fecha.Substring(0, 2)) + "' and mov.MovimientoCXP.EmpresaDTO.Id ="
                                      + idEmpresa + " and mov.MovimientoCXP.SucursalDTO.Id =" + idSucursal + " and mov.ProveedorDTO.Id = "
                                      + idProveedor + " and mov.CuentaPorPagar.Id = " + idCuenta + " order by mov.CargoAbono desc",1).Cast<MovimientoCXPDetalleDTO>().ToList();
        }

        /// <summary>
        /// Computes the balance carried into mesInicial from detail lines dated before the first
        /// day of that month, and returns through numRegistro how many lines were counted. The
        /// caller's hql is appended after the date conditions, so it must start with a connector
        /// such as " and ". CXP yields abonos minus cargos and CXC yields cargos minus abonos.
        /// </summary>
        public decimal ObtenerSaldoAnteriorPorMeses(DateTime mesInicial, int tipo, out int numRegistro, string hql)
        {
            string tipoSaldo = "CXC";
            // yyyyMM01 of mesInicial; only lines strictly before it form the prior balance.
            string inicio = mesInicial.Year.ToString() + mesInicial.Month.ToString("00") + "01";
            decimal? saldo = 0;
            decimal? cargo;
            decimal? abono;

            if (tipo == (int)TipoSaldo.CXP)
            {
                tipoSaldo = "CXP";
                // Besides the cancellation-or-date alternative, a separate condition requires the
                // header date itself to be before inicio.
                cargo = (decimal?)FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXPDetalle det where ((convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXP.Fecha),112) < '"
                                                      + inicio + "') or convert(varchar,det.MovimientoCXP.Fecha,112) < '" + inicio
                                                      + "') and convert(varchar,det.MovimientoCXP.Fecha,112) < '" + inicio + "' "
                                                      + hql);
                abono = (decimal?)FindObjectByQuery("select sum(det.ImporteAbono) from MovimientoCXPDetalle det where ((convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXP.Fecha),112) < '"
                                           + inicio + "') or convert(varchar,det.MovimientoCXP.Fecha,112) < '" + inicio
                                           + "') and convert(varchar,det.MovimientoCXP.Fecha,112) < '" + inicio + "' "
                                           + hql);
                // count comes back as a long and is narrowed to int; tipoSaldo was set to "CXP"
                // just above, so the entity names resolve to the payable entities.
                numRegistro = (int)(long)FindObjectByQuery("select count(det.Id) from Movimiento" + tipoSaldo + "Detalle det where ((convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + tipoSaldo + ".Fecha),112) < '"
                                           + inicio + "') or convert(varchar,det.Movimiento" + tipoSaldo + ".Fecha,112) < '" + inicio
                                           + "')  and convert(varchar,det.Movimiento" + tipoSaldo + ".Fecha,112) < '" + inicio + "' "
                                           + hql);
            }
            else
            {
                cargo = (decimal?)FindObjectByQuery("select sum(det.ImporteCargo) from MovimientoCXCDetalle det where ((convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXC.Fecha),112) < '"
                                           + inicio + "') or convert(varchar,det.MovimientoCXC.Fecha,112) < '" + inicio
                                           + "') and convert(varchar,det.MovimientoCXC.Fecha,112) < '" + inicio + "' "
                                           + hql);
                abono = (decimal?)FindObjectByQuery("select sum(det.ImporteAbono) from MovimientoCXCDetalle det where ((convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoCXC.Fecha),112) < '"
                                           + inicio + "') or convert(varchar,det.MovimientoCXC.Fecha,112) < '" + inicio
                                           + "') and convert(varchar,det.MovimientoCXC.Fecha,112) < '" + inicio + "' "
                                           + hql);
                // For receivables, the count uses only the header date condition, without the
                // cancellation clause used by the sums.
                numRegistro = (int)(long)FindObjectByQuery("select count(det.Id) from Movimiento" + tipoSaldo + "Detalle det where convert(varchar,det.Movimiento" + tipoSaldo + ".Fecha,112) < '" + inicio + "' "
                                           + hql);
            }

            // Direction matches ObtenerSaldoProveedor: payables are abonos minus cargos,
            // receivables are cargos minus abonos.
            if (tipo == (int)TipoSaldo.CXP)
            {
                // Null sums, produced when no line matches, are replaced by 0 before subtracting.
                saldo = (((abono == null) ? 0 : abono) - ((cargo == null) ? 0 : cargo));
            }
            else
            {
                saldo = (((cargo == null) ? 0 : cargo) - ((abono == null) ? 0 : abono));
            }

            // A count of -1 is reported as 0.
            if (numRegistro == -1)
                numRegistro = 0;

            return saldo.Value;
        }

        /// <summary>
        /// Returns 0 for every input without running a query.
        /// </summary>
        public decimal ObtenerSaldoAnteriorCliente(int idCliente, int idCuenta, string fecha)
    {
        return 0;
    }

        /// <summary>
        /// Builds a control list of receivable movements from fInicio to fFin (open-ended when fFin
        /// is empty), with one ControlGlobalCxcDTO per empresa, sucursal and account Clave. Within
        /// each group, lines are merged per concept into MovimientoAuxiliarCXC entries that sum
        /// cargos and abonos and count repeats. Grouping relies on the query ordering by account
        /// Clave, and on lstConcepto listing concept Claves in the same order as the current
        /// group's entries.
        /// </summary>
        public List<object> ObtenerListaMovimientos(string fInicio, string fFin, string where)
        {
            List<object> movimientos = new List<object>();
            IList<filtroMovimientoDTO> lstConcepto = new List<filtroMovimientoDTO>();
            int mesActual = Convert.ToDateTime(fInicio).Month;
            int indice = 1;
            bool entro = false;
            bool concExistente = false;
            string consulta = "";
            // where is appended after the date condition, so it must be empty or start with a
            // connector such as " and ".
            if (fFin == "")
            {
                consulta = string.Format(" from MovimientoCXCDetalle mov where convert(varchar,mov.MovimientoCXC.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "'" + where + " order by mov.CXC.Clave asc,mov.MovimientoCXC.Fecha asc");
            }
            else
            {
                consulta = string.Format(" from MovimientoCXCDetalle mov where convert(varchar,mov.MovimientoCXC.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,mov.MovimientoCXC.Fecha,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "'" + where + " order by mov.CXC.Clave asc,mov.MovimientoCXC.Fecha asc");
            }
            // Rows are MovimientoCXCDetalle entities; longitud starts at their count.
            IList original = FindObjectsByQuery(consulta,1);
            int longitud = original.Count;
            MovimientoCXPDAO.filtroMovimientoDTO ultConcepto = null;
            // Each detail line is either merged into an existing group or starts a new one.
            foreach (var item in original)
            {
                entro = false;
                MovimientoCXCDetalle det = (MovimientoCXCDetalle)item;
                ControlGlobalCxcDTO registro = new ControlGlobalCxcDTO();
                registro.Movimientos = new List<MovimientoAuxiliarCXC>();
                // Scans the existing groups for the one whose empresa Clave, sucursal Clave and
                // account Clave equal this line's.
                foreach (var item2 in movimientos)
                {
                    ControlGlobalCxcDTO movs = (ControlGlobalCxcDTO)item2;
                    MovimientoAuxiliarCXC aux = new MovimientoAuxiliarCXC();
                    if (det.MovimientoCXC.Empresa.Clave == movs.Empresa.Clave && det.MovimientoCXC.Sucursal.Clave == movs.Sucursal.Clave && det.CXC.Clave == movs.CuentaClave)
                    {
                        entro = true;
                        aux.ConceptoClave = det.ConceptoCargoAbonoCXC.Clave;
                        aux.ConceptoNombre = det.ConceptoCargoAbonoCXC.Nombre;
                        aux.Abonos = det.ImporteAbono;
                        aux.Cargos = det.ImporteCargo;
                        bool ebandera = false;
                        // Looks for the line's concept in the group. Position indice in
                        // lstConcepto maps to entry indice - 1 of movs.Movimientos, and a match
                        // adds this line's amounts to that entry and increments its repeat count.
                        foreach (var item3 in movs.Movimientos)
                        {
                            MovimientoAuxiliarCXC aux2 = (MovimientoAuxiliarCXC)item3;
                            ultConcepto = new MovimientoCXPDAO.filtroMovimientoDTO();
                            indice = 0;
                            foreach (var item4 in lstConcepto)
                            {
                                indice = indice + 1;
                                ultConcepto = new MovimientoCXPDAO.filtroMovimientoDTO();
                                ultConcepto = (MovimientoCXPDAO.filtroMovimientoDTO)item4;
                                if (ultConcepto.Clave == det.ConceptoCargoAbonoCXC.Clave)
                                {
                                    concExistente = true;
                                }
                                if (ultConcepto.Clave == det.ConceptoCargoAbonoCXC.Clave && aux2.ConceptoClave == det.ConceptoCargoAbonoCXC.Clave)
                                {
                                    ebandera = true;
                                    // Reaches the entry through the lstConcepto position, which
                                    // only works while both lists stay in the same order.
                                    movs.Movimientos[indice - 1].Abonos += det.ImporteAbono;
                                    movs.Movimientos[indice - 1].Cargos += det.ImporteCargo;
                                    movs.Movimientos[indice - 1].NumRegRepetidos++;
                                    break;
                                }
                            }
                            // A concept not yet listed is recorded in lstConcepto and the scan
                            // stops, leaving ebandera false so that a new entry is appended below.
                            if (!ebandera && !concExistente)
                            {
                                ultConcepto = new MovimientoCXPDAO.filtroMovimientoDTO();
                                ultConcepto.Clave = det.ConceptoCargoAbonoCXC.Clave;
                                lstConcepto.Add(ultConcepto);
                                break;
                            }
                            if (concExistente)
                            {
                                if (ebandera)
                                {
                                    concExistente = false;
                                    break;
                                }
                            }
                        }
                        // No existing entry took the amounts, so the line becomes a new concept
                        // entry with a repeat count of 1.
                        if (!ebandera)
                        {
                            aux.Cargos = det.ImporteCargo;
                            aux.Abonos = det.ImporteAbono;
                            aux.NumRegRepetidos++;
                            movs.Movimientos.Add(aux);
                        }
                    }
                    else
                    {
                        var ultimo = movimientos[movimientos.Count - 1];
                        ControlGlobalCxcDTO lastmov = (ControlGlobalCxcDTO)ultimo;
                        // Meeting a group for a different account than the last group added starts
                        // a fresh concept list, which is why ordering by account Clave matters.
                        if (det.CXC.Clave != lastmov.CuentaClave)
                        {
                            lstConcepto = new List<filtroMovimientoDTO>();
                        }

                    }
                }
                // registro describes this line's group; it is added below only when no existing
                // group matched.
                registro.Empresa = det.MovimientoCXC.Empresa;
                registro.Sucursal = det.MovimientoCXC.Sucursal;
                registro.CuentaClave = det.CXC.Clave;
                registro.CuentaNombre = det.CXC.Nombre;
                // registro's list was just created and nothing adds to it before this point, so
                // the line's concept always becomes its first entry and the line's amounts become
                // the group totals.
                if (registro.Movimientos.Count == 0)
                {
                    MovimientoAuxiliarCXC aux2 = new MovimientoAuxiliarCXC();
                    aux2.Abonos = det.ImporteAbono;
                    aux2.Cargos = det.ImporteCargo;
                    aux2.ConceptoClave = det.ConceptoCargoAbonoCXC.Clave;
                    aux2.ConceptoNombre = det.ConceptoCargoAbonoCXC.Nombre;
                    aux2.NumRegRepetidos = 1;
                    registro.Abonos = det.ImporteAbono;
                    registro.Cargos = det.ImporteCargo;
                    registro.Movimientos.Add(aux2);
                    // The concept list is seeded only when empty, as for the very first line or
                    // after a reset on an account change.
                    if (lstConcepto.Count == 0)
                    {
                        ultConcepto = new MovimientoCXPDAO.filtroMovimientoDTO();
                        ultConcepto.Clave = det.ConceptoCargoAbonoCXC.Clave;
                        ultConcepto.Index = indice;
                        lstConcepto.Add(ultConcepto);
                    }
                }
                // A new AcumuladoCXCDAO is built for each line on _sf.ObtenerBaseDatosActual().
                // ObtenerSaldoAntFechaCXC receives the empresa and sucursal Claves, the account Id
                // and the line date as a short date string in the current culture.
                AcumuladoCXCDAO acumuladoCXCDAO = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
                registro.SaldoAnterior = acumuladoCXCDAO.ObtenerSaldoAntFechaCXC(registro.Empresa.Clave, registro.Sucursal.Clave, det.CXC.Id, det.MovimientoCXC.Fecha.ToShortDateString());

                // The group's closing balance is its opening balance plus cargos minus abonos.
                registro.SaldoActual = registro.SaldoAnterior + (registro.Cargos - registro.Abonos);
                longitud = longitud + 1;
                // Only lines that started a new group are added; the others were merged into an
                // existing group above.
                if (!entro)
                    movimientos.Add(registro);
            }
            return movimientos;
        }

        /// <summary>
        /// Returns one summarized row per empresa, sucursal, account, client group, client and
        /// assigned vendor for year anio and header months mesInicio to mesFin. Each row carries
        /// cargo and abono totals and the latest movement date. The opening balance, closing
        /// balance and days since the latest movement are filled in after the query. where must be
        /// empty or a full where clause, since " and " is appended to it, and orderBy follows the
        /// group by verbatim.
        /// </summary>
        public List<object> ObtenerListaClientes(int anio, int mesInicio, int mesFin, string where, string orderBy)
        {
            List<object> movimientos = new List<object>();
            StringBuilder consulta = new StringBuilder();
            StringBuilder whereCondition = new StringBuilder();
            StringBuilder groupBy = new StringBuilder();
            MovimientoCXCDetalle detalle = new MovimientoCXCDetalle();
            UsuarioDTO usuario = new UsuarioDTO();
            Grupo grupo = new Grupo();

            // Columns pair by position with nombrePropiedades. The first cargo sum fills
            // SaldoAnterior and the second fills Cargos; the first abono sum fills Abonos and the
            // second fills SaldoActual. The trailing Cliente.Id fills Dias. The SaldoAnterior,
            // SaldoActual and Dias slots are overwritten after the query.
            consulta.Append("select distinct mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, " +
                            "mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, " +
                            "mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, g.Id, g.Clave, g.Nombre, mcxcd.Cliente.Id, mcxcd.Cliente.Clave, " +
                            "mcxcd.Cliente.Nombre, u.Clave, u.Nombre, sum(mcxcd.ImporteCargo), sum(mcxcd.ImporteCargo), " +
                            "sum(mcxcd.ImporteAbono), sum(mcxcd.ImporteAbono), max(mcxcd.MovimientoCXC.Fecha), mcxcd.Cliente.Id" +
                            " from MovimientoCXCDetalle as mcxcd left outer join mcxcd.Cliente.VendedorAsignado as u left outer join mcxcd.Cliente.Grupo as g ");
            if (where != "")
            {
                whereCondition.Append(where + " and ");
            }
            else
            {
                whereCondition.Append(" where ");
            }
            // Year and month come from the header's Anio and Mes fields, not from its date.
            whereCondition.Append("mcxcd.MovimientoCXC.Anio = " + anio.ToString() + " and (mcxcd.MovimientoCXC.Mes between " + mesInicio.ToString() + " and " + mesFin.ToString() + ") ");
            groupBy.Append(" group by mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, " +
                           "mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, " +
                           "mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, g.Id, g.Clave, g.Nombre, mcxcd.Cliente.Id, mcxcd.Cliente.Clave, " +
                           "mcxcd.Cliente.Nombre, mcxcd.Cliente.VendedorAsignado.Clave, mcxcd.Cliente.VendedorAsignado.Nombre ");
            // Final HQL order: select and joins, then the where clause with the year and month
            // range, then group by, then orderBy.
            consulta.Append(whereCondition.ToString() + groupBy.ToString() + orderBy);
            ArrayList listaRelacionAnalitica = (ArrayList)FindObjectsByQuery(consulta.ToString(),1);
            string[] nombrePropiedades = { "EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalId", "SucursalClave", "SucursalNombre", "CuentaId",
                                             "CuentaClave", "CuentaNombre", "GrupoId","GrupoClave","GrupoNombre","ClienteId",
                                             "ClienteClave", "ClienteNombre", "VendedorClave", "VendedorNombre",
                                             "SaldoAnterior", "Cargos", "Abonos", "SaldoActual", "Fecha","Dias"};
            // Each row becomes a dynamic object under the type name "RelacionesAnaliticasCXC" with
            // these property names; dynamic dispatch then reads and overwrites those properties in
            // the loop.
            dynamic Lista = (IList<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(listaRelacionAnalitica, nombrePropiedades, "RelacionesAnaliticasCXC");
            foreach (var item in Lista)
            {
                AcumuladoCXCDAO acumuladoCXCDAO = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
                // The opening balance comes from AcumuladoCXCDAO for the row's empresa, sucursal,
                // client and account Ids at mesInicio, with a new DAO created for each row.
                item.SaldoAnterior = acumuladoCXCDAO.ObtenerSaldoAnteriorPorMeses(item.EmpresaId, item.SucursalId, item.ClienteId, item.CuentaId, mesInicio);
                item.SaldoActual = item.SaldoAnterior + (item.Cargos - item.Abonos);
                // Dias counts whole days from the latest movement date to now. A movement ten and
                // a half days ago gives 10, because TimeSpan.Days truncates.
                TimeSpan difDias = DateTime.Now - item.Fecha;
                item.Dias = difDias.Days;
            }
            return Lista;
        }

        /// <summary>
        /// Detailed counterpart of ObtenerListaClientes: one row per receivable detail line for the
        /// same year and month range, with poliza, concept and document data. SaldoAnterior is the
        /// client and account opening balance at mesInicio. SaldoActual is that opening plus the
        /// line's own cargo minus abono, not a running balance across lines.
        /// </summary>
        public List<object> ObtenerListaClientesMovimientos(int anio, int mesInicio, int mesFin, string where, string orderBy)
        {
            List<object> movimientos = new List<object>();
            StringBuilder consulta = new StringBuilder();
            StringBuilder whereCondition = new StringBuilder();
            MovimientoCXCDetalle detalle = new MovimientoCXCDetalle();
            UsuarioDTO usuario = new UsuarioDTO();
            Grupo grupo = new Grupo();

            // The duplicated ImporteCargo and ImporteAbono columns are positional placeholders.
            // The first cargo fills SaldoAnterior and the second fills ImporteCargo; the first
            // abono fills ImporteAbono and the second fills SaldoActual. Both placeholder slots
            // are overwritten in the loop below.
            consulta.Append("select mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, " +
                            "mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, mcxcd.MovimientoCXC.Sucursal.Nombre, " +
                            "mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, g.Id, g.Clave, g.Nombre, mcxcd.Cliente.Id, mcxcd.Cliente.Clave, " +
                            "mcxcd.Cliente.Nombre, mcxcd.Documento.PoliTipo.Tipo, mcxcd.Documento.PoliNumero, u.Clave, u.Nombre, mcxcd.MovimientoCXC.Fecha, mcxcd.ConceptoCargoAbonoCXC.Clave, mcxcd.ConceptoCargoAbonoCXC.Nombre, mcxcd.DocuSerie, " +
                            "mcxcd.DocuNumero, mcxcd.DocuAfectaSerie, mcxcd.DocuAfectaNumero, mcxcd.ImporteCargo, mcxcd.ImporteCargo, mcxcd.ImporteAbono, mcxcd.ImporteAbono " +
                            "from MovimientoCXCDetalle as mcxcd left outer join mcxcd.Cliente.VendedorAsignado as u left outer join mcxcd.Cliente.Grupo as g ");
            // where follows the same rule as in ObtenerListaClientes: it is either empty or a full
            // where clause to which " and " is added.
            if (where != "")
            {
                whereCondition.Append(where + " and ");
            }
            else
            {
                whereCondition.Append(" where ");
            }
            whereCondition.Append("mcxcd.MovimientoCXC.Anio = " + anio.ToString() + " and (mcxcd.MovimientoCXC.Mes between " + mesInicio.ToString() + " and " + mesFin.ToString() + ") ");
            // No group by here; orderBy is appended verbatim.
            consulta.Append(whereCondition.ToString() + orderBy);
            ArrayList listaAuxiliar = (ArrayList)FindObjectsByQuery(consulta.ToString(),1);
            string[] nombrePropiedades = {"EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalId", "SucursalClave", "SucursalNombre", 
                                             "CuentaId", "CuentaClave", "CuentaNombre", "GrupoId", "GrupoClave", "GrupoNombre", "ClienteId", "ClienteClave", "ClienteNombre",
                                             "TipoPoliza","PolizaNumero", "VendedorClave", "VendedorNombre","Fecha","Con","ConNombre","DocSerie","DocNumero","DocSerieAfecta",
                                            "DocNumeroAfecta", "SaldoAnterior", "ImporteCargo", "ImporteAbono", "SaldoActual"};
            dynamic Lista = (IList<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(listaAuxiliar, nombrePropiedades, "AuxiliaresCXC");
            foreach (var item in Lista)
            {
                AcumuladoCXCDAO acumuladoCXCDAO = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
                item.SaldoAnterior = acumuladoCXCDAO.ObtenerSaldoAnteriorPorMeses(item.EmpresaId, item.SucursalId, item.ClienteId, item.CuentaId, mesInicio);
                item.SaldoActual = item.SaldoAnterior + (item.ImporteCargo - item.ImporteAbono);
            }
            return Lista;
        }

        /// <summary>
        /// Runs the caller's HQL as written and casts each result to MovimientoCXCDetalleDTO, so
        /// the query must select that entity.
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerAnalisisSaldosReporte(string hql, bool ponerDireccion, bool ponerTelefonos)
        {
            return FindObjectsByQuery(hql,1).Cast<MovimientoCXCDetalleDTO>().ToList();
        }

        /// <summary>
        /// Returns payable headers that have at least one abono detail line ('A') linked to the
        /// given Compra; the LINQ select passes the rows through unchanged.
        /// </summary>
        public IList<MovimientoCXP> ObtenerMovimientoCXPDiario(long idCompra, int idConcepto)
        {
            string filtroMovimientos = string.Empty;
            filtroMovimientos = "from MovimientoCXP where Id in ((select MovimientoCXP.Id from MovimientoCXPDetalle as mcxpd where mcxpd.CargoAbono='A' and mcxpd.Compra.Id = " + idCompra + " ))";
            var Movimientos = (from CXP in FindObjectsByQuery(filtroMovimientos,1).Cast<MovimientoCXP>().ToList()
                               select CXP).ToList();
            return Movimientos;
        }

        /// <summary>
        /// Returns payable headers that have a non-abono, uncancelled detail line whose concept
        /// differs from idConcepto. That line must match either the supplier invoice text, empresa,
        /// sucursal and provider, or the given Compra and provider.
        /// </summary>
        public IList<MovimientoCXP> ObtenerMovimientosCXPPagosFactProv(string FacturaProveedor, int idConcepto, int idProveedor, long idCompra, int idEmpresa, int idSucursal)
        {
            string filtroMovimientos = string.Empty;
            // In HQL, and binds tighter than or, so the second alternative reads as Compra and
            // provider together. The whole alternation is wrapped in parentheses so that it
            // combines by and with the leading conditions.
            filtroMovimientos = "from MovimientoCXP where Id in (select MovimientoCXP.Id from MovimientoCXPDetalle as mcxpd where " +
                                    "mcxpd.CargoAbono != 'A' and mcxpd.FechaCancelacion=null and " +
                                    "mcxpd.ConceptoCargoAbonoCXP.Id != " + idConcepto + " and ((" +
                                        "mcxpd.FacturaProveedor = '" + EscaparTexto(FacturaProveedor) + "' and " +
                                        "mcxpd.MovimientoCXP.Empresa.Id = " + idEmpresa + " and " +
                                        "mcxpd.MovimientoCXP.Sucursal.Id = " + idSucursal + " and " +
                                        "mcxpd.Proveedor.Id = " + idProveedor + " ) or " +
                                        "mcxpd.Compra.Id = " + idCompra + " and " +
                                        "mcxpd.Proveedor.Id = " + idProveedor + " ))";
            
            var Movimientos = (from CXP in FindObjectsByQuery(filtroMovimientos,1).Cast<MovimientoCXP>().ToList()
                               select CXP).ToList();
            return Movimientos;
        }

        /// <summary>
        /// Same lookup as ObtenerMovimientosCXPPagosFactProv, except that the first alternative
        /// matches the relation number NumRel instead of the invoice text, and lines with any
        /// CargoAbono value are considered.
        /// </summary>
        public IList<MovimientoCXP> ObtenerMovimientosCXPPagosAnticipo(int NumPagAntRel, int idConcepto,
                                    int idProveedor, long idCompra, int idEmpresa, int idSucursal)
        {
            string filtroMovimientos = string.Empty;
            filtroMovimientos = "from MovimientoCXP where Id in (select MovimientoCXP.Id from MovimientoCXPDetalle as mcxpd where " +
                                    "mcxpd.FechaCancelacion=null and " +
                                    "mcxpd.ConceptoCargoAbonoCXP.Id != " + idConcepto + " and ((" +
                                        "mcxpd.NumRel = " + NumPagAntRel + " and " +
                                        "mcxpd.MovimientoCXP.Empresa.Id = " + idEmpresa + " and " +
                                        "mcxpd.MovimientoCXP.Sucursal.Id = " + idSucursal + " and " +
                                        "mcxpd.Proveedor.Id = " + idProveedor + " ) or " +
                                        "mcxpd.Compra.Id = " + idCompra + " and " +
                                        "mcxpd.Proveedor.Id = " + idProveedor + " ))";

            var Movimientos = (from CXP in FindObjectsByQuery(filtroMovimientos,1).Cast<MovimientoCXP>().ToList()
                               select CXP).ToList();
            return Movimientos;
        }

        /// <summary>
        /// Returns flat rows for the payable verifier report. Each header is left-joined to its
        /// detail lines, empresa, sucursal, poliza type, account, provider, concept and the
        /// provider's payment form, and the rows become dynamic objects named by propiedades. A
        /// header date filter is always added: exactly fInicio when fFin is empty, otherwise
        /// fInicio through fFin.
        /// </summary>
        public IList<object> ObtenerMovimientosCxpVerificador(string fInicio, string fFin, string where, string orderBy, bool MostrarEnMonedaNacional)
        {
            string consulta = string.Empty;
            consulta = "Select e.Clave, e.Nombre, s.Clave, s.Nombre, tp.Nombre,mp.Fecha,ccxp.Clave, ccxp.Nombre, cca.Clave, cca.Nombre, p.Clave, p.Nombre, fp.Clave, fp.Nombre, mpd.ImporteCargo, mpd.ImporteAbono, mpd.DocuAfectaNumero,mpd.FechaVencimiento, mpd.NumPagos, mpd.DocuSerie, mpd.DocuNumero, mpd.DocuAfectaSerie,mp.Clave, mpd.CargoAbono, mpd.FacturaProveedor, mpd.FormaPago,mpd.TipoCambio  from MovimientoCXP as mp left join mp.MovimientosCXPDetalles as mpd left join mp.Empresa as e left join mp.Sucursal as s left join mp.TipoPoliza as tp left join mpd.CXP as ccxp left join mpd.Proveedor as p left join mpd.ConceptoCargoAbonoCXP as cca left join p.FormaPago as fp";
            
            // The permission fragment always comes before the date filter, either after " where
            // (e.Id" or after the caller's clause followed by " and (e.Id".
            if (where == "")
            {
                where = " where (e.Id" + PermisoEmpresa.ScriptPermiso;
            }
            else
            {
                where = where + " and (e.Id" + PermisoEmpresa.ScriptPermiso;
            }
            
            // Both dates are parsed with Convert.ToDateTime and formatted as yyyyMMdd to compare
            // against style 112 text.
            if (fFin == "")
            {
                where = where + " convert(varchar,mp.Fecha,112) = '" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' ";
            }
            else
            {
                where = where + " convert(varchar,mp.Fecha,112)>='" + Convert.ToDateTime(fInicio).ToString("yyyyMMdd") + "' and convert(varchar,mp.Fecha,112)<='" + Convert.ToDateTime(fFin).ToString("yyyyMMdd") + "'";
            }
            consulta = consulta + where + orderBy;
            // Raw rows arrive as an ArrayList, the input GetDynamicObjects takes.
            ArrayList lisTempMovs = (ArrayList)FindObjectsByQuery(consulta,1);

            string[] propiedades = {"EmpresaClave", "EmpresaNombre", "SucursalClave", "SucursalNombre", "TipoPolizaNombre","Fecha",
                                  "CuentaClave","CuentaNombre","ConcClave", "ConcNombre",  "ProveedorClave", 
                                  "ProveedorNombre", "ProveedorFormaPagoClave", "ProveedorFormaPagoNombre", 
                                  "ImporteCargo", "ImporteAbono", "DocuAfectaNumero", "FechaVencimiento", "NumPagos",
                                  "DocuSerie", "DocuNumero", "DocuAfectaSerie","mpClave","CargoAbono",
                                  "FacturaProveedor","FormaPago"};
            // The type name "MoviCXP" and the property names are passed to GetDynamicObjects
            // together with the rows.
            dynamic listaMovimientosCXP = (IList<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(lisTempMovs, propiedades, "MoviCXP");
            return listaMovimientosCXP;
        }

        /// <summary>
        /// Returns raw positional rows of payable abono lines under concept Clave 150. Each row
        /// holds empresa, sucursal, provider, invoice, due date, prompt-payment percentage, amount
        /// to pay, concept class, document data and line Id.
        /// </summary>
        public ArrayList ObtenerMovimientosVencidosPorVencer(string where, string orderBy)
        {
             string consulta = string.Empty;
             // The inner joins drop lines that lack any of the joined records; only the concept
             // class is left-joined.
             consulta = "Select e.Clave, e.Nombre, s.Clave, s.Nombre , p.Clave, p.Nombre, d.FacturaProveedor , d.FechaVencimiento, d.PorcProntoPago, d.ImportePagar ,cl.Clave ,d.CargoAbono,d.DocuSerie,d.DocuNumero, d.Id from MovimientoCXPDetalle as d inner join d.MovimientoCXP as m inner join m.Empresa as e inner join m.Sucursal as s inner join d.Proveedor as p inner join d.ConceptoCargoAbonoCXP as com left join com.Clase as cl where com.Clave = 150 and d.CargoAbono = 'A' ";
             
             where = where.Replace("where", "and");
             
             // Just above, every lowercase "where" in the caller's clause was turned into "and",
             // so the clause continues the fixed conditions; orderBy follows verbatim.
             consulta = consulta + where + orderBy;

             // Unlike the other calls, the query type is passed as QueryTypeFind.HQL.
             ArrayList lisTempMovs = (ArrayList)FindObjectsByQuery(consulta, (int)QueryTypeFind.HQL);

             return lisTempMovs;
        }

        #endregion


        /// <summary>
        /// Aggregates verifier rows in memory into per-account totals (mdcxcDto) and per-concept
        /// totals (mdConceptos). The Exist lists hold the Claves that already have an entry, in
        /// step with the output lists, so each Clave gets exactly one entry. Concepts are finally
        /// sorted so that cargo concepts come before abono ones.
        /// </summary>
        public void ProcesarVerificadorMovimiento(IList<RptVerificadorCXPEnt> movs,
            out IList<MovimientoCXPDetalleDTO> mdcxcDto, out IList<MovimientoCXPDetalle> mdConceptos)
        {
            // Both output lists are always created, so an empty movs yields two empty lists.
            mdcxcDto = new List<MovimientoCXPDetalleDTO>();
            mdConceptos = new List<MovimientoCXPDetalle>();
            List<int> cuentasPagarExist = new List<int>();
            List<int> conceptosCargoAbExist = new List<int>();


            for (var i = 0; i < movs.Count; i++)
            {
                if (movs[i].CuentaClave != 0)
                {
                    if (cuentasPagarExist.Contains(movs[i].CuentaClave))
                    {
                        // Finds the account's entry by Clave and adds the row to it. "C" rows go
                        // to ImporteCargo and every other value to ImporteAbono, and both kinds
                        // are also added to Importe.
                        for (var x = 0; x < mdcxcDto.Count; x++)
                        {
                            if (movs[i].CuentaClave == mdcxcDto[x].CuentaPorPagar.Clave)
                            {
                                if (movs[i].CargoAbono == "C")
                                {
                                    mdcxcDto[x].ImporteCargo += movs[i].ImporteCargo;
                                    mdcxcDto[x].Importe += movs[i].ImporteCargo;
                                    break;
                                }
                                else
                                {
                                    mdcxcDto[x].ImporteAbono += movs[i].ImporteAbono;
                                    mdcxcDto[x].Importe += movs[i].ImporteAbono;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The first row for an account creates its entry with Clave and name, and
                        // the same "C" test picks cargo or abono.
                        MovimientoCXPDetalleDTO movDTO = new MovimientoCXPDetalleDTO();
                        movDTO.CuentaPorPagar = new CuentaDeCuentaPorPagarDTO();
                        movDTO.CuentaPorPagar.Clave = movs[i].CuentaClave;
                        movDTO.CuentaPorPagar.Nombre = movs[i].CuentaNombre;
                        if (movs[i].CargoAbono == "C")
                        {
                            movDTO.ImporteCargo += movs[i].ImporteCargo;
                        }
                        else
                        {
                            movDTO.ImporteAbono += movs[i].ImporteAbono;
                        }
                        mdcxcDto.Add(movDTO);
                        cuentasPagarExist.Add(movs[i].CuentaClave);
                    }
                }
                // The concept pass runs independently of the account pass, so one row can feed
                // both totals.
                if (movs[i].ConcClave != 0)
                {
                    if (conceptosCargoAbExist.Contains(movs[i].ConcClave))
                    {
                        for (var y = 0; y < mdConceptos.Count; y++)
                        {
                            // An existing concept takes cargos from "C" rows and abonos from "A"
                            // rows; any other value adds nothing.
                            if (movs[i].ConcClave == mdConceptos[y].ConceptoCargoAbonoCXP.Clave)
                            {
                                if (movs[i].CargoAbono == "C")
                                {
                                    mdConceptos[y].ImporteCargo += movs[i].ImporteCargo;
                                    break;
                                }
                                else if (movs[i].CargoAbono == "A")
                                {
                                    mdConceptos[y].ImporteAbono += movs[i].ImporteAbono;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // A new concept entry is marked "1" when its first row is a cargo and "2"
                        // when it is an abono; the final sort uses this mark as its key.
                        MovimientoCXPDetalle mcxcd = new MovimientoCXPDetalle();
                        mcxcd.ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar();
                        mcxcd.ConceptoCargoAbonoCXP.Clave = movs[i].ConcClave;
                        mcxcd.ConceptoCargoAbonoCXP.Nombre = movs[i].ConcNombre;
                        if (movs[i].CargoAbono == "C")
                        {
                            mcxcd.CargoAbono = "1";
                            mcxcd.ImporteCargo += movs[i].ImporteCargo;
                        }
                        else if (movs[i].CargoAbono == "A")
                        {
                            mcxcd.CargoAbono = "2";
                            mcxcd.ImporteAbono += movs[i].ImporteAbono;
                        }
                        mdConceptos.Add(mcxcd);
                        conceptosCargoAbExist.Add(movs[i].ConcClave);
                    }
                }
            }
            // OrderBy is stable, so concepts marked "1" come first and each mark keeps first-seen
            // order.
            mdConceptos = mdConceptos.OrderBy(p => p.CargoAbono).ToList();
        }

        /// <summary>
        /// Returns every receivable detail DTO without filtering, ordered by empresa, sucursal,
        /// client Clave and account Id.
        /// </summary>
        public IList<MovimientoCXCDetalleDTO> ObtenerMovimientosCXCParaRefacturacion()
        {
            string hql = "from MovimientoCXCDetalleDTO as detalle order by detalle.MovimientoCXC.Empresa asc, detalle.MovimientoCXC.Sucursal asc, detalle.ClienteDTO.Clave asc, detalle.CuentaPorCobrar.Id asc";

            return FindObjectsByQuery(hql,1).Cast<MovimientoCXCDetalleDTO>().ToList();
        }

        /// <summary>
        /// Returns control totals of receivable movements grouped by empresa, sucursal, account,
        /// concept and the automatic flag, for fInicio through fFin, or from fInicio on when fFin
        /// is empty. Each row carries the latest date, cargos, negated abonos, cargos minus abonos
        /// and a line count. It then gets an opening balance for its empresa, sucursal and account
        /// as of the day before fInicio.
        /// </summary>
        public IList<object> ObtenerControlGlobal(string fInicio, string fFin, string where)
        {
            List<object> movimientos = new List<object>();
            StringBuilder consulta = new StringBuilder();
            StringBuilder filtro = new StringBuilder();
            StringBuilder agrupar = new StringBuilder();
            StringBuilder ordenar = new StringBuilder();
            // Parsed once and used as the lower bound; moved back one day, it also serves the
            // opening-balance lookup.
            DateTime fechaBuscarSaldoAnterior = Convert.ToDateTime(fInicio);
            // Columns pair by position with nombrePropiedades. The first cargo sum fills
            // SaldoAnterior, which is overwritten later, and the second fills ImporteCargo. The
            // abono sum is multiplied by -1, so ImporteAbono is negative, while TotalConcepto is
            // cargos minus abonos.
            consulta.Append(
                "select distinct mcxcd.MovimientoCXC.Empresa.Id, mcxcd.MovimientoCXC.Empresa.Clave, mcxcd.MovimientoCXC.Empresa.Nombre, mcxcd.MovimientoCXC.Sucursal.Id, mcxcd.MovimientoCXC.Sucursal.Clave, " +
                "mcxcd.MovimientoCXC.Sucursal.Nombre, mcxcd.CXC.Id, mcxcd.CXC.Clave, mcxcd.CXC.Nombre, mcxcd.ConceptoCargoAbonoCXC.Id, mcxcd.ConceptoCargoAbonoCXC.Clave, mcxcd.ConceptoCargoAbonoCXC.Nombre, " +
                "mcxcd.MovimientoAutomatico, MAX(mcxcd.MovimientoCXC.Fecha), SUM(mcxcd.ImporteCargo), SUM(mcxcd.ImporteCargo), SUM(mcxcd.ImporteAbono)*-1, SUM(mcxcd.ImporteCargo) - SUM(mcxcd.ImporteAbono), COUNT(mcxcd.Id)" +
                " from MovimientoCXCDetalle as mcxcd ");
            // where follows the same rule: it is either empty or a full where clause to which "
            // and " is added.
            if (where != "")
            {
                filtro.Append(where + " and ");
            }
            else
            {
                filtro.Append(" where ");
            }

            if (fFin == "")
            {
                filtro.Append(" convert(varchar,mcxcd.MovimientoCXC.Fecha,112)>='");
                filtro.Append(fechaBuscarSaldoAnterior.ToString("yyyyMMdd"));
                filtro.Append("' ");
            }
            else
            {
                filtro.Append(" ( convert(varchar,mcxcd.MovimientoCXC.Fecha,112)>='");
                filtro.Append(Convert.ToDateTime(fInicio).ToString("yyyyMMdd"));
                filtro.Append("' and convert(varchar,mcxcd.MovimientoCXC.Fecha,112)<='");
                filtro.Append(Convert.ToDateTime(fFin).ToString("yyyyMMdd"));
                filtro.Append("' )");
            }
            agrupar.Append(" group by mcxcd.MovimientoCXC.Empresa.Id, " +
                                "mcxcd.MovimientoCXC.Empresa.Clave, " +
                                "mcxcd.MovimientoCXC.Empresa.Nombre, " +
                                "mcxcd.MovimientoCXC.Sucursal.Id, " +
                                "mcxcd.MovimientoCXC.Sucursal.Clave, " +
                                "mcxcd.MovimientoCXC.Sucursal.Nombre, " +
                                "mcxcd.CXC.Id, " +
                                "mcxcd.CXC.Clave, " +
                                "mcxcd.CXC.Nombre, " +
                                "mcxcd.ConceptoCargoAbonoCXC.Id, " +
                                "mcxcd.ConceptoCargoAbonoCXC.Clave, " +
                                "mcxcd.ConceptoCargoAbonoCXC.Nombre, " +
                                "mcxcd.MovimientoAutomatico");
            ordenar.Append(" order by mcxcd.MovimientoCXC.Empresa.Clave asc, mcxcd.MovimientoCXC.Sucursal.Clave asc, mcxcd.CXC.Clave asc ");
            consulta.Append(filtro.ToString() + agrupar.ToString() + ordenar.ToString());
            ArrayList listaControlGlobal = (ArrayList)FindObjectsByQuery(consulta.ToString(),1);
            string[] nombrePropiedades = { "EmpresaId", "EmpresaClave", "EmpresaNombre", "SucursalId", "SucursalClave", 
                                            "SucursalNombre", "CuentaId", "CuentaClave", "CuentaNombre","ConceptoId","ConceptoClave",
                                            "ConceptoNombre","MovimientoAutomatico", "Fecha","SaldoAnterior", "ImporteCargo", "ImporteAbono","TotalConcepto","Registros"};
            dynamic Lista = (IList<object>)VelleLio.Base.Utils.Tools.GetDynamicObjects(listaControlGlobal, nombrePropiedades, "ControlGlobal");
            // A single AcumuladoCXCDAO serves every row here.
            AcumuladoCXCDAO acumuladoCXCDAO = new AcumuladoCXCDAO(_sf.ObtenerBaseDatosActual());
          
            // The lookup uses the previous day: with fInicio on day 1 of month 3, it uses the last
            // day of month 2.
            fechaBuscarSaldoAnterior = fechaBuscarSaldoAnterior.AddDays(-1);
            foreach (var item in Lista)
            {
                // Called with the empresa and sucursal Ids and the account Id, with the date as a
                // short date string in the current culture.
                item.SaldoAnterior = acumuladoCXCDAO.ObtenerSaldoAntFechaCXC(item.EmpresaId, item.SucursalId, item.CuentaId, fechaBuscarSaldoAnterior.ToShortDateString());
            }
            return Lista;
        }

        /// <summary>
        /// Finds or prepares the payable header for an empresa, sucursal, poliza type and date. A
        /// new header is filled with those values, plus month, year and an empty detail list. If a
        /// stored header of the same empresa, sucursal and type in that month and year is dated on
        /// or after fecha, the first one returned replaces it, so callers get either a persisted
        /// header or an unsaved template.
        /// </summary>
        public MovimientoCXP ObtenerMovimientoCXP(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha)
        {
                MovimientoCXP movimientoCXP = new MovimientoCXP();
                movimientoCXP.Empresa = new EmpresaDTO(); movimientoCXP.Empresa.Id = idEmpresa;
                movimientoCXP.Sucursal = new SucursalDTO(); movimientoCXP.Sucursal.Id = idSucursal;
                movimientoCXP.TipoPoliza = new TipoPoliza(); movimientoCXP.TipoPoliza.Id = idTipoPoliza;
                movimientoCXP.Fecha = fecha;
                // Hora takes the full fecha value, including its time.
                movimientoCXP.Hora = fecha;
                movimientoCXP.Mes = fecha.Month;
                movimientoCXP.Anio = fecha.Year;
                movimientoCXP.MovimientosCXPDetalles = new List<MovimientoCXPDetalle>();
                // Matches on the Mes and Anio fields plus a yyyyMMdd lower bound; there is no
                // order by, so the order of multiple matches is not specified.
                string hql = string.Format("From MovimientoCXP entity where entity.Empresa.Id={0} and entity.Sucursal.Id={1} and entity.TipoPoliza.Id={2} and entity.Mes={3} and entity.Anio={4} and convert(varchar,entity.Fecha,112)>='{5}'", movimientoCXP.Empresa.Id, movimientoCXP.Sucursal.Id, movimientoCXP.TipoPoliza.Id, movimientoCXP.Mes, movimientoCXP.Anio, movimientoCXP.Fecha.ToString("yyyyMMdd"));
                ArrayList objMovs = (ArrayList)FindObjectsByQuery(hql,1);
                // A count of 0 means no stored header falls in that window, so the template is
                // returned.
                if (objMovs.Count > 0)
                {
                    movimientoCXP = (MovimientoCXP)objMovs[0];
                }
                return movimientoCXP;
        }



        #region IMovimientoCXPDAO Members
        /// <summary>
        /// Calls made through IMovimientoCXPDAO land on this explicit implementation, which
        /// forwards to the public ObtenerControlGlobal.
        /// </summary>
        IList<object> SuperADMINISTRADOR.Core.DataInterfaces.IMovimientoCXPDAO.ObtenerControlGlobal(string fInicio, string fFin, string where)
        {
            return this.ObtenerControlGlobal(fInicio, fFin, where);
        }

        #endregion

        /// <summary>
        /// Holds one concept Clave and a position for ObtenerListaMovimientos, whose lstConcepto
        /// list of these mirrors the order of the current group's concept entries. Index is set
        /// only when the first concept of a list is seeded.
        /// </summary>
        public class filtroMovimientoDTO
        {
            private int _clave;
            private int _index;

            public int Clave
            {
                get { return _clave; }
                set { _clave = value; }
            }

            public int Index
            {
                get { return _index; }
                set { _index = value; }
            }
        }
    }
}
