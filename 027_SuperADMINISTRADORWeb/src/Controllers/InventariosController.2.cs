/*
 * Regenerates the inventory movements of the Kardex for one AJAX request, driven by a single
 * pipe-delimited parameter string. The action splits that string into positional fields and
 * normalizes several of them through ExtraeClaves. It reads a global setting that decides whether
 * comma-separated article lists are honoured, and can replace the article list with the articles
 * found in one given document. It then hands everything to the movement-inventory service. The
 * service's "bool|text" result, or any exception after a rollback of the session's database
 * transaction, is turned into a JavaScript-style literal with a success flag and a message.
 */
#region

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

#endregion

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    ///   Controlador que maneja lo relacionado con la traspasos a inventarios de documentos exernos
    /// </summary>
    public partial class InventariosController : SuperAdminController
    {
        /// <summary>
        /// ajax para la Regeneración de los movimientos de inventario al Kardex
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RegenerarMovimientosdeInventariosKardex(string parametrosSL)
        {
            // The session is only used in the catch blocks, to name the database whose transaction
            // gets rolled back.
            var sesion = new SessionManager();
            // Both services are resolved by object name from the Spring registry and cast to their
            // interfaces, so the names must match the Spring configuration.
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosMovimientoInventario serviciosMovimientoInventario =
                (IServiciosMovimientoInventario)contexto.GetObject("ServiciosMovimientoInventario");
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal =
                (IServiciosConfiguracionGlobal)contexto.GetObject("ServiciosConfiguracionGlobal");
            String parametros = parametrosSL;
            // The action expects at least 13 fields (indexes 0 to 12); a shorter string makes
            // GetValue throw here, outside the try, so that error is not turned into a JSON reply.
            String[] parametrosArreglo = parametros.Split('|');

            //declaración y valores iniciales de las variables que se utilizaran en el proceso
            var ids = new List<object>();
            var paramReporte = new ParametrosReporteDTO();
            var sbTraspasos = new StringBuilder();
            var sbUitleriasFinalTraspaso = new StringBuilder();
            var anio = "";
            var mes = "";
            var documentoInicio = "";
            var documentofinal = "";
            var idCfdActivo = "";
            var idCfdPreTimbrado = "";
            var idAlmacenOrigen = "";
            var idProveedorotractivo = string.Empty;
            var idMoneda = "";
            var idsArticulos = "";
            var regenerarNegativos = false;
            var regenerarNivelVenta = false;
            var idUsuario = "";
            var uuid = "";
            var idDocumento = string.Empty;
            var iduuidProveedor = string.Empty;
            anio = parametrosArreglo.GetValue(0).ToString();
            mes = parametrosArreglo.GetValue(1).ToString();
            idCfdActivo = parametrosArreglo.GetValue(8).ToString();
            idCfdPreTimbrado = parametrosArreglo.GetValue(9).ToString();
            // The start document is extracted first because its leading number (the text before
            // the first comma, parsed as int) is passed into the extraction of the end document.
            documentoInicio = ExtraeClaves(parametrosArreglo.GetValue(2).ToString(), 1, 0, 0);
            documentofinal = ExtraeClaves(parametrosArreglo.GetValue(3).ToString(), 2,
                                          int.Parse(documentoInicio.Split(',')[0]), 0);
            idAlmacenOrigen = ExtraeClaves(parametrosArreglo.GetValue(4).ToString(), 3, 0, 0);
            // Field 4 is used twice: its ExtraeClaves result is the origin warehouse, while the
            // raw text goes to the service as the provider argument.
            idProveedorotractivo = parametrosArreglo.GetValue(4).ToString();
            var valoresFiltro = serviciosConfiguracionGlobal.ObtenerConfiguracionGlobalporCampoValor("DiversosInventariosComasenFiltroArticulos");
            //Se obtienen los si se van o no usar los articulos de forma separada con coma
            bool activarComaMultiArticulos = false;
            // Only the first configuration entry counts; when none exists the comma mode stays
            // off.
            if (valoresFiltro.Count > 0)
            {
                var valoresFiltroLib = valoresFiltro[0].Valor;
                activarComaMultiArticulos = Convert.ToBoolean(valoresFiltroLib);
            }
            //Se valida el filtro de unidades para que se obtengan las separadas por comas en caso de cumnplirse ademas de que se active ese filtro
            var usarComaMultiArticulosParaUnidades = activarComaMultiArticulos &&
                                                     parametrosArreglo.GetValue(5).ToString().IndexOf(',') >= 0;
            // The first and third branches make the same call with the parsed start and end
            // numbers; only the middle branch passes zeros, used when either document is empty or
            // "0" and comma mode is off. Example: start "5,…" and end "9,…" pass 5 and 9.
            if (documentoInicio != "0" && !string.IsNullOrEmpty(documentoInicio) && documentofinal != "0" &&
                !string.IsNullOrEmpty(documentofinal) && !usarComaMultiArticulosParaUnidades)
            {
                idsArticulos = ExtraeClaves(parametrosArreglo.GetValue(5).ToString(), 4,
                                            int.Parse(documentoInicio.Split(',')[0]),
                                            int.Parse(documentofinal.Split(',')[0]));
            }
            else if (!usarComaMultiArticulosParaUnidades)
            {
                idsArticulos = ExtraeClaves(parametrosArreglo.GetValue(5).ToString(), 4, 0, 0);
            }
            else if (usarComaMultiArticulosParaUnidades)
            {
                // In comma mode the start and end documents are parsed even if empty, so int.Parse
                // throws a FormatException before the try when they are not numeric.
                idsArticulos = ExtraeClaves(parametrosArreglo.GetValue(5).ToString(), 4,
                                            int.Parse(documentoInicio.Split(',')[0]),
                                            int.Parse(documentofinal.Split(',')[0]));
            }

            idMoneda = parametrosArreglo.GetValue(5).ToString();
            iduuidProveedor = parametrosArreglo.GetValue(10).ToString();
            idUsuario = parametrosArreglo.GetValue(11).ToString();
            idDocumento = parametrosArreglo.GetValue(12).ToString();

            // bool.Parse accepts "true"/"false" in any letter case; any other text throws before
            // the try.
            regenerarNivelVenta = bool.Parse(parametrosArreglo.GetValue(6).ToString());
            regenerarNegativos = bool.Parse(parametrosArreglo.GetValue(7).ToString());
            //si existe id docuemnto se extraen solo los articulos contenidos en dicho documento
            if (!string.IsNullOrEmpty(idDocumento))
            {
                // When a document id is given, the article filter built above is discarded and
                // replaced by the ids of the articles in that purchase-entry document.
                List<long> idList = serviciosMovimientoInventario.ObtenerListaIdArticulosEnDocumento(idUsuario, idDocumento, uuid,
                        tipoDocumento: enumTipoDocumentoRegenerarKardex.EntradaPorCompra);

                if (idList.Count > 0)
                {
                    // Example: ids 12 and 40 become "12,40".
                    idsArticulos = String.Join(",", idList.ToArray());
                }
                else
                {
                    // An unknown or empty document ends the request here, before any regeneration
                    // runs.
                    return
                        new JsonDataResult(
                            '{' + "success:false,message:'El Documento Indicado con la Serie y Folio no tiene registros o no existe'" + '}');
                }
            }
            try
            {
                // The flag is fixed to true here, so the "Nueva" service method runs; both
                // variants take the same arguments in the same order, including null for the
                // eleventh one.
                bool usarRegeneracionNueva = true;//SE COLOCA ESTO CUANDO SEA NESCESARIO CAMBIAR ENTRE AMBAS FORMAS DE REGENERAR?.
                string mensaje = string.Empty;

                if (usarRegeneracionNueva)
                {
                    mensaje = serviciosMovimientoInventario.RegenerarMovimientosdeInventariosKardexNueva(anio,
                                                                                  mes,
                                                                                    documentoInicio,
                                                                                  documentofinal,
                                                                                  idProveedorotractivo,
                                                                                  idsArticulos,
                                                                                  idCfdActivo,
                                                                                  idCfdPreTimbrado,
                                                                                  regenerarNivelVenta,
                                                                                  regenerarNegativos, null,
                                                                                  iduuidProveedor, idAlmacenOrigen);
                }
                else
                {
                    mensaje = serviciosMovimientoInventario.RegenerarMovimientosdeInventariosKardex(anio,
                                                                                  mes,
                                                                                   documentoInicio,
                                                                                  documentofinal,
                                                                                  idProveedorotractivo,
                                                                                  idsArticulos,
                                                                                  idCfdActivo,
                                                                                  idCfdPreTimbrado,
                                                                                  regenerarNivelVenta,
                                                                                  regenerarNegativos, null,
                                                                                  iduuidProveedor, idAlmacenOrigen);
                }

                // The service result is read as "flag|text": the first piece must parse as a
                // boolean (Convert.ToBoolean throws otherwise) and the second is shown to the
                // user.
                if (System.Convert.ToBoolean(mensaje.Split('|')[0]))
                {
                    // The end document is appended after a pipe so the caller can read both parts;
                    // e.g. result "true|Listo" with end document "12" gives message 'Listo|12'.
                    return new JsonDataResult("{success:true,message:'" + mensaje.Split('|')[1] + "|" + documentofinal + "'}");
                }
                else
                {
                    return new JsonDataResult("{success:false,message:'" + mensaje.Split('|')[1] + "|" + documentofinal + "'}");
                }
            }
            catch (VelleLioException ex)
            {
                // Each handler rolls back the current database's transaction and returns the same
                // failure shape; handlers go from derived to base exception types so the compiler
                // accepts the order.
                NHibernateHelper.Instance.RollbackTransactionOn(sesion.currentDataBase.ToString());
                // Single quotes become "*" and backslashes "/" so the text cannot end or escape
                // the single-quoted message literal.
                return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
            catch (SqlException exsql)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sesion.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + exsql.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
            catch (SystemException ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sesion.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
            catch (Exception ex)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sesion.currentDataBase.ToString());
                return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "*").Replace("\\", "/") + "'}");
            }
        }
    }
}
