/*
 * Contabilidad controller actions for the balance sheet and income statement, their footers, and
 * several accounting reports and XML exports. Each action fetches its services by name from the
 * Spring application context, and most decode a Base64 JSON argument into a parameter object
 * before passing it to a service. The configuration import reads a zip file left in
 * Session["file"] and extracts it to a dated temporary folder. It then clears the company's
 * existing structure and rebuilds the item, sub-item and sub-sub-item tree, attaching accounts
 * that match by name. Report actions return only a success flag or a file name, and the general
 * ledger file name is read back from the session after the service call.
 */
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Microsoft.Win32;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.Security;
using VelleLio.Base.Utils;
using System.IO;
using Ionic.Zip;
using System.Xml.Serialization;
using System.Text;
using SuperADMINISTRADOR.Retenciones;

namespace SuperADMINISTRADOR.Web.Controllers
{
    #region Controlador CapturaPoliza
    public partial class ContabilidadController : SuperAdminController
    {
        /// <summary>
        /// Recupera la estructura de un balance o estado de resultado de un archivo conf
        /// </summary>
        /// <param name="idEmpresa">Empresa donde se asignara la estructura</param>
        /// <param name="esBalance">Define si la estructura es de un balance o un estado de resultado. Si es 1 es balance, si es 2 es estado de resultado</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult RecuperarConfiguracionBalanceEstadoResultado(int idEmpresa, int esBalance)
        {
            // Picks the file to read from the zip: esBalance 1 reads "Balance.conf", and any other
            // value, such as 2, reads "EstadoResultado.conf". The same test later sets
            // BalanceResultado Id to 1 or 2.
            string NombreArchivo = esBalance == 1 ? "Balance" : "EstadoResultado";
            // Services are resolved by object name from the Spring context on every request, so
            // the names must match the context configuration.
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCuentaContable svr = (IServiciosCuentaContable)appContext.GetObject("ServiciosCuentaContable");
            IServiciosRubroTotal svrRubroTotal = (IServiciosRubroTotal)appContext.GetObject("ServiciosRubroTotal");
            IServiciosSubrubrosubtotal svrSubrubrosubtotal = (IServiciosSubrubrosubtotal)appContext.GetObject("ServiciosSubrubrosubtotal");
            IServiciosSubsubrubro svrSubsubrubro = (IServiciosSubsubrubro)appContext.GetObject("ServiciosSubsubrubro");

            //subimos el archivo a una carpeta temporal
            VelleLio.Infraestructure.Core.PostedFile pf = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];
            System.IO.Stream fs = pf.FileFisic;
            // One date-based name is used both for the temporary folder and for the saved zip
            // inside it, so two imports on the same day share the folder.
            string fechaArchivo = Tools.ObtenerNombreArchivoHoy();

            //crear la dirección del directorio temporal con base a la fecha
            string dir = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"RespaldoBD\" + "ConfBalanceEdoRes_" + fechaArchivo + @"\";
            // Any folder left from an earlier import with the same name is removed with its
            // contents before being recreated, so extraction starts from an empty folder.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            //ruta de salida temp generada.
            string output = dir + "PostedFile_" + fechaArchivo + ".zip";
            if (System.IO.File.Exists(output))
            {
                System.IO.File.Delete(output);
            }
            try
            {
                // The uploaded file is written to disk as the zip that is opened below.
                pf.SaveAs(output);//El archivo físico se guarda.
            }
            catch (System.NullReferenceException exc)
            {
                // A NullReferenceException from saving is caught and only its message is kept in a
                // local, so execution goes on to the zip step; every other exception is rethrown.
                String mensaje = exc.Message;
            }
            catch (System.Exception exc)
            {
                throw exc;
            }


