/*
 * Builds the accounting reports and rubro settings that the client asks for through JSON actions.
 * The cash-flow action fills two SQL script templates with filter fragments and runs them in the
 * current transaction. It turns each result row into a report line through
 * ObtenerDetalleFlujoEfectivo, then adds section headers, totals, the running bank balance and, in
 * detailed mode, per-account summary lines. It stores the finished rows in session under
 * "ImpresionParametros" and replies only with success. The other actions run the payables aging
 * report for the requested content type, return the income-statement and balance rubro settings,
 * and save a rubro, subrubro or subsubrubro.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.Web.Models;
using log4net;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Accion para generar el reporte de Flujo de Efectivo
        /// </summary>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFlujoEfectivo(string objParametros)
        {
            // Each service is looked up by name in the Spring context on every call and cast to
            // its interface.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IServiciosCuentaContable servicioCuentaContable = (IServiciosCuentaContable)context.GetObject("ServiciosCuentaContable");

            // Every query below runs in the transaction of the current database, so it sees the
            // same data as the rest of the request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The parameters arrive as Base64 text that decodes to JSON, which is then
            // deserialized into rptFlujoEfectivoUI.
            rptFlujoEfectivoUI rptUi = (rptFlujoEfectivoUI)JsonManager.ConvertJsonToObject(typeof(rptFlujoEfectivoUI), EncryptionHelper.Base64Decode(objParametros));
            List<FlujoEfectivoReporte> flujoEfectivos = new List<FlujoEfectivoReporte>();
            decimal saldoInicial = 0;

            List<FlujoEfectivoReporte> flujoEfectivosDetalles = new List<FlujoEfectivoReporte>();

            // condicionExtra feeds @@Where in both scripts, while condicionExtraOrigenAplicacion
            // feeds only @@2Where in the auxiliary script. Each fragment is empty or a chain of "
            // and ..." clauses, so it has to follow an existing condition in the script.
            string condicionExtra = "";
            string condicionExtraOrigenAplicacion = "";

            // Filtros para obtener la cuenta de efectivo
            if (!string.IsNullOrEmpty(rptUi.Empresa))
            {
                // Only the company filter has been added when the accounts are loaded next.
                condicionExtra = condicionExtra + " and " + FiltroQuery("emp.clave", rptUi.Empresa);
            }

            // This call comes before the branch and level filters are appended, so the account
            // list is narrowed by company alone.
            List<CuentaContable> cuentasEfectivo = servicioCuentaContable.ObtenerCuentasContables_SQL(0, condicionExtra);


            // Filtros para obtener montos y poliza
            if (!string.IsNullOrEmpty(rptUi.Sucursal))
            {
                // From here on condicionExtra also carries the branch and account-level filters,
                // and both scripts receive them.
                condicionExtra = condicionExtra + " and " + FiltroQuery("suc.clave", rptUi.Sucursal);
            }

            if (!string.IsNullOrEmpty(rptUi.CuentaNivel1))
            {
                condicionExtra = condicionExtra + " and " + FiltroQuery("cc.cuentaNivel1", rptUi.CuentaNivel1);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivel2))
            {
                condicionExtra = condicionExtra + " and " + FiltroQuery("cc.cuentaNivel2", rptUi.CuentaNivel2);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivel3))
            {
                condicionExtra = condicionExtra + " and " + FiltroQuery("cc.cuentaNivel3", rptUi.CuentaNivel3);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivel4))
            {
                condicionExtra = condicionExtra + " and " + FiltroQuery("cc.cuentaNivel4", rptUi.CuentaNivel4);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivel5))
            {
                condicionExtra = condicionExtra + " and " + FiltroQuery("cc.cuentaNivel5", rptUi.CuentaNivel5);
            }

            // Filtros para obtener nivel de cuenta contable de Origen y Aplicacion
            if (!string.IsNullOrEmpty(rptUi.CuentaNivelOD1))
            {
                // The OD level filters go only to the auxiliary query's @@2Where, so they never
                // affect the opening balance query.
                condicionExtraOrigenAplicacion = condicionExtraOrigenAplicacion + " and " + FiltroQuery("cc.cuentaNivel1", rptUi.CuentaNivelOD1);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivelOD2))
            {
                condicionExtraOrigenAplicacion = condicionExtraOrigenAplicacion + " and " + FiltroQuery("cc.cuentaNivel2", rptUi.CuentaNivelOD2);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivelOD3))
            {
                condicionExtraOrigenAplicacion = condicionExtraOrigenAplicacion + " and " + FiltroQuery("cc.cuentaNivel3", rptUi.CuentaNivelOD3);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivelOD4))
            {
                condicionExtraOrigenAplicacion = condicionExtraOrigenAplicacion + " and " + FiltroQuery("cc.cuentaNivel4", rptUi.CuentaNivelOD4);
            }
            if (!string.IsNullOrEmpty(rptUi.CuentaNivelOD5))
            {
                condicionExtraOrigenAplicacion = condicionExtraOrigenAplicacion + " and " + FiltroQuery("cc.cuentaNivel5", rptUi.CuentaNivelOD5);
            }

            if (!string.IsNullOrEmpty(rptUi.FiltroConcepto))
            {
                // Single quotes in the concept are doubled so the text stays inside the LIKE
                // literal. For example, O'Brien becomes O''Brien and yields like '%O''Brien%'.
                condicionExtraOrigenAplicacion = condicionExtraOrigenAplicacion + " and cpd.concepto like '%" + rptUi.FiltroConcepto.Replace("'", "''") + "%'";
            }

            // Column list for @@Select: company id followed by nine account levels.
            // ObtenerDetalleFlujoEfectivo reads these by position (0 to 9) and then the amount at
            // index 10, so this order has to match the script's output.
            string selectOrigenAplicacion = "cc.idEmpresa,cc.cuentaNivel1,cc.cuentaNivel2,cc.cuentaNivel3,cc.cuentaNivel4,cc.cuentaNivel5,cc.cuentaNivel6,cc.cuentaNivel7,cc.cuentaNivel8,cc.cuentaNivel9";
            // Both script files are read from the Scripts folder under the application's base
            // directory.
            string scriptFlujoAux = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\FlujoEfectivo\FlujoAuxiliar.sql";
            string scriptSaldoAnterior = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Contabilidad\FlujoEfectivo\FlujoSaldoAnterior.sql";

            string scriptSql = Tools.LeerArchivo(scriptFlujoAux);

            // FechaInicio and FechaFin fill the month placeholders @@Mes1 and @@Mes2. @@TipoOrigen
            // is left in place here so the same text can be run twice below.
            string qFlujoAux = scriptSql.Replace("@@Select", selectOrigenAplicacion).Replace("@@Where", condicionExtra).Replace("@@2Where", condicionExtraOrigenAplicacion)
                .Replace("@@Anio", rptUi.Anio.ToString()).Replace("@@Mes1", rptUi.FechaInicio.ToString()).Replace("@@Mes2", rptUi.FechaFin.ToString());

            scriptSql = Tools.LeerArchivo(scriptSaldoAnterior);
            // The opening balance takes the month before the start. For example, FechaInicio 3
            // puts "2" into @@Mes1, and FechaInicio 1 puts "0".
            string qSaldoAnterior = scriptSql.Replace("@@Where", condicionExtra)
                .Replace("@@Anio", rptUi.Anio.ToString()).Replace("@@Mes1", (rptUi.FechaInicio - 1).ToString());

            // The same query runs with @@TipoOrigen 1 for origin rows and 2 for application rows.
            DataTable dtFlujosOrigen = servicioBaseDatos.ObtenerDataTable(transaction, qFlujoAux.Replace("@@TipoOrigen", "1"));
            DataTable dtFlujosAplicacion = servicioBaseDatos.ObtenerDataTable(transaction, qFlujoAux.Replace("@@TipoOrigen", "2"));

            // The scalar becomes the running balance. Origin totals are added to it and
            // application totals subtracted from it further down.
            saldoInicial = Convert.ToDecimal(servicioBaseDatos.ExecuteScalar(transaction, qSaldoAnterior));

            // The Ordenado values 1 to 8 mark the report sections. In detailed mode the final sort
            // uses them to keep the sections in order.
            flujoEfectivos.Add(new FlujoEfectivoReporte
            {
                Concepto = "SALDO INICIAL EN BANCOS",
                Importe = saldoInicial,
                Ordenado = 1
            });

            // Origen de los cheques
            flujoEfectivos.Add(new FlujoEfectivoReporte { Concepto = "ORIGEN DE DEPOSITOS Y CARGOS", LineaConcepto = true, Ordenado = 2 });
            // In summary mode (Contenido 1), flujoFalso collects adjacent rows that share a
            // CuentaContableId. For example, rows A 100, A 50, B 20 give A 150 and B 20. Rows for
            // the same account that are not adjacent stay as separate lines.
            FlujoEfectivoReporte flujoFalso = null;
            foreach (DataRow dr in dtFlujosOrigen.Rows)
            {
                // This returns null when no account of the computed level is found.
                FlujoEfectivoReporte flujoEfectivo = ObtenerDetalleFlujoEfectivo(dr, rptUi, cuentasEfectivo, 3);
                if (rptUi.Contenido == 1)
                {
                    if (flujoFalso == null)
                    {
                        flujoFalso = flujoEfectivo;
                    }
                    else if (flujoFalso.CuentaContableId != flujoEfectivo.CuentaContableId)
                    {
                        flujoEfectivosDetalles.Add(flujoFalso);
                        flujoFalso = flujoEfectivo;
                    }
                    else
                    {
                        flujoFalso.Importe += flujoEfectivo.Importe;
                        flujoFalso.SumaTotales += flujoEfectivo.SumaTotales;
                    }
                }
                else
                {
                    // In the non-summary path, rows that found no account are left out.
                    if (flujoEfectivo != null)
                    {
                        flujoEfectivosDetalles.Add(flujoEfectivo);
                    }
                }
            }

            // The last accumulated account is still pending after the loop, so it is added here.
            if (rptUi.Contenido == 1)
            {
                if (flujoFalso != null)
                {
                    flujoEfectivosDetalles.Add(flujoFalso);
                }
            }
            
            // If the section has no lines, no TOTAL ORIGEN line is written and the balance stays
            // unchanged.
            if (flujoEfectivosDetalles.Count > 0)
            {
                flujoEfectivos.AddRange(flujoEfectivosDetalles);
                // The total sums SumaTotales. In summary mode SumaTotales and Importe are
                // accumulated together, so they hold the same value.
                var totalOrigen = flujoEfectivosDetalles.Select(f => f.SumaTotales).Sum();
                saldoInicial = saldoInicial + totalOrigen;

                flujoEfectivos.Add(new FlujoEfectivoReporte
                {
                    Concepto = "TOTAL ORIGEN",
                    Importe = totalOrigen,
                    Ordenado = 4
                });
            }

            // The list and the accumulator are reset so no origin data carries into the
            // application section.
            flujoEfectivosDetalles = new List<FlujoEfectivoReporte>();
            flujoFalso = null;

            flujoEfectivos.Add(new FlujoEfectivoReporte { Concepto = "APLICACIÓN DE CHEQUES Y ABONO", LineaConcepto = true, Ordenado = 5 });
            // Same merge logic as the origin loop, but the rows get Ordenado 6 so they sort inside
            // the application section.
            foreach (DataRow dr in dtFlujosAplicacion.Rows)
            {
                FlujoEfectivoReporte flujoEfectivo = ObtenerDetalleFlujoEfectivo(dr, rptUi, cuentasEfectivo, 6);
                if (rptUi.Contenido == 1)
                {
                    if (flujoFalso == null)
                    {
                        flujoFalso = flujoEfectivo;
                    }
                    else if (flujoFalso.CuentaContableId != flujoEfectivo.CuentaContableId)
                    {
                        flujoEfectivosDetalles.Add(flujoFalso);
                        flujoFalso = flujoEfectivo;
                    }
                    else
                    {
                        flujoFalso.Importe += flujoEfectivo.Importe;
                        flujoFalso.SumaTotales += flujoEfectivo.SumaTotales;
                    }
                }
                else
                {
                    if (flujoEfectivo != null)
                    {
                        flujoEfectivosDetalles.Add(flujoEfectivo);
                    }
                }
            }

            if (rptUi.Contenido == 1)
            {
                if (flujoFalso != null)
                {
                    flujoEfectivosDetalles.Add(flujoFalso);
                }
            }

            if (flujoEfectivosDetalles.Count > 0)
            {
                flujoEfectivos.AddRange(flujoEfectivosDetalles);
                var totalOrigen = flujoEfectivosDetalles.Select(f => f.SumaTotales).Sum();
                // Application amounts lower the balance. For example, opening 1000 plus origin 300
                // minus application 200 gives a final balance of 1100.
                saldoInicial = saldoInicial - totalOrigen;

                flujoEfectivos.Add(new FlujoEfectivoReporte
                {
                    Concepto = "TOTAL APLICACIÓN",
                    Importe = totalOrigen,
                    Ordenado = 7
                });
            }

            // At this point saldoInicial holds the running balance after both sections.
            flujoEfectivos.Add(new FlujoEfectivoReporte
            {
                Concepto = "SALDO FINAL EN BANCOS",
                Importe = saldoInicial,
                Ordenado = 8
            });

            //Si es contenido desglosado se generan los resumenes por cuenta contable
            if (rptUi.Contenido == 2)
            {
                // numeroNivel is taken from the first detail line and then used for every summary
                // lookup.
                int numeroNivel = 0;
                string cuentaContable = "";

                //Se recorren todos los detalles para obtener los totales por cuenta contable
                flujoEfectivosDetalles = new List<FlujoEfectivoReporte>();
                foreach (FlujoEfectivoReporte rpt in flujoEfectivos)
                {
                    if (!string.IsNullOrEmpty(rpt.CuentaContable))
                    {
                        if (numeroNivel == 0)
                        {
                            numeroNivel = rpt.NumeroNivel;
                        }

                        if (string.IsNullOrEmpty(cuentaContable))
                        {
                            cuentaContable = rpt.CuentaContable;
                        }

                        // When the account differs from the previous line's, the new line's
                        // account is looked up at numeroNivel by its LineaImpresion.
                        if (cuentaContable != rpt.CuentaContable)
                        {
                            //Se recorren los detalles del reporte para generar las cuentas faltantes
                            //Se validan que existan cuentas de la cuenta contable a buscar para insertar los registros
                            //Las cuentas que se insertan son las que se tienen del nivel en el que se estan agrupando
                            if (cuentasEfectivo.Where(c => c.NumeroNivel == numeroNivel && c.LineaImpresion.Equals(rpt.CuentaContable)).Count() > 0)
                            {
                                CuentaContable cuentaEncontrada = cuentasEfectivo.Where(c => c.NumeroNivel == numeroNivel && c.LineaImpresion.Equals(rpt.CuentaContable)).ToList()[0];
                                // A summary is added only when more than one line has that account
                                // id. Its total adds Importe over every line in the whole report
                                // with that id.
                                if (flujoEfectivos.Where(f => f.CuentaContableId == cuentaEncontrada.Id).Count() > 1)
                                {
                                    decimal total = flujoEfectivos.Where(f => f.CuentaContableId == cuentaEncontrada.Id).Select(f => f.Importe).Sum();
                                    // The empty CuentaContable, Poliza "*" and SumaTotales 0 mark
                                    // this as a summary line. Sharing Ordenado and
                                    // CuentaContableOrder with the detail lines makes the sort
                                    // place it beside them.
                                    flujoEfectivosDetalles.Add(new FlujoEfectivoReporte()
                                    {
                                        EmpresaId = rpt.EmpresaId,
                                        CuentaContableId = cuentaEncontrada.Id,
                                        CuentaContableOrder = cuentaEncontrada.LineaImpresion,
                                        CuentaContable = "",
                                        CuentaContableNombre = cuentaEncontrada.Nombre,
                                        Concepto = cuentaEncontrada.Nombre,
                                        Importe = total,
                                        SumaTotales = 0,
                                        NumeroNivel = cuentaEncontrada.NumeroNivel,
                                        Ordenado = rpt.Ordenado,
                                        Poliza = "*"
                                    });
                                }

                            }
                        }
                    }
                    // The current line's account becomes the comparison value for the next line.
                    cuentaContable = rpt.CuentaContable;
                }

                //Se insertan los resumenes faltantes aparte
                if (flujoEfectivosDetalles.Count > 0)
                {
                    // Summaries are added only after the loop, because adding to flujoEfectivos
                    // while it is being enumerated would throw InvalidOperationException. The
                    // string-based sort that follows then puts each summary in its place.
                    flujoEfectivos.AddRange(flujoEfectivosDetalles);
                }

                //Finalmente se ordenan los registros
                flujoEfectivos = flujoEfectivos.OrderBy("Ordenado asc, CuentaContableOrder asc").ToList();

            }

            // Nothing is rendered here. The rows and print settings are only stored in session for
            // a later print request.
            ParametrosReporteDTO param = new ParametrosReporteDTO();
            param.Titulo = rptUi.NombreReporte;
            param.TipoReporte = "true";
            param.Entidad = "rptFlujoEfectivo";
            param.Hql = "";
            param.OcultarEncabezados = false;
            param.IsTotalesDetalles = "1";
            param.NombrePantalla = "";
            param.NumeroCeros = "";
            // The decoded filter object is serialized back to JSON and kept with the report as its
            // selection.
            param.Seleccion = JsonManager.ConvertObjectToJSON(rptUi);
            param.Rango = "";
            param.ListObject = flujoEfectivos;
            Session["ImpresionParametros"] = param;

            ActionResult result = new JsonDataResult("{success:true}");

            return result;

        }

        /// <summary>
        /// Negocio temporal para reporte de Flujo de Efectivo
        /// </summary>
        private FlujoEfectivoReporte ObtenerDetalleFlujoEfectivo(DataRow dr, rptFlujoEfectivoUI _rpt, List<CuentaContable> _cuentas, int ordenado)
        {
            // Reads one result row in the column layout set by the select list: company at 0,
            // levels at 1 to 9, and the amount at 10.
            int empresaId = 0,c1 = 0, c2 = 0, c3 = 0, c4 = 0, c5 = 0, c6 = 0, c7 = 0, c8 = 0, c9 = 0;

            CuentaContable cuentaEncontrada = null;
            FlujoEfectivoReporte flujoEfectivo = null;
            decimal importe = 0;
            //se obtienen los datos del datarow
            empresaId = Convert.ToInt32(dr[0]);
            // NumeroNivelImprimir limits how many levels are read. For example, 3 reads c1 to c3
            // and leaves c4 to c9 at 0. The value 99 reads all nine levels, and c1 is read in
            // every case.
            if (_rpt.NumeroNivelImprimir != 99)
            {
                c1 = Convert.ToInt32(dr[1]);
                c2 = _rpt.NumeroNivelImprimir >= 2 ? Convert.ToInt32(dr[2]) : 0;
                c3 = _rpt.NumeroNivelImprimir >= 3 ? Convert.ToInt32(dr[3]) : 0;
                c4 = _rpt.NumeroNivelImprimir >= 4 ? Convert.ToInt32(dr[4]) : 0;
                c5 = _rpt.NumeroNivelImprimir >= 5 ? Convert.ToInt32(dr[5]) : 0;
                c6 = _rpt.NumeroNivelImprimir >= 6 ? Convert.ToInt32(dr[6]) : 0;
                c7 = _rpt.NumeroNivelImprimir >= 7 ? Convert.ToInt32(dr[7]) : 0;
                c8 = _rpt.NumeroNivelImprimir >= 8 ? Convert.ToInt32(dr[8]) : 0;
                c9 = _rpt.NumeroNivelImprimir >= 9 ? Convert.ToInt32(dr[9]) : 0;
            }
            else
            {
                c1 = Convert.ToInt32(dr[1]); c2 = Convert.ToInt32(dr[2]); c3 = Convert.ToInt32(dr[3]); c4 = Convert.ToInt32(dr[4]); c5 = Convert.ToInt32(dr[5]);
                c6 = Convert.ToInt32(dr[6]); c7 = Convert.ToInt32(dr[7]); c8 = Convert.ToInt32(dr[8]); c9 = Convert.ToInt32(dr[9]);
            }
            // The amount has to be convertible to decimal. It becomes both Importe and SumaTotales
            // of the line.
            importe = Convert.ToDecimal(dr[10]);



            //se obtiene la cuenta que corresponde con el nivel y numero de la cuenta contable
            if (_cuentas.ToList<CuentaContable>().Where(l => l.NumeroNivel == CadenaCuentaContable.GetNumeroNivelFromString(cadenastr(empresaId, c1, c2, c3, c4, c5, c6, c7, c8, c9))).Count() > 0)
            {
                // cadenastr builds an account string from the company and the nine levels, and
                // GetNumeroNivelFromString turns it into a level number. The lookup compares only
                // NumeroNivel and takes the first account in list order with that level.
                cuentaEncontrada = _cuentas.ToList<CuentaContable>().Where(l => l.NumeroNivel == CadenaCuentaContable.GetNumeroNivelFromString(cadenastr(empresaId, c1, c2, c3, c4, c5, c6, c7, c8, c9))).ToList()[0];
            }


            //si se encuentra la cuenta
            if (cuentaEncontrada != null)
            {
                // When no account matched, no line is built and null is returned to the caller.
                flujoEfectivo = new FlujoEfectivoReporte
                {
                    EmpresaId = empresaId,
                    CuentaContableId = cuentaEncontrada.Id,
                    CuentaContableOrder = cuentaEncontrada.LineaImpresion,
                    CuentaContable = cuentaEncontrada.LineaImpresion,
                    CuentaContableNombre = cuentaEncontrada.Nombre,
                    Concepto = cuentaEncontrada.Nombre,
                    Importe = importe,
                    SumaTotales = importe,
                    NumeroNivel = cuentaEncontrada.NumeroNivel,
                    Ordenado = ordenado
                    ,Nivel1 = c1
                    ,Nivel2 = c2
                    ,Nivel3 = c3
                    ,Nivel4 = c4
                    ,Nivel5 = c5
                    ,Nivel6 = c6
                    ,Nivel7 = c7
                    ,Nivel8 = c8
                    ,Nivel9 = c9
                };
                // se obtiene de manera adicional poliza, fecha y concepto
                if (_rpt.Contenido == 2)
                {
                    // Detailed mode also needs columns 11 to 14. The policy is the values of 11
                    // and 12 joined with no separator, 13 must convert to a date, and 14 replaces
                    // the concept when ImprimirConcepto is set.
                    flujoEfectivo.Poliza = String.Format("{0}{1}", dr[11], dr[12]);
                    flujoEfectivo.Fecha = Convert.ToDateTime(dr[13]);
                    flujoEfectivo.Concepto = _rpt.ImprimirConcepto ? dr[14].ToString() : cuentaEncontrada.Nombre;
                }
            }

            return flujoEfectivo;
        }

        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerContabilidadAntiguedadSaldosCXP(string objParametros)
        {
            //obtenemos el objeto de control de negocio de la cartera
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosCarteraContabilidadCXP negocio = (IServiciosCarteraContabilidadCXP)context.GetObject("ServiciosCarteraContabilidadCXP");

            string success = "true";
            string message = "";
            rptContabilidadAntiguedadSaldosUI rpt = (rptContabilidadAntiguedadSaldosUI)JsonManager.ConvertJsonToObject(typeof(rptContabilidadAntiguedadSaldosUI),
                                                                                EncryptionHelper.Base64Decode(objParametros));
            // The date is built before the try block. An impossible combination such as day 31 of
            // month 2 throws ArgumentOutOfRangeException and is not caught here.
            rpt.FechaAl = new DateTime(rpt.FechaAnio, rpt.FechaMes, rpt.FechaDia);

            //armar filtros extra
            if (!string.IsNullOrEmpty(rpt.NoProveedor))
            {
                if (string.IsNullOrEmpty(rpt.StrWhere))
                {
                    // The " where 1=1 " seed lets the supplier fragment below start with " and ".
                    rpt.StrWhere = " where 1=1 ";
                }
                // The supplier filter is built by FiltroQuery with "not" as its third argument and
                // appended to StrWhere.
                rpt.StrWhere = rpt.StrWhere + " and " + FiltroQuery("p.clave", rpt.NoProveedor, "not");
            }       

            try
            {
                //acción dependiendo del tipo de reporte
                if (rpt.Contenido == 1) //reporte
                {
                    // Contenido 1, 2 and 3 choose the summary, detailed and prompt-payment aging.
                    // Any other value runs nothing and still reports success.
                    negocio.ObtenerAntiguedadSaldos(rpt);
                }
                else if (rpt.Contenido == 2) //reporte detallado
                {
                    negocio.ObtenerAntiguedadSaldosDetalle(rpt);
                }
                else if (rpt.Contenido == 3) //aging pronto pago
                {
                    negocio.ObtenerAntiguedadSaldosProntoPago(rpt);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged under a logger named after the request URL, the
                // current database's transaction is rolled back, and the exception message goes
                // back to the client.
                ILog logger = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                logger.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                message = ex.Message;
            }

            //obtenemos el tipo de retorno, para acciones que regresan datos al cliente
            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Accion para obtener la informacion de configuracion del estado de resultados
        /// </summary>
        /// <param name="idEmpresa">Id de la empresa</param>
        /// <returns>Resultado Json</returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRubrosEstadoResultado(int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)context.GetObject("ServiciosRubroTotal");

            // The settings items for the given company are returned as plain JSON.
            List<ItemConfigEdoRes> items = servicioRubroTotal.ObtenerRubrosEstadoResultado(idEmpresa);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(items));
        }

        /// <summary>
        /// Accion para obtener la informacion de configuracion del balance
        /// </summary>
        /// <param name="idEmpresa">Id de la empresa</param>
        /// <returns>Resultado Json</returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerRubrosBalance(int idEmpresa)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)context.GetObject("ServiciosRubroTotal");

            // Same as the income-statement action, but it returns the balance rubros.
            List<ItemConfigEdoRes> items = servicioRubroTotal.ObtenerRubrosBalance(idEmpresa);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(items));
        }

        /// <summary>
        /// Accion para generar la impresion de la configuracion de edo res y balance
        /// </summary>
        /// <param name="idEmpresa">Id de la empresa</param>
        /// <param name="balance">true balance, false edoRes</param>
        [SessionPerRequestFilter]
        public ActionResult ImprimirRubros(int idEmpresa, bool balance)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)context.GetObject("ServiciosRubroTotal");
            // The response carries only success. Any printed output comes from the service call.
            servicioRubroTotal.ImprimirRubros(idEmpresa, balance);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Accion para guardar un rubro o un subrubro o subsubrubro
        /// </summary>
        /// <param name="tipoEntidad">1 rubro, 2 subrubro, 3 subsubrubro</param>
        /// <param name="objEntidad">Objeto a guardar</param>
        /// <returns>Itemconfigedoresultado</returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarRubroSubRubros(int tipoEntidad, string objEntidad)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosRubroTotal servicioRubroTotal = (IServiciosRubroTotal)context.GetObject("ServiciosRubroTotal");

            string success = "true";
            string message = "";

            // Each case decodes and saves its entity, then asks servicioRubroTotal for the
            // matching settings item. The item is sent back Base64-encoded inside message, and
            // since Base64 text has no quotes it fits in the single-quoted JSON string. A
            // tipoEntidad other than 1, 2 or 3 returns success with an empty message.
            switch (tipoEntidad)
            {
                //Rubro
                case 1:
                    // This resolves the same "ServiciosRubroTotal" object as servicioRubroTotal,
                    // and the save goes through it.
                    IServiciosRubroTotal negocio = (IServiciosRubroTotal)context.GetObject("ServiciosRubroTotal");
                    RubroTotal rubro = (RubroTotal)JsonManager.ConvertJsonToObject(typeof(RubroTotal), EncryptionHelper.Base64Decode(objEntidad));
                    negocio.Save(rubro);
                    ItemConfigEdoRes itemConfigPorTipo = servicioRubroTotal.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.Rubro, rubro);
                    message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemConfigPorTipo));
                    break;
                //Subrubro
                case 2:
                    IServiciosSubrubrosubtotal subrubroGuardarNegocio = (IServiciosSubrubrosubtotal)context.GetObject("ServiciosSubrubrosubtotal");
                    Subrubrosubtotal subRubro = (Subrubrosubtotal)JsonManager.ConvertJsonToObject(typeof(Subrubrosubtotal), EncryptionHelper.Base64Decode(objEntidad));
                    subrubroGuardarNegocio.Save(subRubro);
                    ItemConfigEdoRes itemConfigPorTipoSubs = servicioRubroTotal.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.SubRubro, subRubro);
                    message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemConfigPorTipoSubs));
                    break;
                //Subsubrubro
                case 3:
                    IServiciosSubsubrubro subsubrubroNegocio = (IServiciosSubsubrubro)context.GetObject("ServiciosSubsubrubro");
                    Subsubrubro subSubRubro = (Subsubrubro)JsonManager.ConvertJsonToObject(typeof(Subsubrubro), EncryptionHelper.Base64Decode(objEntidad));
                    subsubrubroNegocio.Save(subSubRubro);
                    ItemConfigEdoRes itemConfigPorTipoSubsub = servicioRubroTotal.ObtenerItemConfigPorTipo(enumTipoConfEdoRes.SubSubRubro, subSubRubro);
                    message = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(itemConfigPorTipoSubsub));
                    break;
            }

            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }
    }
}
