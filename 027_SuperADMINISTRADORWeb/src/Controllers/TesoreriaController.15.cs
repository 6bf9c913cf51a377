/*
 * Treasury screen actions that fetch services from the Spring application context by object name,
 * call them or run SQL, and return JSON through JsonDataResult. Actions that run SQL directly use
 * the transaction NHibernateHelper holds for sm.currentDataBase. Some send literal SQL, and others
 * load a .sql script from the application's Scripts folder and fill in placeholders. Most actions
 * with a try block log the exception with a log4net logger named after the request URL, roll back
 * that database's transaction, and return a failure JSON or an empty body.
 * ObtenerBancosPorEmpresaMovil builds its filter from comma lists and a slash-separated date,
 * checking each value with ValidarListaClaves and ValidarDigitos, then folds the rows into a
 * company, currency and account tree with rounded subtotals.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using Model = SuperADMINISTRADOR.Core;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Utils;
using VelleLio.Base.Security;
using System.Data.SqlClient;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {

        /// <summary>
        /// Always returns an InteresBancario: the stored one when a row matches company, branch and
        /// clave, otherwise a new object holding only those three keys, so the client gets its
        /// search keys back even on a miss.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarInteres(int idEmpresa, int idSucursal, int clave)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosInteresBancario _interes_services = (IServiciosInteresBancario)ctx.GetObject("ServiciosInteresBancario");       
            
            // The lookup query runs inside the current request transaction for this database, not
            // on a separate connection.
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            Model.InteresBancario interes = new Model.InteresBancario();
            interes.Clave = clave;
            interes.Empresa = new Model.EmpresaDTO();
            interes.Empresa.Id = idEmpresa;
            interes.Sucursal = new Model.SucursalDTO();
            interes.Sucursal.Id = idSucursal;

            // isnull turns "no matching row" into 0, which falls through to the unsaved object.
            // All three values are ints, so the formatted SQL only ever receives digits.
            int idInteres = Convert.ToInt32(_servicios.ExecuteScalar(transaction,
                string.Format("select isnull((select id from tblInteresBancarios where idEmpresa={0} and idSucursal={1} and clave={2}),0)",
                idEmpresa, idSucursal, clave)));
            if (idInteres > 0)
            {
                interes = _interes_services.FindById(idInteres);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(interes, ""));
        }

        /// <summary>
        /// Runs automatic reconciliation over the full date range and afterwards repairs bank
        /// reconciliations. The repair receives only the year and month of the parsed start date,
        /// and fechaFin does not reach it. There is no try block, so a failure in either service
        /// call propagates instead of returning success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GeneracionConciliacionAutomatica(int idEmpresa, int idSucursal, int idSerie, string fechaInicio, string fechaFin, int idCuenta,bool soloContraImportes, bool ImportesAbsolutos = false)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();            
            IServiciosMovimientoTesoreria _services_mov = (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            _services_mov.GeneracionConciliacionAutomatica(idEmpresa, idSucursal, idSerie, fechaInicio, fechaFin, idCuenta, soloContraImportes, ImportesAbsolutos);
            // ObtenerFechaString is applied to fechaInicio after generation, so a start date it
            // cannot parse fails after the reconciliation has already been generated.
            DateTime fechaConc = ObtenerFechaString(fechaInicio);
            _services_mov.RepararConciliacionesBancarias(idEmpresa, idSucursal, idCuenta, idSerie, fechaConc.Year, fechaConc.Month);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the treasury-level account list for one company and branch as JSON, with no
        /// error handling.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasTesoreriaNivelCombo(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaTesoreriaNivel _servicios = (IServiciosCuentaTesoreriaNivel)ctx.GetObject("ServiciosCuentaTesoreriaNivel");
            List<CuentaTesoreriaNivelCombo> result = _servicios.ObtenerCuentaTesoreriaNivelCombo(idEmpresa, idSucursal);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(result, null));
        }

        /// <summary>
        /// Only renders the CuentasTesoreria view; the data comes from the JSON actions.
        /// </summary>
        public ActionResult CuentasTesoreria()
        {
            return View();
        }

        /// <summary>
        /// Passes the raw parametrosSL string to the service without decoding it and discards any
        /// result, always answering success when no exception occurs.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosCuentaTesoreriaNivel(string parametrosSL)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaTesoreriaNivel _servicios = (IServiciosCuentaTesoreriaNivel)ctx.GetObject("ServiciosCuentaTesoreriaNivel");
            _servicios.ObtenerCuentasTesoreriaNivelSL(parametrosSL);
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosResumenConciliacion(string parametrosSL)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosIndicacionConciliacion _servicios = (IServiciosIndicacionConciliacion)ctx.GetObject("ServiciosIndicacionConciliacion");
            // Unlike the action above, this one decodes parametrosSL from Base64 to JSON and
            // deserializes it into rptResumenConciliacionUI before calling the service.
            Model.rptResumenConciliacionUI ui = (Model.rptResumenConciliacionUI)JsonManager.ConvertJsonToObject(typeof(Model.rptResumenConciliacionUI), EncryptionHelper.Base64Decode(parametrosSL));            
            _servicios.ObtenerResumenConciliacion(ui);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// The service builds a CuentaTesoreria from the nullable form values and Id. An Id of 0
        /// means a new account, so it is saved; any other Id is updated. The JSON reply echoes the
        /// account Id and clave plus the code and name of its linked person.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCuentasTesoreria(int? clave, string nombre, int? clase, string subCuenta, string fechaBaja, string comentarios, int? Id)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                Model.BusinessInterfaces.IServiciosCuentaTesoreria _servicios =
                    (Model.BusinessInterfaces.IServiciosCuentaTesoreria)ctx.GetObject("ServiciosCuentaTesoreria");
                CuentaTesoreria cuenta = _servicios.ObtenerCuentaTesoreria(clave, nombre, clase, subCuenta, fechaBaja, comentarios, Id);

                // The branch rests on the Id the service put on the entity, not on the Id argument
                // itself.
                if (cuenta.Id.Equals(0))
                {
                    
                    _servicios.Save(cuenta);
                }
                else
                {
                    _servicios.Update(cuenta);
                }

                // The reply is built by string concatenation. The person name sits inside single
                // quotes and the numeric fields are unquoted, so the client must read this relaxed
                // JSON form.
                return new JsonDataResult("{success:true,Id:" + cuenta.Id + ",clavePersona:" + cuenta.InformacionGenerica.CodigoPersona.Clave
                    + ",nombrePersona:'" + cuenta.InformacionGenerica.CodigoPersona.Nombre + "',clave:" + cuenta.Clave + "}");
            }
            catch (Exception ex)
            {
                // On any failure the request transaction is rolled back, so nothing from Save or
                // Update persists, and the exception message goes back inside single quotes.
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false,message:'" + ex.Message + "'}");
            }
        }

        /// <summary>
        /// Delegates the whole balance snapshot to the service. An empty tipoCambio becomes 0, and
        /// a non-empty one is parsed with decimal.Parse using the server's current culture.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBancosPorEmpresa(string tipoCambio, string Empresas, string Sucursales, string FechaAl)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosMovimientoTesoreria _servicios =
                    (IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
                ListaBancosEmpresa listaBancosEmpresa = new ListaBancosEmpresa();
                decimal tc = string.IsNullOrEmpty(tipoCambio) ? 0 : decimal.Parse(tipoCambio);
                listaBancosEmpresa = _servicios.ObtenerBancosPorEmpresa(tc, Empresas, Sucursales, FechaAl);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaBancosEmpresa, ""));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Callers receive an empty body on error, not a success flag.
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Builds the same company balance tree in the controller from a SQL script. Here an empty
        /// tipoCambio defaults to 1, and the value is parsed with the invariant culture.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBancosPorEmpresaMovil(string tipoCambio, string Empresas, string Sucursales, string FechaAl)
        {
            try
            {
                IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                IServiciosBaseDatos _servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
                SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
                // Filter pieces are joined with " and ". For example, Empresas "1, 2" and
                // Sucursales "3" give "e.clave in (1,2) and s.clave in (3)".
                string where = "";
                if (!string.IsNullOrEmpty(Empresas))
                {
                    where = "e.clave in (" + ValidarListaClaves(Empresas) + ")";
                }
                if (!string.IsNullOrEmpty(Sucursales))
                {
                    if (where != "") { where += " and "; }
                    where += "s.clave in (" + ValidarListaClaves(Sucursales) + ")";
                }
                // FechaAl is read as three slash-separated parts in day/month/year order. They are
                // rejoined as year, month and day for SQL Server style 112. Fewer than three parts
                // or any non-digit part throws, and the catch block handles it.
                if (!string.IsNullOrEmpty(FechaAl))
                {
                    if (where != "") { where += " and "; }
                    where += "mt.fecha <= convert(varchar, '" + ValidarDigitos(FechaAl.Split('/')[2]) + ValidarDigitos(FechaAl.Split('/')[1]) + ValidarDigitos(FechaAl.Split('/')[0]) + "',112) ";
                }
                // The WHERE keyword is added only when at least one filter was given; otherwise
                // the script gets an empty @@Where.
                if (where != "")
                {
                    where = "where " + where;
                }

                string archivoInfo = System.AppDomain.CurrentDomain.BaseDirectory.ToString()
                    + @"Scripts\Contabilidad\FotografiaBancos.sql";
                string scriptInfo = Tools.LeerArchivo(archivoInfo);
                // The exchange rate is parsed and written back with the invariant culture, so the
                // script always receives a dot as the decimal separator.
                scriptInfo = scriptInfo.Replace("@@TipoCambio", (string.IsNullOrEmpty(tipoCambio) ? "1" : decimal.Parse(tipoCambio, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)))
                    .Replace("@@Where", where);
                ListaBancosEmpresa listaBancosEmpresa = new ListaBancosEmpresa();
                // Expected columns: 0 company clave, 1 company name, 2 currency name, 3 account
                // name, 4 balance.
                DataTable dtReporte = _servicios.ObtenerDataTable(transaction, scriptInfo);
                foreach (DataRow dr in dtReporte.Rows)
                {

                    BancosEmpresa banco = null;
                    // Rows are grouped by company clave, then by currency name, then by account
                    // name. Each level is found by a linear search and created on first sight, so
                    // rows need not arrive sorted.
                    if (listaBancosEmpresa.Where(w => w.ClaveEmpresa == Convert.ToInt32(dr[0])).Count() == 0)
                    {
                        banco = new BancosEmpresa();
                        banco.ClaveEmpresa = Convert.ToInt32(dr[0]);
                        banco.NombreEmpresa = dr[1].ToString();
                        listaBancosEmpresa.Add(banco);
                    }
                    else
                    {
                        banco = listaBancosEmpresa.Where(w => w.ClaveEmpresa == Convert.ToInt32(dr[0])).ToList()[0];
                    }
                    if (banco.Detalle == null)
                    {
                        banco.Detalle = new ListaBancosEmpresaDetalle();
                    }
                    BancosEmpresaDetalle detalle = null;
                    if (banco.Detalle.Where(w => w.NombreMoneda == dr[2].ToString()).Count() == 0)
                    {
                        detalle = new BancosEmpresaDetalle();
                        detalle.NombreMoneda = dr[2].ToString();
                        banco.Detalle.Add(detalle);
                    }
                    else
                    {
                        detalle = banco.Detalle.Where(w => w.NombreMoneda == dr[2].ToString()).ToList()[0];
                    }
                    if (detalle.Detalle == null)
                    {
                        detalle.Detalle = new ListaBancosEmpresaCuentaDetalle();
                    }
                    BancosEmpresaCuentaDetalle cuenta = null;
                    // Only the first row for an account name under a given currency sets its
                    // balance. Later rows with the same name find the existing entry and change
                    // nothing.
                    if (detalle.Detalle.Where(w => w.Nombre == dr[3].ToString()).Count() == 0)
                    {
                        cuenta = new BancosEmpresaCuentaDetalle();
                        cuenta.Nombre = dr[3].ToString();
                        cuenta.Saldo = Convert.ToDecimal(dr[4]);
                        // Rounds to two decimals by formatting as "0.00" and parsing back. For
                        // example, 12.346 becomes 12.35.
                        cuenta.Saldo = Convert.ToDecimal(cuenta.Saldo.ToString("0.00"));
                        detalle.Detalle.Add(cuenta);
                    }
                    else
                    {
                        cuenta = detalle.Detalle.Where(w => w.Nombre == dr[3].ToString()).ToList()[0];
                    }
                }
                // Second pass: each currency subtotal is the sum of its rounded account balances.
                // Each company total is the sum of its rounded currency subtotals. For example,
                // accounts 100.00 and 50.25 give 150.25.
                foreach (BancosEmpresa banco in listaBancosEmpresa)
                {
                    BancosEmpresa bancoE = banco;
                    foreach (BancosEmpresaDetalle detalle in bancoE.Detalle)
                    {
                        BancosEmpresaDetalle detalleE = detalle;
                        detalleE.Saldo = detalleE.Detalle.Sum(f => (Convert.ToDecimal(f.Saldo.ToString("0.00"))));
                    }
                    bancoE.Saldo = bancoE.Detalle.Sum(f => (Convert.ToDecimal(f.Saldo.ToString("0.00"))));
                }
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaBancosEmpresa, ""));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Splits on commas, trims spaces and checks each entry, then rejoins without spaces, so
        /// "1, 2 ,3" becomes "1,2,3". An empty entry such as "1,,2" throws FormatException.
        /// </summary>
        private static string ValidarListaClaves(string lista)
        {
            string[] valores = lista.Split(',');
            for (int i = 0; i < valores.Length; i++)
            {
                valores[i] = ValidarDigitos(valores[i].Trim());
            }
            return string.Join(",", valores);
        }

        /// <summary>
        /// Accepts only a non-empty run of ASCII digits. Signs, decimal points and spaces are
        /// rejected with FormatException, which keeps concatenated SQL values numeric.
        /// </summary>
        private static string ValidarDigitos(string valor)
        {
            if (valor.Length == 0 || valor.Any(c => c < '0' || c > '9'))
            {
                throw new FormatException("Valor no numerico: " + valor);
            }
            return valor;
        }

        /// <summary>
        /// Uses TransaccionSinBloqueos instead of the per-request session filter. It runs a fixed
        /// script with no placeholders and maps columns 0–5 to company clave, company name, account
        /// id, account clave, name and balance.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerSaldosCuentasTesoreria()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<BancosEmpresaCuentaDetalle> lista = new List<BancosEmpresaCuentaDetalle>();
            string archivoInfo = System.AppDomain.CurrentDomain.BaseDirectory.ToString()
                    + @"Scripts\Tesoreria\ObtenerSaldosCuentasTesoreria.sql";
            string scriptInfo = Tools.LeerArchivo(archivoInfo);
            DataTable dtReporte = _servicios.ObtenerDataTable(transaction, scriptInfo);
            foreach (DataRow dr in dtReporte.Rows)
            {
                lista.Add(new BancosEmpresaCuentaDetalle()
                {
                    EmpresaClave = Convert.ToInt32(dr[0]),
                    EmpresaNombre = dr[1].ToString(),
                    CuentaId = Convert.ToInt32(dr[2]),
                    CuentaClave = dr[3].ToString(),
                    Nombre = dr[4].ToString(),
                    Saldo = Convert.ToDecimal(dr[5]),                    
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, null));
        }

        /// <summary>
        /// Builds a running balance over the script rows in the order the script returns them. Type
        /// 1 adds and every other type subtracts. For example, 100 of type 1 then 30 of type 2
        /// gives balances 100 and 70.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerSaldosCuentasTesoreriaDetalle(int idCT)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos _servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<SaldoCuentaDetalle> lista = new List<SaldoCuentaDetalle>();
            string archivoInfo = System.AppDomain.CurrentDomain.BaseDirectory.ToString()
                    + @"Scripts\Tesoreria\ObtenerSaldosCuentasTesoreriaDetalle.sql";
            string scriptInfo = Tools.LeerArchivo(archivoInfo);
            // idCT is an int, so only digits are substituted into @@ID.
            scriptInfo = scriptInfo.Replace("@@ID", idCT.ToString());
            DataTable dtReporte = _servicios.ObtenerDataTable(transaction, scriptInfo);
            decimal saldo = 0;
            foreach (DataRow dr in dtReporte.Rows)
            {
                decimal _saldo = Convert.ToDecimal(dr[3]);
                int _tipo = Convert.ToInt32(dr[4]);
                saldo += _tipo == 1 ? _saldo : _saldo * -1;
                lista.Add(new SaldoCuentaDetalle()
                {
                    Folio = Convert.ToInt64(dr[0]),
                    Fecha = Convert.ToDateTime(dr[1]),
                    Nombre = dr[2].ToString(),
                    Ingreso = _tipo == 1 ? _saldo : 0,
                    Egreso = _tipo == 2 ? _saldo : 0,
                    Saldo = saldo,
                });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, null));
        }

        /// <summary>
        /// Returns the last folio used for the company, branch, document and checkbook, placed as a
        /// quoted string in the message field.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarChequeraSL(int empresa, int sucursal, int documento, int chequera)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosChequeraTesoreria _servicios = (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");
            try
            {
                long ultimoFolio = 0;

                ultimoFolio = _servicios.ObtenerUltimoFolio(empresa, sucursal, documento, chequera);

                return new JsonDataResult("{success:true,message:'" + ultimoFolio + "'}");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // This error reply quotes the message with double quotes, unlike the single quotes
                // used in the other error replies.
                return new JsonDataResult("{success:false, message:\"" + ex.Message + "\"}");
            }


        }

        /// <summary>
        /// Metodo que obtiene la lista de formatos de impresion disponibles para ssup.
        /// </summary>        
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresionSL()
        {
            IList<ConsultaGenerica> formatos = new List<ConsultaGenerica>();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosChequeraTesoreria _serviciosTesoreria = (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");
            IList<string> lineasImpresion = _serviciosTesoreria.ObtenerFormatoImpresion();
            foreach (var lineaImpresion in lineasImpresion)
            {
                var item = new ConsultaGenerica();
                // The number comes from IndexOf, which finds the first equal entry. Duplicate
                // lines therefore share an Id: ["A","B","A"] gives 1, 2, 1.
                int clave = lineasImpresion.IndexOf(lineaImpresion) + 1;
                item.Clave = clave.ToString();
                item.ClaveNombre = lineaImpresion;
                item.EstaBaja = false;
                item.Id = clave;
                item.Nombre = lineaImpresion;
                formatos.Add(item);
            }

            // The list is copied to a concrete List before serialization.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(formatos.Cast<ConsultaGenerica>().ToList(), string.Empty));
        }

        /// <summary>
        /// Metodo que obtiene la lista de formatos de impresion disponibles en una chequera para ssup.
        /// </summary>        
        [SessionPerRequestFilter]
        public ActionResult ObtenerFormatoImpresionPorChequeraSL(int idChequera)
        {
            // A checkbook offers at most two formats with fixed Ids 1 and 2. If only the second is
            // set, the client receives a single item with Id 2.
            List<ConsultaGenerica> formatos = new List<ConsultaGenerica>();
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosChequeraTesoreria _serviciosTesoreria = (IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");
            ChequeraTesoreria chequera = _serviciosTesoreria.FindById(idChequera);
            if (!string.IsNullOrEmpty(chequera.FormatoImpresion))
            {
                var item = new ConsultaGenerica();
                item.Clave = "1";
                item.ClaveNombre = chequera.FormatoImpresion;
                item.EstaBaja = false;
                item.Id = 1;
                item.Nombre = chequera.FormatoImpresion;
                formatos.Add(item);
            }
            if (!string.IsNullOrEmpty(chequera.FormatoImpresion2))
            {
                var item = new ConsultaGenerica();
                item.Clave = "2";
                item.ClaveNombre = chequera.FormatoImpresion2;
                item.EstaBaja = false;
                item.Id = 2;
                item.Nombre = chequera.FormatoImpresion2;
                formatos.Add(item);
            }

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(formatos.Cast<ConsultaGenerica>().ToList(), string.Empty));
        }

        /// <summary>
        /// Finds the accounting code of the treasury-level account linked to the checkbook, then
        /// asks the accounting-account service for the matching account id. The id is returned as a
        /// string in the message field.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarCuentaContableChequera(int empresaId, int chequeraId)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCuentaContable _servicios  = (IServiciosCuentaContable)ctx.GetObject("ServiciosCuentaContable");
            IServiciosBaseDatos _serv_base = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction transaction = (SqlTransaction)NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            int cuentaContableId = 0;
            // The left join and both isnull calls make a missing checkbook, a missing level or a
            // null code all yield an empty string, so ToString on the result never sees null.
            // NOLOCK reads may include uncommitted rows.
            string query = string.Format("select isnull((select top 1 " +
                                         "ISNULL(ct.codigoContable,'') from tblChequerasTesoreria ch with(NOLOCK) left join tblCuentasTesoreriaNivel ct with(NOLOCK) on ct.idNivel = ch.idCuentaTesoreriaNivel where ch.idEmpresa = {0} and ch.id = {1}),'')"
                                         , empresaId, chequeraId);
            string codigoContable = _serv_base.ExecuteScalar(transaction, query).ToString();
            cuentaContableId = _servicios.ObtenerIdCuentaContablePorLineaImpresion(empresaId, codigoContable);

            return new JsonDataResult("{success:true,message:'" + cuentaContableId.ToString() + "'}");
        }
    }
}
