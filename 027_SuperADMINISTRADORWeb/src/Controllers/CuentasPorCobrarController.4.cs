/*
 * Builds the accounts-receivable reports and settings endpoints of a controller. The credit-sales
 * daily report reads a SQL script from disk and fills its placeholders with request values. It
 * runs the script, maps each row into a DiarioVentaCredito object, and stores the print parameters
 * in session under "ImpresionParametros". It also writes an XLS workbook into the RespaldoBD
 * folder and returns the file's relative path. Other actions save the closing-balance
 * configuration, list the .rpx layouts in a reports folder, fetch a report by id, decode Base64
 * JSON print parameters into session, and zip a layout file for download.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.IO;
using System.Xml.Serialization;

#endregion

using System.Collections.Generic;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.UI;
using Bytescout.XLS;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Ionic.Zip;
using NHibernate.SqlCommand;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        #region Reporte Cuentas por cobrar

        /// <summary>
        /// Runs the credit-sales script for a date range and an optional extra filter. It keeps the
        /// mapped rows in session for printing and builds a spreadsheet from the same rows, so the
        /// printed output and the XLS show identical data.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDiarioVentasCredito(string fechaInicio, string fechaFin, string where, string titulo, bool agruparSucursal)
        {
            // The database service is looked up by name in the Spring context on every call, so
            // the name "ServiciosBaseDatos" must match an object definition.
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The optional filter fragment gets " and " in front so it can be appended to
            // conditions the script already has; for example "x = 1" becomes " and x = 1". An
            // empty or null fragment leaves nothing at @@where.
            var lista = new List<DiarioVentaCredito>();
            //Leemos el script              
            if(!string.IsNullOrEmpty(where))
            {
                where = " and " + where;
            }


            // The script lives under the application's base directory, so it must be deployed with
            // the site at Scripts\CuentasPorCobrar.
            string nombreArchivo = AppDomain.CurrentDomain.BaseDirectory + @"Scripts\CuentasPorCobrar\DiarioVentasCredito.sql";
            string scrip = serviciosBaseDatos.LeerArchivo(nombreArchivo);
            // The values are spliced into the script as plain text, so the format of fechaInicio
            // and fechaFin must already be what the script's SQL expects at each placeholder.
            scrip = scrip.Replace("@@fechaInicio", fechaInicio);
            scrip = scrip.Replace("@@fechaFin", fechaFin);
            scrip = scrip.Replace("@@where", where);

            ParametrosReporteDTO parametros = new ParametrosReporteDTO();                     
            // Runs the completed script and returns its rows as a DataTable.
            var data = serviciosBaseDatos.ObtenerDataTable(sm.cadenaConexion, scrip);
            // The mapping reads columns by position (0 to 13), so the script's SELECT order
            // defines the meaning of each field.
            foreach (DataRow row in data.Rows)
            {                                
                // The non-string columns are cast directly, so they must come back as exactly int,
                // long, DateTime and decimal; a DBNull there throws an InvalidCastException. Text
                // columns go through ToString, so a NULL becomes an empty string. SerieFolio joins
                // series and folio with no separator, for example "A" and 123 give "A123".
                lista.Add(new DiarioVentaCredito()
                {
                                               ClaveEmpresa = (int)row[0],
                                               NombreEmpresa = (string)row[1].ToString(),
                                               ClaveSucursal = (int)row[2],
                                               NombreSucursal = (string)row[3].ToString(),
                                               NombreCuentaVenta = (string)row[4].ToString(),
                                               ClaveCliente = (int)row[5],
                                               NombreCliente = (string)row[6].ToString(),
                                               RFC = (string)row[7].ToString(),
                                               Serie = (string)row[8].ToString(),
                                               Folio = (long)row[9],
                                               SerieFolio = (string)row[8].ToString() + row[9].ToString(),
                                               FechaEmision = (DateTime)row[10],
                                               Total = (decimal)row[11],
                                               Pagado = (decimal)row[12],
                                               Saldo = (decimal)row[13],
                });
            }
            parametros.Titulo = titulo;
            parametros.TipoReporte = "true";
            parametros.Entidad = "DiarioVentasCredito";
            parametros.Hql = "";
            // The grouping flag travels to the print layer as the text "true" or "false".
            parametros.Seleccion = agruparSucursal.ToString().ToLower();
            parametros.OcultarEncabezados = false;
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";

            parametros.ListObject = lista;
            parametros.ListObject2 = null;
            parametros.ListObject3 = null;
            // Whatever reads "ImpresionParametros" later prints the last report requested in this
            // session, because each call overwrites it.
            Session["ImpresionParametros"] = parametros;

            // Cargar el XLS
            string nArchivo = Guid.NewGuid().ToString();
            // The local file and the path returned to the client share one GUID name. The client
            // gets only the forward-slash relative form.
            string pathLocal = string.Format("{0}{1}{2}.xls", AppDomain.CurrentDomain.BaseDirectory.ToString(), "RespaldoBD\\", nArchivo);
            string pathNube = string.Format("{0}{1}.xls", "RespaldoBD/", nArchivo);

            // Create new XLS document and Worksheet objects
            XLSDocument xls = new XLSDocument();
            // The workbook has a single sheet, and row 0 is reserved for headers.
            Worksheet worksheet = xls.WorkBook.Worksheets.Add("Ventas Crédito");
            // coloca el formato en el encabezado de la lista
            for(int i = 0; i <= 9; i++)
            {
                // Styles the ten header cells, columns 0 through 9, which match the ten data
                // columns written below.
                worksheet.Cell(0, i).Type = Bytescout.XLS.Constants.CellType.String;
                worksheet.Cell(0, i).FontColor = System.Drawing.Color.DarkBlue;
                worksheet.Cell(0, i).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
                worksheet.Cell(0, i).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                worksheet.Cell(0, i).FillPatternForeColor = System.Drawing.Color.LightGray;
                worksheet.Cell(0, i).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                worksheet.Cell(0, i).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                worksheet.Cell(0, i).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                worksheet.Cell(0, i).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;

            }

            worksheet.DefaultColumnWidth = 5000;
            worksheet.Cell(0, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
            // The "Empresa" column receives the numeric ClaveEmpresa in the data rows, not
            // NombreEmpresa.
            worksheet.Cell(0, 0).Value = "Empresa";
            worksheet.Cell(0, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
            worksheet.Cell(0, 1).Value = "Sucursal";
            worksheet.Cell(0, 2).Value = "Cuenta Venta";
            worksheet.Cell(0, 3).Value = "Cliente";
            worksheet.Cell(0, 4).Value = "R.F.C.";
            worksheet.Cell(0, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
            worksheet.Cell(0, 5).Value = "SerieFolio";
            worksheet.Cell(0, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
            worksheet.Cell(0, 6).Value = "Fecha";
            worksheet.Cell(0, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(0, 7).Value = "Total";
            worksheet.Cell(0, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(0, 8).Value = "Pagado";
            worksheet.Cell(0, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(0, 9).Value = "Saldo";

            // Data starts at row 1, directly under the header. ultimaSucursal remembers the branch
            // of the previous row to detect a change.
            int rowIndex = 1;
            string ultimaSucursal = "";
            foreach(DiarioVentaCredito item in lista)
            {
                // A subtotal is written only when grouping is on, the branch changes, and at least
                // one row has already been written. For example, with details in rows 1–3,
                // rowIndex is 4, the subtotal goes in row 6, and the next branch starts at row 8.
                // The sum covers every row in lista with that branch name, so rows must come
                // sorted by branch for subtotals to match the block above them.
                if(ultimaSucursal != item.NombreSucursal && !string.IsNullOrEmpty(ultimaSucursal) && agruparSucursal)
                {
                    rowIndex++;
                    rowIndex++;
                    worksheet.Cell(rowIndex, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(rowIndex, 6).Value = "Totales:";
                    worksheet.Cell(rowIndex, 7).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    worksheet.Cell(rowIndex, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(rowIndex, 7).Value = lista.Where( P=> P.NombreSucursal == ultimaSucursal).Sum(P => P.Total).ToString("#,##0.00");
                    worksheet.Cell(rowIndex, 8).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    worksheet.Cell(rowIndex, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(rowIndex, 8).Value = lista.Where( P=> P.NombreSucursal == ultimaSucursal).Sum(P => P.Pagado).ToString("#,##0.00");
                    worksheet.Cell(rowIndex, 9).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
                    worksheet.Cell(rowIndex, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(rowIndex, 9).Value = lista.Where( P=> P.NombreSucursal == ultimaSucursal).Sum(P => P.Saldo).ToString("#,##0.00");
                    rowIndex++;
                    rowIndex++;
                }
                worksheet.Cell(rowIndex, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                worksheet.Cell(rowIndex, 0).Value = item.ClaveEmpresa;
                worksheet.Cell(rowIndex, 1).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                worksheet.Cell(rowIndex, 1).Value = item.NombreSucursal;
                worksheet.Cell(rowIndex, 2).Value = item.NombreCuentaVenta;
                // The client cell joins the client key and name with a space.
                worksheet.Cell(rowIndex, 3).Value = item.ClaveCliente + " " + item.NombreCliente;
                worksheet.Cell(rowIndex, 4).Value = item.RFC;
                worksheet.Cell(rowIndex, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                worksheet.Cell(rowIndex, 5).Value = item.SerieFolio;
                worksheet.Cell(rowIndex, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Center;
                // Dates and amounts are written as formatted strings ("dd/MM/yyyy" and
                // "#,##0.00"), so the sheet holds text rather than numbers or dates.
                worksheet.Cell(rowIndex, 6).Value = item.FechaEmision.ToString("dd/MM/yyyy");
                worksheet.Cell(rowIndex, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(rowIndex, 7).Value = item.Total.ToString("#,##0.00");
                worksheet.Cell(rowIndex, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(rowIndex, 8).Value = item.Pagado.ToString("#,##0.00");
                worksheet.Cell(rowIndex, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(rowIndex, 9).Value = item.Saldo.ToString("#,##0.00");
                ultimaSucursal = item.NombreSucursal;
                rowIndex++;
            }
            // Leaves one blank row before the grand total. When the list is empty, the totals land
            // in row 2 and show 0.00. The last branch gets no subtotal row of its own; this row
            // sums the whole list.
            rowIndex++;
            worksheet.Cell(rowIndex, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(rowIndex, 6).Value = "Totales:";
            worksheet.Cell(rowIndex, 7).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
            worksheet.Cell(rowIndex, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(rowIndex, 7).Value = lista.Sum(P => P.Total).ToString("#,##0.00");
            worksheet.Cell(rowIndex, 8).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
            worksheet.Cell(rowIndex, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(rowIndex, 8).Value = lista.Sum(P => P.Pagado).ToString("#,##0.00");
            worksheet.Cell(rowIndex, 9).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thick;
            worksheet.Cell(rowIndex, 9).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
            worksheet.Cell(rowIndex, 9).Value = lista.Sum(P => P.Saldo).ToString("#,##0.00");
            // Gives the totals cells the header colours and font. Their top borders stay, because
            // colocarFormatoCelda sets no borders.
            colocarFormatoCelda(worksheet, rowIndex, 6);
            colocarFormatoCelda(worksheet, rowIndex, 7);
            colocarFormatoCelda(worksheet, rowIndex, 8);
            colocarFormatoCelda(worksheet, rowIndex, 9);
            // The file is saved before Dispose releases the document. Writing after this point
            // would not reach the file.
            xls.SaveAs(pathLocal);
            xls.Dispose();

            // The response is a hand-built JSON-like string, and its message field carries the
            // relative path for the client to download.
            ActionResult result = new JsonDataResult("{success:true, message: '" + pathNube + "'}");
            return result;
        }

        /// <summary>
        /// Applies the header look (string type, dark blue bold Arial 12, solid light-gray fill) to
        /// one cell without touching its borders or alignment.
        /// </summary>
        private void colocarFormatoCelda(Worksheet worksheet, int row, int col)
        {
            worksheet.Cell(row, col).Type = Bytescout.XLS.Constants.CellType.String;
            worksheet.Cell(row, col).FontColor = System.Drawing.Color.DarkBlue;
            worksheet.Cell(row, col).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
            worksheet.Cell(row, col).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
            worksheet.Cell(row, col).FillPatternForeColor = System.Drawing.Color.LightGray;
        }

        #endregion

        #region ConfiguracionCerrarSaldo

        /// <summary>
        /// Saves the closing-balance configuration sent as JSON. An Id greater than zero updates an
        /// existing record; zero or a negative Id inserts a new one.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarConfigCerrarSaldos(string jsonEntidad)
        {
            var entidad = (ConfiguracionCerrarSaldos)JsonManager.ConvertJsonToObject(typeof(ConfiguracionCerrarSaldos), jsonEntidad);
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosConfiguracionCerrarSaldos servicios = (IServiciosConfiguracionCerrarSaldos)ctx.GetObject("ServiciosConfiguracionCerrarSaldos");
            if(entidad.Id > 0)
            {
                servicios.Update(entidad);
            }
            else
            {
                servicios.Save(entidad);
            }
            return new JsonDataResult("{success:true}");
        }
        
        #endregion

        #region Reporte Cuentas por Cobrar
                
        /// <summary>
        /// Lists the .rpx layouts in Reports\Especiales\CuentasPorCobrar as generic lookup items.
        /// When the folder is missing, it creates the folder and returns an empty list.
        /// </summary>
        public ActionResult ObtenerFormatoImpresion() 
        {

            IList<ConsultaGenerica> consultaGenericaList = new List<ConsultaGenerica>();

            String camino = AppDomain.CurrentDomain.BaseDirectory.ToString();
            camino = camino + "Reports\\Especiales\\CuentasPorCobrar\\";
            if(Directory.Exists(camino))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(camino);
                // Ids and keys are sequential from 1 in the order GetFiles returns, which is not
                // guaranteed. The same id can point to a different file after the folder changes.
                int cont = 1;

                foreach(FileInfo file in dirInfo.GetFiles())
                {
                    // The match is on ".rpx" anywhere in the name, and the last four characters
                    // are cut off. For example, "Saldos.rpx" becomes "Saldos".
                    if(!(file.Name.IndexOf(".rpx") == -1))
                    {
                        string nombre = file.Name.Substring(0, file.Name.Length - 4);
                        ConsultaGenerica consultaGenerica = new ConsultaGenerica();
                        int index = cont;
                        consultaGenerica.Clave = index.ToString();
                        consultaGenerica.ClaveNombre = nombre;
                        consultaGenerica.EstaBaja = false;
                        consultaGenerica.Id = index;
                        consultaGenerica.Nombre = nombre;
                        consultaGenericaList.Add(consultaGenerica);
                        cont++;
                    }
                }
            }
            else
            {
                Directory.CreateDirectory(camino);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(consultaGenericaList, null));
        }

        /// <summary>
        /// Loads one report definition by id and returns it serialized as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerReporteCuentaPorCobrar(int idReporteCuentaPorCobrar)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosReporteCuentaPorCobrar serviciosReporteCuentaPorCobrar = (IServiciosReporteCuentaPorCobrar)ctx.GetObject("ServiciosReporteCuentaPorCobrar");                        
            ReporteCuentaPorCobrar obj = serviciosReporteCuentaPorCobrar.FindById(idReporteCuentaPorCobrar);

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(obj, null));
        }
        
        /// <summary>
        /// Prepares the print model for the receivables report and stores it in session under the
        /// same key as the credit-sales report, replacing whatever was there.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametroReporteCuentaPorCobrar(string objParametros)
        {
            IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosReporteCuentaPorCobrar serviciosReporteCuentaPorCobrar = (IServiciosReporteCuentaPorCobrar)ctx.GetObject("ServiciosReporteCuentaPorCobrar");                                 
            // objParametros is Base64 text holding JSON, so it is decoded before it is
            // deserialized.
            var parametros = (rptReporteCuentaPorCobrarUI)JsonManager.ConvertJsonToObject(typeof(rptReporteCuentaPorCobrarUI), EncryptionHelper.Base64Decode(objParametros));
            // The date fields are rebuilt from their *Render counterparts, so the client only
            // needs to send the render values.
            parametros.FechaInicio = ObtenerFechaString(parametros.FechaInicioRender);
            parametros.FechaFin = ObtenerFechaString(parametros.FechaFinRender);
                        
            var modelo = new ParametrosReporteDTO();                        
            // The title is the upper-cased report name followed directly by RangoFechas, with no
            // separator added.
            modelo.Titulo = parametros.NombreReporte.ToUpper() + parametros.RangoFechas;
            modelo.TipoReporte = "true";
            modelo.Entidad = "rptReporteCuentaPorCobrar";
            modelo.Hql = "";
            modelo.OcultarEncabezados = false;
            modelo.IsTotalesDetalles = parametros.Contenido.ToString();
            modelo.NombrePantalla = "";
            modelo.NumeroCeros = "";
            // Seleccion carries the whole parameter object, dates included, serialized back to
            // JSON for the print layer.
            modelo.Seleccion = JsonManager.ConvertObjectToJSON(parametros, null);
            modelo.Rango = parametros.RangoFechas;
            IList<Object> listaSacar = new List<Object>();

            // The only list element is built from this.sm.cadenaConexion rather than from report
            // rows.
            listaSacar.Add(new eo<string>(this.sm.cadenaConexion));
            modelo.ListObject = listaSacar;
            modelo.ListObject2 = null;
            modelo.ListObject3 = null;
            Session["ImpresionParametros"] = modelo;

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Packs the named layout into a zip next to it, using the same base name, and reports the
        /// relative path of the zip.
        /// </summary>
        public ActionResult DescargarReporteCuentaPorCobrar(string nombreReporte)
        {
            ZipFile z = new ZipFile();
            string ruta = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Reports\\Especiales\\CuentasPorCobrar\\";
            // The empty directory argument puts the .rpx at the root of the archive.
            z.AddFile(ruta + nombreReporte + ".rpx", "");
            z.Save(ruta + nombreReporte + ".zip");
            // The reply separates the flag and the path with '|' rather than JSON fields, so the
            // client must split on that character.
            return new JsonDataResult("{success:true|Reports/Especiales/CuentasPorCobrar/" + nombreReporte + ".zip}");
        }
        #endregion
    }
}
