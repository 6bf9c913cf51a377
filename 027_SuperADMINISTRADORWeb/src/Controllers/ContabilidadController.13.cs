/*
 * MVC actions behind the accounting screens: yearly month-by-month balances for a ledger account
 * or cost centre, opening and closing journal entries, balance reprocessing, account and user
 * lookup trees, per-user account permissions, and loading, linking and deleting the chart of
 * accounts. Each action gets its services from the Spring context and, where it runs raw SQL, uses
 * the current NHibernate transaction for the database named by `sm.currentDataBase`. Parameters
 * that arrive as objects are Base64-encoded JSON, decoded and deserialized before use. Results go
 * back as JSON strings, often a hand-built `{success:...}` literal.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        #region Items (3)

        [TransaccionSinBloqueos]
        public ActionResult ObtenerEstadoCuentaAcumulado(int idEmpresa, int idSucursal, int Anio, int idCuentaContable)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The transaction is keyed by the current database name and is shared by both queries
            // below.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var acumuladosCuenta = new List<AcumuladoMensualCuentaContable>();
            var filePath = AppDomain.CurrentDomain.BaseDirectory + @"Scripts\Contabilidad\EstadoCuenta.sql";
            var strSQL = Tools.LeerArchivo(filePath);
            var where = "";
            // The replacements are chained on the original template each time, so pass 2 starts
            // again from the untouched file text rather than from this result.
            var sqlDetalle = strSQL.Replace("@@Script", "1").Replace("@@Anio", Anio.ToString()).Replace("@@IdEmpresa", idEmpresa.ToString()).Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@IdCuenta", idCuentaContable.ToString()).Replace("@@Where", where).Replace("@@MaxMes", "12");
            var data = serviciosBaseDatos.ObtenerDataTable(transaction, sqlDetalle);
            if (data.Rows.Count > 0)
            {
                // Only the first row is read, and only its first nine columns, which hold level
                // values 1 to 9. For example, a row of 4, 2, 0, … gives "and cc.cuentaNivel1 = 4
                // and cc.cuentaNivel2 = 2 ". Zero or negative levels add nothing. If pass 1
                // returns no rows, `where` stays empty and pass 2 runs unfiltered.
                var row = data.Rows[0];
                for (var i = 0; i < 9; i++)
                {
                    if (Convert.ToInt32(row[i]) > 0)
                    {
                        where += string.Format("and cc.cuentaNivel{0} = {1} ", i + 1, row[i]);
                    }
                }
            }

            // Pass 2 uses the accumulated `where`. Its columns are read by position, so the order
            // of the SELECT in script 2 must match the mapping below.
            sqlDetalle = strSQL.Replace("@@Script", "2").Replace("@@IdEmpresa", idEmpresa.ToString()).Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@Anio", Anio.ToString()).Replace("@@IdCuenta", idCuentaContable.ToString()).Replace("@@Where", where).Replace("@@MaxMes", "12");
            data = serviciosBaseDatos.ObtenerDataTable(transaction, sqlDetalle);
            // Columns in order: month number, month name, previous balance, charges, credits,
            // current balance.
            foreach (DataRow row in data.Rows)
            {
                acumuladosCuenta.Add(new AcumuladoMensualCuentaContable()
                    {
                        Mes = Convert.ToInt32(row[0]),
                        NombreMes = row[1].ToString(),
                        SaldoAnterior = Convert.ToDecimal(row[2]),
                        Cargos = Convert.ToDecimal(row[3]),
                        Abonos = Convert.ToDecimal(row[4]),
                        SaldoActual = Convert.ToDecimal(row[5])
                    });
            }

            // The list is returned in month order as produced by the query. An empty result gives
            // an empty JSON array.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(acumuladosCuenta));
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerEstadoCentroAcumulado(int idEmpresa, int idSucursal, int Anio, int idCentroCosto)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var acumuladosCentro = new List<AcumuladoMensualCentroCosto>();
            var filePath = AppDomain.CurrentDomain.BaseDirectory + @"Scripts\Contabilidad\EstadoCentro.sql";
            var strSQL = Tools.LeerArchivo(filePath);
            var where = "";
            var sqlDetalle = strSQL.Replace("@@Script", "1").Replace("@@Anio", Anio.ToString()).Replace("@@IdEmpresa", idEmpresa.ToString()).Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@IdCentro", idCentroCosto.ToString()).Replace("@@Where", where).Replace("@@MaxMes", "12");
            var data = serviciosBaseDatos.ObtenerDataTable(transaction, sqlDetalle);
            if (data.Rows.Count > 0)
            {
                var row = data.Rows[0];
                // Levels are taken from the first nine columns of pass 1's first row. Each
                // positive value adds "and cc.centroNivel{n} = value ".
                for (var i = 0; i < 9; i++)
                {
                    if (Convert.ToInt32(row[i]) > 0)
                    {
                        where += string.Format("and cc.centroNivel{0} = {1} ", i + 1, row[i]);
                    }
                }
            }

            sqlDetalle = strSQL.Replace("@@Script", "2").Replace("@@IdEmpresa", idEmpresa.ToString()).Replace("@@IdSucursal", idSucursal.ToString()).Replace("@@Anio", Anio.ToString()).Replace("@@IdCentro", idCentroCosto.ToString()).Replace("@@Where", where).Replace("@@MaxMes", "12");
            data = serviciosBaseDatos.ObtenerDataTable(transaction, sqlDetalle);
            // Positional mapping: month, name, previous debit balance, previous credit balance,
            // charges, credits, current debit balance, current credit balance.
            foreach (DataRow row in data.Rows)
            {
                acumuladosCentro.Add(new AcumuladoMensualCentroCosto()
                    {
                        Mes = Convert.ToInt32(row[0]),
                        NombreMes = row[1].ToString(),
                        SaldoAnteriorDeudor = Convert.ToDecimal(row[2]),
                        SaldoAnteriorAcreedor = Convert.ToDecimal(row[3]),
                        Cargos = Convert.ToDecimal(row[4]),
                        Abonos = Convert.ToDecimal(row[5]),
                        SaldoActualDeudor = Convert.ToDecimal(row[6]),
                        SaldoActualAcreedor = Convert.ToDecimal(row[7])
                    });
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(acumuladosCentro));
        }

        /// <summary>
        /// Decodes the Base64 JSON parameters into a `PolizaCierreAperturaUI` and hands it to the
        /// journal-entry service to create the closing entry. The response is always
        /// `{success:true}` unless the service throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarPolizaCierre(string objParametros)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            var obj = (PolizaCierreAperturaUI)JsonManager.ConvertJsonToObject(typeof(PolizaCierreAperturaUI), EncryptionHelper.Base64Decode(objParametros));
            // Rendered date strings from the client are turned into the entity's dates only when
            // present. Otherwise the dates are left as the JSON supplied them.
            if (!string.IsNullOrEmpty(obj.FechaPolizaCierreRender))
            {
                obj.FechaPolizaCierre = ObtenerFechaString(obj.FechaPolizaCierreRender);
            }

            if (!string.IsNullOrEmpty(obj.FechaPolizaAperturaRender))
            {
                obj.FechaPolizaApertura = ObtenerFechaString(obj.FechaPolizaAperturaRender);
            }

            serviciosCapturaPoliza.GenerarPolizaCierre(obj);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Generates the opening entry, then checks whether it balances. Any imbalance is reported
        /// in `message` instead of being treated as an error.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarPolizaApertura(string objParametros)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCapturaPoliza = (IServiciosCapturaPoliza)contexto.GetObject("ServiciosCapturaPoliza");
            var obj = (PolizaCierreAperturaUI)JsonManager.ConvertJsonToObject(typeof(PolizaCierreAperturaUI), EncryptionHelper.Base64Decode(objParametros));
            // Only the opening date is converted here, because the opening entry doesn't need the
            // closing date.
            if (!string.IsNullOrEmpty(obj.FechaPolizaAperturaRender))
            {
                obj.FechaPolizaApertura = ObtenerFechaString(obj.FechaPolizaAperturaRender);
            }

            var poliza = serviciosCapturaPoliza.GenerarPolizaApertura(obj);
            var message = "";
            // When the service returns null, or an entry without detail lines, the balance check
            // is skipped and `message` stays empty.
            if (poliza != null)
            {
                if (poliza.CapturaPolizaDetalle != null)
                {
                    decimal cargos = 0;
                    decimal abonos = 0;
                    foreach (var pd in poliza.CapturaPolizaDetalle)
                    {
                        // Each line is rounded to two decimals by formatting with "0.00" and
                        // parsing back, so sums are of rounded amounts. For example, 10.004 counts
                        // as 10.00. This keeps sub-cent residue from showing up as an imbalance.
                        cargos += Convert.ToDecimal(pd.ImporteCargo.ToString("0.00"));
                        abonos += Convert.ToDecimal(pd.ImporteAbono.ToString("0.00"));
                    }

                    if (cargos != abonos)
                    {
                        // The "0,000.00" format forces at least four integer digits. With comma
                        // grouping, 5 shows as 0,005.00 and 1234.5 as 1,234.50. The difference is
                        // shown as an absolute value.
                        message = string.Format("Póliza Descuadrada, Cargos: {0}, Abonos: {1}, Diferencia: {2}", cargos.ToString("0,000.00"), abonos.ToString("0,000.00"), Math.Abs(cargos - abonos).ToString("0,000.00"));
                    }
                }
            }

            // The message is placed inside single quotes in a hand-built JSON literal. An empty
            // message means the entry balanced.
            return new JsonDataResult("{success:true,message:'" + message + "'}");
        }

        /// <summary>
        /// Locks the tables, then recomputes monthly balances and repairs the payables balances.
        /// `idEmpresa` and `anio` serve only to decide whether to build the global control report
        /// afterwards.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ReprocesarSaldos(int idEmpresa, int anio)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCapPol = (IServiciosSaldoMensualCapturaPoliza)contexto.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var serviciosCartConSalParcXCobrar = (IServiciosCarteraContabilidadCXPSaldo)contexto.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            var serviciosCartConSalCuentXCobrar = (IServiciosCarteraContabilidadCXP)contexto.GetObject("ServiciosCarteraContabilidadCXP");

            // Table locks are taken before any recalculation so the update runs over locked
            // tables. The two locking calls come before `ActualizarSaldos` and `RepararSaldos`.
            serviciosCartConSalCuentXCobrar.BloquearTablas();
            serviciosCapPol.BloquearTablasSaldosMensuales();
            // Called with an empty string argument. Monthly balances are updated before the
            // payables balances are repaired.
            serviciosCapPol.ActualizarSaldos("");
            serviciosCartConSalParcXCobrar.RepararSaldos();
            var rc = new rptControlGloablUI() { NombreReportes = "CONTROL GLOBAL" };

            // The control report is produced only when both arguments are zero. For any other
            // pair, `rc` is built and left unused.
            if (idEmpresa == 0 && anio == 0)
            {
                serviciosCapPol.ObtenerControlGlobal(rc);
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Decodes report parameters from Base64 JSON and asks the balances service to produce the
        /// global control report. The response carries no report data, only `{success:true}`.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerControlGlobal(string objParametros)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCapPol = (IServiciosSaldoMensualCapturaPoliza)contexto.GetObject("ServiciosSaldoMensualCapturaPoliza");
            var rc = (rptControlGloablUI)JsonManager.ConvertJsonToObject(typeof(rptControlGloablUI), EncryptionHelper.Base64Decode(objParametros));
            serviciosCapPol.ObtenerControlGlobal(rc);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Payables-only reprocessing: locks the payables tables through the
        /// `IServiciosCarteraContabilidadCXP` service, then repairs saldos through the
        /// `IServiciosCarteraContabilidadCXPSaldo` service. The variable names don't match those
        /// types, so follow the types.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ReprocesarSaldosCXP()
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCartConSalCuentXCobrar = (IServiciosCarteraContabilidadCXPSaldo)contexto.GetObject("ServiciosCarteraContabilidadCXPSaldo");
            var serviciosCartSaldoParcialesXCobrar = (IServiciosCarteraContabilidadCXP)contexto.GetObject("ServiciosCarteraContabilidadCXP");
            serviciosCartSaldoParcialesXCobrar.BloquearTablas();
            serviciosCartConSalCuentXCobrar.RepararSaldos();
            return new JsonDataResult("{success:true}");
        }
        #endregion Items

        #region Items (4)
        /// <summary>
        /// Returns the account item tree for a single company, serialized as returned by the
        /// service.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasContablesItem(int idEmpresa)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            var cuentas = serviciosCuentaContable.ObtenerCuentasContablesItem(idEmpresa);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cuentas));
        }

        /// <summary>
        /// Lists every company except id 9999 with a raw query, then concatenates each company's
        /// account items in the order the rows come back.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasContablesItemEmpresas()
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var cuentasContablesItem = new List<ItemCuentaContable>();

            var dataEmpresas = serviciosBaseDatos.ObtenerDataTable(transaction, "select id from tblEmpresas where id<>9999");
            foreach (DataRow rowEmpresa in dataEmpresas.Rows)
            {
                cuentasContablesItem.AddRange(serviciosCuentaContable.ObtenerCuentasContablesItem(Convert.ToInt32(rowEmpresa[0])));
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cuentasContablesItem));
        }

        /// <summary>
        /// Same company loop as above, but `ObtenerUsuariosItem` returns one item per company. So
        /// the list gets one entry per company (`Add`, not `AddRange`).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUsuariosItemEmpresas()
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var usuariosItem = new List<ItemUsuario>();

            var dataEmpresas = serviciosBaseDatos.ObtenerDataTable(transaction, "select id from tblEmpresas where id<>9999");
            foreach (DataRow rowEmpresa in dataEmpresas.Rows)
            {
                usuariosItem.Add(serviciosUsuario.ObtenerUsuariosItem(Convert.ToInt32(rowEmpresa[0])));
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(usuariosItem));
        }

        /// <summary>
        /// Finds users whose comma-separated `cuentasContables` contains the given account id. Only
        /// users with a non-empty list are read.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult PermisosUsuariosCuenta(int idCuentaContable)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var usuariosSeleccionados = new List<int>();
            var dataUsuarios = serviciosBaseDatos.ObtenerDataTable(transaction, "select id,cuentasContables from tblUsuarios where LEN(ISNULL(cuentasContables,''))>0");
            foreach (DataRow rowUsuario in dataUsuarios.Rows)
            {
                // Tokens are compared as exact strings, with no trimming. For example, ",5,12"
                // splits into "", "5", "12", so id 12 matches but " 12" would not. `break` stops
                // at the first match, so each user is added at most once.
                var cuentasUsuario = rowUsuario[1].ToString().Split(',');
                foreach (var cuentasUsuario1 in cuentasUsuario)
                {
                    if (cuentasUsuario1 == idCuentaContable.ToString())
                    {
                        usuariosSeleccionados.Add(Convert.ToInt32(rowUsuario[0]));
                        break;
                    }
                }
            }
            // The matching ids are returned as a comma-joined string in `message`, for example
            // "3,8". It is empty when no user has the account.
            return new JsonDataResult("{success:true,message:'" + string.Join(",", usuariosSeleccionados.ToArray()) + "'}");
        }

        /// <summary>
        /// Grants an account to a list of users by appending ",{idCuentaContable}" to each selected
        /// user's `cuentasContables`. A null column is treated as empty before appending.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarPermisosUsuariosCuenta(int idCuentaContable, string idsUsuarios)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var idsValidos = new List<string>();
            // Only entries that parse as integers after trimming are kept. For example, "3, 7,x"
            // yields 3 and 7. A null `idsUsuarios` is treated as an empty string.
            foreach (var idUsuario in (idsUsuarios ?? "").Split(','))
            {
                int valor;
                if (int.TryParse(idUsuario.Trim(), out valor))
                {
                    idsValidos.Add(valor.ToString());
                }
            }

            // The ids come only from the parsed integers above and are written back through
            // `int.ToString`, so the IN list holds digits and commas. The update runs inside the
            // current transaction.
            var sqlScript = string.Format("update tblUsuarios set cuentasContables=ISNULL(cuentasContables,'')+',{0}' where id in ({1});", idCuentaContable, string.Join(",", idsValidos.ToArray()));
            serviciosBaseDatos.ExecuteNonQuery(sqlScript, transaction);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Builds one top-level tree node per company except id 9999. Each node has level 0, tree
        /// level 1, type `Empresa` and an empty `Detalle` list. No accounts are loaded under these
        /// nodes.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFechasMinimaProcesoItem()
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var cuentasContablesItem = new List<ItemCuentaContable>();

            var dataEmpresas = serviciosBaseDatos.ObtenerDataTable(transaction, "select id,clave,nombre from tblEmpresas where id<>9999;");
            ItemCuentaContable item;
            foreach (DataRow rowEmpresa in dataEmpresas.Rows)
            {
                // The tooltip pads the key to three digits with "00#". For example, clave 7 gives
                // "007 Name" and 123 gives "123 Name".
                item = new ItemCuentaContable
                {
                    Id = Convert.ToInt32(rowEmpresa[0]),
                    Clave = Convert.ToInt32(rowEmpresa[1]),
                    Nombre = rowEmpresa[2].ToString(),
                    NumeroNivel = 0,
                    ToolTipRender = string.Format("{0} {1}", Convert.ToInt32(rowEmpresa[1]).ToString("00#"), rowEmpresa[2].ToString()),
                    Detalle = new List<ItemCuentaContable>(),
                    Tipo = enumTipoItemCuentaContable.Empresa,
                    NivelTree = 1,
                };
                cuentasContablesItem.Add(item);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(cuentasContablesItem));
        }

        /// <summary>
        /// Concatenates each company's cost-centre items, skipping id 9999, in query row order.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCentrosCostosItem()
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCentroCosto = (IServiciosCentroCosto)contexto.GetObject("ServiciosCentroCosto");
            var serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var centrosCostosItem = new List<ItemCentroCosto>();
            var dataEmpresas = serviciosBaseDatos.ObtenerDataTable(transaction, "select id from tblEmpresas where id<>9999");
            foreach (DataRow rowEmpresa in dataEmpresas.Rows)
            {
                centrosCostosItem.AddRange(serviciosCentroCosto.ObtenerCentrosCostosItem(Convert.ToInt32(rowEmpresa[0])));
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(centrosCostosItem));
        }

        /// <summary>
        /// Decodes a Base64 JSON list of new-to-current catalogue pairs and hands it to the account
        /// service. `crearCuentas` is passed through unchanged. The action returns no result.
        /// </summary>
        [SessionPerRequestFilter]
        public void RelacionarCatalogoNuevoActual(string Lista, bool crearCuentas)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            var lista = (List<CatalogoNuevoActual>)JsonManager.ConvertJsonToObject(typeof(List<CatalogoNuevoActual>), EncryptionHelper.Base64Decode(Lista));
            serviciosCuentaContable.RelacionarCatalogoNuevoActual(lista, crearCuentas);
        }

        /// <summary>
        /// Removes the link for one current account through the account service.
        /// </summary>
        [SessionPerRequestFilter]
        public void EliminarRelacionCatalogoNuevoActual(int idCuentaActual)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            serviciosCuentaContable.EliminarRelacionCatalogoNuevoActual(idCuentaActual);
        }

        /// <summary>
        /// Removes every catalogue link through the account service in a single call.
        /// </summary>
        [SessionPerRequestFilter]
        public void EliminarRelacionesCatalogoNuevo()
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            serviciosCuentaContable.EliminarRelacionesCatalogoNuevo();
        }

        /// <summary>
        /// Exports the company's account catalogue to a CSV file laid out by `TablaSistema`, reads
        /// it back, filters its characters and imports it as a catalogue. The session values are
        /// set around each call for the service to read.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarCatalogoActual(int idEmpresa)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            var serviciosTablaSistema = (IServiciosTablaSistema)contexto.GetObject("ServiciosTablaSistema");

            IList<TablaSistema> lstTablaSistema = new List<TablaSistema>();
            var objFilter = new ImportarCatalogoUI { TipoCatalogo = (int)Catalogos.CuentaContable };

            //Para crear el archivo a partir de las columnas de TablaSistema
            Session["idEmpresaFiltrar"] = idEmpresa; 
            // `idEmpresaFiltrar` must be set in the session before this call, and it is cleared
            // right after.
            var filePath = serviciosTablaSistema.CrearArchivoCSVContenidoTablaLayout(new TablaSistema(), (int)Catalogos.CuentaContable, new System.Collections.ArrayList(), ",");
            Session["idEmpresaFiltrar"] = null; ; 
            // The file is read fully and the reader closed before importing.
            var txr = new StreamReader(filePath);
            objFilter.FileString = leerArchivoPosted(txr);
            txr.Close();
            txr.Dispose();
            // Every character outside the bracketed set is removed from the file text before
            // import.
            var strjunk = new Regex("[^ A-Za-z0-9ñÑ,°!#\"$%&/()=?¿¡*-_+<>-{}~^@áéíóúÁÉÍÓÚ'¬üÜ ]");
            objFilter.FileString = strjunk.Replace(objFilter.FileString, "");
            // `idEmpresaTemporal` is set to 9999 only for the duration of the import call.
            Session["idEmpresaTemporal"] = 9999;
            serviciosTablaSistema.ImportarCatalogo(objFilter);
            Session["idEmpresaTemporal"] = null;
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Deletes a company's whole account catalogue. The service returns an error message, and
        /// an empty or null message means success.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCatalogoCuentas(int idEmpresa)
        {
            var contexto = ContextRegistry.GetContext();
            var serviciosCuentaContable = (IServiciosCuentaContable)contexto.GetObject("ServiciosCuentaContable");
            var success = "true";
            var mensajeError = "";

            //PARA TODAS LAS CUENTAS
            mensajeError = serviciosCuentaContable.EliminarCatalogoCuentas(idEmpresa);
            // Any non-empty message switches `success` to false. The text is still returned in
            // `message` inside single quotes.
            if (!string.IsNullOrEmpty(mensajeError))
            {
                success = "false";
            }

            return new JsonDataResult("{success:" + success + ",message:'" + mensajeError + "'}");
        }

        #endregion Items
    }
}