            // The saved zip is opened and its entries are extracted into the same temporary
            // folder, where the .conf file is then read. The file is read with the default system
            // encoding, and its text is Base64-decoded before it is turned into the node list from
            // JSON.
            using (Ionic.Zip.ZipFile RespaldoDBZip = new Ionic.Zip.ZipFile(output))
            {
                //extraer todo el contenido del comprimido a una carpeta temporal
                string dirCompleto = Path.GetFullPath(dir);
                foreach (Ionic.Zip.ZipEntry entrada in RespaldoDBZip)
                {
                    // Each entry's destination is resolved to a full path. An entry whose path
                    // leaves the folder, for example "..\a.conf", resolves above dir, fails the
                    // prefix test and is skipped without being extracted.
                    string destino = Path.GetFullPath(Path.Combine(dirCompleto, entrada.FileName));
                    if (!destino.StartsWith(dirCompleto, StringComparison.OrdinalIgnoreCase)) continue;
                    entrada.Extract(dir, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                }
            }

            //Abre el stream de lectura.
            StreamReader sr = new StreamReader(dir + NombreArchivo + ".conf", System.Text.Encoding.Default);
            //Lee el archivo completo
            List<ItemConfigEdoRes> listaNodos = (List<ItemConfigEdoRes>)JsonManager.ConvertJsonToObject(typeof(List<ItemConfigEdoRes>), EncryptionHelper.Base64Decode(sr.ReadToEnd()));


            //Eliminar cualquier asignación realizada con anterioridad en la empresa
            svr.DesasignarTotasCuentas(idEmpresa, esBalance == 1 ? true : false);
            //eliminar todos los rubros de esta empresa
            svr.EliminarTodosRubros(esBalance == 1 ? true : false);

            //Ontenemos topas las cuentas para comparar posterioremente si la cuenta ya existe y obtenemos la identidad y asignarlo a la estructura
            List<CuentaContableCombo> cuentasContables = svr.ObtenerCuentasContablesCombo(idEmpresa, "");
            //Recuperar los laberitos
            if (listaNodos.Count == 1)
            {
                // This branch runs only when the decoded list has exactly one root node, whose
                // Detalle holds the first level. With any other count, nothing is rebuilt,
                // although the earlier unassignment of accounts and deletion of items have already
                // run. The action still returns success in that case.
                RubroTotal rubroTotal;
                int idCuentaContable;
                Subrubrosubtotal srst;
                Subsubrubro sssrub;
                /// Primer nivel del Balance o Estado de Resultado
                foreach (ItemConfigEdoRes itemPrimerNivel in listaNodos[0].Detalle)
                {
                    //************************/
                    // Rubros y Totales
                    if (itemPrimerNivel.Tipo == enumTipoConfEdoRes.Rubro)
                    {
                        // Only first-level nodes of type Rubro are handled, and nodes of any other
                        // type at this level are passed over. The flags and name are copied from
                        // the node.
                        rubroTotal = new RubroTotal() { AplicaResultadoEjercicio = itemPrimerNivel.AplicaResultadoEjercicio, BalanceResultado = new BalanceResultado() { Id = esBalance == 1 ? 1 : 2 }, Nombre = itemPrimerNivel.Nombre, UsarSaldoAlMomento = itemPrimerNivel.UsarSaldoAlMomento };
                        // The saved instance replaces the local one so that its persisted Id can
                        // be used by the children created below and by level-2 account
                        // assignments.
                        rubroTotal = svrRubroTotal.Save(rubroTotal);

                        //Recuperamos los SubRubrosSubtotasles
                        if (itemPrimerNivel.Detalle != null)
                        {
                            foreach (ItemConfigEdoRes itemSegundoNivel in itemPrimerNivel.Detalle)
                            {
                                // A second-level node is either a SubRubro, which is saved under
                                // the current item, or else is treated as an account looked up by
                                // its CuentaContable name.
                                if (itemSegundoNivel.Tipo == enumTipoConfEdoRes.SubRubro)
                                {
                                    srst = new Subrubrosubtotal() { AplicaResultadoEjercicio = itemSegundoNivel.AplicaResultadoEjercicio, Nombre = itemSegundoNivel.Nombre, RubroTotal = rubroTotal, UsarSaldoAlMomento = itemSegundoNivel.UsarSaldoAlMomento };
                                    // The saved instance is kept so that third-level children link
                                    // to it and level-3 assignments use its Id.
                                    srst = svrSubrubrosubtotal.Save(srst);
                                    /// Recuperamos los SubSubRubros
                                    if (itemSegundoNivel.Detalle != null)
                                    {
                                        /// Tercer nivel del Balance o Estado de Resultado
                                        foreach (ItemConfigEdoRes itemTercerNivel in itemSegundoNivel.Detalle)
                                        {
                                            //************************/
                                            // SubRubros
                                            if (itemTercerNivel.Tipo == enumTipoConfEdoRes.SubSubRubro)
                                            {
                                                // A third-level node of type SubSubRubro is saved
                                                // under the current sub-item. Its own Detalle
                                                // children are all treated as accounts.
                                                sssrub = new Subsubrubro() { AplicaResultadoEjercicio = itemTercerNivel.AplicaResultadoEjercicio, Nombre = itemTercerNivel.Nombre, Subrubrosubtotal = srst, UsarSaldoAlMomento = itemTercerNivel.UsarSaldoAlMomento };
                                                // Reassigned so that fourth-level accounts are
                                                // attached to the persisted Id.
                                                sssrub = svrSubsubrubro.Save(sssrub);
                                                /// Recuperamos los SubSubRubros Hijos
                                                if (itemTercerNivel.Detalle != null)
                                                {
                                                    /// Cuarto nivel del Balance o Estado de Resultado
                                                    foreach (ItemConfigEdoRes itemCuartoNivel in itemTercerNivel.Detalle)
                                                    {
                                                        /// Verificamos si el nombre de la cuenta existe y ontenemos su identidad
                                                        if (cuentasContables.Where(n => n.Nombre.ToUpper() == itemCuartoNivel.CuentaContable.ToUpper()).Count() > 0)
                                                        {
                                                            // Account names are compared after ToUpper, so the
                                                            // match ignores case, and the first matching entry's
                                                            // Id is taken. A name with no match is skipped
                                                            // silently.
                                                            idCuentaContable = ((Nivel)cuentasContables.Where(n => n.Nombre.ToUpper() == itemCuartoNivel.CuentaContable.ToUpper()).ToList()[0]).Id;
                                                            // The first argument gives the level of the node the
                                                            // account hangs from: 4 is used for a sub-sub-item,
                                                            // 3 for a sub-item, and 2 for an item. The last
                                                            // argument is the negation of CuentaSubCuenta, so it
                                                            // is true when that flag is false.
                                                            AsignarCuentaRubroSubRubro(4, sssrub.Id, idCuentaContable, itemCuartoNivel.CuentaSubCuenta ? false : true);

                                                        }
                                                    }
                                                }
                                            }
                                            //************************/
                                            // Verificamos si hay un valor en la propiedad CuentaContable si es que fuera un tipo cuenta
                                            else if (cuentasContables.Where(n => n.Nombre.ToUpper() == itemTercerNivel.CuentaContable.ToUpper()).Count() > 0)
                                            {
                                                // A third-level node that is not a SubSubRubro but
                                                // names an existing account is attached to the
                                                // current sub-item at level 3.
                                                idCuentaContable = ((Nivel)cuentasContables.Where(n => n.Nombre.ToUpper() == itemTercerNivel.CuentaContable.ToUpper()).ToList()[0]).Id;
                                                AsignarCuentaRubroSubRubro(3, srst.Id, idCuentaContable, itemTercerNivel.CuentaSubCuenta ? false : true);
                                            }
                                        }
                                    }
                                }
                                //************************/
                                // Verificamos si hay un valor en la propiedad CuentaContable si es que fuera un tipo cuenta
                                else if (cuentasContables.Where(n => n.Nombre.ToUpper() == itemSegundoNivel.CuentaContable.ToUpper()).Count() > 0)
                                {
                                    // A second-level node that is not a SubRubro but names an
                                    // existing account is attached directly to the item at level
                                    // 2. For example, Rubro "Activo" with a child account "Caja"
                                    // gives AsignarCuentaRubroSubRubro(2, rubroTotal.Id, idOfCaja,
                                    // …).
                                    idCuentaContable = ((Nivel)cuentasContables.Where(n => n.Nombre.ToUpper() == itemSegundoNivel.CuentaContable.ToUpper()).ToList()[0]).Id;
                                    AsignarCuentaRubroSubRubro(2, rubroTotal.Id, idCuentaContable, itemSegundoNivel.CuentaSubCuenta ? false : true);
                                }
                            }
                        }
                    }
                } //Termino del for de cada
            }
            // The action returns the same fixed success JSON whether or not any node was imported.
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Guarda o actualiza la información del pie de página
        /// </summary>
        /// <param name="strObj">Informacíon del pie de página en JSON</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarPiePagina(string strObj)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosPiePaginaBalanceEstado svr = (IServiciosPiePaginaBalanceEstado)appContext.GetObject("ServiciosPiePaginaBalanceEstado");
            // The footer arrives as Base64-encoded JSON, which is decoded before deserializing.
            PiePaginaBalanceEstado piePagina = (PiePaginaBalanceEstado)JsonManager.ConvertJsonToObject(typeof(PiePaginaBalanceEstado), EncryptionHelper.Base64Decode(strObj));

            // An Id of 0 marks a new footer, so Save is used. Any other Id is updated in place.
            // The stored object is returned as plain JSON, not Base64.
            if (piePagina.Id == 0) piePagina = svr.Save(piePagina);
            else piePagina = svr.Update(piePagina);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(piePagina));
        }
        /// <summary>
        /// Obtiene el pie de página de la empresa correspondiente
        /// </summary>
        /// <param name="idEmpresa">Identidad de la empresa</param>
        /// <param name="esBalance">Determina si el uso de este pie de página es para balance o estado de resultado, si es 1 el pie de página es del balance, si es 2 es de estado de resultado</param>
        /// <returns></returns>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPiePagina(int idEmpresa, int esBalance)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosPiePaginaBalanceEstado svr = (IServiciosPiePaginaBalanceEstado)appContext.GetObject("ServiciosPiePaginaBalanceEstado");

