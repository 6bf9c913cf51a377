/*
 * Serves JSON endpoints for the accounts-payable screens: saving the single payment configuration
 * record, reading supplier lookups, balances, e-mail contacts and accounting codes, and reading
 * per-company, per-branch settings. Each action gets its service from the Spring application
 * context by object name, calls one or more service methods and wraps the outcome in a
 * JsonDataResult. Most responses are hand-built strings of the form {success, message}, where the
 * message is plain text, raw JSON, Base64-encoded JSON or several values joined with "|". The two
 * actions that catch errors log them, roll back the current NHibernate transaction and return the
 * exception message instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Data.SqlClient;
using System.ServiceProcess;

using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Base.ActionFilters;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;


using SuperADMINISTRADOR.Validation;
using System.Data;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.Xml.Serialization;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorPagarController : SuperAdminController
    {
        /// <summary>
        /// Upserts the payment configuration. It is kept as a single record: when none exists one
        /// is created from the arguments, otherwise the first record returned by FindAll is changed
        /// and updated. Any further records stay untouched. Always answers with an empty JSON
        /// payload, whichever branch ran.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GurdarConfiguracionPagos(bool habilitarImporte, int idCuenta, int idConcepto, bool ajustarFaltante,
            decimal maximoFaltante, bool afectaTesoreria, bool soloAnticipoSinPagoFactura, bool numMovCXPManual, int conceptoCxpCargoAnt,
            string serieAnticipo, int concAbonoDismAnt, int concCargoPagFact)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionPagoCXP service =
                (IServiciosConfiguracionPagoCXP)ctx.GetObject("ServiciosConfiguracionPagoCXP");

            // An empty list is what selects the insert branch. With one or more records, index 0
            // is the record that gets changed.
            IList<SuperADMINISTRADOR.Core.ConfiguracionPagoCXP> lista = service.FindAll();
            if (lista.Count == 0)
            {
                SuperADMINISTRADOR.Core.ConfiguracionPagoCXP obj = new
                    SuperADMINISTRADOR.Core.ConfiguracionPagoCXP { HabilitarImporte = habilitarImporte, AjustarFaltante = ajustarFaltante, ImporteFaltanteMaximo = maximoFaltante, AfectaTesoreria = afectaTesoreria, SoloAnticipoSinPagoFactura = soloAnticipoSinPagoFactura, NumMovCXPManual = numMovCXPManual, SerieAnticipo = serieAnticipo };
                // Each related entity is stored as a stub carrying only its Id. An id of 0 or less
                // leaves the reference null. For example, idCuenta = 7 links account 7, while
                // idCuenta = 0 leaves no account.
                obj.Cuenta = (idCuenta > 0 ? new CuentaDeCuentaPorPagar() { Id = idCuenta } : null);
                obj.Concepto = (idConcepto > 0 ? new ConceptoCargoAbonoCuentaPorPagar() { Id = idConcepto } : null);
                // The conceptoCxpCargoAnt argument is stored in the ConceptoCxpAbonoAnt property.
                // The update branch uses the same mapping.
                obj.ConceptoCxpAbonoAnt = (conceptoCxpCargoAnt > 0 ? new ConceptoCargoAbonoCuentaPorPagar() { Id = conceptoCxpCargoAnt } : null);
                obj.ConcAbonoDismAnt = (concAbonoDismAnt > 0 ? new ConceptoCargoAbonoCuentaPorPagar() { Id = concAbonoDismAnt } : null);
                obj.ConcCargoPagFact = (concCargoPagFact > 0 ? new ConceptoCargoAbonoCuentaPorPagar() { Id = concCargoPagFact } : null);
                service.Save(obj);
            }
            else
            {
                // The existing record gets the flags, the five references and the series set
                // below, then is persisted through Update rather than Save.
                lista[0].HabilitarImporte = habilitarImporte;
                lista[0].AfectaTesoreria = afectaTesoreria;
                lista[0].SoloAnticipoSinPagoFactura = soloAnticipoSinPagoFactura;
                lista[0].NumMovCXPManual = numMovCXPManual;
                // Same rule as on insert: a positive id replaces the reference with a new stub,
                // and zero or a negative value clears it to null.
                if (idCuenta > 0)
                {
                    lista[0].Cuenta = new CuentaDeCuentaPorPagar() { Id = idCuenta };
                }
                else
                {
                    lista[0].Cuenta = null;
                }
                if (idConcepto > 0)
                {
                    lista[0].Concepto = new ConceptoCargoAbonoCuentaPorPagar() { Id = idConcepto };
                }
                else
                {
                    lista[0].Concepto = null;
                }
                if (conceptoCxpCargoAnt > 0)
                {
                    lista[0].ConceptoCxpAbonoAnt = new ConceptoCargoAbonoCuentaPorPagar() { Id = conceptoCxpCargoAnt };
                }
                else
                {
                    lista[0].ConceptoCxpAbonoAnt = null;
                }
                if (concAbonoDismAnt > 0)
                {
                    lista[0].ConcAbonoDismAnt = new ConceptoCargoAbonoCuentaPorPagar() { Id = concAbonoDismAnt };
                }
                else
                {
                    lista[0].ConcAbonoDismAnt = null;
                }
                if (concCargoPagFact > 0)
                {
                    lista[0].ConcCargoPagFact = new ConceptoCargoAbonoCuentaPorPagar() { Id = concCargoPagFact };
                }
                else
                {
                    lista[0].ConcCargoPagFact = null;
                }

                // serieAnticipo is copied as given, so a null argument sets the series to null.
                lista[0].SerieAnticipo = serieAnticipo;
                service.Update(lista[0]);
            }
            return new JsonDataResult(string.Empty);
        }

        /// <summary>
        /// Returns the supplier's contact e-mail string from the service under the "message" key.
        /// ObtenerCuentasCorreoContactosProveedor below makes the same call but returns the string
        /// under "correos".
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerCuentasCorreoContactosProveedorSL(int idProveedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor serviceProveedor =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            // The service result is put between single quotes as it is. A caller reads it as the
            // value of message.
            return new JsonDataResult("{ success: true, message: '" + serviceProveedor.ObtenerCuentasCorreoContactosProveedor(idProveedor) + "'}");
        }

        /// <summary>
        /// Reads the e-mail body configured for one document series, matched by company, branch,
        /// document type and series. It runs a direct SQL scalar query on the current database
        /// transaction.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerCuerpoCorreoSerie(int idEmpresa, int idSucursal, int idTC, string serie)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos _service = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The query goes through the transaction NHibernateHelper holds for the current
            // database, so it runs in the same transaction as the rest of the request.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(this.sm.currentDataBase.ToString());
            // The three ids are int, so they format as digits. In the series, each single quote is
            // doubled so the value stays one SQL string literal; for example O'B becomes O''B. A
            // null serie becomes an empty string.
            string query = string.Format(@"select cuerpoCorreo  from tblSeriesFoliosDocumentosCompras where idEmpresa  = {0} and idSucursal =  {1} and idTipoDocto  = {2} and serie ='{3}'", idEmpresa,  idSucursal, idTC, (serie ?? string.Empty).Replace("'", "''"));
            object resultado = _service.ExecuteScalar(transaction, query);

            // When the scalar call returns null, the answer is still success, but with an empty
            // message.
            if (resultado != null)
            {
                return new JsonDataResult("{ success: true, message: '" + resultado.ToString() + "'}");
            }
            else
                return new JsonDataResult("{ success: true, message: ''}");
        }

        /// <summary>
        /// Returns the raw text of the "DiversosCapturaRapidaProveedores" setting for the company
        /// and branch, or the literal "false" when it is not configured. The result is a plain
        /// string, not a JsonDataResult.
        /// </summary>
        [SessionPerRequestFilter]
        public string VerificarCapturaRapidaProveedores(int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal serfz = ctx.GetObject("ServiciosConfiguracionGlobal") as ServiciosConfiguracionGlobal;

            // ObtenerDiversos takes parallel arrays of property paths and values. This one matches
            // Campo, Empresa.Id and Sucursal.Id to the setting name, company and branch.
            ConfiguracionGlobal configGlobalZeroBalance = serfz.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{"DiversosCapturaRapidaProveedores",
                                                                                                                           idEmpresa, idSucursal});

            if (configGlobalZeroBalance == null)
                return "false";
            else
                return configGlobalZeroBalance.Valor.ToString();
        }

        /// <summary>
        /// Reports two supplier-registration settings as "rfc|name", for example "true|false".
        /// Either value falls back to "false" when its setting is missing.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarConfiguracionProveedoresSL(int idEmpresa, int idSucursal)
        {
            string respuesta = "{success:false}";
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal serfz = ctx.GetObject("ServiciosConfiguracionGlobal") as ServiciosConfiguracionGlobal;
            // The Empresa and Sucursal objects only carry the ids that go into the lookups.
            Empresa emp = new Empresa { Id = idEmpresa };
            Sucursal suc = new Sucursal { Id = idSucursal };

            try
            {
                ConfiguracionGlobal configGlobalMismoRFC = serfz.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{"DiversosGrabarMismoRFCProveedor",
                                                                                                                           emp.Id, suc.Id });

                ConfiguracionGlobal configGlobalMismoNombre = serfz.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{"DiversosGrabarMismoNombreProveedor",
                                                                                                                           emp.Id, suc.Id });

                string GrabarMismoRFC = configGlobalMismoRFC != null ? configGlobalMismoRFC.Valor : "false";
                string GrabarMismoNombre = configGlobalMismoNombre != null ? configGlobalMismoNombre.Valor : "false";

                // The two values are joined with "|" inside a double-quoted message, so the first
                // field is the RFC setting and the second is the name setting.
                respuesta = "{success:true,message:\"" + GrabarMismoRFC + "|" + GrabarMismoNombre + "\"}";
            }
            catch (Exception ex)
            {
                // The logger is named after the request URL. The current transaction is rolled
                // back before the failure response is built.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                respuesta = "{success:false,message=\"" + ex.Message + "\"}";
            }
            return new JsonDataResult(respuesta);
        }
        
        /// <summary>
        /// Passes the Detalles string and supplier id to the service, which saves the accounting
        /// codes. The action then answers with a success message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCodigosContables(string Detalles, int idProveedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigosContablesProveedor service =
                (IServiciosCodigosContablesProveedor)ctx.GetObject("ServiciosCodigosContablesProveedor");

            List<CodigosContablesProveedor> detalles = new List<CodigosContablesProveedor>();            
            service.GuardarCodigosContables(Detalles, idProveedor);            
            if (detalles != null)
            {
                return new JsonDataResult(
                  "{success:true, message:'" + VelleLio.Base.View.JsonManager.ConvertObjectToJSON(detalles, string.Empty) + "'}");
            }

            return new JsonDataResult("{success:false}");
        }

        /// <summary>
        /// Loads the supplier's accounting codes and returns them as JSON inside the message. A
        /// null list from the service gives success false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCodigosContables(int idProveedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCodigosContablesProveedor service =
                (IServiciosCodigosContablesProveedor)ctx.GetObject("ServiciosCodigosContablesProveedor");

            // The list created here is replaced right away by the service result.
            List<CodigosContablesProveedor> detalles = new List<CodigosContablesProveedor>();
            detalles = service.ObtenerCodigosContables(idProveedor);

            if (detalles != null)
            {
                return new JsonDataResult(
                  "{success:true, message:'" + VelleLio.Base.View.JsonManager.ConvertObjectToJSON(detalles, string.Empty) + "'}");
            }

            return new JsonDataResult("{success:false}");
        }        

        /// <summary>
        /// Returns every accounts-payable account. The JSON is Base64-encoded first, so the caller
        /// must decode message before parsing it.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentas()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCuentaDeCuentaPorPagar service =
                (IServiciosCuentaDeCuentaPorPagar)ctx.GetObject("ServiciosCuentaDeCuentaPorPagar");

            IList<CuentaDeCuentaPorPagar> detalles = service.FindAll();
            string message;
            if (detalles != null)
            {
                message = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(detalles, null);
                // Base64 output contains no quote characters, so the encoded JSON cannot end the
                // single-quoted message value early.
                message = EncryptionHelper.Base64Encode(message);
                return new JsonDataResult("{success:true, message:'" + message + "'}");
            }

            return new JsonDataResult("{success:false}");
        }

        /// <summary>
        /// Returns all charge and credit concepts as JSON embedded directly in the single-quoted
        /// message, without Base64 encoding.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConceptosCXP()
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConceptoCargoAbonoCuentaPorPagar service =
                (IServiciosConceptoCargoAbonoCuentaPorPagar)ctx.GetObject("ServiciosConceptoCargoAbonoCuentaPorPagar");
            IList<ConceptoCargoAbonoCuentaPorPagar> detalles = service.FindAll();
            if (detalles != null)
            {
                return new JsonDataResult(
                  "{success:true, message:'" + VelleLio.Base.View.JsonManager.ConvertObjectToJSON(detalles, string.Empty) + "'}");
            }

            return new JsonDataResult("{success:false}");
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasCorreoContactosProveedor(int idProveedor)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor serviceProveedor =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
                
            return new JsonDataResult("{ success: true, correos: '" + serviceProveedor.ObtenerCuentasCorreoContactosProveedor(idProveedor) + "'}");
            
        }

        /// <summary>
        /// Looks up a supplier by name within a company and branch, with id handed to the service
        /// together with the name. A match is returned as Base64-encoded JSON; no match gives
        /// success false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarProveedorNombre(int id, string nombre, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor service =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            // The token "_ampersam" is turned back into "&" before the search, so "A_ampersamB" is
            // looked up as "A&B". A null nombre throws here.
            Proveedor proveedor = service.BuscarProveedorNombre(id, nombre.Replace("_ampersam", "&"), idEmpresa, idSucursal);
            if (proveedor != null)
            {
                return new JsonDataResult("{success:true, message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(proveedor, "")) + "'}");
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Same pattern as the name search, but keyed by RFC, with the same "_ampersam" to "&amp;"
        /// conversion and Base64 response.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarProveedorPorRFC(int id, string rfc, int idEmpresa, int idSucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor service =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            Proveedor proveedor = service.BuscarProveedorPorRFC(id, rfc.Replace("_ampersam", "&"), idEmpresa, idSucursal);
            if (proveedor != null)
            {
                return new JsonDataResult("{success:true, message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(proveedor, "")) + "'}");
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Finds a supplier by its key within a company and branch. The service gets 0 as its
        /// fourth argument. A match returns a message built by CreateJSONMessage that carries the
        /// supplier JSON after "registro:".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerProveedorPorClaveEmpresaSucursal(int claveProveedor, int empresa, int sucursal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor service =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");
            Proveedor proveedor = service.ObtenerProveedorPorClaveEmpresaSucursal(claveProveedor, empresa, sucursal,0);
            
            if (proveedor != null)
            {
                return new JsonDataResult(JsonManager.CreateJSONMessage(true, "", "registro:" + JsonManager.ConvertObjectToJSON(proveedor, string.Empty)));
            }
            else
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Returns the first three balances from ObtenerSaldos joined with "|". For example, an
        /// array of 100.5, 20 and 80.5 gives the message "100.5|20|80.5". An array shorter than
        /// three elements throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoVencidoSL(int empresa, int sucursal, int proveedor)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor service =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");

            decimal[] saldo = service.ObtenerSaldos(empresa, sucursal, proveedor);

            return new JsonDataResult("{success:true, message:'" + saldo.GetValue(0).ToString() + "|" + saldo.GetValue(1).ToString() + "|" + saldo.GetValue(2).ToString() + "'}");
        }

        /// <summary>
        /// Variant of the key lookup that forwards idProveedor, which defaults to 0, as the fourth
        /// argument. It answers with the bare supplier JSON, or an empty body when nothing is
        /// found, with no success wrapper.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerProveedorPorClaveEmpresaSucursalSL(int claveProveedor, int empresa, int sucursal, int idProveedor = 0)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosProveedor service =
                (IServiciosProveedor)ctx.GetObject("ServiciosProveedor");

            Proveedor proveedor = service.ObtenerProveedorPorClaveEmpresaSucursal(claveProveedor, empresa, sucursal, idProveedor);

            if (proveedor != null)
            {
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(proveedor, string.Empty));
            }
            else
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Reads three capture settings for the company and branch and answers "auto-save|amount
        /// alert|folio optional" as lowercase booleans, for example "true|false|false".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult OtrasOpcionesCapturaCXP(int iEmpresa, int iSucursal)
        {
            // Each flag starts false and stays false when its setting is missing.
            bool ZeroBalance = false;
            bool CaptuaraImporte = false;
            bool FolioNoObligatorio = false;

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosConfiguracionGlobal serfz = ctx.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;

            // The three settings are read with the same Campo, Empresa.Id and Sucursal.Id lookup
            // and differ only by setting name.
            ConfiguracionGlobal configGlobalZeroBalance = serfz.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{"DiversosCxpGrabarAutomatico",
                                                                                                                           iEmpresa, iSucursal});
            ConfiguracionGlobal configCaptuaraImporte = serfz.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{"DiversosCxpAlertaImporte",
                                                                                                                           iEmpresa, iSucursal});
            ConfiguracionGlobal configGlobalFolioNoObligatorio = serfz.ObtenerDiversos(new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[]{"DiversosFolioNoObligatorio",
                                                                                                                           iEmpresa, iSucursal});

            if (configGlobalZeroBalance == null)
                ZeroBalance = false;
            else
                ZeroBalance = bool.Parse(configGlobalZeroBalance.Valor.ToString());

            if (configCaptuaraImporte == null)
                CaptuaraImporte = false;
            else
                CaptuaraImporte = bool.Parse(configCaptuaraImporte.Valor.ToString());

            if (configGlobalFolioNoObligatorio == null)
                FolioNoObligatorio = false;
            else
                FolioNoObligatorio = bool.Parse(configGlobalFolioNoObligatorio.Valor.ToString());

            // bool.ToString yields "True" or "False", so each flag is lowercased before the three
            // are joined.
            return new JsonDataResult("{success:true,message:'" + ZeroBalance.ToString().ToLower() + "|" + CaptuaraImporte.ToString().ToLower() + "|" + FolioNoObligatorio.ToString().ToLower() + "'}");
        }

        /// <summary>
        /// Deserializes a JSON list of policy-assignment details and flattens it to text. Each
        /// entry is "Id|start|end|policy number", and entries are separated by commas.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDetalleAsigPoliza(string movAsigPolDetalles)
        {
            try
            {
                // Malformed JSON throws here and goes to the catch block. A null deserialization
                // result also ends there when Count is read.
                ListaAsignacionPolizaDetalle detallesAsigPol = (ListaAsignacionPolizaDetalle)JsonManager.ConvertJsonToObject(typeof(ListaAsignacionPolizaDetalle), movAsigPolDetalles);
                IApplicationContext ctx = ContextRegistry.GetContext();
                string data = "";

                for (int i = 0; i < detallesAsigPol.Count; i++)
                {
                    // Dates use ToShortDateString, so their format follows the server's current
                    // culture.
                    data += detallesAsigPol[i].Id + "|" + detallesAsigPol[i].FechaInicio.ToShortDateString() + "|" + detallesAsigPol[i].FechaFin.ToShortDateString() + "|" + detallesAsigPol[i].NumeroPoliza;
                    // A comma is added only between entries, so two details give "a|b|c|d,e|f|g|h"
                    // with no trailing comma, and an empty list returns an empty string.
                    if ((i + 1) < detallesAsigPol.Count)
                    {
                        data += ",";
                    }

                }
                return new JsonDataResult(data);
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the current transaction rolled back. The
                // response is "false|" followed by the exception message in single quotes, instead
                // of the detail list.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(this.sm.currentDataBase);
                return new JsonDataResult("false|'" + ex.Message + "'");
            }

        }
    }
}
