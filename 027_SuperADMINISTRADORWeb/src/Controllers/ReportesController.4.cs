/*
 * Exports and deletes reports that were generated earlier and kept for the user. ExportarReporte
 * renders the report stored in Session["LastReport"] (or LastReport when that is absent) as XLS or
 * RTF. ExportarReporte2 and EliminarReporteLista take a GUID and look it up in the UltimoReporte
 * list that ObtenerReportesSesion deserializes from the JSON string on sm. Export loads the saved
 * document from the entry's RutaReporte file. Deletion removes the entry, writes the list back as
 * JSON and deletes the matching .trpt file under RespaldoBD.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.Export.Pdf;
using VelleLio.Base.View;
using HtmlAgilityPack;
using Microsoft.CSharp.RuntimeBinder;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Models;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ReportesController : Controller
    {
        /// <summary>
        /// Its UltimoReporte string is where ObtenerReportesSesion reads, and EliminarReporteLista
        /// writes, the JSON list of saved reports.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        private IList<object> _objetos = null;
        DataDynamics.ActiveReports.DataSources.XMLDataSource dsXml = new DataDynamics.ActiveReports.DataSources.XMLDataSource();
        DataDynamics.ActiveReports.ActiveReport rpt = new DataDynamics.ActiveReports.ActiveReport();
        SuperADMINISTRADOR.Core.ImpresionEnSession impresionEnSesion = new Core.ImpresionEnSession();
        private object _listObject = null;

        #region Exportar Reporte

        /// <summary>
        /// id selects the format; Session["LastReport"] takes priority and LastReport is used only
        /// when the session slot is null.
        /// </summary>
        public ActionResult ExportarReporte(string id)
        {
            // Clearing buffered content and headers first means the export result starts from an
            // empty response.
            this.Response.ClearContent();
            this.Response.ClearHeaders();

            switch (id)
            {
                case "XLS":
                    {
                        if (this.Session["LastReport"] != null)
                        {
                            return new VelleLio.Base.View.XlsExportDataResult(((DataDynamics.ActiveReports.ActiveReport)this.Session["LastReport"]).Document);
                        }
                        else
                        {
                            return new VelleLio.Base.View.XlsExportDataResult(LastReport.Document);
                        }

                    }
                case "RTF":
                    {
                        if (this.Session["LastReport"] != null)
                        {
                            return new VelleLio.Base.View.RtfExportDataResult(((DataDynamics.ActiveReports.ActiveReport)this.Session["LastReport"]).Document);
                        }
                        else
                        {
                            return new VelleLio.Base.View.RtfExportDataResult(LastReport.Document);
                        }
                    }
                default:
                    break;
            }

            // Reached for any id other than exactly "XLS" or "RTF"; the string comparison is
            // case-sensitive, so "xls" also ends here.
            return View("Error");
        }

        #endregion

        #region Metodos Exportar Reporte 2

        /// <summary>
        /// Metodo para exportar el reporte seleccionado de la lista
        /// </summary>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public ActionResult ExportarReporte2(string parametros)
        {
            // Like ExportarReporte, the response is emptied before an export result is returned.
            this.Response.ClearContent();
            this.Response.ClearHeaders();

            //Exportamos el reporte al tipo seleccionado
            List<UltimoReporte> ultimosReportes = ObtenerReportesSesion();
            if (ultimosReportes != null)
            {
                // parametros is expected as "format,guid", e.g. "RTF,abc" gives tipoExportar "RTF"
                // and guid "abc"; it must contain a comma, since index 1 is read before the try
                // block.
                var tipoExportar = parametros.Split(',')[0];
                var guid = parametros.Split(',')[1];
                // Exactly one entry must carry the GUID; no match or a duplicate GUID both skip
                // the export and end in the Error view.
                if (ultimosReportes.Where(p => p.GUID == guid).ToList().Count == 1)
                {
                    UltimoReporte ultimoReporte = ultimosReportes.Where(p => p.GUID == guid).ToList()[0];
                    #region Realizar la busqueda

                    // A saved entry whose file no longer exists also falls through to the Error
                    // view.
                    if (System.IO.File.Exists(ultimoReporte.RutaReporte))
                    {
                        #region Sesion no existe
                        // Any exception while reading, loading or building the result is caught by
                        // the empty catch, so the request ends in the Error view.
                        try
                        {
                            DataDynamics.ActiveReports.Document.Document rp = new DataDynamics.ActiveReports.Document.Document();
                            //Se cargan los datos al MemoryStream
                            MemoryStream memStream = new MemoryStream();
                            using (FileStream fs = new System.IO.FileStream(ultimoReporte.RutaReporte,
                                                       FileMode.Open, FileAccess.Read))
                            {
                                // The whole file is read into one buffer sized from its length and
                                // then written into the memory stream.
                                byte[] blob = new byte[fs.Length];
                                fs.Read(blob, 0, (int)fs.Length);
                                memStream.Write(blob, 0, (int)fs.Length);
                            }

                            // Writing left the position at the end, so it must be reset or Load
                            // would start reading past the data.
                            memStream.Position = 0;
                            rp.Load(memStream);

                            switch (tipoExportar)
                            {
                                case "XLS":
                                    {
                                        return new VelleLio.Base.View.XlsExportDataResult(rp);
                                    }
                                case "RTF":
                                    {
                                        return new VelleLio.Base.View.RtfExportDataResult(rp);
                                    }
                                // An unknown format after a successful load also ends in the Error
                                // view.
                                default:
                                    break;
                            }
                        }
                        catch
                        {

                        }
                        #endregion
                    }
                    #endregion
                }
            }
            return View("Error");
        }

        #endregion

        #region EliminarReporte

        /// <summary>
        /// Metodo para eliminar el reporte seleccionado de la lista
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public ActionResult EliminarReporteLista(string guid)
        {
            this.Response.ClearContent();
            this.Response.ClearHeaders();

            //Eliminar reporte
            List<UltimoReporte> ultimos = ObtenerReportesSesion();
            if (ultimos != null)
            {
                // Same single-match rule as ExportarReporte2: nothing is removed when the GUID is
                // missing or duplicated.
                if (ultimos.Where(p => p.GUID == guid).ToList().Count == 1)
                {
                    UltimoReporte ultimoReporte = ultimos.Where(p => p.GUID == guid).ToList()[0];
                    ultimos.Remove(ultimoReporte);
                    // The shortened list is saved back as JSON before the file is touched, so the
                    // entry disappears even if the delete below fails.
                    this.sm.UltimoReporte = VelleLio.Base.View.JsonManager.ConvertObjectToJSON(ultimos, null);

                    // The file path is rebuilt from the application base directory and the GUID,
                    // not taken from the entry's RutaReporte.
                    string RutaReporte = AppDomain.CurrentDomain.BaseDirectory + "\\RespaldoBD\\" + ultimoReporte.GUID + ".trpt";
                    // Delete errors are ignored; the view is returned either way.
                    try
                    {
                        if (System.IO.File.Exists(RutaReporte))
                        {
                            System.IO.File.Delete(RutaReporte);
                        }
                    }
                    catch
                    {
                    }
                }
            }
            return View();
        }

        #endregion

        #region Raíz

        /// <summary>
        /// Always returns a list: an empty list when the stored string is null or empty, otherwise
        /// the deserialized entries.
        /// </summary>
        public List<UltimoReporte> ObtenerReportesSesion()
        {
            List<UltimoReporte> ultimos = null;
            if (!string.IsNullOrEmpty(this.sm.UltimoReporte))
            {
                ultimos = (List<UltimoReporte>)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(List<UltimoReporte>), this.sm.UltimoReporte);
            }
            else
            {
                //No existe, se crea una lista vacia
                ultimos = new List<UltimoReporte>();
            }
            return ultimos;
        }

        /// <summary>
        /// Copies everything from the input's current position to its end into a new stream, 256
        /// bytes per read; e.g. 600 remaining bytes are read as 256, 256 and 88, then a read of 0
        /// stops the loop.
        /// </summary>
        private static System.IO.MemoryStream CopyStream(MemoryStream inputStream)
        {
            byte[] bytes = new byte[256];
            // Read from the input stream 256 bytes at a time
            MemoryStream outputStream = new MemoryStream();

            int read = inputStream.Read(bytes, 0, 256);

            while (read > 0)
            {
                // Write the bytes read to the output stream
                outputStream.Write(bytes, 0, read);
                read = inputStream.Read(bytes, 0, 256);
            }
            //Fijamos origen y final de bytes
            outputStream.Seek(0, SeekOrigin.Begin);
            // Both streams are rewound, so the caller can read the copy from the start and read
            // the input again.
            inputStream.Seek(0, SeekOrigin.Begin);

            return outputStream;
        }

        #endregion
    }
}
