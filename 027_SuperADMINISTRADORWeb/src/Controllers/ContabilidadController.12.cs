/*
 * Serves the accounting screens with JSON from account and cost-centre statements and monthly
 * balances, and stages the parameters for a company photo printout. Most endpoints fetch their
 * services from the Spring context by name and return data serialised with JsonManager. When the
 * requested account or centre has children, the statement endpoints read SQL scripts from disk and
 * fill their @@ placeholders by text replacement. They run two queries on the transaction returned
 * for sm.currentDataBase: the first yields level codes that shape the select, where and group
 * clauses of the second. Leaf accounts and centres are handled by service calls instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using SuperADMINISTRADOR.Contabilidad;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using NHibernate.Criterion;
using Spring.Context.Support;
using Spring.Context;
using NHibernate;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using System.Security;
using Ionic.Zip;
using NHibernate.Mapping;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Validation;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Deserialises the client JSON into an ImpresionFotografia and stores it in the session,
        /// wrapped in a one-item list, together with fixed report parameters. Both keys are later
        /// read by whatever renders the print. Session.Add replaces an existing value, so each call
        /// overwrites the previous request's data.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarImpresiondeFotografiaEmpresa(string parametrosSL)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.ParametrosReporteDTO parametros = new SuperADMINISTRADOR.Core.ParametrosReporteDTO();
            ImpresionFotografia cliente = (ImpresionFotografia)JsonManager.ConvertJsonToObject(typeof(ImpresionFotografia), parametrosSL);
            List<object> Lista = new List<object>();

            Lista.Add(cliente);

            // The report values are all fixed strings; Hql, NombrePantalla and NumeroCeros are
            // empty, and flags such as TipoReporte are the text "true" or "false", not booleans.
            parametros.Titulo = "FOTOGRAFIA DE LA EMPRESA";
            parametros.TipoReporte = "true";
            parametros.Entidad = "FotografiaEmpresa";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "false";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.Reporte = "FOTOGRAFIA DE LA EMPRESA";

            // When the conversion yields null, only the parameters are stored. ImpresionListObject
            // keeps whatever an earlier request left in it, and the client is told success:false.
            if (cliente != null)
            {
                Session.Add("ImpresionListObject", Lista);
                Session.Add("ImpresionParametros", parametros);
                return new JsonDataResult("{success:true}");
            }
            else
            {
                Session.Add("ImpresionParametros", parametros);
                return new JsonDataResult("{success:false}");
            }
        }


        /// <summary>
        /// Returns the service's detail lines for one account and month. mes is passed in two
        /// consecutive argument positions of the service call.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCapturaPolizaDetalleMes(int idEmpresa, int idSucursal, int anio, int mes, int idCuentaContable)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicios = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerCapturaPolizaDetalleMes(idEmpresa, idSucursal, anio, mes, mes, idCuentaContable)));
        }


        /// <summary>
        /// Builds the movements of one month for an account. A leaf account (no children) gets its
        /// captured detail lines from the service. A parent account gets totals produced by two SQL
        /// scripts.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosMesEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mes, int idCuentaContable)
        {

            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicios = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");
            var serviciosS = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosC = (IServiciosCuentaContable)_contextoSpring.GetObject("ServiciosCuentaContable");
            var serviciosBaseDatos = (IServiciosBaseDatos)_contextoSpring.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var resultado = new List<EstadoCuentaContableMovimiento>();
            int totalCuentas = 0;

            // The child count decides the branch: 0 means leaf, and any other value takes the
            // script path.
            totalCuentas = serviciosC.ObtenerNumeroHijos(idCuentaContable);

            if (totalCuentas == 0)
            {
                resultado = servicios.ObtenerCapturaPolizaDetalleMesEstadoCuenta(idEmpresa, idSucursal, anio, mes, mes, idCuentaContable);
                // Fecha.Value needs every row to carry a date, because a null one throws. Ties are
                // broken by policy type, then policy key, then line order.
                resultado = resultado.OrderBy(f => f.Fecha.Value).ThenBy(f => f.PolizaTipo).ThenBy(f => f.PolizaClave).ThenBy(f => f.Orden).ToList();
            }
            else
            {
                // EstadoCuenta.sql is loaded from the Scripts\Contabilidad folder under the
                // application base directory. A missing file makes the read fail before any query
                // runs.
                string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\EstadoCuenta.sql";
                string consulta = Tools.LeerArchivo(rutaArchivo);
                var select = "";
                var where = "";
                var group = "";
                bool valorCero = false;


                // valor stays 0 when the revision query returns no rows. It is later substituted
                // for @@Nat.
                var valor = 0;
                // @@Script is set to "1" and @@MaxMes to "12" for this first pass. @@Where is
                // still empty here, because where is only filled after this query runs.
                var consultaRevision = consulta.Replace("@@Script", "1")
                    .Replace("@@Anio", anio.ToString())
                    .Replace("@@IdEmpresa", idEmpresa.ToString())
                    .Replace("@@IdSucursal", idSucursal.ToString())
                    .Replace("@@IdCuenta", idCuentaContable.ToString())
                    .Replace("@@Where", where)
                    .Replace("@@MaxMes", "12");

                var dt = serviciosBaseDatos.ObtenerDataTable(transaction, consultaRevision);
                if (dt.Rows.Count > 0)
                {
                    // Only the first row is read. Columns 0 to 8 hold one code per account level,
                    // and column 9 becomes valor.
                    var dr = dt.Rows[0];
                    // Builds the clauses from the level codes. Example: codes 3,5,0,0,0,0,0,0,0
                    // give select ",cc.cuentaNivel1,cc.cuentaNivel2,cc.cuentaNivel3" followed by
                    // ",0" six times, group ",cc.cuentaNivel1,cc.cuentaNivel2,cc.cuentaNivel3",
                    // and where "and cc.cuentaNivel1 = 3 and cc.cuentaNivel2 = 5 ". The select
                    // therefore always has nine columns.
                    for (int i = 0; i < 9; i++)
                    {
                        if (Convert.ToInt32(dr[i]) > 0)
                        {
                            // string.Format only uses {0}, so dr[i] does not appear in the select
                            // text. group is reset to the whole select so far each time a positive
                            // level is found.
                            select += string.Format(",cc.cuentaNivel{0}", i + 1, dr[i]);
                            group = select;
                            where += string.Format("and cc.cuentaNivel{0} = {1} ", i + 1, dr[i]);
                        }
                        else
                        {
                            // The first zero level still adds its column to select and group, so
                            // results break down one level below the account. Every later zero
                            // adds a constant 0 to select only, once valorCero has been set.
                            select += !valorCero ? string.Format(",cc.cuentaNivel{0}", i + 1, dr[i]) : ",0";
                            group += !valorCero ? string.Format(",cc.cuentaNivel{0}", i + 1, dr[i]) : "";
                            valorCero = true;
                        }
                    }
                    // Convert.ToInt16 throws if column 9 is null or does not fit in a short.
                    valor = Convert.ToInt16(dr[9]);
                }

                // The second script takes the clauses built above. If the first query returned no
                // rows, select, where and group are substituted as empty strings and @@Nat as 0.
                rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\EstadoCuenta2.sql";
                consulta = Tools.LeerArchivo(rutaArchivo);

                var consulta2 = consulta.Replace("@@IdEmpresa", idEmpresa.ToString())
                    .Replace("@@IdSucursal", idSucursal.ToString())
                    .Replace("@@Anio", anio.ToString())
                    .Replace("@@Mes", mes.ToString())
                    .Replace("@@Nat", valor.ToString())
                    .Replace("@@Select", select)
                    .Replace("@@Where", where)
                    .Replace("@@Group", group);

                dt = serviciosBaseDatos.ObtenerDataTable(transaction, consulta2);

                // Maps the columns by position: 0 account id, 1 policy, 2 concept, 3 to 6 previous
                // balance, debit, credit and current balance. The decimals are parsed from the
                // text of each cell, so a null cell yields an empty string and fails conversion.
                foreach (DataRow r in dt.Rows)
                {
                    resultado.Add(new EstadoCuentaContableMovimiento
                    {
                        IdCuentaContable = Convert.ToInt32(r[0]),
                        Poliza = r[1].ToString(),
                        Concepto = r[2].ToString(),
                        SaldoAnterior = Convert.ToDecimal(r[3].ToString()),
                        Debe = Convert.ToDecimal(r[4].ToString()),
                        Haber = Convert.ToDecimal(r[5].ToString()),
                        SaldoActual = Convert.ToDecimal(r[6].ToString()),
                    });
                }
                
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        /// <summary>
        /// Returns rows from EstadoCuenta3.sql only for leaf accounts. When the account has
        /// children, the response is an empty list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCentrosCostosEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mes, int idCuentaContable)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicios = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");
            var serviciosS = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosC = (IServiciosCuentaContable)_contextoSpring.GetObject("ServiciosCuentaContable");
            var serviciosBaseDatos = (IServiciosBaseDatos)_contextoSpring.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var resultado = new List<EstadoCuentaContableMovimiento>();
            int totalCuentas = 0;

            totalCuentas = serviciosC.ObtenerNumeroHijos(idCuentaContable);

            if (totalCuentas == 0)
            {
                string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\EstadoCuenta3.sql";
                string consulta = Tools.LeerArchivo(rutaArchivo);
                // Year, company, branch, account and month are inserted as plain text in place of
                // their placeholders before the query runs.
                var consulta2 =
                    consulta.Replace("@@Anio", anio.ToString())
                        .Replace("@@IdEmpresa", idEmpresa.ToString())
                        .Replace("@@IdSucursal", idSucursal.ToString())
                        .Replace("@@IdCuenta", idCuentaContable.ToString())
                        .Replace("@@Mes", mes.ToString());

                var dt = serviciosBaseDatos.ObtenerDataTable(transaction, consulta2);

                // Uses the same column positions as the account statement's aggregated rows: id,
                // policy, concept, previous balance, debit, credit, current balance.
                foreach (DataRow r in dt.Rows)
                {
                    resultado.Add(new EstadoCuentaContableMovimiento
                    {
                        IdCuentaContable = Convert.ToInt32(r[0]),
                        Poliza = r[1].ToString(),
                        Concepto = r[2].ToString(),
                        SaldoAnterior = Convert.ToDecimal(r[3].ToString()),
                        Debe = Convert.ToDecimal(r[4].ToString()),
                        Haber = Convert.ToDecimal(r[5].ToString()),
                        SaldoActual = Convert.ToDecimal(r[6].ToString()),
                    });
                }
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        /// <summary>
        /// Lists the outstanding balances of the payables portfolio linked to a leaf account, up to
        /// the last day of the requested month. Parent accounts get an empty list.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCarteraEstadoCuenta(int idEmpresa, int idSucursal, int anio, int mes, int idCuentaContable)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicios = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");
            var serviciosS = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosC = (IServiciosCuentaContable)_contextoSpring.GetObject("ServiciosCuentaContable");
            var serviciosBaseDatos = (IServiciosBaseDatos)_contextoSpring.GetObject("ServiciosBaseDatos");
            var serviciosCartera = (IServiciosCarteraContabilidadCXPSaldo)_contextoSpring.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var resultado = new List<EstadoCuentaContableMovimiento>();
            int totalCuentas = 0;

            totalCuentas = serviciosC.ObtenerNumeroHijos(idCuentaContable);

            if (totalCuentas == 0)
            {
                // The format uses {0} and {2}, so the filter names the company and the account,
                // and the branch argument is not used here.
                var where = string.Format(" and cxp.idEmpresa={0} and cpd.idCuentaContable={2}", idEmpresa, idSucursal, idCuentaContable);
                // A branch filter is added only for positive ids. With 0, the query is limited by
                // company alone and ObtenerSaldos receives true as its second argument.
                if (idSucursal > 0)
                {
                    where += " and cxp.idSucursal=" + idSucursal.ToString() + " ";
                }
                // DaysInMonth finds the month's last day. For example, anio 2024 and mes 2 give
                // 29, and the cut-off text becomes "20240229". A mes outside 1 to 12 throws before
                // any query runs.
                var fechaFinal = new DateTime(anio, mes, DateTime.DaysInMonth(anio , mes));
                where += " and CONVERT(varchar, cxp.fecha,112)<='" + fechaFinal.ToString("yyyyMMdd") + "' ";
                var resultadoCartera = serviciosCartera.ObtenerSaldos(where,idSucursal == 0);
                foreach (var  r in resultadoCartera)
                {
                    // Maps each portfolio item: the policy date goes into Fecha, the invoice into
                    // Concepto, and the item's own date into Vencimiento. The balance fields used
                    // by the other statements are left unset.
                    resultado.Add(new EstadoCuentaContableMovimiento
                    {
                        Poliza = r.Poliza,
                        Fecha = r.PolizaFecha,
                        Concepto = r.Factura,
                        Vencimiento = r.Fecha,
                        Saldo = r.Saldo,
                        
                    });
                }
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientosMesEstadoCentro(int idEmpresa, int idSucursal, int anio, int mes, int idCentroCosto)
        {

            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicios = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");
            var serviciosS = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosC = (IServiciosCentroCosto)_contextoSpring.GetObject("ServiciosCentroCosto");
            var serviciosBaseDatos = (IServiciosBaseDatos)_contextoSpring.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var resultado = new List<EstadoCentroCostoMovimiento>();
            int totalCuentas = 0;

            totalCuentas = serviciosC.ObtenerNumeroHijos(idCentroCosto);

            if (totalCuentas == 0)
            {
                resultado = servicios.ObtenerCapturaPolizaDetalleMesEstadoCentro(idEmpresa, idSucursal, anio, mes, mes, idCentroCosto);
                // As with accounts, sorting by Fecha.Value requires a date on every row.
                resultado = resultado.OrderBy(f => f.Fecha.Value).ThenBy(f => f.PolizaTipo).ThenBy(f => f.PolizaClave).ThenBy(f => f.Orden).ToList();
            }
            else
            {
                string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\EstadoCentro.sql";
                string consulta = Tools.LeerArchivo(rutaArchivo);
                var select = "";
                var where = "";
                var group = "";
                bool valorCero = false;

                var consultaRevision = consulta.Replace("@@Script", "1")
                    .Replace("@@Anio", anio.ToString())
                    .Replace("@@IdEmpresa", idEmpresa.ToString())
                    .Replace("@@IdSucursal", idSucursal.ToString())
                    .Replace("@@IdCentro", idCentroCosto.ToString())
                    .Replace("@@Where", where)
                    .Replace("@@MaxMes", "12");

                var dt = serviciosBaseDatos.ObtenerDataTable(transaction, consultaRevision);
                if (dt.Rows.Count > 0)
                {
                    var dr = dt.Rows[0];
                    // Uses the same level logic as the account version. Positive codes extend
                    // select, group and where; the first zero adds one more grouped level; later
                    // zeros add ",0" to select only.
                    for (int i = 0; i < 9; i++)
                    {
                        if (Convert.ToInt32(dr[i]) > 0)
                        {
                            select += string.Format(",cc.centroNivel{0}", i + 1, dr[i]);
                            group = select;
                            where += string.Format("and cc.centroNivel{0} = {1} ", i + 1, dr[i]);
                        }
                        else
                        {
                            select += !valorCero ? string.Format(",cc.centroNivel{0}", i + 1, dr[i]) : ",0";
                            group += !valorCero ? string.Format(",cc.centroNivel{0}", i + 1, dr[i]) : "";
                            valorCero = true;
                        }
                    }
                }

                rutaArchivo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\EstadoCentro2.sql";
                consulta = Tools.LeerArchivo(rutaArchivo);

                var consulta2 = consulta.Replace("@@IdEmpresa", idEmpresa.ToString())
                    .Replace("@@IdSucursal", idSucursal.ToString())
                    .Replace("@@Anio", anio.ToString())
                    .Replace("@@Mes", mes.ToString())
                    .Replace("@@Select", select)
                    .Replace("@@Where", where)
                    .Replace("@@Group", group);

                dt = serviciosBaseDatos.ObtenerDataTable(transaction, consulta2);

                // Columns 3 to 8 hold previous debit and credit balances, period debit and credit,
                // and current debit and credit balances, in that order.
                foreach (DataRow r in dt.Rows)
                {
                    resultado.Add(new EstadoCentroCostoMovimiento
                    {
                        IdCentroCosto = Convert.ToInt32(r[0]),
                        Poliza = r[1].ToString(),
                        Concepto = r[2].ToString(),
                        SaldoAnteriorDeudor = Convert.ToDecimal(r[3].ToString()),
                        SaldoAnteriorAcreedor = Convert.ToDecimal(r[4].ToString()),
                        Debe = Convert.ToDecimal(r[5].ToString()),
                        Haber = Convert.ToDecimal(r[6].ToString()),
                        SaldoActualDeudor = Convert.ToDecimal(r[7].ToString()),
                        SaldoActualAcreedor = Convert.ToDecimal(r[8].ToString()),
                        
                    });
                }
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado));
        }

        /// <summary>
        /// The parameters arrive as Base64 text holding JSON. They are decoded, deserialised into
        /// rptEstadoCuentaContableUI and passed to the service. The response is success:true
        /// whenever the service call returns without throwing, and the service's output is not sent
        /// back here.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerEstadoCuentaContable(string objParametros)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicio = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosP = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");

            rptEstadoCuentaContableUI parametros = (rptEstadoCuentaContableUI)JsonManager.ConvertJsonToObject(typeof(rptEstadoCuentaContableUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros));
            serviciosP.ObtenerEstadoCuentaContable(parametros);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Uses the same decoding and the same rptEstadoCuentaContableUI type as the account
        /// version, but calls the cost-centre service method.
        /// </summary>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerEstadoCentroCosto(string objParametros)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicio = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosP = (IServiciosCapturaPoliza)_contextoSpring.GetObject("ServiciosCapturaPoliza");

            rptEstadoCuentaContableUI parametros = (rptEstadoCuentaContableUI)JsonManager.ConvertJsonToObject(typeof(rptEstadoCuentaContableUI), VelleLio.Base.Security.EncryptionHelper.Base64Decode(objParametros));
            serviciosP.ObtenerEstadoCentroCosto(parametros);
           
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Sums the debit (D00 to D13) and credit (H00 to H13) buckets of every balance record for
        /// the requested year and the year before. When nothing matches, the response is a freshly
        /// constructed SaldoMensualCapturaPoliza.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoMensualCuentaContable(int idEmpresa, int idSucursal, int Anio, int idCuentaContable)
        {
            IApplicationContext _contextoSpring = ContextRegistry.GetContext();
            var servicio = (IServiciosSaldoMensualCapturaPoliza)_contextoSpring.GetObject("ServiciosSaldoMensualCapturaPoliza");

            SaldoMensualCapturaPoliza salMensual = new SaldoMensualCapturaPoliza();   
            // The last argument passed to the service is a fixed 0.
            List<SaldoMensualCapturaPoliza> lstSaldoMensual = servicio.ObtenerListaSaldosCuentaContable(idEmpresa, idSucursal, Anio, idCuentaContable, 0);

            // Records from any other year the service returns are dropped before summing.
            lstSaldoMensual = lstSaldoMensual.Where(f => f.Anio == Anio || f.Anio == Anio - 1).ToList();

            if (lstSaldoMensual.Count > 0)
            {
                // The first record becomes the accumulator, and each later record's buckets are
                // added to it.
                salMensual = lstSaldoMensual[0];

                if (lstSaldoMensual.Count > 1)
                {
                    for (int i = 1; i < lstSaldoMensual.Count; i++)
                    {
                        // Each of the fourteen debit buckets is added by position. For example,
                        // D01 values of 100 and 50 in two records give D01 = 150.
                        salMensual.D00 += lstSaldoMensual[i].D00;
                        salMensual.D01 += lstSaldoMensual[i].D01;
                        salMensual.D02 += lstSaldoMensual[i].D02;
                        salMensual.D03 += lstSaldoMensual[i].D03;
                        salMensual.D04 += lstSaldoMensual[i].D04;
                        salMensual.D05 += lstSaldoMensual[i].D05;
                        salMensual.D06 += lstSaldoMensual[i].D06;
                        salMensual.D07 += lstSaldoMensual[i].D07;
                        salMensual.D08 += lstSaldoMensual[i].D08;
                        salMensual.D09 += lstSaldoMensual[i].D09;
                        salMensual.D10 += lstSaldoMensual[i].D10;
                        salMensual.D11 += lstSaldoMensual[i].D11;
                        salMensual.D12 += lstSaldoMensual[i].D12;
                        salMensual.D13 += lstSaldoMensual[i].D13;

                        // The fourteen credit buckets are summed the same way as the debits.
                        salMensual.H00 += lstSaldoMensual[i].H00;
                        salMensual.H01 += lstSaldoMensual[i].H01;
                        salMensual.H02 += lstSaldoMensual[i].H02;
                        salMensual.H03 += lstSaldoMensual[i].H03;
                        salMensual.H04 += lstSaldoMensual[i].H04;
                        salMensual.H05 += lstSaldoMensual[i].H05;
                        salMensual.H06 += lstSaldoMensual[i].H06;
                        salMensual.H07 += lstSaldoMensual[i].H07;
                        salMensual.H08 += lstSaldoMensual[i].H08;
                        salMensual.H09 += lstSaldoMensual[i].H09;
                        salMensual.H10 += lstSaldoMensual[i].H10;
                        salMensual.H11 += lstSaldoMensual[i].H11;
                        salMensual.H12 += lstSaldoMensual[i].H12;
                        salMensual.H13 += lstSaldoMensual[i].H13;
                    }
                }

            }
            // Serialises the accumulated record, so the response has one object and not a list.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(salMensual));
        }
    }
}
