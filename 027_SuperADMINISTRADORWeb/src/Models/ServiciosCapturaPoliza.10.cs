/*
 * Builds the data for a general ledger report over a range of months and stores it in the web
 * session for a later print step, sending progress messages to the client as it goes. It reads
 * ledger rows with a SQL query inside the current transaction. It then gets per-account balance
 * rows from a monthly balance service, which it resolves from the Spring context, and merges each
 * one into a matching title row, or adds a new title row. Title rows of accounts that have
 * children are then recomputed as sums over rows of the same account. The list is sorted, optional
 * month subtotal rows are built from runs of movement rows, and rows whose four amounts are all
 * zero are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using VelleLio.Infraestructure.Core.BusinessInterfaces;

using VelleLio.Base.Data;
using Spring.Context.Support;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using NHibernate;
using System.Data;

using System.Data.SqlClient;
using VelleLio.Base.Utils;
using System.Xml.XPath;



using ClosedXML.Excel;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {

        /// <summary>
        /// Produces no return value: the result is the ParametrosReporteDTO placed in
        /// Session["ImpresionParametros"]. FechaInicio and FechaFin are month numbers within Anio.
        /// Orden 1 groups by company and branch, and any other value consolidates. Contenido 1
        /// keeps auxiliary detail rows. SubtotalesMes and SaldoAlFinal pick the optional grouping
        /// steps.
        /// </summary>
        public void ObtenerMayorGeneral_old(rptMayorGeneralUI _parametros)
        {
            Spring.Context.IApplicationContext appContext = ContextRegistry.GetContext();
            // The service is looked up by object name, so the name must match the Spring
            // configuration. The cast throws if the registered object does not implement the
            // interface.
            IServiciosSaldoMensualCapturaPoliza SERVICE_SaldoMensual = (IServiciosSaldoMensualCapturaPoliza)appContext.GetObject("ServiciosSaldoMensualCapturaPoliza");

            ParametrosReporteDTO parametrosReporte = new ParametrosReporteDTO();
            // Sequential Id for every row this method creates. Both new title rows and month
            // subtotal rows draw from it, so month rows get Ids after the title rows.
            Int32 ID = 1;
            List<MayorGeneralContabilidad> listMG = new List<MayorGeneralContabilidad>();

            // The transaction for sm's current database is passed to the ledger query so that the
            // read runs inside it.
            SqlTransaction _tran = NHibernateHelper.Instance.GetCurrentTransaction(((SessionManager)sm).currentDataBase);

            _tituloActividadSocket = "Imprimiendo Mayor General...";
            // Progress percentage kept as a double. Each message sends it rounded to an int by
            // Convert.ToInt32.
            double porcentajeBarra = 0;

            EnviarMensajeCliente("Obteniendo Auxiliares...", Convert.ToInt32(porcentajeBarra), "");
            // Ledger rows from SQL. The later merge steps update these rows in place and append to
            // this same list.
            listMG = _DAO_SQL.ObtenerMayorGeneralSQL(_parametros, _tran);
            porcentajeBarra++;


            EnviarMensajeCliente(string.Format("Total Auxiliares: {0}. Obteniendo Saldos...", listMG.Count.ToString("#,##0")), Convert.ToInt32(porcentajeBarra), "");

            if (_parametros.Contenido != 1)
            {
                EnviarMensajeCliente(string.Format("Obteniendo Saldos..."), Convert.ToInt32(porcentajeBarra), "");
            }


            // Converts month numbers into a date range for the balance service. For example,
            // FechaInicio 3 and FechaFin 2 run from the 1st of March to the last day of February,
            // with DaysInMonth giving 28 or 29 for the year. Contenido is forced to 1 here
            // whatever the caller asked for.
            rptRelacionesAnaliticasUI _parametrosRel = new rptRelacionesAnaliticasUI
            {
                Contenido = 1,
                Empresa = _parametros.Empresa,
                FechaInicio = new DateTime(_parametros.Anio, _parametros.FechaInicio, 1),
                FechaFin = new DateTime(_parametros.Anio, _parametros.FechaFin, DateTime.DaysInMonth(_parametros.Anio, _parametros.FechaFin)),
                InlcuirExtraLibro = _parametros.InlcuirExtraLibro,
                NombreReporte = "",
                NumeroNivelImprimir = 0,
                Orden = _parametros.Orden,
                RangoFechas = "",
                StrWhere = _parametros.StrWhere,
                Sucursal = _parametros.Sucursal,
                Proveedor = _parametros.Proveedor
            };

            List<SaldoMensualCapturaPoliza> _listamRelAnaliticas = SERVICE_SaldoMensual.ObtenerRelacionesAnaliticas(_parametrosRel, "", "");
            porcentajeBarra++;

            EnviarMensajeCliente(string.Format("Total Movimientos del Periodo: {0}. Ordenando Cuentas...", _listamRelAnaliticas.Count.ToString("#,##0")), Convert.ToInt32(porcentajeBarra), "");

            // Step added to the progress bar for each level-1 account, so those accounts share
            // what is left of 100. By operator precedence the extra 1 for SubtotalesMes is added
            // to the quotient, not to the count. For example, with 2 already used and 49 rows, the
            // step is 98/49 = 2, or 3 with monthly subtotals.
            double BarraPorcentajeBarra = Convert.ToDouble((100 - porcentajeBarra) / Convert.ToDouble(_listamRelAnaliticas.Count) + (_parametros.SubtotalesMes ? 1 : 0));

            foreach (SaldoMensualCapturaPoliza _mov in _listamRelAnaliticas)
            {
                Decimal dSaldoAnterior = 0, dSaldoActual = 0, Debe = 0, Haber = 0;


                // Only top-level accounts report progress, which keeps the number of messages
                // small.
                if (_mov.CuentaContable.NumeroNivel == 1)
                {
                    EnviarMensajeCliente(string.Format("Calculando Saldos de {0} {1} ...", _mov.CuentaContable.LineaImpresion, _mov.CuentaContable.Nombre), Convert.ToInt32(porcentajeBarra), "");
                    porcentajeBarra += BarraPorcentajeBarra;
                }

                // Balances are read by reflection from properties named SA plus a two-digit month.
                // FechaInicio 3 reads SA03 as the opening balance, and FechaFin 5 reads SA06 as
                // the closing balance, so FechaFin 12 needs an SA13 property.
                dSaldoAnterior = Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("SA{0}", _parametros.FechaInicio.ToString("0#"))).GetValue(_mov, null));
                dSaldoActual = Convert.ToDecimal(_mov.GetType().GetProperty(string.Format("SA{0}", (_parametros.FechaFin + 1).ToString("0#"))).GetValue(_mov, null));

                // Ledger rows for the same account, matched on print line and on name without
                // regard to case, and for the same company and branch.
                List<MayorGeneralContabilidad> _lAuxiliares = listMG.Where(f => f.CuentaContableClave == _mov.CuentaContable.LineaImpresion
                                                                              && f.CuentaContableNombre.ToLower() == _mov.CuentaContable.Nombre.ToLower()
                                                                              && f.EmpresaId == _mov.Empresa.Id
                                                                              && f.SucursalId == _mov.Sucursal.Id).ToList();

                // Rows with no cost center only match ledger rows with an empty cost-center key.
                // Rows with a cost center need the keys to be equal.
                if (_mov.CentroCosto == null)
                    _lAuxiliares = _lAuxiliares.Where(f => string.IsNullOrEmpty(f.CentroCostoClave)).ToList();
                else
                    _lAuxiliares = _lAuxiliares.Where(f => !string.IsNullOrEmpty(f.CentroCostoClave)).Where(f => f.CentroCostoClave == _mov.CentroCosto.LineaImpresion).ToList();

                // Period debits and credits come from the ledger rows, not from the balance row.
                Debe = _lAuxiliares.Select(f => f.Debe).Sum();
                Haber = _lAuxiliares.Select(f => f.Haber).Sum();

                Int32 NumRegs = 0;
                if (_mov.CentroCosto != null)
                {
                    NumRegs = listMG.Where(f => f.CuentaContableClave == _mov.CuentaContable.LineaImpresion &&
                                                                             f.CuentaContableNombre.ToLower() == _mov.CuentaContable.Nombre.ToLower() &&
                                                                             f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id && f.CentroCostoClave == _mov.CentroCosto.LineaImpresion).ToList().Count;
                }
                else
                {
                    NumRegs = listMG.Where(f => f.CuentaContableClave == _mov.CuentaContable.LineaImpresion &&
                       f.CuentaContableNombre.ToLower() == _mov.CuentaContable.Nombre.ToLower()
                       && f.EmpresaId == _mov.Empresa.Id && f.SucursalId == _mov.Sucursal.Id && string.IsNullOrEmpty(f.CentroCostoClave)).ToList().Count;
                }

                MayorGeneralContabilidad _item = null;
                // Looks for the first title row of the account. By company and branch it must also
                // match EmpresaId and SucursalId. The title lookup ignores cost center, so balance
                // rows for several cost centers of one account add into a single title row.
                if (_parametros.Orden == 1) //Empresa y Sucursal
                {
                    for (Int32 i = 0; i < listMG.Count; i++)
                    {
                        if (listMG[i].CuentaContableClave == _mov.CuentaContable.LineaImpresion &&
                            listMG[i].CuentaContableNombre.ToLower() == _mov.CuentaContable.Nombre.ToLower() &&
                            listMG[i].EmpresaId == _mov.Empresa.Id && listMG[i].SucursalId == _mov.Sucursal.Id && listMG[i].EsTitulo)
                        {
                            _item = listMG[i];
                            break;
                        }
                    }
                }
                else //Consolidado
                {
                    // Consolidated mode matches on account alone, so the amounts of every company
                    // and branch add into one title row.
                    for (Int32 i = 0; i < listMG.Count; i++)
                    {
                        if (listMG[i].CuentaContableClave == _mov.CuentaContable.LineaImpresion &&
                            listMG[i].CuentaContableNombre.ToLower() == _mov.CuentaContable.Nombre.ToLower() && listMG[i].EsTitulo)
                        {
                            _item = listMG[i];
                            break;
                        }
                    }
                }


                // Amounts accumulate, so a title row already returned by SQL, or created by an
                // earlier balance row, sums every matching balance row.
                if (_item != null)
                {
                    _item.SaldoAnterior += dSaldoAnterior;
                    _item.Debe += Debe;
                    _item.Haber += Haber;
                    _item.SaldoActual += dSaldoActual;
                }
                else
                {
                    // No title row yet, so one is created from the balance row. Naturaleza is "D"
                    // only when NaturalezaDelSaldo equals 1; null or any other value gives "A".
                    listMG.Add(new MayorGeneralContabilidad()
                    {
                        Id = ID,
                        EmpresaId = _mov.Empresa.Id,
                        EmpresaClave = _mov.Empresa.Clave,
                        EmpresaNombre = _mov.Empresa.Nombre,

                        SucursalId = _mov.Sucursal.Id,
                        SucursalClave = _mov.Sucursal.Clave,
                        SucursalNombre = _mov.Sucursal.Nombre,

                        Anio = _mov.Anio,

                        CuentaContableId = _mov.CuentaContable.Id,
                        CuentaContableClave = _mov.CuentaContable.LineaImpresion,
                        CuentaContableNombre = _mov.CuentaContable.Nombre,
                        CuentaContableNaturaleza = (_mov.CuentaContable.NaturalezaDelSaldo ?? 0) == 1 && _mov.CuentaContable.NaturalezaDelSaldo != null ? "D" : "A",
                        CuentaContableNivel = _mov.CuentaContable.NumeroNivel,
                        CuentaContableNumeroHijos = _mov.CuentaContable.NumeroHijos,

                        CentroCostoClave = _mov.CentroCosto == null ? "" : _mov.CentroCosto.LineaImpresion,

                        SaldoAnterior = dSaldoAnterior,
                        Debe = Debe,
                        Haber = Haber,
                        SaldoActual = dSaldoActual,
                        EsTitulo = true

                    });

                    // Advanced only when a row is actually added, so Ids stay consecutive.
                    ID++;
                }
            }

            #region Ocultar No Tener Hijos

            // The predicate assigns EsTitulo rather than comparing it. Enumerating it therefore
            // sets EsTitulo on every row to whether its account has children, and yields only
            // those rows.
            foreach (MayorGeneralContabilidad _item in listMG.Where(f => f.EsTitulo = f.CuentaContableNumeroHijos > 0))
            {

                if (_parametros.Orden == 1)
                {
                    // The sum runs over all rows of the same account, company and branch, this one
                    // included. A parent's total therefore depends on what those rows hold at this
                    // point.
                    _item.SaldoAnterior = listMG.Where(f => f.CuentaContableClave == _item.CuentaContableClave
                                     && f.CuentaContableNombre.ToLower() == _item.CuentaContableNombre.ToLower()
                                     && f.EmpresaId == _item.EmpresaId && f.SucursalId == _item.SucursalId).Select(f => f.SaldoAnterior).Sum();

                    _item.SaldoActual = listMG.Where(f => f.CuentaContableClave == _item.CuentaContableClave
                                         && f.CuentaContableNombre.ToLower() == _item.CuentaContableNombre.ToLower()
                                         && f.EmpresaId == _item.EmpresaId && f.SucursalId == _item.SucursalId).Select(f => f.SaldoActual).Sum();
                }
                else
                {
                    // Consolidated mode sums across every company and branch of the account.
                    _item.SaldoAnterior = listMG.Where(f => f.CuentaContableClave == _item.CuentaContableClave
                                      && f.CuentaContableNombre.ToLower() == _item.CuentaContableNombre.ToLower()
                                      ).Select(f => f.SaldoAnterior).Sum();

                    _item.SaldoActual = listMG.Where(f => f.CuentaContableClave == _item.CuentaContableClave
                                        && f.CuentaContableNombre.ToLower() == _item.CuentaContableNombre.ToLower()
                                        ).Select(f => f.SaldoActual).Sum();
                }
            }

            #endregion


            StringBuilder myBuilder = new StringBuilder();

            string cOrder = "asc";

            // The sort clause is a text list of property names with directions. With Orden 1 and
            // Contenido 1 it becomes "EmpresaId asc, SucursalId asc, CuentaContableClave asc ,
            // FechaMovimiento asc,TipoPolizaClave asc, Clave asc, Orden asc ".
            if (_parametros.Orden == 1)
            {
                myBuilder.Append(string.Format("{0} {1}, {2} {1}, ", "EmpresaId", cOrder, "SucursalId"));
            }

            myBuilder.Append(string.Format("{0} {1} ", "CuentaContableClave", cOrder));


            if (_parametros.Contenido == 1)
            {
                myBuilder.Append(string.Format(", {0} {1},{2} {1}, {3} {1}, {4} {1} ", "FechaMovimiento", cOrder, "TipoPolizaClave", "Clave", "Orden"));
            }

            // The month grouping below needs this order, because it detects groups from
            // consecutive rows.
            listMG = OrderByHelper.OrderBy(listMG, myBuilder.ToString()).ToList();

            #region Generar Subtotales por Mes ---------------------------------------------------------------------------------

            // Monthly subtotals are built only when a final-balance layout is not requested.
            if (_parametros.SubtotalesMes && !_parametros.SaldoAlFinal)
            {
                EnviarMensajeCliente(string.Format("Agrupando por Mes ..."), Convert.ToInt32(porcentajeBarra), "");

                porcentajeBarra += BarraPorcentajeBarra;

                // The running group key (account Id and month) and its debit and credit totals.
                // mgcAux holds the last movement row of the group.
                Int32 cCtaContableIdAux = 0, MesAx = 0;
                Decimal DebeAux = 0, HaberAux = 0;
                MayorGeneralContabilidad mgcAux = null;

                List<MayorGeneralContabilidad> _listaMesesAux = new List<MayorGeneralContabilidad>();
                foreach (MayorGeneralContabilidad _item in listMG)
                {
                    // Only movement rows, meaning those with a policy type and a Clave above 0,
                    // take part. Title rows are skipped.
                    if (!string.IsNullOrEmpty(_item.TipoPolizaClave) && _item.Clave > 0)
                    {
                        // A zero account Id marks that no group has started yet, so the first
                        // movement row opens the first group.
                        if (cCtaContableIdAux == 0)
                        {
                            cCtaContableIdAux = _item.CuentaContableId;
                            MesAx = _item.FechaMovimiento.Month;
                        }

                        // A change of account, or of month within the same account, closes the
                        // previous group and emits its subtotal row.
                        if ((cCtaContableIdAux != _item.CuentaContableId) || ((cCtaContableIdAux == _item.CuentaContableId && MesAx != _item.FechaMovimiento.Month)))
                        {
                            // A JSON round trip copies the last row of the group, so changing the
                            // copy leaves that movement row as it was.
                            MayorGeneralContabilidad _mgcClone = (MayorGeneralContabilidad)JsonManager.ConvertJsonToObject(typeof(MayorGeneralContabilidad), JsonManager.ConvertObjectToJSON(mgcAux));
                            _mgcClone.Id = ID;
                            ID++;

                            // The subtotal row shows the month name in place of the account name.
                            _mgcClone.CuentaContableNombre = Tools.ObtenerMesNombre(_mgcClone.FechaMovimiento.Month, false);

                            SaldoMensualCapturaPoliza _sm = null;


                            // The balance row is matched on cost center when the copy has one,
                            // otherwise on account, year, branch and company only. Indexing [0]
                            // throws if nothing matches.
                            if (_mgcClone.CentroCostoId > 0)
                            {
                                _sm = _listamRelAnaliticas.Where(f => f.CentroCosto != null).Where(f => f.CentroCosto.Id == _mgcClone.CentroCostoId
                                                    && f.CuentaContable != null && f.CuentaContable.Id == _mgcClone.CuentaContableId
                                                    && f.Anio == _mgcClone.Anio && f.Sucursal.Id == _mgcClone.SucursalId && f.Empresa.Id == _mgcClone.EmpresaId).ToList()[0];
                            }
                            else
                            {
                                _sm = _listamRelAnaliticas.Where(f => f.CuentaContable != null && f.CuentaContable.Id == _mgcClone.CuentaContableId
                                                    && f.Anio == _mgcClone.Anio && f.Sucursal.Id == _mgcClone.SucursalId && f.Empresa.Id == _mgcClone.EmpresaId).ToList()[0];
                            }


                            Decimal DebeMesesAux = 0, HaberMesesAux = 0;
                            // Adds the monthly debit and credit columns before the group's month,
                            // starting at D00 and H00. For example, month 3 sums D00, D01 and D02
                            // and the matching H columns.
                            for (Int32 m = 0; m < _mgcClone.FechaMovimiento.Month; m++)
                            {
                                DebeMesesAux = DebeMesesAux + Convert.ToDecimal(_sm.GetType().GetProperty(string.Format("D{0}", m.ToString("0#"))).GetValue(_sm, null));

                                HaberMesesAux = HaberMesesAux + Convert.ToDecimal(_sm.GetType().GetProperty(string.Format("H{0}", m.ToString("0#"))).GetValue(_sm, null));
                            }

                            // The opening balance is debits minus credits for "D" accounts, and
                            // the reverse for all others. The closing balance adds the group's own
                            // movements to it the same way.
                            _mgcClone.SaldoAnterior = _mgcClone.CuentaContableNaturaleza == "D" ? (DebeMesesAux - HaberMesesAux) : (HaberMesesAux - DebeMesesAux);
                            _mgcClone.Debe = DebeAux;
                            _mgcClone.Haber = HaberAux;
                            _mgcClone.SaldoActual = _mgcClone.CuentaContableNaturaleza == "D" ? (DebeMesesAux + DebeAux) - (HaberMesesAux + HaberAux) : (HaberMesesAux + HaberAux) - (DebeMesesAux + DebeAux);

                            // Clearing the policy type and Clave marks the row as a header and not
                            // a movement, and EsMes flags it as a month subtotal.
                            _mgcClone.TipoPolizaClave = null;
                            _mgcClone.Clave = 0;
                            _mgcClone.EsTitulo = true;
                            _mgcClone.EsMes = true;

                            _listaMesesAux.Add(_mgcClone);

                            // Totals are reset before the current row is added below, so the
                            // current row opens the new group.
                            DebeAux = 0;
                            HaberAux = 0;
                        }

                        // Each movement row adds to the open group after any flush.
                        DebeAux = DebeAux + _item.Debe;
                        HaberAux = HaberAux + _item.Haber;

                        cCtaContableIdAux = _item.CuentaContableId;
                        MesAx = _item.FechaMovimiento.Month;
                        mgcAux = _item;
                    }
                }


                // The last group has no row after it to trigger the flush, so it is emitted here.
                // mgcAux is null when no movement rows exist, and then no subtotal is made.
                if (mgcAux != null)
                {
                    MayorGeneralContabilidad _mgcClone = (MayorGeneralContabilidad)JsonManager.ConvertJsonToObject(typeof(MayorGeneralContabilidad), JsonManager.ConvertObjectToJSON(mgcAux));
                    _mgcClone.Id = ID;
                    ID++;

                    _mgcClone.CuentaContableNombre = Tools.ObtenerMesNombre(_mgcClone.FechaMovimiento.Month, false);

                    SaldoMensualCapturaPoliza _sm = null;


                    if (_mgcClone.CentroCostoId > 0)
                    {
                        _sm = _listamRelAnaliticas.Where(f => f.CentroCosto != null).Where(f => f.CentroCosto.Id == _mgcClone.CentroCostoId
                                            && f.CuentaContable != null && f.CuentaContable.Id == _mgcClone.CuentaContableId
                                            && f.Anio == _mgcClone.Anio && f.Sucursal.Id == _mgcClone.SucursalId && f.Empresa.Id == _mgcClone.EmpresaId).ToList()[0];
                    }
                    else
                    {
                        _sm = _listamRelAnaliticas.Where(f => f.CuentaContable != null && f.CuentaContable.Id == _mgcClone.CuentaContableId
                                            && f.Anio == _mgcClone.Anio && f.Sucursal.Id == _mgcClone.SucursalId && f.Empresa.Id == _mgcClone.EmpresaId).ToList()[0];
                    }


                    Decimal DebeMesesAux = 0, HaberMesesAux = 0;
                    for (Int32 m = 0; m < _mgcClone.FechaMovimiento.Month; m++)
                    {
                        DebeMesesAux = DebeMesesAux + Convert.ToDecimal(_sm.GetType().GetProperty(string.Format("D{0}", m.ToString("0#"))).GetValue(_sm, null));

                        HaberMesesAux = HaberMesesAux + Convert.ToDecimal(_sm.GetType().GetProperty(string.Format("H{0}", m.ToString("0#"))).GetValue(_sm, null));
                    }

                    _mgcClone.SaldoAnterior = _mgcClone.CuentaContableNaturaleza == "D" ? (DebeMesesAux - HaberMesesAux) : (HaberMesesAux - DebeMesesAux);
                    _mgcClone.Debe = DebeAux;
                    _mgcClone.Haber = HaberAux;
                    _mgcClone.SaldoActual = _mgcClone.CuentaContableNaturaleza == "D" ? (DebeMesesAux + DebeAux) - (HaberMesesAux + HaberAux) : (HaberMesesAux + HaberAux) - (DebeMesesAux + DebeAux);

                    _mgcClone.TipoPolizaClave = null;
                    _mgcClone.Clave = 0;
                    _mgcClone.EsTitulo = true;
                    _mgcClone.EsMes = true;

                    _listaMesesAux.Add(_mgcClone);

                    DebeAux = 0;
                    HaberAux = 0;
                }

                // Month rows go at the end of the list and only reach their place with the re-sort
                // further down.
                listMG.AddRange(_listaMesesAux);
            }

            #endregion //--------------------------------

            parametrosReporte.Titulo = _parametros.NombreReporte.ToUpper();
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "rptMayorGeneral";
            parametrosReporte.Hql = "";
            parametrosReporte.OcultarEncabezados = true;
            // The Contenido value is passed on as text to the report settings.
            parametrosReporte.IsTotalesDetalles = _parametros.Contenido.ToString();
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // The full request is kept as JSON with the report settings.
            parametrosReporte.Seleccion = JsonManager.ConvertObjectToJSON(_parametros);
            parametrosReporte.Rango = _parametros.RangoFechas;

            //🟡Contenido--> 0.-Informes, 1.-Auxiliares       
            if (_parametros.Contenido != 1)
            {
                // In summary mode (Contenido other than 1), auxiliary rows are removed.
                listMG = listMG.Where(f => !f.EsAuxiliar).ToList();
            }

            // A row is dropped only when opening balance, debits, credits and closing balance are
            // all zero.
            listMG = listMG.Where(f => !(f.SaldoAnterior == 0 && f.Debe == 0 && f.Haber == 0) || f.SaldoActual != 0).ToList();
            // Re-sorting with the same clause places the appended month rows among the other rows.
            listMG = OrderByHelper.OrderBy(listMG, myBuilder.ToString()).ToList();

            // For a final-balance layout, the list is rebuilt by OrdenarSaldoFinalMayor, starting
            // from an empty list, and its result replaces listMG.
            if (_parametros.SaldoAlFinal)
            {
                List<MayorGeneralContabilidad> _listaMGOrdenada = new List<MayorGeneralContabilidad>();
                _listaMGOrdenada = OrdenarSaldoFinalMayor(_listaMGOrdenada, listMG, 1, _parametros);
                listMG = _listaMGOrdenada;
            }

            // The finished list is stored with the settings in the session under
            // "ImpresionParametros" for the print step to read.
            parametrosReporte.ListObject = listMG;
            //------------------------------------------------------------
            System.Web.HttpContext.Current.Session["ImpresionParametros"] = parametrosReporte;
            // The "ObtenerRelacionesAnaliticas" session flag is left false after this report.
            System.Web.HttpContext.Current.Session["ObtenerRelacionesAnaliticas"] = false;


            // The final message always sets progress to 100, whatever value the running counter
            // reached.
            EnviarMensajeCliente(string.Format("Mostrando Reporte..."), 100, "");
        }



    }



}
