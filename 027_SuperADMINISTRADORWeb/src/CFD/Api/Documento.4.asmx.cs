/*
 * Processes each Comprobante element of a batch XML document in turn. An element with a
 * fechaCancelacion attribute is sent to cancellation; any other is sent to generation, with the
 * version attribute choosing between the 3.2 and 3.3 routines. Every element adds a block to a
 * plain-text report: its position, each collected error or a success line, and then the document
 * path or id. The partial class's fields errores, cfd and strRutaDocumento carry results from the
 * processing calls into the report. A helper fetches the latest UUID stored for a serie and folio
 * through a Spring-resolved database service.
 */
using System;
using System.Web;
using System.Web.Services;
using System.Xml;
using System.Xml.Serialization;

using VelleLio.CFD;
using VelleLio.CFD.Core;

using SuperADMINISTRADOR.Core;



namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Documento : System.Web.Services.WebService
    {
        #region WebServices
        /// <summary>
        /// Builds one text report for the whole batch. A non-empty manejaError prefixes every error
        /// message with "Error:". When soloIds is true, the report carries the record id instead of
        /// a document URL.
        /// </summary>
        public string ProcesarComprobantesXML(XmlDocument comprobantes, string manejaError = "", bool validarModulo = true, int iEmpresa = 0, int iSucursal = 0, int iDocto = 0, long iComp = 0, string addenda = "", bool soloIds = false)
        {
            var mensajesProceso = new System.Text.StringBuilder("");
            int posicion = 0;
            // GetElementsByTagName matches the qualified name, so only elements named exactly
            // Comprobante, with no prefix, are returned, at any depth.
            var lstComprobantes = comprobantes.GetElementsByTagName("Comprobante");
            string xmlComprobante = "";
            // The session value is reset to 0 and later set to the position of the last element
            // that succeeded. For example, if elements 1 and 2 succeed, 3 fails and 4 succeeds, it
            // reads 2 and then 4.
            Session.Add("totalComprobantesProcesados", 0);
            foreach (XmlNode comp in lstComprobantes)
            {
                
                if ( comp.LocalName.Equals("Comprobante") )
                {
                    xmlComprobante = comp.OuterXml;
                }else{
                    xmlComprobante = "";
                }


                if (!string.IsNullOrEmpty(xmlComprobante))
                {
                    // The position is 1-based and counts only elements that have XML.
                    ++posicion;
                    mensajesProceso.Append("Posicion de CFD en archivo: " + posicion.ToString() + Environment.NewLine);
                    var docComprobante = new XmlDocument();
                    // Each element is reloaded as its own document, so it becomes the
                    // DocumentElement the routines below inspect.
                    docComprobante.LoadXml(xmlComprobante);
                    try
                    {
                        // A missing version attribute falls back to 3.2. The lookup is
                        // case-sensitive, so an attribute spelled Version also falls back. Any
                        // other value takes the 3.3 generation path.
                        string sVersion = "3.2";
                        if (docComprobante.DocumentElement.Attributes["version"] != null)
                        {
                            sVersion = docComprobante.DocumentElement.Attributes["version"].Value.ToString();

                        }
                        if (sVersion == "3.2")
                        {


                            if (docComprobante.DocumentElement.Attributes["fechaCancelacion"] != null)
                            {
                                ParametrizarCancelarCFD(docComprobante, false, validarModulo);
                            }
                            else
                            {

                                ParametrizarGenerarCFD(docComprobante, false, validarModulo, iEmpresa, iSucursal, iDocto, iComp, addenda);
                            }
                        }
                        else
                        {


                            // Cancellation uses the same call whatever the version.
                            if (docComprobante.DocumentElement.Attributes["fechaCancelacion"] != null)
                            {

                                ParametrizarCancelarCFD(docComprobante, false, validarModulo);
                            }
                            else
                            {

                                ParametrizarGenerarCFD33(docComprobante, false, validarModulo, iEmpresa, iSucursal, iDocto, iComp, addenda);
                            }
                        }


                        Session["totalComprobantesProcesados"] = posicion;
                    }
                    catch (VelleLio.CFD.CFDException cfdEx)
                    {
                        // Known processing exceptions report their own message, while the last
                        // catch logs the full exception and reports a generic message.
                        errores.Add((manejaError != "" ? "Error:" : "") + cfdEx.Message);
                    }
                    catch (VelleLio.Base.Excepciones.VelleLioException ehEx)
                    {
                        errores.Add((manejaError != "" ? "Error:" : "") + ehEx.Message);
                    }
                    catch (VelleLio.Base.Excepciones.ValidaXSDException valEx)
                    {
                        errores.Add((manejaError != "" ? "Error:" : "") + valEx.Message);
                    }
                    catch (System.IO.FileNotFoundException fnfEx)
                    {
                        errores.Add((manejaError != "" ? "Error:" : "") + fnfEx.Message);
                    }
                    catch (Exception ex)
                    {

                        log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
                        errores.Add((manejaError != "" ? "Error:" : "") + "Ha ocurrido un error al procesar el Comprobante Fiscal Digital. Comuníquese con el Administrador del Sistema.");
                    }
                    finally
                    {
                        // The element's XML is logged at Info level whether it succeeded or
                        // failed.
                        log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Info(docComprobante.OuterXml);


                        // A cfd left by the processing call gives the path or id reported for this
                        // element.
                        if (cfd != null)
                        {
                            if (soloIds)
                            {
                                this.strRutaDocumento = cfd.Id.ToString();
                            }
                            else
                            {
                                //Obtenemos la ruta del CFD
                                strRutaDocumento = PrepararCFDUrl(pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmp + "\\" + iSuc + "\\" + pathSettings.RutaAlmacen, cfd.RutaFisica, cfd.NombreArchivo, false);
                            }
                            // Clearing cfd keeps the next element from reporting this document's
                            // path.
                            cfd = null;
                        }
                    }
                    docComprobante = null;
                    // Every message held in errores at this point is written under the current
                    // position.
                    if (errores.Count > 0)
                    {
                        foreach (string item in errores)
                        {
                            mensajesProceso.Append(item + Environment.NewLine);
                        }
                    }
                    else
                    {
                        mensajesProceso.Append("El CFD se procesó correctamente." + Environment.NewLine);
                    }
                    if (!string.IsNullOrEmpty(strRutaDocumento))
                    {
                        mensajesProceso.Append(strRutaDocumento + Environment.NewLine);
                        // The path is cleared after it is written so the next element does not
                        // repeat it.
                        strRutaDocumento = string.Empty;
                    }                    
                }
                // A blank separator line is appended for every matched node, including those
                // skipped for empty XML.
                mensajesProceso.Append(Environment.NewLine);
            }
            return mensajesProceso.ToString();
        }

        /// <summary>
        /// Returns the UUID of the highest-id tblCFD row with a non-empty UUID for the serie and
        /// folio, or an empty string when none matches. A null serie becomes "is null"; otherwise
        /// single quotes are doubled, so A'B becomes = 'A''B'.
        /// </summary>
        private string ObtenerUUIDPorSerieFolio(string serie, string folio)
        {
            Spring.Context.IApplicationContext contexto = Spring.Context.Support.ContextRegistry.GetContext();
            var dalServicio = contexto.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;
            if (serie == null) 
            {
               serie = " is null ";
            }
            else 
            {
               serie=" = '"+serie.Replace("'", "''")+"'";
            }
            if (folio != null)
            {
               folio = folio.Replace("'", "''");
            }
            // A null folio formats as an empty string and so compares as folio = ''.
            string sUuid = dalServicio.ExecuteScalar(strCadenaConexion, string.Format(@"select isnull( (select top 1 UUID from tblCFD where len(UUID)>0 and serie {0} and folio = '{1}'  order by id desc),'')",serie , folio)).ToString();
            
            return sUuid;
        }
        #endregion
    }
}
