/*
 * Month-based account-statement helpers for receivables (CXC) and payables (CXP): date arithmetic,
 * Spanish month names, a lookup of the clients or suppliers holding a balance on one account, and
 * sums and counts of detail movements for one month or cumulatively up to a month's last day. Each
 * query method turns mes and anio into yyyyMMdd bounds ending on the month's last day. It merges a
 * caller-supplied filter by appending ' and ' or by starting with ' where ', and compares dates as
 * convert(...,112) strings. Queries against mapped entities go through _DAO, while the CXC balance
 * sums are rewritten as SQL and run on the current transaction through ServiciosBaseDatos,
 * resolved from the Spring context. A tipo or tipoMov of 1 selects CXC; any other value selects
 * CXP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Collections;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Enumeraciones;
using System.Data.Common;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        /// <summary>
        /// Returns (fechafin - fechainicio) minus one whole day. With fechafin nine days after
        /// fechainicio, aa.Days is -9 and the result is -(-9 + 1) = 8. Equal dates give -1.
        /// TimeSpan.Days drops any fractional day, so the times of day can shift the result.
        /// </summary>
        public int diferenciaDias(DateTime fechainicio, DateTime fechafin)
        {
             var aa = fechainicio - fechafin;
            int dias = aa.Days;
            dias = -1 * (dias + 1);

            return dias;
        }

        /// <summary>
        /// Maps 1 to 12 to the Spanish month name. Any other value, such as 0 or 13, yields an
        /// empty string instead of throwing.
        /// </summary>
        public string obtenerNombreMes(int mes)
        {
            switch (mes)
            {
                    case 1: return "Enero"; break;
                    case 2: return "Febrero"; break;
                    case 3: return "Marzo"; break;
                    case 4: return "Abril"; break;
                    case 5: return "Mayo"; break;
                    case 6: return "Junio"; break;
                    case 7: return "Julio"; break;
                    case 8: return "Agosto"; break;
                    case 9: return "Septiembre"; break;
                    case 10: return "Octubre"; break;
                    case 11: return "Noviembre"; break;
                    case 12: return "Diciembre"; break;                  
                    default :return "";break;
            }
        }
        /// <summary>
        /// Para la consulta del estado de cuenta me devuelve los clientes o proveedores que pertenecen a una cuenta en especifico.
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <param name="idSucusal"></param>
        /// <param name="idCuenta"></param>
        /// <param name="mes"></param>
        /// <param name="anio"></param>
        /// <param name="tipo">1-> Clientes, 2-> Proveedores</param>
        /// <returns>Regresa una lista de clientes o proveedores</returns>
        public IList<ClienteDTO> ObtenerClientesProveedoresPorCuenta(int idEmpresa, int idSucusal, int idCuenta, int mes, int anio, int tipo,bool consolidar,bool estadoCuenta)
        {
            // Both services are resolved from the Spring registry on every call, but only the one
            // matching tipo is used.
            Spring.Context.IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosCliente serviciosCliente = (IServiciosCliente)applicationContext.GetObject("ServiciosCliente");
            IServiciosProveedor serviciosProveedor = (IServiciosProveedor)applicationContext.GetObject("ServiciosProveedor");

            int  cantidad = 0;
            string cxcORcxp ="";
            string entidad  ="";
            // tipo 1 selects clients and CXC; every other value falls to suppliers and CXP.
            // entidad and cxcORcxp are spliced into property paths such as det.Cliente.Id and
            // MovimientoCXCDetalle.
            if (tipo == 1)
            {
                entidad = "Cliente";
                cxcORcxp = "CXC";
            }
            else
            {
                entidad = "Proveedor";
                cxcORcxp = "CXP";
            }
            IList<ClienteDTO> lista = new List<ClienteDTO>();
            // The start is fixed, so the query covers every movement from that date through the
            // end of the requested month.
            string fechainicial = "20050101";
            // DaysInMonth is not zero-padded, but a month's last day is always 28 to 31, so the
            // string always has eight digits. February of a leap year ends in 0229.
            string fechafinal = String.Format("{0}{1}{2}", anio.ToString("0000"), mes.ToString("00"), DateTime.DaysInMonth(anio, mes));//Para este caso no importa si muestra los que ya se saldaron en otro periodo
             string query;
                // Selects the distinct id, clave and nombre of the client or supplier on
                // non-cancelled details of account idCuenta. When consolidar is true the empresa
                // and sucursal conditions are dropped, so all companies and branches are included.
                query = String.Format("select distinct det." + entidad + ".Id, det." + entidad + ".Clave, det." + entidad + ".Nombre from Movimiento" + cxcORcxp + "Detalle det where " +
                     (!consolidar ? ("det.Movimiento" + cxcORcxp + ".Empresa.Id = " + idEmpresa + " and det.Movimiento" + cxcORcxp + ".Sucursal.Id = " + idSucusal + " and") : "")
                    + " det." + cxcORcxp + ".Id = " + idCuenta 
                    +" and det.FechaCancelacion is null"
                    + " and det.Movimiento" + cxcORcxp + ".Fecha"
                    + " between '" + fechainicial + "'" +
                      " and '" + fechafinal + "'");
                IList<int> idClientesOProveedoresConSaldo;
                string idClienteOProveedorConSaldo, filtroConCeroOSinCero;
                if (tipo == 1)
                {
                    // Asks for the client ids with a balance as of the month's last day, passed as
                    // dd/MM/yyyy. The filter covers the same account and, unless consolidating,
                    // the same company and branch, written with table columns (idcxc,
                    // mov.idEmpresa).
                    idClientesOProveedoresConSaldo = serviciosCliente.ObtenerIdClientesConSaldoNuevoTabla(("where det.FechaCancelacion is null and det.idcxc = " + idCuenta + (!consolidar ? (" and mov.idEmpresa = " + idEmpresa + " and mov.idSucursal = " + idSucusal) : "")), true, String.Format("{0}/{1}/{2}", DateTime.DaysInMonth(anio, mes).ToString("00"),mes.ToString("00"), anio));
                    cantidad = idClientesOProveedoresConSaldo.Count();
                    idClienteOProveedorConSaldo = string.Join<int>(",", idClientesOProveedoresConSaldo.ToArray());
                    // Limits the result to the ids that have a balance. The trailing space lets
                    // the order by clause be appended directly.
                    filtroConCeroOSinCero = " and (det.Cliente.Id in (" + idClienteOProveedorConSaldo + ")) ";
                    query = query + filtroConCeroOSinCero;
                }
                else
                {
                    // The supplier lookup gets its filter as entity paths (det.CXP.Id,
                    // mov.Empresa.Id) rather than column names.
                    idClientesOProveedoresConSaldo = serviciosProveedor.ObtenerIdProveedoresConSaldo(("where det.FechaCancelacion = null and det.CXP.Id = " + idCuenta + (!consolidar ? (" and mov.Empresa.Id = " + idEmpresa + " and mov.Sucursal.Id = " + idSucusal) : "")), true, String.Format("{0}/{1}/{2}", DateTime.DaysInMonth(anio, mes).ToString("00"),mes.ToString("00"), anio));
                    cantidad = idClientesOProveedoresConSaldo.Count();
                    idClienteOProveedorConSaldo = string.Join<int>(",", idClientesOProveedoresConSaldo.ToArray());
                    filtroConCeroOSinCero = " and (det.Proveedor.Id in (" + idClienteOProveedorConSaldo + ")) ";
                    query = query + filtroConCeroOSinCero;
                }

                query = query + "order by det." + entidad + ".Clave";

            ArrayList tempList = new ArrayList();
            // When the balance lookup returned no ids the in-list would be empty, so the query is
            // skipped and the method returns an empty list.
            if (cantidad != 0)
                tempList = (ArrayList)_DAO.FindObjectsByQuery(query, 1);

            for (int i = 0; i < tempList.Count; i++)
            {
                // Each row is an object[] in select order: Id, Clave, Nombre. Id and Clave go
                // through ToString and int.Parse.
                ClienteDTO cliente = new ClienteDTO() { Id = int.Parse(((object[])tempList[i])[0].ToString()), Clave = int.Parse(((object[])tempList[i])[1].ToString()), Nombre = ((object[])tempList[i])[2].ToString() };
                lista.Add(cliente);
            }
            // Re-sorts by Nombre in memory. Because OrderBy is stable, the database order by Clave
            // only remains as the order among equal names.
            lista = lista.OrderBy(p => p.Nombre).Cast<ClienteDTO>().ToList();
            return lista;
        }

        /// <summary>
        /// Sums the cargo or abono amounts of detail rows whose movement date falls in the given
        /// month, under the caller's filter. hql must be empty or already a where clause.
        /// Receivable abonos are summed in SQL; every other case goes through _DAO.
        /// </summary>
        public decimal ObtenerSaldoPorMovimientosMes(string hql, int mes, int anio, enumTipoMovimiento tipo, int tipoMov, bool consolidado = false)
        {
            #region ConversionCheca

            Spring.Context.IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            System.Data.DataTable data = null;
            // The SQL for receivable abonos below runs on the transaction currently open for
            // sm.currentDataBase.
            SqlTransaction transaccionActiva =NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            #endregion ConversionCheca

            string entidad = string.Empty;
            decimal? saldoAnteriorMovimientos = 0.0M;
            string fechafinal = String.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));//Para este caso no importa si muestra los que ya se saldaron en otro periodo
            // Month bounds in yyyyMMdd form match the convert(varchar,...,112) output, so string
            // comparison orders like dates. For mes 4 the range runs from ...0401 to ...0430.
            string fechainicial = String.Format("{0}{1}01", anio, mes.ToString("00"));//Para este caso traigo los movimientos del 1 al fin de mes.
            string cxcORcxp = tipoMov == 1 ? "CXC" : "CXP";
            // A non-empty hql must already begin with where, so it is extended with and. Otherwise
            // this supplies the where.
            if (!string.IsNullOrEmpty(hql))
                hql = hql + " and ";
            else
                hql = " where ";

            // tipo chooses the amount column. A value other than Cargos or Abonos leaves entidad
            // empty.
            if (tipo == enumTipoMovimiento.Cargos)
            {
                entidad = "det.ImporteCargo";
            }
            else if (tipo == enumTipoMovimiento.Abonos)
            {
                entidad = "det.ImporteAbono";
            }
            string query;
            if (tipoMov == 1)
            {
                // The filter arrives as entity paths. These replacements map it to the aliases e,
                // s, CXC and c of the SQL joins below. Any other path in hql is left unchanged and
                // will not match the SQL.
                if (entidad == "det.ImporteAbono")
                {
                    hql = hql.Replace("det.MovimientoCXC.Empresa.Clave", "e.Clave");
                    hql = hql.Replace("det.MovimientoCXC.Sucursal.Clave", "s.Clave");
                    hql = hql.Replace("det.MovimientoCXC.Empresa.Id", "e.id");
                    hql = hql.Replace("det.MovimientoCXC.Sucursal.Id", "s.id");
                    hql = hql.Replace("det.CXC.Clave", "CXC.Clave");
                    hql = hql.Replace("det.Cliente.Clave", "c.Clave");
                    // Each abono is adjusted by its diferencia: the diferencia is subtracted when
                    // abono plus diferencia exceeds importeFactura, and added otherwise. Abono
                    // 100, diferencia 5 and factura 102 give 95; with factura 110 they give 105.
                    // Rows count when mov.Fecha lies within the month bounds, and any such row
                    // also meets the preceding or test.
                    query = " select sum(det.ImporteAbono+ (case when (isnull(det.diferencia,0)+det.importeAbono)>det.importeFactura then isnull(det.diferencia,0) *-1 else isnull(det.diferencia,0) end)) from tblMovimientosCXCDetalle det " +
                        " inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id " +
                        " inner join tblEmpresas as e on e.id = mov.idEmpresa" +
                        " inner join tblSucursales as s on s.id = mov.idSucursal " +
                        " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " +
                        " left join tblClientes as c on c.id = det.idCliente " + hql + " ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) < '"
                    + fechafinal + "' or convert(varchar,mov.Fecha,112) <='" + fechafinal + "')" +
                        "   and convert(varchar,mov.Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "')  ";
                    data = serviciosBaseDatos.ObtenerDataTable(transaccionActiva, query);
                    if (data.Rows.Count > 0)
                    {
                        // A sum over no rows comes back as DBNull, whose string form is empty, so
                        // it becomes 0.
                        saldoAnteriorMovimientos = String.IsNullOrEmpty(data.Rows[0][0].ToString()) ? 0.0M : Decimal.Parse(data.Rows[0][0].ToString());
                    }
                }
                else
                {
                    // Uses the same month window against the mapped entity. The sum is null when
                    // no row matches, and the return maps that to 0.
                    query = "select sum(" + entidad + ") from Movimiento" + cxcORcxp + "Detalle det " + hql + " (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                        " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'";

                    saldoAnteriorMovimientos = (decimal?)_DAO.FindObjectByQuery(query, new string[0], new object[0]);
                }
            }
            else
            {
                query = "select sum(" + entidad + ") from Movimiento" + cxcORcxp + "Detalle det " + hql + " (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                       " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'";

                saldoAnteriorMovimientos = (decimal?)_DAO.FindObjectByQuery(query, new string[0], new object[0]);
            }
            return saldoAnteriorMovimientos == null ? 0.0M : Convert.ToDecimal(saldoAnteriorMovimientos);
        }

        /// <summary>
        /// Counts the month's detail rows flagged C for Cargos, or A for any other tipo. It merges
        /// hql and builds the month window the same way as ObtenerSaldoPorMovimientosMes. The two
        /// tipoMov branches differ only through cxcORcxp.
        /// </summary>
        public int ObtenerNumeroRegistrosPorMovimientosMes(string hql, int mesFin, int anio, int tipoMov, enumTipoMovimiento tipo)
        {
            string entidad = string.Empty;
            int saldoAnteriorMovimientos = 0;
            string fechafinal = String.Format("{0}{1}{2}", anio, mesFin.ToString("00"), DateTime.DaysInMonth(anio, mesFin).ToString("00"));//Para este caso no importa si muestra los que ya se saldaron en otro periodo
            string fechainicial = String.Format("{0}{1}01", anio, mesFin.ToString("00"));//Para este caso traigo los movimientos del 1 al fin de mes.
            string cxcORcxp = tipoMov == 1 ? "CXC" : "CXP";
            if (!string.IsNullOrEmpty(hql))
                hql = hql + " and ";
            else
                hql = " where ";

            if (tipoMov == 1)
            {
                // Here the CargoAbono flag picks the side, whereas the sum methods pick an amount
                // column.
                if (tipo.Equals(enumTipoMovimiento.Cargos))
                    saldoAnteriorMovimientos = int.Parse(_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + cxcORcxp + "Detalle det " + hql + " det.CargoAbono = 'C' and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                        " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'", new string[0], new object[0]).ToString());
                else
                    saldoAnteriorMovimientos = int.Parse(_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + cxcORcxp + "Detalle det " + hql + " det.CargoAbono = 'A' and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                        " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'", new string[0], new object[0]).ToString());
            }
            else
            {
                if (tipo.Equals(enumTipoMovimiento.Cargos))
                    saldoAnteriorMovimientos = int.Parse(_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + cxcORcxp + "Detalle det " + hql + " det.CargoAbono = 'C' and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                        " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'", new string[0], new object[0]).ToString());
                else
                    saldoAnteriorMovimientos = int.Parse(_DAO.FindObjectByQuery("select count(det.Id) from Movimiento" + cxcORcxp + "Detalle det " + hql + " det.CargoAbono = 'A' and (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                        " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'", new string[0], new object[0]).ToString());
            }
            return saldoAnteriorMovimientos;
        }

        /// <summary>
        /// Returns the cumulative balance up to the month's last day. For CXC it is cargos minus
        /// adjusted abonos, with no lower date bound. For CXP it is abonos minus cargos between the
        /// fixed start and the month end.
        /// </summary>
        public decimal ObtenerSaldoAnteriorControlGlobal(string hql, int mes, int anio, int tipoMov)
        {
            #region ConversionCheca

            Spring.Context.IApplicationContext applicationContext = Spring.Context.Support.ContextRegistry.GetContext();

            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            System.Data.DataTable data = null;
            SqlTransaction transaccionActiva = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            #endregion ConversionCheca

            string entidad = string.Empty;
            decimal? saldoAnteriorMovimientos = 0.0M;
            string fechafinal = String.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));//Para este caso no importa si muestra los que ya se saldaron en otro periodo
            // Only the CXP branch uses this start bound; the CXC SQL has just the upper bound.
            string fechainicial = String.Format("20050101");
            string cxcORcxp = tipoMov == 1 ? "CXC" : "CXP";
            if (!string.IsNullOrEmpty(hql))
                hql = hql + " and ";
            else
                hql = " where ";

            string query;
            decimal? abono = 0;
            decimal? cargo = 0;

            if (tipoMov == 1)
            {
                // Uses the same entity-path-to-alias mapping as the receivable abono query in
                // ObtenerSaldoPorMovimientosMes.
                hql = hql.Replace("det.MovimientoCXC.Empresa.Clave", "e.Clave");
                hql = hql.Replace("det.MovimientoCXC.Sucursal.Clave", "s.Clave");
                hql = hql.Replace("det.MovimientoCXC.Empresa.Id", "e.id");
                hql = hql.Replace("det.MovimientoCXC.Sucursal.Id", "s.id");
                hql = hql.Replace("det.CXC.Clave", "CXC.Clave");
                hql = hql.Replace("det.Cliente.Clave", "c.Clave");

                // Every detail row dated on or before the month end counts. FechaCancelacion only
                // enters through the coalesce, which is or-ed with the plain date test. isnull
                // makes a missing cargo count as 0.
                query = " select sum(isnull(det.ImporteCargo,0)) from tblMovimientosCXCDetalle det  inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id " +
                   " inner join tblEmpresas as e on e.id = mov.idEmpresa" +
                   " inner join tblSucursales as s on s.id = mov.idSucursal " +
                   " left join tblClientes as c on c.id = det.idCliente " +
                   " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " + hql + " ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) <= '"
                   + fechafinal + "') or convert(varchar,mov.Fecha,112) <= '" + fechafinal + "')" +
                   "   and convert(varchar,mov.Fecha,112) <= '" + fechafinal + "'";
                data = serviciosBaseDatos.ObtenerDataTable(transaccionActiva, query);
                if (data.Rows.Count > 0)
                {
                    cargo = String.IsNullOrEmpty(data.Rows[0][0].ToString()) ? 0.0M : Decimal.Parse(data.Rows[0][0].ToString());
                }
                // Remains the result if the abono query returns no row.
                saldoAnteriorMovimientos = cargo;

                 // Applies the same diferencia adjustment as the monthly sum, with all three
                 // amounts wrapped in isnull. A row without importeFactura is therefore compared
                 // against 0.
                 query = " select sum((isnull(det.importeAbono,0) + (case when (isnull(det.diferencia,0)+isnull(det.importeAbono,0))>isnull(det.importeFactura,0) then isnull(det.diferencia,0) *-1 else isnull(det.diferencia,0) end))) from tblMovimientosCXCDetalle det " +
                        " inner join tblMovimientosCXC as mov on det.idMovimientoCXC = mov.id " +
                        " inner join tblEmpresas as e on e.id = mov.idEmpresa" +
                        " inner join tblSucursales as s on s.id = mov.idSucursal " +
                        " left join tblClientes as c on c.id = det.idCliente " +
                        " inner join tblCuentasDeCuentasPorCobrar as cxc on cxc.id = det.idcxc " + hql + " ((convert(varchar,coalesce(det.FechaCancelacion,mov.Fecha),112) <= '"
                    + fechafinal + "') or convert(varchar,mov.Fecha,112) <= '" + fechafinal + "')" +
                        "   and convert(varchar,mov.Fecha,112) <= '" + fechafinal + "'";
                    data = serviciosBaseDatos.ObtenerDataTable(transaccionActiva, query);
                    if (data.Rows.Count > 0)
                    {
                        abono = String.IsNullOrEmpty(data.Rows[0][0].ToString()) ? 0.0M : Decimal.Parse(data.Rows[0][0].ToString());
                        // For example, cargos of 1000 and adjusted abonos of 750 leave a balance
                        // of 250.
                        saldoAnteriorMovimientos = cargo - abono;
                    }
            }
            else
            {
                // Sums the supplier-side amounts through _DAO between 20050101 and the month end,
                // using the same or-ed date test as the monthly methods.
                query = "select sum(det.ImporteAbono) from Movimiento" + cxcORcxp + "Detalle det " + hql + " (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                  " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'";

                abono = (decimal?)_DAO.FindObjectByQuery(query, new string[0], new object[0]);

                query = "select sum(det.ImporteCargo) from Movimiento" + cxcORcxp + "Detalle det " + hql + " (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' or " +
                       " convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'";

                cargo = (decimal?)_DAO.FindObjectByQuery(query, new string[0], new object[0]);
                // The sign is reversed relative to CXC. Both sums are nullable, and C# lifted
                // subtraction gives null if either is null, so the method then returns 0. For
                // example, abonos of 500 with no cargo amounts give 0, not 500.
                saldoAnteriorMovimientos = abono - cargo;
            }
            return saldoAnteriorMovimientos == null ? 0.0M : saldoAnteriorMovimientos.Value;
        }

        /// <summary>
        /// Counts the detail rows between the fixed start and the month's last day, merging hql the
        /// same way. Both tipoMov branches run the same query apart from cxcORcxp, and a null
        /// result becomes 0.
        /// </summary>
        public long ObtenerNumeroRegistrosSaldoAnteriorControlGlobal(string hql, int mes, int anio, int tipoMov)
        {
            string entidad = string.Empty;
            long? saldoAnteriorMovimientos = 0;
            string fechafinal = String.Format("{0}{1}{2}", anio, mes.ToString("00"), DateTime.DaysInMonth(anio, mes).ToString("00"));//Para este caso no importa si muestra los que ya se saldaron en otro periodo
            string fechainicial = String.Format("20050101");
            string cxcORcxp = tipoMov == 1 ? "CXC" : "CXP";
            if (!string.IsNullOrEmpty(hql))
                hql = hql + " and ";
            else
                hql = " where ";
            if (tipoMov == 1)
            {
                // An HQL count yields a 64-bit integer, so the result is cast to long?.
                saldoAnteriorMovimientos = (long?)_DAO.FindObjectByQuery("select count(det.id) from Movimiento" + cxcORcxp + "Detalle det " + hql + " (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' "
                    + "or convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'", new string[0], new object[0]);
            }
            else
            {
                saldoAnteriorMovimientos = (long?)_DAO.FindObjectByQuery("select count(det.id) from Movimiento" + cxcORcxp + "Detalle det " + hql + " (convert(varchar,coalesce(det.FechaCancelacion,det.Movimiento" + cxcORcxp + ".Fecha),112) < '" + fechafinal + "' "
                    + "or convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) <='" + fechafinal + "') and convert(varchar,det.Movimiento" + cxcORcxp + ".Fecha,112) between '" + fechainicial + "' and '" + fechafinal + "'", new string[0], new object[0]);
            }
            return saldoAnteriorMovimientos == null ? 0 : saldoAnteriorMovimientos.Value;
        }
    }
}