            // The esBalance value, 1 for the balance sheet and 2 for the income statement, is
            // passed through to the service unchanged.
            PiePaginaBalanceEstado piePagina = svr.ObtenerPiePagina(idEmpresa, esBalance);
            /// Para evitar problemas con los caracteres especiales los codificamos a Base64String
            return new JsonDataResult(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(piePagina)));
        }

        /// <summary>
        /// The parameters are decoded from Base64 JSON and passed to the service. The response
        /// carries only a success flag, because this action does not use any value the call
        /// returns.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerBalanceComparativo(string objParametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza svr = (IServiciosSaldoMensualCapturaPoliza)appContext.GetObject("ServiciosSaldoMensualCapturaPoliza");
            rptBalanceComparativoUI parametros = (rptBalanceComparativoUI)JsonManager.ConvertJsonToObject(typeof(rptBalanceComparativoUI)
                                                                                                        , EncryptionHelper.Base64Decode(objParametros));

            svr.ObtenerBalanceComparativo(parametros);
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Metodo para el SP para el modelo Mayor General
        /// </summary>
        /// <param name="objParametros"></param>
        /// <returns></returns>
        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerMayorGeneral(string objParametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCapturaPoliza svr = (IServiciosCapturaPoliza)appContext.GetObject("ServiciosCapturaPoliza");
            IServiciosSaldoMensualCapturaPoliza svrSaldoMesCapPol = (IServiciosSaldoMensualCapturaPoliza)appContext.GetObject("ServiciosSaldoMensualCapturaPoliza");
            rptMayorGeneralUI parametros = (rptMayorGeneralUI)JsonManager.ConvertJsonToObject(typeof(rptMayorGeneralUI)
                                                                                                        , EncryptionHelper.Base64Decode(objParametros));
            
            // When esCYVANO() is true and sm.idUsuario equals "164", the requested order is
            // overridden with 2 before the service runs.
            if (esCYVANO() && sm.idUsuario == "164")
            {
                parametros.Orden = 2;
            }
            svr.ObtenerMayorGeneral(parametros);

            /// Si el Excel esta generado , el archivo esta en esta sesión
            string archivoFile = "";
            // The generated file name is expected in Session["ArchivoExcelMayor"] once the service
            // call ends, so it must be read after ObtenerMayorGeneral. When the key is absent,
            // message is an empty string. The value is inserted between single quotes in the JSON
            // text.
            if (Session["ArchivoExcelMayor"] != null)
                archivoFile = Session["ArchivoExcelMayor"].ToString();
            return new JsonDataResult("{success:true,message:'" + archivoFile + "'}");

        }

        [SessionPerRequestFilterNoLock]
        public ActionResult ObtenerRelacionesAnaliticas(string objParametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCapturaPoliza svr = (IServiciosCapturaPoliza)appContext.GetObject("ServiciosCapturaPoliza");
            IServiciosSaldoMensualCapturaPoliza svrSaldoMesCapPol = (IServiciosSaldoMensualCapturaPoliza)appContext.GetObject("ServiciosSaldoMensualCapturaPoliza");
            rptRelacionesAnaliticasUI parametros = (rptRelacionesAnaliticasUI)JsonManager.ConvertJsonToObject(typeof(rptRelacionesAnaliticasUI)
                                                                                                        , EncryptionHelper.Base64Decode(objParametros));

            // The rendered start and end dates are converted to strings with ObtenerFechaString
            // before any service sees the parameters.
            parametros.FechaInicio = ObtenerFechaString(parametros.FechaInicioRender);
            parametros.FechaFin = ObtenerFechaString(parametros.FechaFinRender);

            // Under the same esCYVANO() and "164" condition, Orden is forced to 99. That value is
            // not 2 or 3, so the request always goes to the Contenido switch.
            if (esCYVANO() && sm.idUsuario == "164")
            {
                parametros.Orden = 99;
            }

            // Orden 2 or 3 sends the request to the cost-centre variant whatever Contenido holds.
            if (parametros.Orden == 2 || parametros.Orden == 3)
            {
                svr.ObtenerRelacionesAnaliticasCentroCosto(parametros);
            }
            else
            {
                // Contenido 1 (balances) uses the policy capture service. Contenido 2 or 3 uses
                // the monthly balance service with two empty string arguments. Any other value
                // calls no service, yet success is still returned.
                switch (parametros.Contenido)
                {
                    case 1: //saldos
                        svr.ObtenerRelacionesAnaliticas(parametros);
                        break;
                    case 2: //movimientos
                    case 3:
                        svrSaldoMesCapPol.ObtenerRelacionesAnaliticas(parametros, "", "");
                        break;
                }
            }
            return new JsonDataResult("{success:true}");
        }

        [SessionPerRequestFilter]
        public ActionResult GenerarXMLCuentasContables(string objParametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosCuentaContable svr = (IServiciosCuentaContable)appContext.GetObject("ServiciosCuentaContable");
            GenerarXMLCuentaContableUI parametros = (GenerarXMLCuentaContableUI)JsonManager.ConvertJsonToObject(typeof(GenerarXMLCuentaContableUI)
                                                                                                        , EncryptionHelper.Base64Decode(objParametros));

            // The service returns the name of the generated XML file, which the client receives as
            // fileToDownload.
            string archivo = svr.GenerarXMLCuentasContables(parametros);
            return new JsonDataResult("{success:true,fileToDownload:'" + archivo + "'}");
        }

        [SessionPerRequestFilter]
        public ActionResult GenerarXMLBalanzaMensual(string objParametros)
        {
            IApplicationContext appContext = ContextRegistry.GetContext();
            IServiciosSaldoMensualCapturaPoliza svr = (IServiciosSaldoMensualCapturaPoliza)appContext.GetObject("ServiciosSaldoMensualCapturaPoliza");
            GenerarXMLBalanzaMensual parametros = (GenerarXMLBalanzaMensual)JsonManager.ConvertJsonToObject(typeof(GenerarXMLBalanzaMensual)
                                                                                                        , EncryptionHelper.Base64Decode(objParametros));

            // For TipoEnvio "N", FechaModificacion is cleared before generation, so a date sent
            // from the client is ignored in that case.
            if (parametros.TipoEnvio == "N") parametros.FechaModificacion = null;
            // As with the chart of accounts export, the returned file name is embedded in single
            // quotes in the response for download.
            string archivo = svr.GenerarXMLBalanzaMensual(parametros);
            return new JsonDataResult("{success:true,fileToDownload:'" + archivo + "'}");
        }
    }


    #endregion
}
