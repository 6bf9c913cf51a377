/*
 * Serves the treasury check screens as MVC actions that return hand-built JSON. Saving a check
 * takes these steps in order: decode the Base64 payload, read per-company configuration flags,
 * pick a folio, save any attached accounting poliza, save the check, then link the related
 * records. Other actions generate a poliza for a check, apply payables movements, cancel or delete
 * a check, suggest the next transfer folio, and send the check by email. Each action gets its
 * services from the Spring context when it is called, and runs raw SQL on the current NHibernate
 * transaction. When an action fails it rolls that transaction back and reports the error in the
 * message text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

using log4net;
using NHibernate;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using Spring.Context;
using System.Data.SqlClient;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class TesoreriaController : SuperAdminController
    {
        /// <summary>
        /// Saves a new or existing check. On success the JSON message holds the check's Id; on
        /// failure it holds the error text. The poliza, the check and the linked records all go
        /// through the same session and transaction, so a failure at any step rolls them back
        /// together.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCheque(string strJson, string poliza, int idcboPoliza, bool automatica, int idPoliza)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque serviciosCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosChequeraTesoreria serviciosChequeraTesoreria =(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosChequeraTesoreria)ctx.GetObject("ServiciosChequeraTesoreria");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria serviciosMovimientoTesoreria=(SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMovimientoTesoreria)ctx.GetObject("ServiciosMovimientoTesoreria");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPago serviciosTipoPago = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoPago)ctx.GetObject("ServiciosTipoPago");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCapturaPoliza serviciosCapturaPoliza = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaDeCuentaPorPagar serviciosCuentaDeCuentaPorPagar = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCuentaDeCuentaPorPagar)ctx.GetObject("ServiciosCuentaDeCuentaPorPagar");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The current SqlTransaction is passed to each raw query below, so those queries run
            // on the same transaction the catch block rolls back.
            System.Data.SqlClient.SqlTransaction temp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Kept as a string because it is concatenated straight into the JSON literal at the
            // end.
            string success = "true";
            string messageStr = "";

            // These defaults apply when the configuration query returns no row.
            bool enPolizaEjercicio = false;
            bool fechaAplicacionIgualDocumento = false;
            bool conConsecutivoMensual = false;
            bool sugerirUltimoFolio = false;
            bool sugerirUltimoFolioLlaner = false;
            int idTipoPoliza = 0;
            try
            {
                // Called before any folio is read from tblCheques.
                serviciosCheque.BloquearTablaCheques();

                strJson = VelleLio.Base.Security.EncryptionHelper.Base64Decode(strJson);
                Cheque entidad = (Cheque)JsonManager.ConvertJsonToObject(typeof(Cheque), strJson.Replace("_ampersam_", "&").Replace("_signomas_", "+").Replace("_menosDiagonal", "</").Replace("_menorque_", "<").Replace("_mayorque_", ">"));

                // One-row query. Each column is wrapped in isnull, so a missing configuration
                // entry reads as 'false' and a missing chequera reads as tipo poliza 0. The column
                // order fixes the indices read below: 0 ejercicio, 1 monthly consecutive, 2 the
                // chequera's tipo poliza, 3 application date equals document date, 4 suggest last
                // folio issued, 5 fill gaps.
                DataTable dt = serviciosBaseDatos.ObtenerDataTable(temp, string.Format(
                  "Select "
                    + " isnull((select top 1 valor from tblConfiguracionGlobal with(NOLOCK) where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesPolizaEjercicioGuardar'),'false') " +
                    ",isnull((select top 1 valor from tblConfiguracionGlobal with(NOLOCK) where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesConsecutivoMensual'),'false') " +
                    ",isnull((select top 1 idTipoPoliza from tblChequerasTesoreria with(NOLOCK) where id = {2}),0) " +
                    ",isnull((select top 1 valor from tblConfiguracionGlobal with(NOLOCK) where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosFechaAplicacionIgualDocumento'),'false') " +
                    ",isnull((select top 1 valor from tblConfiguracionGlobal with(NOLOCK) where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesSugerirUltimoFolioEmitido'),'false') " +
                    ",isnull((select top 1 valor from tblConfiguracionGlobal with(NOLOCK) where idEmpresa = {0} and idSucursal = {1} and campo = 'DiversosChequesSugerirUltimoFoliollenandoHuecos'),'false') "
                 + ";" ,entidad.Empresa.Id, entidad.Sucursal.Id, entidad.Chequera.Id));

                if (dt.Rows.Count > 0)
                {
                    enPolizaEjercicio = StringToBool(dt.Rows[0][0].ToString());
                    conConsecutivoMensual = StringToBool(dt.Rows[0][1].ToString());
                    idTipoPoliza = Convert.ToInt32(dt.Rows[0][2]);
                    fechaAplicacionIgualDocumento = StringToBool(dt.Rows[0][3].ToString().ToUpper());
                    sugerirUltimoFolio = StringToBool(dt.Rows[0][4].ToString().ToUpper());
                    sugerirUltimoFolioLlaner = StringToBool(dt.Rows[0][5].ToString().ToUpper());
                }

                // With this setting on, the check counts as applied on its emission date, whatever
                // the client sent.
                if (fechaAplicacionIgualDocumento)
                {
                    entidad.FechaAplicado = entidad.FechaEmision;
                    entidad.Aplicado = true;
                }

                long FolioSugerido;
                // Keeps the folio the client sent, because entidad.Folio may be overwritten below
                // and the gap check needs the original.
                long FolioAVerificar = entidad.Folio;
                // A folio is assigned only to new checks whose TipoChequera is 2. Existing checks
                // and other chequera types keep the client's folio.
                if (entidad.Id == 0 && entidad.TipoChequera == 2)
                {
                    // The default is the highest folio for this empresa, sucursal, tipo pago and
                    // chequera plus one. For example, a max of 57 gives 58, and no checks at all
                    // gives 0+1 = 1.
                    entidad.Folio = Convert.ToInt64(serviciosBaseDatos.ExecuteScalar(temp, string.Format(" select ISNULL((select max(folio)  from tblCheques c with(NOLOCK)  where c.idEmpresa = {0}  and c.idSucursal  = {1}  and c.idTipoPago  = {2}  and c.idChequera  = {3}  ),0)+1;", entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPago.Id, entidad.Chequera.Id)));

                    if (sugerirUltimoFolio)
                    {
                        // Overrides the default with the chequera's stored ultimoFolio plus one. A
                        // missing chequera row gives 1.
                        entidad.Folio = Convert.ToInt64(serviciosBaseDatos.ExecuteScalar(temp, string.Format("select isnull((select ultimoFolio from tblChequerasTesoreria where id = {0}),0)+1;", entidad.Chequera.Id)));
                    }
                    if (sugerirUltimoFolioLlaner)
                    {
                        // Returns the client's folio if a check with that folio already exists in
                        // this chequera, and 0 if not. This runs last, so it wins over both
                        // suggestions above.
                        FolioSugerido = Convert.ToInt64(serviciosBaseDatos.ExecuteScalar(temp, string.Format("select ISNULL((select max(folio) from tblCheques c where c.idEmpresa = {0} and c.idSucursal  = {1} and idTipoPago    = {2} and c.idChequera  = {3} and c.folio       = {4} ),0) ;", entidad.Empresa.Id, entidad.Sucursal.Id, entidad.TipoPago.Id, entidad.Chequera.Id, FolioAVerificar)));

                        // A result of 0 means the client's folio, for example a gap at 40, is
                        // free, so it is kept. If the folio is taken, the suggestion computed
                        // above stays.
                        if (FolioSugerido == 0) 
                            entidad.Folio = FolioAVerificar;
                    }

                }

                string messageServicio = string.Empty;

                // For an existing check that carries a branch list, the stored branch rows are
                // deleted. Each incoming item is then reset to Id 0 and pointed at this check, so
                // the save inserts them again.
                if (entidad.Id > 0)
                {

                    if (entidad.SucursalesAplica != null)
                    {
                        serviciosBaseDatos.ExecuteNonQuery("delete tblChequeSucursales where idcheque = " + entidad.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                        foreach (ChequeSucursales c in entidad.SucursalesAplica)
                        {
                            c.Id = 0;
                            c.Cheque = entidad;
                        }
                    }
                }
                // After this call, every detail line's programación row is marked as used through
                // ActualizarProgramacionChequeDetalle. This happens before the poliza and the
                // check are saved, on the same transaction.
                asignarChequeaDetalle(entidad);
                foreach (SuperADMINISTRADOR.Core.ChequeDetalle cheqDet in entidad.Detalle)
                {
                    ActualizarProgramacionChequeDetalle(true, cheqDet.IdProgramacionDetalle);
                }

                // The poliza is optional. When it is sent, it is saved or updated before the
                // check, so the check's save refers to the stored poliza.
                if (!string.IsNullOrEmpty(poliza))
                {
                    poliza = VelleLio.Base.Security.EncryptionHelper.Base64Decode(poliza);
                    entidad.Poliza = (CapturaPoliza)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.CapturaPoliza), poliza.Replace("_ampersam_", "&").Replace("_signomas_", "+").Replace("_menosDiagonal", "</").Replace("_menorque_", "<").Replace("_mayorque_", ">"));


                    // A poliza with Id 0 is new. Converting the folio to Int32 throws for folios
                    // above Int32.MaxValue, and that lands in the catch.
                    if (entidad.Poliza.Id == 0)
                    {
                        int clave = Convert.ToInt32(entidad.Folio.ToString());

                        // With monthly numbering, the service is asked for the next clave using a
                        // probe poliza with the same empresa, sucursal, estado and emission date.
                        // The probe also uses the chequera's tipo poliza from the configuration
                        // query, which is 0 when no chequera row matched. The returned clave is
                        // copied to both the poliza and the check's NumeroPoliza.
                        if (conConsecutivoMensual)
                        {
                            var polizaSiguiente = new CapturaPoliza()
                            {
                                Empresa = new EmpresaDTO() { Id = entidad.Poliza.Empresa.Id },
                                Sucursal = new SucursalDTO() { Id = entidad.Poliza.Sucursal.Id },
                                Estado = enPolizaEjercicio ? enumEstadoPoliza.Ejercicio : enumEstadoPoliza.Dia,
                                Fecha = entidad.FechaEmision,
                                TipoPoliza = new TipoPoliza() { Id = idTipoPoliza },
                            };

                            clave = serviciosCapturaPoliza.BuscarClaveSiguientePoliza(polizaSiguiente, false);

                            entidad.Poliza.Clave = clave;
                            entidad.NumeroPoliza = entidad.Poliza.Clave;
                        }

                        // Detail and SAT-capture Ids are reset to 0, and a missing SAT capture is
                        // created, so Save inserts every line as new rows instead of using Ids
                        // from the client.
                        foreach (var cpd in entidad.Poliza.CapturaPolizaDetalle)
                        {
                            cpd.Id = 0;
                            if (cpd.CapturasSAT == null)
                                cpd.CapturasSAT = new CapturasSAT();
                            cpd.CapturasSAT.Id = 0;
                        }

                        // State depends on the ejercicio setting: Ejercicio when enabled,
                        // otherwise Dia.
                        entidad.Poliza.Estado = enPolizaEjercicio ? enumEstadoPoliza.Ejercicio : enumEstadoPoliza.Dia;
                        // The saved instance replaces entidad.Poliza, so the check is saved
                        // against it.
                        entidad.Poliza = serviciosCapturaPoliza.Save(entidad.Poliza);
                    }
                    else
                    {
                        entidad.Poliza = serviciosCapturaPoliza.Update(entidad.Poliza);
                    }
                }
                // Records whether this was an update, because entidad is replaced by the service
                // result and its Id is no longer 0 afterwards.
                bool esActualizacion = false;

                if (entidad.Id == 0)
                    entidad = serviciosCheque.Save(entidad);
                else
                {
                    entidad = serviciosCheque.Update(entidad);
                    esActualizacion = true;
                }

                // Detaches the saved check from the NHibernate session, then flushes pending work
                // to the database before the raw-SQL follow-ups below.
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase).Evict(entidad);
                NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Flush();

                // Only inserts move the chequera's ultimoFolio forward, to the folio chosen above.
                // Updating a check leaves it as it was.
                if (!esActualizacion)
                {
                    serviciosChequeraTesoreria.actualizarultimoFolioChequera(entidad.Chequera.Id, entidad.Folio);
                }

                // Cash-box detail ids and voucher ids are linked only after the save, because both
                // calls need the check's database Id.
                if (!string.IsNullOrEmpty(entidad.IdsDetalleCajaChica))
                {
                    ActualizarDetalleCajaChicaReposicion(entidad.Id, entidad.IdsDetalleCajaChica);
                }

                if (!string.IsNullOrEmpty(entidad.IdsVales))
                {
                    ActualizarValesCheque(entidad.Id, entidad.IdsVales);
                }

                messageStr = entidad.Id.ToString();
            }
            catch (Exception e)
            {
                // Single and double quotes in the error text are turned into spaces so it fits
                // inside the single-quoted JSON string. If the rollback or the logging itself
                // throws, " Sin Sesión" is appended to whatever message had been set by then.
                success = "false";
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    messageStr = e.Message.Replace("'", " ").Replace("\"", " ");
                    log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(messageStr);
                }
                catch
                {
                    messageStr += " Sin Sesión";
                }
            }

            // The JSON is built by string concatenation with unquoted keys, and success is
            // inserted as the bare word true or false.
            return new JsonDataResult("{success:" + success + ",message:'" + messageStr + "'}");
        }

        /// <summary>
        /// Asks the check service to build the poliza for a stored check, then writes its clave and
        /// Id back onto tblCheques. The service's own message is passed through. An unbalanced
        /// poliza adds a warning but success stays true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarPolizaCheque(long idCheque, int idPolizaGenerar)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque serviciosCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");

            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction temp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string success = "true";
            string message = "";

            try
            {

                CapturaPoliza poliza = serviciosCheque.GenerarPolizaCheque(idPolizaGenerar, idCheque, null, true);
                message = serviciosCheque.obtenerMensaje();

                // A null poliza skips the write-back, so the response only carries the service
                // message.
                if (poliza != null)
                {
                    serviciosBaseDatos.ExecuteNonQuery(string.Format("update tblCheques set numeroPoliza = {0}, idPoliza = {1} where id = {2};", poliza.Clave, poliza.Id, idCheque), temp);
                    decimal cargos = new decimal();
                    decimal abonos = new decimal();

                    // With no detail list, both sums stay 0 and no warning is added.
                    if (poliza.CapturaPolizaDetalle != null)
                    {
                        cargos = poliza.CapturaPolizaDetalle.Sum(f => f.ImporteCargo);
                        abonos = poliza.CapturaPolizaDetalle.Sum(f => f.ImporteAbono);
                    }

                    // For example, cargos 1500 and abonos 1499.5 append "Cargos: 1,500.00 Abonos:
                    // 1,499.50" to the message.
                    if (cargos != abonos)
                    {
                        message += String.Format(" Póliza Descuadrada, favor de revisar;   Cargos: {0}    Abonos: {1}", cargos.ToString("#,##0.00"), abonos.ToString("#,##0.00"));
                    }
                }
            }
            catch (Exception e)
            {
                success = "false";
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    message = e.Message.Replace("'", " ").Replace("\"", " ");
                    log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(message);
                }
                catch
                {
                    message += " Sin Sesión";
                }
            }

            return new JsonDataResult("{success:" + success + ",message:'" + message + "'}");
        }

        /// <summary>
        /// Applies a check's payables movements through the check service, passing the database
        /// name from Session. The cheque text gets the same placeholder replacement as in
        /// GuardarCheque, but no Base64 decoding. A true result is returned as the message text
        /// "True".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarMovimientosCXPTesoreria(long idCheque, string fechaAplicado = "", string cheque = "", int cuentaCXP = 0, int conceptoCXP = 0, string strJsonAnt = "", bool aplicaAnticipo = false)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque serviciosCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");
            // This call is outside the try, so an exception here is not rolled back or turned into
            // JSON by this action.
            serviciosCheque.BloquearTablaCheques();

            bool aplico = false;
            try
            {
                aplico = serviciosCheque.AplicarMovimientosCXPTesoreria(idCheque, Session["currentDataBase"].ToString(), fechaAplicado, cheque.Replace("_ampersam_", "&").Replace("_signomas_", "+").Replace("_menosDiagonal", "</").Replace("_menorque_", "<").Replace("_mayorque_", ">"), cuentaCXP, conceptoCXP, strJsonAnt, aplicaAnticipo);
                // When the service returns false, the client gets a fixed message about invoices
                // that are already settled, and no rollback is done here.
                if (!aplico)
                {
                    return new JsonDataResult("{success:false, message:'Existen Facturas Saldadas, porfavor revisar los pagos que se aplicaran y quitar las que ya se han aplicado.'}");
                }
            }
            catch (Exception e)
            {
                // If the rollback or the logging throws, the response carries " Sin Sesión"
                // appended to whatever message had been set by then.
                string message = "";
                try
                {
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    message = e.Message.Replace("'", " ").Replace("\"", " ");
                    log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(message);
                }
                catch
                {
                    message += " Sin Sesión";
                }
                return new JsonDataResult("{success:false, message:'" + message + "'}");
            }
            return new JsonDataResult("{success:true, message:'" + aplico + "'}");
        }

        /// <summary>
        /// Cancels a check through the service, with the database name taken from Session. Unlike
        /// the other actions, the rollback in the catch is not guarded, so an error while rolling
        /// back escapes the action.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CancelarCheque(long idCheque, string fechaCancelacion, bool esCancelarCero, int idEmpresa, int idSucursal, string strDetalle, int idPoliza)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque serviciosCheque = ctx.GetObject("ServiciosCheque") as IServiciosCheque;
            try
            {
                serviciosCheque.BloquearTablaCheques();
                serviciosCheque.CancelarCheque(idCheque, fechaCancelacion, esCancelarCero, idEmpresa, idSucursal, Session["currentDataBase"].ToString());
            }
            catch (Exception e)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                string message = e.Message.Replace("'", " ").Replace("\"", " ");
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(message);
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Suggests the next folio for a transfer in one chequera. The isnull default is 1 before
        /// adding 1, so an empty chequera gives 2 and a max of 57 gives 58.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerFolioSiguienteTransferencia(int idEmpresa, int idSucursal, int idTipoPago, int idChequera)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction temp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            long folio = Convert.ToInt64(serviciosBaseDatos.ExecuteScalar(temp, string.Format("select ISNULL((select max(folio) from tblCheques c where c.idEmpresa = {0} and c.idSucursal  = {1} and c.idTipoPago  = {2} and c.idChequera  = {3} ),1) ;", idEmpresa, idSucursal, idTipoPago, idChequera))) + 1;
            return new JsonDataResult("{success:true,message:'" + folio + "'}");
        }

        /// <summary>
        /// Loads the check and deletes it, passing the Id of the user who prepared it. A local
        /// SessionManager is created here and used for the rollback.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarCheque(long lId)
        {
            bool enContextoTransaccionGeneral = false;
            VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();
            string message = string.Empty;
            try
            {
                IApplicationContext ctx = ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque servicioCheque = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosCheque)ctx.GetObject("ServiciosCheque");
                SuperADMINISTRADOR.Core.Cheque cheque = servicioCheque.FindById(lId);
                servicioCheque.Delete(cheque, cheque.UsuarioElabora.Id);

                message = "{success:true}";

            }
            catch (VelleLioException ex)
            {
                // Business exceptions put their text in the response, using double quotes around
                // the message.
                enContextoTransaccionGeneral = true;
                message = "{success:false, message:\"" + ex.Message + "\"}";
            }
            catch (Exception ex)
            {
                // Other exceptions are only logged. message stays empty, so the response body is
                // an empty string.
                enContextoTransaccionGeneral = true;
                log4net.LogManager.GetLogger(this.HttpContext.Request.Url.ToString()).Error(ex);
            }
            finally
            {
                // The rollback happens only when one of the catch blocks set the flag.
                if (enContextoTransaccionGeneral)
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
            }

            return new JsonDataResult(message);
        }

        /// <summary>
        /// Builds a new poliza header for a check around the given detail lines and saves it. The
        /// tipo poliza comes from the chequera when it has one, otherwise from the tipo pago.
        /// </summary>
        public void GuardarPoliza(IList<SuperADMINISTRADOR.Core.CapturaPolizaDetalle> DetallePoliza, SuperADMINISTRADOR.Core.Cheque c)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCapturaPoliza serviciosCapturaPoliza = (IServiciosCapturaPoliza)ctx.GetObject("ServiciosCapturaPoliza");

            int idTipoPoliza = 0;
            if (c.Chequera.TipoPoliza != null)
                idTipoPoliza = c.Chequera.TipoPoliza.Id;
            else
                idTipoPoliza = c.TipoPago.TipoPoliza.Id;

            CapturaPoliza poliza = new CapturaPoliza();
            poliza.Empresa = c.Empresa; ;
            poliza.Sucursal = c.Sucursal;
            poliza.TipoPoliza = new TipoPoliza() { Id = idTipoPoliza };
            poliza.Clave = c.NumeroPoliza;
            poliza.Fecha = c.FechaEmision;
            // For example, folio 58 with supplier clave P01 gives "58 P01 " followed by the short
            // emission date.
            poliza.Concepto = c.Folio + " " + c.Proveedor.Clave + " " + c.FechaEmision.ToShortDateString();
            poliza.Mes = c.FechaEmision.Month;

            poliza.CapturaPolizaDetalle = DetallePoliza;

            // Each detail line is pointed back at the new header before saving.
            foreach (var p in poliza.CapturaPolizaDetalle)
            {
                p.CapturaPoliza = poliza;
            }

            // Any exception from Save or Update is caught and discarded, so the caller gets no
            // result or error.
            try
            {
                if (poliza.Id == 0)
                {
                    serviciosCapturaPoliza.Save(poliza);
                }
                else
                {
                    serviciosCapturaPoliza.Update(poliza);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends the check by email through the service. The global comment is Base64-decoded only
        /// when it is non-empty. Any exception is replaced by a fixed error message, and no
        /// rollback is done.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EnviarCorreo(long idCheque, string comentarioGlobal)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosCheque serviciosCheque = (IServiciosCheque)ctx.GetObject("ServiciosCheque");
            if (!string.IsNullOrEmpty(comentarioGlobal))
            {
                comentarioGlobal = EncryptionHelper.Base64Decode(comentarioGlobal);
            }

            try
            {
                serviciosCheque.EnviarCorreo(idCheque, comentarioGlobal);
                return new JsonDataResult("{success:true}");
            }
            catch (Exception)
            {
                return new JsonDataResult("{success:false,message:'Ocurrio un error al enviar el correo'}");
            }
        }

        /// <summary>
        /// Sets the used flag of one programación detail row to 1 or 0, on the current transaction.
        /// GuardarCheque calls it with true for every detail line of the check.
        /// </summary>
        public void ActualizarProgramacionChequeDetalle(bool usado, long idProgChequeDetalle)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            System.Data.SqlClient.SqlTransaction temp = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            serviciosBaseDatos.ExecuteNonQuery(string.Format("update tblProgramacionChequeDetalle set usado = {0} where id = {1};", usado ? "1" : "0", idProgChequeDetalle), temp);
        }
    }
}
