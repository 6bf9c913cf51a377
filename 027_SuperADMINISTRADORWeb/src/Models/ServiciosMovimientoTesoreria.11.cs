/*
 * Reads treasury and payables data for reports: a supplier's pending documents with their open
 * balances, a twelve-month running balance for one account, the balance up to a month, and the
 * detail rows of one month. Each query is built as an SQL or object-query string by joining the
 * filter values into the text. Queries run either through a database service fetched from the
 * Spring context or through the _DAO member. ObtenerTotalesMensuales asks ObtenerSaldoPorMes for
 * January's opening balance and then carries the balance forward month by month. Results are
 * mapped from rows by column position into DTO lists or a decimal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure;
using VelleLio.Base.Utils;
using System.Collections;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;
using Enumeraciones = SuperADMINISTRADOR.Core.Enumeraciones;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria :
        ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        /// <summary>
        /// Returns the supplier's payable documents that still have an open balance, optionally
        /// narrowed by company, branch and payable account, read through the connection string
        /// conn.
        /// </summary>
        public IList<ChequeDetalle> ObtenerComprobantesPendientesTesoreria(int idEmp, int idSuc, int idCta, int idProveedor, string conn)
        {
            // The database service is looked up by name in the Spring application context on every
            // call, so that object name must exist in the configuration.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IList<ChequeDetalle> lista = new List<ChequeDetalle>();
            // Each abono ('A') row's balance is its importeAbono minus the sum of non-cancelled
            // cargo ('C') rows of the same supplier and facturaProveedor that point at its serie
            // and number, with a null serie matched as ''. The same subquery is repeated in WHERE
            // so only balances above zero come back; an abono of 1000 with cargos of 400 and 600
            // nets 0 and is left out.
            string selectCommand = @"select det.docuSerie,det.docuNumero,mov.fecha,det.fechaVencimiento,isnull(usuario.id,''),det.importeAbono,det.importeAbono - isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0), suc.id, suc.Nombre, isnull(compra.id,0), isnull(usuario.nombre,''), emp.id,
det.idcxp, det.facturaProveedor from tblMovimientosCXPDetalle det 
                               inner join tblMovimientosCXP mov on mov.id = det.idMovimientoCXP 
                               left join tblDocumentosComprasEmitidos compra on compra.id = det.idCompra 
                               left join tblUsuarios usuario on usuario.id = compra.idVendedor 
                               inner join tblsucursales suc on suc.id = mov.idSucursal
                               inner join tblEmpresas emp on emp.id = mov.idEmpresa
                               where det.cargoAbono = 'A' and det.fechaCancelacion is null 
                               and (det.importeAbono - isnull((select sum(det2.importeCargo) from tblMovimientosCXPDetalle det2 where det2.fechaCancelacion is null and det2.idProveedor = det.idProveedor and isnull(det2.docuAfectaSerie,'') = isnull(det.docuSerie,'') and det2.docuAfectaNumero = det.docuNumero and det2.cargoAbono = 'C' and det.facturaProveedor = det2.facturaProveedor),0)) > 0";
            #region parameters
            // Company, branch and account filters are added only when the id is above zero, so 0
            // means no filter.
            if (idEmp > 0)
            {
                selectCommand = selectCommand + " and mov.idEmpresa = " + idEmp;
            }
            if (idSuc > 0)
            {
                selectCommand = selectCommand + " and mov.idSucursal = " + idSuc;
            }
            if (idCta > 0)
            {
                selectCommand = selectCommand + " and det.idcxp = " + idCta;
            }
            // The supplier filter is always added, so idProveedor 0 matches only rows stored with
            // supplier 0.
            selectCommand = selectCommand + " and det.idProveedor = " + idProveedor;
            selectCommand = selectCommand + " order by mov.fecha asc ";
            #endregion parameters
            DataTable dataTable = _serviciosBaseDatos.ObtenerDataTable(conn, selectCommand);
            foreach (DataRow r in dataTable.Rows)
            {
                // Columns are read by ordinal, so reordering the select list breaks this mapping.
                // Unboxing casts such as (long)r[1] and (int)r[7] throw if the SQL column type
                // differs, and a null fechaVencimiento throws on the DateTime cast.
                lista.Add(new ChequeDetalle() { Seleccionado = false, Serie = r[0].ToString(), Folio = (long)r[1], FechaEmision = (DateTime)r[2], FechaVence = (DateTime)r[3], Importe = (decimal)r[5], Saldo = (decimal)r[6], Sucursal = new SucursalDTO() { Id = (int)r[7], Nombre = r[8].ToString() }, Empresa = new EmpresaDTO() { Id = (int)r[11] }, IdCompra = (long)r[9] });
            }
            return lista;
        }
        /// <summary>
        /// Builds 12 rows, January to December of fechaCorte's year; only the year of fechaCorte is
        /// used.
        /// </summary>
        public IList<AcumuladoMensualTesoreria> ObtenerTotalesMensuales(int idEmp, int idSuc, int idCuenta, DateTime fechaCorte, bool consolidado = false)
        {
            IList<AcumuladoMensualTesoreria> acumuladoMensualTesoreria = new List<AcumuladoMensualTesoreria>();
            int anio = fechaCorte.Year;

            decimal saldoAnterior = 0;

            for (int i = 1; i < 13; i++)
            {
                if (i == 1)
                {
                    // January's opening balance covers everything up to the last day of the
                    // previous December; later months run no balance query and inherit the running
                    // total instead.
                    saldoAnterior = ObtenerSaldoPorMes(idEmp, idSuc, idCuenta, 1, anio, true, consolidado, false);
                }

                decimal cargos = 0;
                decimal abonos = 0;

                // Cargos are the month's income and abonos its expenses.
                cargos = ObtenerSaldoPorMovimientosMes(idEmp, idSuc, idCuenta, i, anio, Enumeraciones.enumTipoMovimiento.Cargos, consolidado);
                abonos = ObtenerSaldoPorMovimientosMes(idEmp, idSuc, idCuenta, i, anio, Enumeraciones.enumTipoMovimiento.Abonos, consolidado);
                acumuladoMensualTesoreria.Add(
                    new AcumuladoMensualTesoreria() { NombreMes = Tools.ObtenerMesNombre(i, false), SaldoAnterior = saldoAnterior,
                    Cargos = cargos,
                        Abonos = abonos,
                        SaldoActual = saldoAnterior + cargos - abonos
                    });

                // Carries the closing balance forward: saldoAnterior 100, cargos 50 and abonos 30
                // give SaldoActual 120, which becomes the next month's saldoAnterior.
                saldoAnterior = saldoAnterior + cargos - abonos;
            }
            return acumuladoMensualTesoreria;
        }

        /// <summary>
        /// Returns ingresos minus egresos of account idCuenta over a date window. Dates are
        /// yyyyMMdd strings compared as text, which sorts them in date order because CONVERT style
        /// 112 yields the same format.
        /// </summary>
        public decimal ObtenerSaldoPorMes(int idEmp, int idSuc, int idCuenta, int mes, int anio, bool esSaldoAnterior = true, bool consolidado = false, bool estadoCuenta = false)
        {
            decimal? ingresos = 0;
            decimal? egresos = 0;
            string fechaSaldo = string.Empty;
            string fechaMovimiento = string.Empty;

            // With esSaldoAnterior the window starts at a fixed early date, giving a cumulative
            // balance; otherwise it starts on the first day of the month before mes.
            if (esSaldoAnterior)
            {
                fechaMovimiento = "20050101";
            }
            else
            {
                fechaMovimiento = string.Format("{0}{1}01", anio, (mes - 1).ToString("00"));
            }

            // fechaSaldo is the last day of the month before mes, or of mes itself when
            // estadoCuenta is set: mes 3 gives month 02 with DaysInMonth(anio, 2) as the day, or
            // 03 with day 31 when estadoCuenta. For mes 1 it is 31 December of the previous year
            // whatever estadoCuenta says.
            if (mes > 1)
                fechaSaldo = string.Format("{0}{1}{2}", anio, (estadoCuenta ? mes : mes - 1).ToString("00"), System.DateTime.DaysInMonth(anio, (estadoCuenta ? mes : mes - 1)).ToString("00"));
            else
                fechaSaldo = string.Format("{0}{1}{2}", anio - 1, 12, System.DateTime.DaysInMonth(anio - 1, 12).ToString("00"));

            // When consolidado is true the company and branch filters are dropped, so every
            // company and branch counts. A sum over no rows comes back null, hence the nullable
            // type.
            ingresos = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteIngreso) from MovimientoTesoreriaDetalle det where det.CT.Id = " + idCuenta + " and (convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoTesoreria.Fecha),112) < '" + fechaSaldo + "' or convert(varchar,det.MovimientoTesoreria.Fecha,112) <='" + fechaSaldo + "') and convert(varchar,det.MovimientoTesoreria.Fecha,112) between '" + fechaMovimiento + "' and '" + fechaSaldo + "' " + (consolidado ? "" : "and det.MovimientoTesoreria.Empresa.Id = " + idEmp + " and det.MovimientoTesoreria.Sucursal.Id = " + idSuc) + " and det.CT.Id = " + idCuenta, new string[0], new object[0]);
            egresos = (decimal?)_DAO.FindObjectByQuery("select sum(det.ImporteEgreso) from MovimientoTesoreriaDetalle det where det.CT.Id = " + idCuenta + " and (convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoTesoreria.Fecha),112) < '" + fechaSaldo + "' or convert(varchar,det.MovimientoTesoreria.Fecha,112) <='" + fechaSaldo + "') and convert(varchar,det.MovimientoTesoreria.Fecha,112) between '" + fechaMovimiento + "' and '" + fechaSaldo + "' " + (consolidado ? "" : "and det.MovimientoTesoreria.Empresa.Id = " + idEmp + " and det.MovimientoTesoreria.Sucursal.Id = " + idSuc) + " and det.CT.Id = " + idCuenta, new string[0], new object[0]);

            // Null sums count as zero, so an account with no movements yields 0.
            return (ingresos != null ? Convert.ToDecimal(ingresos) : 0) - (egresos != null ? Convert.ToDecimal(egresos) : 0);
        }
        /// <summary>
        /// Returns the detail rows of one account for month mes of anio as Auxiliar items, in
        /// movement-date order.
        /// </summary>
        public IList<Auxiliar> ObtenerMovimientosTesoreriaPorAnioMes(int idEmp, int idSuc, int idCuenta, int anio, int mes, bool consolidar, bool chkNotasCredito = false)
        {
            IList<Auxiliar> movimientos = new List<Auxiliar>();

            string fechaInicioMes = string.Format("{0}{1}01", anio, mes.ToString("00"));
            // Month bounds in yyyyMMdd form; DaysInMonth gives the real last day, such as 29 for
            // February in a leap year.
            string fechaFinMes = string.Format("{0}{1}{2}", anio, mes.ToString("00"), System.DateTime.DaysInMonth(anio, mes).ToString("00"));

            // A row qualifies if its movement date, or its cancellation date (the movement date
            // when not cancelled), falls in the month; consolidar drops the company and branch
            // filters. Each result is an object[] whose positions follow the select list, so every
            // index below depends on that order.
            ArrayList aux = (ArrayList)_DAO.FindObjectsByQuery("select det.CT.Clave, det.CT.Nombre, det.ConceptoIngresoEgreso.Clave, det.ConceptoIngresoEgreso.Nombre, det.MovimientoTesoreria.Fecha, det.DocuSerie, det.DocuNumero, det.FechaVencimiento, det.ImportePagar, det.Referencia, det.MovimientoAutomatico, det.Id, det.ConceptoIngresoEgreso.NombreCorto, det.MovimientoTesoreria.TipoPoliza.Clave, det.MovimientoTesoreria.Clave ,det.FechaCancelacion,det.ImporteEgreso,det.ImporteIngreso from MovimientoTesoreriaDetalle det where det.CT.Id = " + idCuenta + " and ((convert(varchar,coalesce(det.FechaCancelacion,det.MovimientoTesoreria.Fecha),112) between '" + fechaInicioMes + "' and '" + fechaFinMes + "') or convert(varchar,det.MovimientoTesoreria.Fecha,112) between '" + fechaInicioMes + "' and '" + fechaFinMes + "') " + (!consolidar ? "and det.MovimientoTesoreria.Empresa.Id = " + idEmp + " and det.MovimientoTesoreria.Sucursal.Id = " + idSuc : "") + " and det.CT.Id = " + idCuenta + " order by det.MovimientoTesoreria.Fecha asc", 1);

            for (int i = 0; i < aux.Count; i++)
            {
                #region consultar movimientos en tesorería
                Auxiliar movtoTesoriaDetalle = new Auxiliar();

                // Id is the row's position in this result, not a database key.
                movtoTesoriaDetalle.Id = i;
                movtoTesoriaDetalle.IdMovimientoDetalle = long.Parse(((object[])aux[i])[14].ToString());
                movtoTesoriaDetalle.ClaveCuenta = ((object[])aux[i])[0].ToString();
                movtoTesoriaDetalle.NombreCuenta = ((object[])aux[i])[1].ToString();
                movtoTesoriaDetalle.Cuenta = movtoTesoriaDetalle.ClaveCuenta + " " + movtoTesoriaDetalle.NombreCuenta;
                movtoTesoriaDetalle.EsCXP = false;
                movtoTesoriaDetalle.ClaveConcepto = ((object[])aux[i])[2].ToString();
                movtoTesoriaDetalle.NombreConcepto = ((object[])aux[i])[3].ToString();
                movtoTesoriaDetalle.Concepto = movtoTesoriaDetalle.ClaveConcepto + " " + movtoTesoriaDetalle.NombreConcepto;
                movtoTesoriaDetalle.FechaEmision = (DateTime)((object[])aux[i])[4];
                // A null serie is treated as empty and joined directly to the number.
                movtoTesoriaDetalle.SerieFolio = (((object[])aux[i])[5] == null ? "" : ((object[])aux[i])[5].ToString()) + ((object[])aux[i])[6].ToString();
                if (((object[])aux[i])[7] != null)
                {
                    movtoTesoriaDetalle.FechaVencimiento = (DateTime)((object[])aux[i])[7];
                }
                else
                {
                    // With no due date, the emission date is used in its place.
                    movtoTesoriaDetalle.FechaVencimiento = movtoTesoriaDetalle.FechaEmision;
                }

                movtoTesoriaDetalle.ImporteMovimiento = decimal.Parse(((object[])aux[i])[11].ToString());
                movtoTesoriaDetalle.Referencia = ((object[])aux[i])[9] != null ? ((object[])aux[i])[9].ToString() : "";
                // Shows "*" only when the automatic flag is true; null or false both give "".
                movtoTesoriaDetalle.Automatico = ((object[])aux[i])[10] == null ? "" : (Boolean)((object[])aux[i])[10] ? "*" : "";

                if (!string.IsNullOrEmpty(movtoTesoriaDetalle.SerieFolioAfecta))
                {
                    if (movtoTesoriaDetalle.SerieFolioAfecta == "0")
                    {
                        movtoTesoriaDetalle.SerieFolioAfecta = string.Empty;
                    }
                }

                if (string.IsNullOrEmpty(movtoTesoriaDetalle.Referencia))
                {
                    movtoTesoriaDetalle.Referencia = "";
                }

                // Poliza joins the policy type key and the movement key with a space.
                movtoTesoriaDetalle.Poliza = string.Format("{0} {1}", ((object[])aux[i])[13].ToString(), ((object[])aux[i])[14].ToString());
                if (((object[])aux[i])[15] != null)
                {
                    movtoTesoriaDetalle.FechaCancelacion = (DateTime)((object[])aux[i])[15];
                }
                // The egreso amount goes to ImporteAbono and the ingreso amount to ImporteCargo;
                // null or empty values leave the property unset.
                if (((object[])aux[i])[16] != null)
                {
                    if (!string.IsNullOrEmpty(((object[])(aux[i]))[16].ToString()))
                        movtoTesoriaDetalle.ImporteAbono = decimal.Parse(((object[])aux[i])[16].ToString());

                }
                
                if (((object[])aux[i])[17] != null)
                {
                    if (!string.IsNullOrEmpty(((object[])(aux[i]))[17].ToString()))
                        movtoTesoriaDetalle.ImporteCargo = decimal.Parse(((object[])aux[i])[17].ToString());

                }

                movimientos.Add(movtoTesoriaDetalle);
                #endregion consultar movimientos en tesorería
            }

            // Rows to drop are collected first and removed afterwards, because removing from
            // movimientos inside its own foreach would throw InvalidOperationException.
            IList<Auxiliar> movimientos2 = new List<Auxiliar>();
            foreach (Auxiliar movtoTesoriaDetalle in movimientos)
            {
                // Only cancelled rows with ImporteCargo above zero whose cancellation falls in the
                // requested year and month are removed; a cancelled row with an egreso amount
                // alone stays in the list.
                if (movtoTesoriaDetalle.FechaCancelacion.HasValue)
                {
                    if (movtoTesoriaDetalle.ImporteCargo > 0)
                    {
                        if (movtoTesoriaDetalle.FechaCancelacion.Value.Year.Equals(anio) && movtoTesoriaDetalle.FechaCancelacion.Value.Month.Equals(mes))
                        {
                            movimientos2.Add(movtoTesoriaDetalle);
                        }
                    }
                }
            }

            foreach (Auxiliar movtoTesoriaDetalle in movimientos2)
            {
                movimientos.Remove(movtoTesoriaDetalle);
            }

            return movimientos;
        }
    }
}
