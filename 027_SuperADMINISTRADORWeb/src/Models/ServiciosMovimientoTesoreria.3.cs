/*
 * Treasury and bank-reconciliation operations for treasury movements. Most methods get
 * `IServiciosBaseDatos` from the Spring context and run hand-built SQL inside the `SqlTransaction`
 * that `NHibernateHelper` returns for `sm.currentDataBase`, so their writes commit or roll back
 * with that transaction. The operations are: repairing reconciliations from a script file,
 * matching reconciliation headers, finding the day's policy and the highest policy number, and
 * turning receivable-movement details into treasury detail rows or deleting them. Others mark
 * selected reconciliation rows as reconciled under a new reference number and compute an account
 * balance up to a date. Values placed inside quoted SQL literals go through `EscaparComillasSql`.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio;
using VelleLio.Base.Data;
using System.Linq;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using System.Data.SqlClient;



namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoTesoreria : ServiciosBarraBotones<MovimientoTesoreria, int>, IServiciosMovimientoTesoreria
    {
        /// <summary>
        /// Loads `Scripts\Tesoreria\RepararConciliacionesBancarias.sql` from the application base
        /// directory, fills in its placeholders and runs it as one batch in the current
        /// transaction.
        /// </summary>
        public void RepararConciliacionesBancarias(int idEmpresa, int idSucursal, int idCT, int idSerie, int anio, int mes)
        {
            // The transaction is looked up rather than opened, so the script joins whatever unit
            // of work is already active for the current database.
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string ruta = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Scripts\\Tesoreria\\RepararConciliacionesBancarias.sql";
            string SpRepararConciliaciones = Tools.LeerArchivo(ruta);
            // `string.Replace` is ordinal and case-sensitive, so the script must spell each token
            // exactly as written here. Each token becomes the plain integer text; for example,
            // `idEmpresa` 3 turns `@@IdEmpresa` into `3`. No token is a prefix of another, so the
            // order of the replacements does not change the result.
            SpRepararConciliaciones = SpRepararConciliaciones.Replace("@@IdEmpresa", idEmpresa.ToString()).Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@IdCt", idCT.ToString()).Replace("@@IdSerie", idSerie.ToString()).Replace("@@Anio", anio.ToString()).Replace("@@Mes", mes.ToString());
            servBd.ExecuteNonQuery(SpRepararConciliaciones, trans);
        }

        /// <summary>
        /// Treats two reconciliation entries as a match when they belong to the same company,
        /// branch, account (`Ct`) and series and their amounts mirror each other. One side's abono
        /// must equal the other's cargo, or its cargo the other's abono. For example, `_cN.Abono`
        /// 500 against `_cE.Cargo` 500 matches. The non-zero checks stop two entries that both have
        /// a 0 on that side from matching on zero alone.
        /// </summary>
        public bool ValidaConciliacionCabecera(ConciliacionBancaria _cN, ConciliacionBancaria _cE)
        {
            bool exite = _cN.Empresa.Id == _cE.Empresa.Id &&
                                   _cN.Sucursal.Id == _cE.Sucursal.Id &&
                                   _cN.Ct.Id == _cE.Ct.Id &&
                                   _cN.Serie.Id == _cE.Serie.Id &&
                                   ((_cN.Abono == _cE.Cargo && _cN.Abono != 0) ||
                                    (_cN.Cargo == _cE.Abono && _cN.Cargo != 0));
            return exite;
        }


        /// <summary>
        /// Delegates straight to the DAO; `parametros` and `valores` are paired by position.
        /// </summary>
        public IList<MovimientoTesoreria> FindAllByProperties(string[] parametros, object[] valores)
        {
            return this._DAO.FindAllByProperties(parametros, valores);
        }

        /// <summary>
        /// Returns the lowest `Id` among movements of the given policy type, company and branch
        /// whose date falls on the same calendar day as `fecha`. Using the same `yyyyMMdd` value
        /// for both ends of the `between` makes it an equality on the date part and ignores the
        /// time. `min` yields null when nothing matches, which is returned as 0.
        /// </summary>
        public int ObtenerIdPolizaDelDia(int idEmp, int idSuc, int idTipoPoliza, System.DateTime fecha)
        {
            int? id = (int?)this._DAO.FindObjectByQuery(string.Format(@"select min(mov.Id) from MovimientoTesoreria mov where convert(varchar,mov.Fecha,112) between '{0}' and '{0}' and mov.TipoPoliza.Id = {1} and mov.Empresa.Id = {2} and mov.Sucursal.Id = {3} ", fecha.ToString("yyyyMMdd"), idTipoPoliza, idEmp, idSuc), new string[] { }, new object[] { });
            return id == null ? 0 : id.Value;
        }

        /// <summary>
        /// Returns the highest existing `clave` for the company, branch and policy type within the
        /// numbering window that the type defines, or 0 when there is none. It returns the current
        /// maximum, not the next number.
        /// </summary>
        public int BuscarNumeroPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, System.DateTime fecha)
        {

            //asignar numero por poliza
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // `iniciaNumeraciones` is read from `tblTiposPolizas`; the outer `isnull` turns an
            // unknown policy type into 0.
            int iniciaNumeraciones = Convert.ToInt32(servBd.ExecuteScalar(trans, "select isnull((select top 1 iniciaNumeraciones from tblTiposPolizas where id = " + idTipoPoliza.ToString() + "),0)"));
            System.DateTime? fechaini = null;
            System.DateTime? fechafin = null;

            // 1 restricts the search to the month of fecha, 2 to its year; any other value,
            // including 0 when the type is missing, searches all dates.
            switch (iniciaNumeraciones)
            {
                case 1:
                    fechaini = new System.DateTime(fecha.Year, fecha.Month, 1);
                    // The last day comes from `DaysInMonth`, so a `fecha` in February of a leap
                    // year gives a window ending on day 29.
                    fechafin = new System.DateTime(fechaini.Value.Year, fechaini.Value.Month, System.DateTime.DaysInMonth(fechaini.Value.Year, fechaini.Value.Month));
                    break;
                case 2:
                    fechaini = new System.DateTime(fecha.Year, 1, 1);
                    fechafin = new System.DateTime(fechaini.Value.Year, 12, 31);
                    break;
            }
            string filtroFecha = "";
            // `fechafin` is set in every case that sets `fechaini`, so reading `.Value` on it here
            // cannot fail.
            if (fechaini != null)
            {
                // Numbers restart per month or per year depending on the type.
                filtroFecha = string.Format(" and CONVERT(varchar,mov.fecha,112) between '{0}' and '{1}' ", fechaini.Value.ToString("yyyyMMdd"), fechafin.Value.ToString("yyyyMMdd"));
            }

            // The `isnull(..., 0)` wrapper makes the scalar 0 rather than NULL when no movement
            // exists in the window, so `Convert.ToInt32` always receives a number.
            string Busqueda = string.Format("select isnull((select max(mov.clave) from tblMovimientosTesoreria mov with(NOLOCK) where mov.idEmpresa = {0} and mov.idSucursal = {1} and mov.idTipoPoliza = {2} {3}),0); ", idEmpresa, idSucursal, idTipoPoliza, filtroFecha);
            int claveMovimiento = Convert.ToInt32(servBd.ExecuteScalar(trans, Busqueda));
            return claveMovimiento;
        }


        /// <summary>
        /// Builds a single SQL batch that adds treasury detail rows (policy type 2, income `'I'`)
        /// for each receivable-movement detail that has a treasury account, then runs that batch
        /// once in the current transaction.
        /// </summary>
        public void GenerarMovimientoTesoreriadeMovCXC(MovimientoCXC MCXC)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoTesoreria servMT = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            IServiciosConfiguracionGlobal sConfigGlobalTeso = (ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal);
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            ConfiguracionGlobal configGlobalTeso = sConfigGlobalTeso.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosMovCXCConceptoTesoreria", MCXC.Empresa.Id, MCXC.Sucursal.Id });

            // The concept defaults to id 1. If the `DiversosMovCXCConceptoTesoreria` setting
            // exists, its `Valor` must parse as an integer clave. A clave with no matching concept
            // also falls back to 1 through the outer `isnull`.
            int idConceptoCXCTeso = 1;
            if (configGlobalTeso != null)
            {
                idConceptoCXCTeso = Convert.ToInt32(servBd.ExecuteScalar(trans, "select isnull((select isnull(id,1) from tblConceptosIngresoEgresoTesoreria where clave = " + int.Parse(configGlobalTeso.Valor) + "),1)"));
            }

            string sqlSentencia = "";
            foreach (MovimientoCXCDetalle MCXCD in MCXC.MovimientosCXCDetalles)
            {
                if (MCXCD.CuentaTesoreria != null)
                {
                    // Details without a treasury account, or with an account id of 0 or less, add
                    // nothing to the batch.
                    if (MCXCD.CuentaTesoreria.Id > 0)
                    {
                        int idMov = 0;
                        // A null `FechaAplicacion` converts to an empty string, so this branch
                        // runs only when an application date exists and differs from the
                        // movement's own `Fecha`. Otherwise the movement date is used.
                        if (!string.IsNullOrEmpty(MCXCD.FechaAplicacion.ToString()) && MCXCD.FechaAplicacion != null && MCXCD.FechaAplicacion != MCXC.Fecha)
                        {
                            // The day key is built by concatenating the integer year with the
                            // zero-padded month and day; month 3 and day 7 contribute `0307` after
                            // the year, giving `yyyyMMdd`. A result of 0 means no type-2 policy
                            // exists for that day yet.
                            idMov = servMT.ObteneridMovimientoPolizaDiaSQL(MCXCD.FechaAplicacion.Value.Year + MCXCD.FechaAplicacion.Value.Month.ToString("00") + MCXCD.FechaAplicacion.Value.Day.ToString("00"), 2, MCXC.Empresa.Id, MCXC.Sucursal.Id);
                            if (idMov == 0)
                            {
                                //generamos la serie en la tabla de tblMovimientoTesoreria
                                int iClave = servMT.ObtenerSiguenteClaveMovimientoPolizaDiaSQL(MCXCD.FechaAplicacion.Value.Year + MCXCD.FechaAplicacion.Value.Month.ToString("00") + MCXCD.FechaAplicacion.Value.Day.ToString("00"), 2, MCXC.Empresa.Id, MCXC.Sucursal.Id);
                                // The header insert declares `@idMov` and captures the new
                                // identity into it. The detail insert in the same batch can then
                                // reference the header before its id is known in C#, which is why
                                // all statements are sent together at the end.
                                sqlSentencia = " declare @idMov  int insert into tblMovimientosTesoreria(idEmpresa,idSucursal,idTipoPoliza,fecha,clave,anio,mes,hora) values(" + MCXC.Empresa.Id + "," + MCXC.Sucursal.Id + "," + 2 + ",convert(varchar,'" + MCXC.Fecha.Year + MCXC.Fecha.Month.ToString("00") + MCXC.Fecha.Day.ToString("00") + "',112)," + iClave + "," + MCXC.Fecha.Year + "," + MCXC.Fecha.Month + ",convert(varchar,'" + MCXC.Fecha.Year + MCXC.Fecha.Month.ToString("00") + MCXC.Fecha.Day.ToString("00") + "',112))  set @idMov = @@Identity ";
                            }
                        }
                        else
                        {
                            idMov = servMT.ObteneridMovimientoPolizaDiaSQL(MCXC.Fecha.Year + MCXC.Fecha.Month.ToString("00") + MCXC.Fecha.Day.ToString("00"), 2, MCXC.Empresa.Id, MCXC.Sucursal.Id);
                            if (idMov == 0)
                            {
                                //generamos la serie en la tabla de tblMovimientoTesoreria
                                int iClave = servMT.ObtenerSiguenteClaveMovimientoPolizaDiaSQL(MCXC.Fecha.Year + MCXC.Fecha.Month.ToString("00") + MCXC.Fecha.Day.ToString("00"), 2, MCXC.Empresa.Id, MCXC.Sucursal.Id);
                                sqlSentencia = " declare @idMov  int insert into tblMovimientosTesoreria(idEmpresa,idSucursal,idTipoPoliza,fecha,clave,anio,mes,hora) values(" + MCXC.Empresa.Id + "," + MCXC.Sucursal.Id + "," + 2 + ",convert(varchar,'" + MCXC.Fecha.Year + MCXC.Fecha.Month.ToString("00") + MCXC.Fecha.Day.ToString("00") + "',112)," + iClave + "," + MCXC.Fecha.Year + "," + MCXC.Fecha.Month + ",convert(varchar,'" + MCXC.Fecha.Year + MCXC.Fecha.Month.ToString("00") + MCXC.Fecha.Day.ToString("00") + "',112))  set @idMov = @@Identity ";
                            }
                        }

                        if (MCXCD.CuentaTesoreria != null)
                        {
                            // The detail points at `@idMov` when a header was created in this
                            // batch, or at the existing policy id otherwise. `importeIngreso` and
                            // `importePagar` both take the detail `Importe`. `fechaVencimiento` is
                            // today's date, and `movimientoAutomatico` is 1. `idMovimientoCXC`
                            // links the row back to the receivable movement, which is the link
                            // `EliminarMovTesoreriadeIdMovCXC` deletes by.
                            sqlSentencia = sqlSentencia + " insert into tblMovimientosTesoreriaDetalle (" +
                                                          "  idMovimientoTesoreria, idct, idConceptoIngresoEgreso, " +
                                                          "  subtotal, iva, importeIngreso, importePagar, " +
                                                          "  fechaVencimiento, movimientoAutomatico, " +
                                                          "  idCliente, referencia,idMovimientoCXC,ingresoEgreso,idMoneda,tipoCambio,idUsuario,docuNumero,orden " +
                                                          "  ) values(" + (idMov == 0 ? " @idMov" : idMov.ToString()) + "," + MCXCD.CuentaTesoreria.Id + "," + idConceptoCXCTeso + "," +
                                                          MCXCD.SubTotal + "," + MCXCD.Iva + "," + MCXCD.Importe + "," + MCXCD.Importe + ",convert(varchar,'" + System.DateTime.Now.Year + System.DateTime.Now.Month.ToString("00") + System.DateTime.Now.Day.ToString("00") + "',112),1," +
                                                          MCXCD.Cliente.Id + ",'" + ((MCXCD.Cliente == null) ? "" : "Pago Movimiento No. " + MCXCD.MovimientoCXC.Clave) + "', " + MCXC.Id + ",'I'," + (MCXCD.Moneda == null ? "null" : MCXCD.Moneda.Id.ToString()) + ","
                                                          + MCXCD.ImpMonedaExtranjera + ", " + int.Parse(sm.idUsuario) + ",0,0)";
                        }
                    }
                }
            }

            // The batch is empty when no detail qualified, and then no statement is sent.
            if (!string.IsNullOrEmpty(sqlSentencia))
            {
                servBd.ExecuteNonQuery(sqlSentencia, trans);
            }
        }

        /// <summary>
        /// Deletes the treasury detail rows tied to the given receivable-movement ids. Header rows
        /// in `tblMovimientosTesoreria` are not touched.
        /// </summary>
        public void EliminarMovTesoreriadeIdMovCXC(string idMovEliminar)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Keeps only the entries that parse as `long` after trimming, so `"1, x ,2"` becomes
            // `"1,2"`. A null input or one with no valid entry leaves the `IN` list empty, and SQL
            // Server rejects that statement.
            string idsValidos = string.Join(",", (idMovEliminar ?? "").Split(',').Select(s => s.Trim()).Where(s => { long valor; return long.TryParse(s, out valor); }).ToArray());
            servBd.ExecuteNonQuery("delete tblMovimientosTesoreriaDetalle where idMovimientoCXC in ( " + idsValidos + " )", trans);
        }
        /// <summary>
        /// Marks the rows selected in two base64-encoded JSON lists ("ours" and "theirs") as
        /// reconciled under one new reference number. It returns that number and the updated ids as
        /// `numRef&amp;oursIds&amp;theirsIds`, with ids separated by `|`. For example, reference 4
        /// with our ids 10 and 11 and their id 20 returns `4&amp;10|11&amp;20`.
        /// </summary>
        public string updateMovimientosEstadoCuentaConciliacion(string movNosotros, string movEllos, string fechaInicio, string fechaFin)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<ConciliacionBancaria> objListNosotros = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), EncryptionHelper.Base64Decode(movNosotros));
            List<ConciliacionBancaria> objListEllos = (List<ConciliacionBancaria>)JsonManager.ConvertJsonToObject(typeof(List<ConciliacionBancaria>), EncryptionHelper.Base64Decode(movEllos));

            int iNumRef = 0;
            int idEmpresa = 0;
            int idSucursal = 0;
            int idCT = 0;
            int idSerie = 0;

            string IDsActualizadosBana = "";
            string IDsActualizadosExcel = "";
            // The company, branch, account and series are taken from the first entry of "ours", or
            // of "theirs" when ours is empty. With both lists empty they stay 0.
            if (objListNosotros.Count > 0)
            {
                idEmpresa = objListNosotros[0].Empresa.Id;
                idSucursal = objListNosotros[0].Sucursal.Id;
                idCT = objListNosotros[0].Ct.Id;
                idSerie = objListNosotros[0].Serie.Id;
            }
            else if (objListEllos.Count > 0)
            {
                idEmpresa = objListEllos[0].Empresa.Id;
                idSucursal = objListEllos[0].Sucursal.Id;
                idCT = objListEllos[0].Ct.Id;
                idSerie = objListEllos[0].Serie.Id;
            }

            // The new reference is one more than the highest `numRef` whose `fechaConciliado`
            // falls in the range, so the first reconciliation in a range gets 1. The dates are
            // compared as text against the `112` (`yyyyMMdd`) conversion, so `fechaInicio` and
            // `fechaFin` must use that format. Note that `{5}` is `idSerie`.
            iNumRef = Convert.ToInt32(servBd.ExecuteScalar(trans, string.Format("select isnull(max(numRef),0) + 1 from tblConciliacionesBancarias where 1=1 and idEmpresa = {0} and idSucursal = {1} and idCT = {2} and idSerie = {5} and convert(varchar,fechaConciliado,112) between '{3}' and '{4}'; ", idEmpresa, idSucursal, idCT, EscaparComillasSql(fechaInicio), EscaparComillasSql(fechaFin), idSerie)));


            List<ConciliacionBancaria> objListFinal = new List<ConciliacionBancaria>();
            // Only entries that are selected and not already reconciled (`NumRef == 0`) are
            // updated; entries that already carry a reference are left unchanged.
            if (objListNosotros.Count > 0)
            {
                objListFinal.AddRange((from f in objListNosotros
                                       where f.Seleccionado == true && f.NumRef == 0
                                       select f).ToList<ConciliacionBancaria>());
            }
            if (objListEllos.Count > 0)
            {
                objListFinal.AddRange((from f in objListEllos
                                           where f.Seleccionado == true && f.NumRef == 0
                                           select f).ToList<ConciliacionBancaria>());
            }

            if (objListFinal.Count > 0)
            {
                string idsFinal = string.Join(",", objListFinal.Select(f => f.Id).ToArray());

                // `fechaConciliado` is set to `fechaInicio`. A later call with the same range
                // therefore counts these rows when it computes the next `numRef`.
                string sSQL = string.Format("update tblConciliacionesBancarias set conciliado = 1 , fechaConciliado = '{0}', numRef = {1},automatica=0 where id in ({2});", EscaparComillasSql(fechaInicio), iNumRef, idsFinal);

                servBd.ExecuteNonQuery(sSQL, trans);
            }

            if (objListNosotros.Count > 0)
            {
                // The id lists use the same filter as the update, so the returned ids are exactly
                // the rows marked.
                IDsActualizadosBana = string.Join("|", (from f in objListNosotros where f.Seleccionado == true && f.NumRef == 0 select f).ToList().Select(f => f.Id).ToArray());
            }
            if (objListEllos.Count > 0)
            {
                IDsActualizadosExcel = string.Join("|", (from f in objListEllos where f.Seleccionado == true && f.NumRef == 0 select f).ToList().Select(f => f.Id).ToArray());
            }

            return iNumRef.ToString() + "&" + IDsActualizadosBana + "&" + IDsActualizadosExcel;
        }

        /// <summary>
        /// Delegates to the DAO, which fills both output lists from `movs`.
        /// </summary>
        public void ProcesarVerificadorMovimiento(IList<rptMovimientosdeTesoreria> movs, out IList<MovimientoTesoreriaDetalle> mdtDto,
                                                 out IList<MovimientoTesoreriaDetalle> mdtConceptos)
        {

            _DAO.ProcesarVerificadorMovimiento(movs, out mdtDto, out mdtConceptos);

        }

        /// <summary>
        /// Writes an audit entry under the `ConciliacionesBancarias` module. The company and branch
        /// names are looked up by id, and the user id and name are read from `sm`. `sm.idUsuario`
        /// must parse as an integer.
        /// </summary>
        private void GuardarBitacora(int idEmp, int idSuc, VelleLio.Infraestructure.Core.EnumTipoMovimiento tipo, string detalle)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)ctx.GetObject("ServiciosBitacora");

            IServiciosEmpresa sEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosSucursal sSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora(idEmp,
                sEmpresa.ObtenerEmpresaPorId(idEmp).Nombre, idSuc, sSucursal.ObtenerSucursalDTOById(idSuc).Nombre,
                int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(), "ConciliacionesBancarias", tipo, detalle);
            servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
        }

        /// <summary>
        /// Returns income minus outflow for the treasury account linked to the chequera, across the
        /// company and branch's movements dated on or before `fecha` (text compared as `yyyyMMdd`).
        /// For example, 1500 in and 400 out give 1100.
        /// </summary>
        public decimal SaldoCuentaBanco(int idEmpresa, int idSucursal, int idChequera, string fecha)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            DataTable dtResultado;
            decimal saldo = 0;
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The chequera's account is resolved by a subquery on `tblChequerasTesoreria`. If that
            // subquery returns more than one row the statement fails; if it returns none, nothing
            // matches.
            string sSQL = "select Sum(importeIngreso)-sum(importeEgreso) from tblMovimientosTesoreriaDetalle as md " +
                          "inner join tblMovimientosTesoreria as m on m.id = md.idMovimientoTesoreria " +
                          "where md.idct = (select idCuentaTesoreriaNivel from tblChequerasTesoreria where id  = " + idChequera + ") " +
                          "and m.idEmpresa = " + idEmpresa + " and m.idSucursal = " + idSucursal + " " +
                          " and convert(varchar,m.fecha,112) <= '" + EscaparComillasSql(fecha) + "' ";

            dtResultado = servBd.ObtenerDataTable(trans, sSQL);
            if (dtResultado.Rows.Count > 0)
            {
                foreach (DataRow dr in dtResultado.Rows)
                {
                    // An aggregate without `GROUP BY` returns one row, and that row is NULL when
                    // no movement matches. The NULL reads as an empty string, so the balance stays
                    // 0.
                    if (!string.IsNullOrEmpty(dr[0].ToString())) saldo = decimal.Parse(dr[0].ToString());
                }
            }
            return saldo;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal; `a'b` becomes
        /// `a''b`. A null input returns null, which `string.Format` and concatenation render as an
        /// empty string.
        /// </summary>
        private static string EscaparComillasSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
