/*
 * Contabilidad actions that each resolve services from the Spring application context and the
 * current SQL transaction for the session's database, then answer with JSON text. Inputs arrive
 * either as plain parameters or as Base64-encoded JSON that is decoded into a model. Results go
 * back as hand-built JSON strings or serialized objects. The actions load a base chart of accounts
 * from a CSV, tag policy detail lines with a reconciliation reference, check cost centers and user
 * account permissions, read VAT recovery invoices and configuration, and save or edit policy
 * headers. Audit entries are written after the main change inside a try/catch that only logs, so
 * an audit failure does not change the response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Security;
using CatalogoCuentasContablesConfiguracionUI = SuperADMINISTRADOR.Core.CatalogoCuentasContablesConfiguracionUI;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ContabilidadController : SuperAdminController
    {
        #region CatalogoCuentasContablesConfiguracion

        /// <summary>
        /// Loads the catalog from the CSV in the application's Documentos folder and imports it as
        /// catalog type 8. The request model only supplies the company and whether the load is
        /// complete or partial. The response reports the row count returned by ImportarCatalogo.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult CatalogoCuentasContablesConfiguracion(string strObject)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosTablaSistema servicios = (IServiciosTablaSistema)ctx.GetObject("ServiciosTablaSistema");
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));
            // strObject is Base64 text wrapping the JSON model, and it is decoded before
            // deserialization.
            CatalogoCuentasContablesConfiguracionUI modelo = (CatalogoCuentasContablesConfiguracionUI)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CatalogoCuentasContablesConfiguracionUI), EncryptionHelper.Base64Decode(strObject));

            // idEmpresa keeps the original company id for the audit lookups, because
            // modelo.Empresa is overwritten with the company's clave below. When Empresa is 0 or
            // negative, idEmpresa stays 0 and the model keeps its value.
            int idEmpresa = 0;
            if (modelo.Empresa > 0)
            {
                idEmpresa = modelo.Empresa;
                // Example: a company with id 5 and clave 12 leaves modelo.Empresa = 12 and
                // idEmpresa = 5.
                modelo.Empresa = Convert.ToInt32(servicioBD.ExecuteScalar(tx, "select top 1 clave from tblEmpresas where id = " + modelo.Empresa));
            }

            // Only CompletoParcial equal to 2 sets SoloEliminarRegistros; any other value leaves
            // it false. FechaAplicacion stays null.
            ImportarCatalogoUI mod = new ImportarCatalogoUI() { TipoCatalogo = 8, FechaAplicacion = null, SoloEliminarRegistros = (modelo.CompletoParcial == 2) };

            // The third argument lets the reader switch encoding when the file starts with a byte
            // order mark. leerArchivoPosted consumes the reader, which is closed right after.
            System.IO.StreamReader sr = new System.IO.StreamReader(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Documentos\\CatalogoBase_VELLELIO.csv", System.Text.Encoding.UTF7, true);
            mod.FileString = leerArchivoPosted(sr);
            sr.Close();
            sr.Dispose();

            // Every character outside the listed set is removed from the file text before it
            // reaches the import.
            Regex replaceRegEx = new Regex("[^ A-Za-z0-9ñÑ,°!#\"$%&/()=?¿¡*-_+<>-{}~^@áéíóúÁÉÍÓÚ'¬üÜ ]");
            mod.FileString = replaceRegEx.Replace(mod.FileString, "");

            // mod carries no company field, so while ImportarCatalogo runs the model is exposed in
            // Session as Base64 JSON. The entry is cleared right after. An exception from the
            // import skips the clearing line and leaves the entry set.
            Session["CatalogoCuentasContablesConfiguracionUI"] = EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(modelo, null));

            int returnValue = servicios.ImportarCatalogo(mod);

            Session["CatalogoCuentasContablesConfiguracionUI"] = null;

            try
            {
                IServiciosBitacora servicioBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

                // top 1 without ORDER BY picks any one branch of the company, only for the audit
                // entry. If a lookup here fails, the exception is logged and the import count is
                // still returned.
                int idSucursal = Convert.ToInt32(servicioBD.ExecuteScalar(tx, "select top 1 id from tblSucursales where idEmpresa = " + idEmpresa));

                Bitacora bitacora = new Bitacora(idEmpresa, servicioEmpresa.ObtenerEmpresaPorId(idEmpresa).Nombre,
                    idSucursal, servicioSucursal.ObtenerSucursalDTOById(idSucursal).Nombre,
                    int.Parse(sm.idUsuario.ToString()), sm.nombreUsuario.ToString(),
                    "CuentaContable", EnumTipoMovimiento.Alta, "Alta de Catálogo de Cuentas");

                servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception ex) { log4net.LogManager.GetLogger(this.Request.Url.ToString()).Error(ex); }

            // The count is embedded in a hand-written literal with unquoted keys and single-quoted
            // text, not strict JSON.
            return new VelleLio.Base.View.JsonDataResult("{success:true,message:'Total de Renglones Cargados: " + returnValue.ToString() + ".'}");
        }

        #endregion
        
        #region Panel Conciliacion Bancaria

        /// <summary>
        /// Sets the same reconciliation reference on every policy detail line whose id is in the
        /// comma-separated list.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult AsignarReferenciaConciliacion(string ids, string referencia)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));
            // Only entries made entirely of digits survive, after trimming: " 4, x,7" becomes
            // "4,7". A null ids becomes an empty list.
            string idsValidos = string.Join(",", (ids ?? string.Empty).Split(',').Select(s => s.Trim()).Where(s => Regex.IsMatch(s, "^[0-9]+$")).ToArray());
            // Single quotes in the reference are doubled so they stay inside the SQL string
            // literal, and a null reference is stored as empty text.
            servicioBD.ExecuteNonQuery("update tblCapturasPolizaDetalle set referenciaConciliacion = '" + (referencia ?? string.Empty).Replace("'", "''") + "' where id in (" + idsValidos + ")", tx);
            return new VelleLio.Base.View.JsonDataResult("{success:true}");
        }

        #endregion

        #region Importacion Polizas

        /// <summary>
        /// The parameter is matched against cc.idNivel. The query goes to accounts of the same
        /// company that share cuentaNivel1, keeps their level-1 level whose clave equals that
        /// cuentaNivel1, and counts cost center class links for that level's id. Only the first
        /// row's count is read, and a count above 0 answers true.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult TieneCentroCosto(int idCuentaContable)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));
            int returnValue = Convert.ToInt32(servicioBD.ExecuteScalar(tx, @"select 
                                                                                (select count(id) from tblClaseCentroCostoCuentasContables ccc where ccc.idCuentaContable = nm.id)
                                                                                'TieneCentro'
                                                                            from tblCuentasContables cc
                                                                            inner join tblNiveles n on n.id = cc.idNivel
                                                                            inner join tblCuentasContables ccm on ccm.idEmpresa = cc.idEmpresa and ccm.cuentaNivel1 = cc.cuentaNivel1
                                                                            inner join tblNiveles nm on nm.id = ccm.idNivel and nm.numeroNivel = 1 and nm.clave = ccm.cuentaNivel1
                                                                            where cc.idNivel =  " + idCuentaContable.ToString() + "; "
            ));
            return new VelleLio.Base.View.JsonDataResult("{success:" + (returnValue > 0 ? "true" : "false") + "}");
        }

        /// <summary>
        /// Answers true when at least one user has a non-empty cuentasContables; ISNULL makes NULL
        /// count as empty.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult TienePermisosUsuarios()
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));

            int returnValue = Convert.ToInt32(servicioBD.ExecuteScalar(tx, @"select COUNT(*) from tblUsuarios where LEN(ISNULL(cuentasContables,''))>0"));
            return new VelleLio.Base.View.JsonDataResult("{success:" + (returnValue > 0 ? "true" : "false") + "}");
        }

        #endregion

        #region Captura Polizas Recuperacion de IVA Compras Nacionales

        /// <summary>
        /// Returns up to 50 detail lines for the supplier within the company, newest detail id
        /// first, limited to policies with estado 1. Each line is shaped as a policy label, date
        /// and invoice.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ObtenerFacturasRecuperacionIVA(int idEmpresa, int idProveedor)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));

            List<FacturaRecuperacionIVA> lista = new List<FacturaRecuperacionIVA>();

            System.Data.DataTable tabla = servicioBD.ObtenerDataTable(tx, "select top 50 tp.clave,cp.clave,cp.fecha,cpd.factura from tblCapturasPolizaDetalle cpd inner join tblCapturasPoliza cp on cp.id = cpd.idCapturaPoliza inner join tblTiposPolizas tp on tp.id = cp.idTipoPoliza where cpd.idProveedor = " + idProveedor + " and cp.idEmpresa = " + idEmpresa + " and cp.estado = 1 order by cpd.id desc");

            foreach (System.Data.DataRow renglon in tabla.Rows)
            {
                // Poliza concatenates the type clave and the policy clave with no separator. For
                // example, type "E" and number 15 give "E15".
                FacturaRecuperacionIVA item = new FacturaRecuperacionIVA
                {
                    Poliza = string.Format("{0}{1}", renglon[0], renglon[1]),
                    Fecha = Convert.ToDateTime(renglon[2]),
                    Factura = renglon[3].ToString()
                };

                lista.Add(item);
            }

            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(lista, null));
        }

        /// <summary>
        /// Always returns an object: either the saved configuration for the company, or a new
        /// unsaved one with Id 0 and only the company id set. All configurations are loaded and
        /// filtered in memory, and when several match, the first in list order wins.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ObtenerCapturaPolizaRecuperacionIVACompNacConfiguracion(int idEmpresa)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion servicio = (IServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion)ctx.GetObject("ServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion");

            CapturaPolizaRecuperacionIVACompNacConfiguracion item = null;

            var lista = servicio.FindAll();

            if (lista.Count > 0)
            {
                if (lista.Where(r => r.Empresa.Id.Equals(idEmpresa)).Count() > 0)
                    item = lista.Where(r => r.Empresa.Id.Equals(idEmpresa)).ToList()[0];
            }

            if (item == null)
            {
                item = new CapturaPolizaRecuperacionIVACompNacConfiguracion()
                {
                    Empresa = new EmpresaDTO()
                    {
                        Id = idEmpresa
                    }
                };
            }

            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(item, null));
        }

        /// <summary>
        /// Id 0 sends the model to Save and any other id sends it to Update. The same model object
        /// is then serialized back to the client.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult GuardarCapturaPolizaRecuperacionIVACompNacConfiguracion(string strObj)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion servicio = (IServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion)ctx.GetObject("ServiciosCapturaPolizaRecuperacionIVACompNacConfiguracion");
            CapturaPolizaRecuperacionIVACompNacConfiguracion modelo = (CapturaPolizaRecuperacionIVACompNacConfiguracion)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPolizaRecuperacionIVACompNacConfiguracion), EncryptionHelper.Base64Decode(strObj));

            if (modelo.Id == 0)
            {
                servicio.Save(modelo);
            }
            else
            {
                servicio.Update(modelo);
            }

            return new VelleLio.Base.View.JsonDataResult(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(modelo, null));
        }

        #endregion

        /// <summary>
        /// Rewrites the header fields of policy idPoliza directly in SQL, then reloads the policy
        /// for the audit entry.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult CambiarEncabezadoPoliza(int idPoliza, int idEmpresa, int idSucursal, int idTipoPoliza, int numeroPoliza, string fechaPoliza)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosBitacora servicioBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
            IServiciosCapturaPoliza servicioCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));

            // fechaPoliza is stored as text and also sliced for the month. Substring(4, 2) expects
            // the year first, so a yyyyMMdd string whose fifth and sixth characters are "03" gives
            // mes 3. A string shorter than six characters throws before the update runs.
            // Placeholder {6} appears before {5}; each argument lines up by index, not by
            // position.
            servicioBD.ExecuteNonQuery(
                string.Format("update tblCapturasPoliza set idEmpresa ={0}, idSucursal={1}, idTipoPoliza={2}, clave={3}, fecha='{4}', mes={6}  where id={5}"
                , idEmpresa, idSucursal, idTipoPoliza, numeroPoliza, fechaPoliza.Replace("'", "''"), idPoliza, Convert.ToInt32(fechaPoliza.Substring(4, 2))), tx);

            CapturaPoliza pol = servicioCapturaPoliza.BuscarPoliza(new CapturaPoliza() { Id = idPoliza }, 6);

            #region Bitacora

            try
            {
                IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

                // The company id comes from the reloaded policy. The company name and the branch
                // come from the session, so they describe the user's current context rather than
                // the new idEmpresa and idSucursal.
                int empresa = pol.Empresa.Id;
                string nombreEmpresa = sm.nombreEmpresa;

                int sucursal = Convert.ToInt32(sm.idSucursal);
                string nombreSucursal = servicioSucursal.ObtenerSucursalDTOById(Convert.ToInt32(sm.idSucursal)).Nombre;

                int idUsuario = int.Parse(sm.idUsuario.ToString());
                string usuario = sm.nombreUsuario.ToString();
                string entidad = "CapturaPoliza";
                EnumTipoMovimiento tipoMovimiento = EnumTipoMovimiento.Cambio;

                // The amounts use "#,##0.00##", which keeps two to four decimals, so 1234.5 prints
                // as 1,234.50.
                string mensaje = "Editar Encabezado: Id({0}) {1}{2} {3} con suma de Cargos: {4} y Abonos: {5}.";

                Bitacora bitacora = new Bitacora(empresa, nombreEmpresa, sucursal, nombreSucursal, idUsuario, usuario,
                    entidad, tipoMovimiento, String.Format(mensaje,
                    pol.Id, pol.TipoPoliza.Clave, pol.Clave, pol.Fecha.ToString("dd/MM/yyyy"), pol.SumaCargos.ToString("#,##0.00##"), pol.SumaAbonos.ToString("#,##0.00##")));

                servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            }
            catch (Exception ex) { log4net.LogManager.GetLogger(this.Request.Url.ToString()).Error(ex); }

            #endregion Fin Bitacora

            return new VelleLio.Base.View.JsonDataResult("{success:true}");
        }

        /// <summary>
        /// message carries the earliest process date as yyyyMMdd, or stays empty when the service
        /// returns null. success is true in both cases.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult ObtenerFechaMinimaProcesoContabilidad(int idEmpresa)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCapturaPoliza servicio = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            string mensaje = string.Empty;
            DateTime? fecha = servicio.ObtenerFechaMinimaProcesoContabilidad(idEmpresa);
            if (fecha.HasValue)
            {
                mensaje = fecha.Value.ToString("yyyyMMdd");
            }

            return new VelleLio.Base.View.JsonDataResult("{success:true,message:'" + mensaje + "'}");
        }

        /// <summary>
        /// Saves or updates a full policy. On any error the session's transaction is rolled back,
        /// success becomes false and the error text is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult GuardarActualizarCapturaPoliza(string strObj)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCapturaPoliza servicio = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosBaseDatos servicioBD = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction tx = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(Convert.ToString(sm.currentDataBase));

            string success = "true";
            string message = "";

            try
            {
                CapturaPoliza modelo = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(strObj));

                // For a new policy, this count checks whether another policy already has the same
                // company, branch, type, number, year, month and estado.
                if (modelo.Id == 0)
                {
                    bool continuar = Convert.ToInt32(servicioBD.ExecuteScalar(tx, string.Format(
                            " select isnull((select COUNT(cp.id) " +
                            " from tblCapturasPoliza cp with(NOLOCK) " +
                            " where cp.idEmpresa = {0} " +
                            " and cp.idSucursal={1} " +
                            " and cp.idTipoPoliza={2} " +
                            " and cp.clave={3} " +
                            " and YEAR(cp.fecha)={4} " +
                            " and MONTH(cp.fecha)={5}" +
                            " and cp.estado={6} ),0);"
                            , modelo.Empresa.Id, modelo.Sucursal.Id, modelo.TipoPoliza.Id, modelo.Clave, modelo.Fecha.Year, modelo.Fecha.Month, (int)modelo.Estado))) > 0;

                    // On a clash, the number becomes the highest number for that company, branch,
                    // type, year and month plus one; this query ignores estado. With numbers 1
                    // through 7 in use the result is 8, and with no rows isnull gives 0 + 1 = 1.
                    if (continuar)
                        modelo.Clave = Convert.ToInt32(servicioBD.ExecuteScalar(tx, string.Format(
                            " select isnull((select max(cp.clave) " +
                            " from tblCapturasPoliza cp with(NOLOCK) " +
                            " where cp.idEmpresa = {0} " +
                            " and cp.idSucursal={1} " +
                            " and cp.idTipoPoliza={2} " +
                            " and YEAR(cp.fecha)={3} " +
                            " and MONTH(cp.fecha)={4}),0)+1;"
                            , modelo.Empresa.Id, modelo.Sucursal.Id, modelo.TipoPoliza.Id, modelo.Fecha.Year, modelo.Fecha.Month)));

                    modelo = servicio.Save(modelo);
                }
                else
                {
                    modelo = servicio.Update(modelo);
                }

                // On success, message holds the saved model as Base64 JSON. Base64 contains no
                // quotes, so it fits inside the single-quoted message value.
                message = EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(modelo, ""));
            }
            catch (Exception ex)
            {
                success = "false";
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    // Quotes are replaced with spaces so the error text cannot close the
                    // single-quoted message value.
                    message = ex.Message.Replace("'", " ").Replace("\"", " ");
                    log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(message);
                }
                catch { message += " Sin Sesión"; }
            }

            return new VelleLio.Base.View.JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Saves only the header: the detail list is replaced by an empty list before saving.
        /// </summary>
        [SessionPerRequestFilter]
        public System.Web.Mvc.ActionResult GuardarCapturaPolizaEncabezado(string strObj)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCapturaPoliza servicio = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            IServiciosCarteraContabilidadCXP servicioCarteraContCXP = (IServiciosCarteraContabilidadCXP)ctx.GetObject("ServiciosCarteraContabilidadCXP");

            string success = "true";
            string message = "";

            try
            {
                // BloquearTablas runs first inside the try, so an error from it also takes the
                // rollback path.
                servicioCarteraContCXP.BloquearTablas();

                CapturaPoliza modelo = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(CapturaPoliza), EncryptionHelper.Base64Decode(strObj));
                modelo.CapturaPolizaDetalle = new List<CapturaPolizaDetalle>();

                // When FechaAnio is set, the date is rebuilt from the year, month and day fields,
                // and Mes follows the month. An invalid combination, such as month 13, throws and
                // is reported as the error. When FechaAnio is 0, the deserialized Fecha and Mes
                // are kept.
                if (modelo.FechaAnio > 0)
                {
                    modelo.Fecha = new DateTime(modelo.FechaAnio, modelo.FechaMes, modelo.FechaDia);
                    modelo.Mes = modelo.FechaMes;
                }

                // New headers go through GuardarCapturaPolizaEncabezado, without the number clash
                // check done in GuardarActualizarCapturaPoliza.
                if (modelo.Id == 0)
                {
                    modelo = servicio.GuardarCapturaPolizaEncabezado(modelo);
                }
                else
                {
                    modelo = servicio.Update(modelo);
                }

                message = EncryptionHelper.Base64Encode(VelleLio.Base.View.JsonManager.ConvertObjectToJSON(modelo, ""));
            }
            catch (Exception ex)
            {
                success = "false";
                try
                {
                    // Here message is set before the rollback, so a failing rollback still returns
                    // the error text with " Sin Sesión" appended.
                    message = ex.Message.Replace("'", " ").Replace("\"", " ");
                    log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(message);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                }
                catch
                {
                    message += " Sin Sesión";
                }
            }

            return new VelleLio.Base.View.JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }
    }
}
