/*
 * Runs bulk changes to price and cost lists. Every action but the first reads an uploaded file
 * kept in Session["file"], passes its contents to a price or cost list service fetched by name
 * from the Spring context, and replies with a JSON-like string it builds by hand. The two Excel
 * actions read the first worksheet row by row with ClosedXML. They collect per-row validation
 * errors grouped by type and call the service only when no error was recorded; the plain-text
 * actions pass a StreamReader straight to the service. The first action instead runs an UPDATE on
 * the current database transaction. On any exception an action logs through log4net, rolls back
 * the transaction of sm.currentDataBase and returns success:false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using ExcelDataReader;
using System.IO;
using log4net;
using VelleLio.Base.View;
using NHibernate;
using VelleLio.Base.Security;
using ClosedXML.Excel;
using System.Globalization;
using System.Data;
using System.Drawing.Imaging;
using VelleLio.Infraestructure;
using VelleLio.Base.Sockets;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class ComprasController : SuperAdminController
    {

        /// <summary>
        /// Builds the SET list of an UPDATE on price list detail rows from candado and divisor,
        /// then appends the caller's where text unchanged. For example, candado "12.50" and divisor
        /// "3" give "mlp.candadoPorcentaje = 12.50,mlp.divisor = 3". If both arguments are empty
        /// the SET list is empty and the error the database raises ends up in the catch block.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambioMasivoActualizarCampos(string divisor, string candado, string @where = "")
        {
            try
            {
                // The database service comes from the global Spring registry by the name
                // "ServiciosBaseDatos", not from the controller's _ctx like the other actions.
                Spring.Context.IApplicationContext springContext = Spring.Context.Support.ContextRegistry.GetContext();
                VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");
                // The statement runs inside the current transaction of the selected database, so
                // the rollback in the catch block can undo it.
                System.Data.SqlClient.SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

                string campos = "";
                string campos1 = "";
                if (!string.IsNullOrEmpty(candado))
                {
                    // Parsing and reformatting with the invariant culture puts a dot as the
                    // decimal separator in the SQL, whatever the server culture is. A non-numeric
                    // value throws FormatException, which the catch block turns into a
                    // success:false reply.
                    campos = "mlp.candadoPorcentaje = " + decimal.Parse(candado, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
                if (!string.IsNullOrEmpty(divisor))
                {
                    // The leading comma is added only when the candado clause exists, so divisor
                    // alone gives "mlp.divisor = 3" with no stray separator.
                    campos1 = ((!string.IsNullOrEmpty(candado)) ? "," : "") + "mlp.divisor = " + decimal.Parse(divisor, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
                }
                // The inner joins limit the update to detail rows whose list, article, company,
                // branch, level, line, unit of measure and category rows all exist; a row missing
                // any of them is not touched.
                string cadena = " update mlp set  " + campos + campos1 + " from tblMantenimientoDetalleDeListaDePrecio as mlp  inner join tblListaDePrecios lp on lp.id = mlp.idListaDePrecio  inner join tblArticulos as a on a.id = mlp.idArticulo  inner join tblEmpresas as e on e.id = a.idEmpresa  inner join tblSucursales as s on s.id = a.idSucursal  inner join tblNiveles as n WITH (NOLOCK) on a.idLinea = n.id  inner join tblLineas linea WITH (NOLOCK) on linea.idNivel = a.idLinea  inner join tblUnidadesMedida as um on um.id = a.idUnidadMedidaUno  inner join tblCategoriasArticulos as ca on ca.id = a.idCategoria";
                // The where text is appended directly after the last join, so it must start with
                // its own leading space and keyword. The default empty string updates every joined
                // row.
                cadena = cadena + where;


                servDatos.ExecuteNonQuery(cadena, tx);

                // Replies in this controller use single-quoted values and unquoted keys, so the
                // client must read them as a JavaScript literal rather than strict JSON.
                return new JsonDataResult("{success:true,message:'Se actualizaron los registros correctamente' }");
            }
            catch (Exception ex)
            {
                // The logger is named after the full request URL, so entries are grouped per
                // endpoint and query string.
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Single quotes are stripped from the exception text so they cannot end the quoted
                // message value early.
                return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
        
        #region Cambio de Precio

        /// <summary>
        /// Loads price lists from the uploaded text file through the price list detail service, and
        /// returns that service's message as the reply text.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarListasDePrecio()
        {
            // Session["file"] must already hold a PostedFile when this action runs; if it is null
            // the action replies 'No selecciono Archivo' without calling the service.
            VelleLio.Infraestructure.Core.PostedFile archivo = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];

            if (archivo != null)
            {
                Stream fileData = archivo.FileFisic;
                string mensaje = "";
                try
                {
                    // FileFisic is cast to FileStream only to get its path, and the file is
                    // reopened by that name. Any other stream type throws InvalidCastException,
                    // which the catch block handles like any other failure.
                    using (StreamReader stmReader = new StreamReader(((FileStream)fileData).Name))
                    {
                        IServiciosMantenimientoDetalleDeListaDePrecio serv = (IServiciosMantenimientoDetalleDeListaDePrecio)_ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
                        mensaje = serv.CargarListasDePrecio(stmReader);
                        stmReader.Close();
                        stmReader.Dispose();
                    }
                    // The posted file is disposed on both the success and the error path once the
                    // reader is done.
                    archivo.Dispose();
                    return new JsonDataResult("{success:true,message:'" + mensaje + "' }");
                }
                catch (Exception ex)
                {
                    archivo.Dispose();
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    // Rolls back whatever the service may have written on the current transaction
                    // before replying with the error.
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
                }
            }
            else
            {
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            }
        }

        /// <summary>
        /// Parses the uploaded text file into a ListaCambioDePrecio for the selected lists. On
        /// success the result is serialized to JSON and Base64-encoded, so the client must decode
        /// it; the error replies are plain and not encoded.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarArticulosEnCambioPrecio(string listasSeleccionadas)
        {
            VelleLio.Infraestructure.Core.PostedFile archivo = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];

            if (archivo != null)
            {
                Stream fileData = archivo.FileFisic;
                ListaCambioDePrecio resultado = new ListaCambioDePrecio();
                try
                {
                    using (StreamReader stmReader = new StreamReader(((FileStream)fileData).Name))
                    {
                        IServiciosMantenimientoDetalleDeListaDePrecio serv = (IServiciosMantenimientoDetalleDeListaDePrecio)_ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
                        // listasSeleccionadas is passed to the service unchanged; this action does
                        // not check or split it.
                        resultado = serv.CargarListasDeArticulosEnCambioPrecio(stmReader, listasSeleccionadas);
                        stmReader.Close();
                        stmReader.Dispose();
                    }
                    archivo.Dispose();
                    // Only the success reply is encoded, so the client has to tell the two shapes
                    // apart before decoding.
                    return new JsonDataResult(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(resultado)));
                }
                catch (Exception ex)
                {
                    archivo.Dispose();
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
                }
            }
            else
            {
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            }
        }

        #endregion

        #region Importar tarifa costo por proveedor desde Excel

        /// <summary>
        /// Imports supplier cost changes from the first worksheet. By cell position the columns
        /// are: 1 company key, 2 branch key, 3 supplier key, 4 cost list key (all integers), 5
        /// article key (text), 6 cost (decimal). The first row is treated as a header.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarCostosPorProveedordesdeExcel()
        {
            VelleLio.Infraestructure.Core.PostedFile archivo = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];
            List<CambioCostoExcel> lstCambioCosto = new List<CambioCostoExcel>();
            var lstError = new List<ErrorImportar>();
            // The cost service is resolved before the file check, so a missing Spring object fails
            // even when no file was uploaded.
            IServiciosMantenimientoDetalleDeListaDeCosto servCostos = (IServiciosMantenimientoDetalleDeListaDeCosto)_ctx.GetObject("ServiciosMantenimientoDetalleDeListaDeCosto");
            if (archivo != null)
            {
                Stream fileData = archivo.FileFisic;
                string mensaje = "";
                try
                {
                    // Open the file and automatically dispose memory
                    using (XLWorkbook workbook = new XLWorkbook(((FileStream)fileData).Name))
                    {
                        // Only the first worksheet is read; any other sheets in the workbook are
                        // ignored.
                        var worksheet = workbook.Worksheet(1);
                        int renglon = 1;               
                        // renglones is counted once before the loop and is used for the progress
                        // text, the stop check and the last-row test on company keys.
                        var renglones = worksheet.Rows().Count();
                        foreach (var line in worksheet.Rows())
                        {
                            int celda = 1;
                            // renglon starts at 1 and goes up once per row, so this breaks only
                            // when the loop reaches a row beyond the counted ones. With 10 counted
                            // rows, processing stops before a row where renglon would be 11.
                            if (renglones == renglon - 1)                                                        
                                break;
                            // Progress is pushed over the socket for this session on every row,
                            // the header included. For example, at row 5 of 1,200 it sends
                            // "Verificando 5 de 1,200 registros..." (the grouping separator
                            // depends on the current culture).
                            CFSocketServer.EscribirSocket(String.Format("Verificando {0} de {1} registros...", renglon.ToString("#,##"), renglones.ToString("#,##")), Session.SessionID);
                            CambioCostoExcel nuevo = new CambioCostoExcel();                                                      
                            // celda counts cells in the order Cells() yields them, so each field
                            // is picked by its position in that sequence rather than by a column
                            // letter.
                            foreach (var columna in line.Cells())
                            {                                                                     
                                // On the header row the inner loop exits at the first cell. nuevo
                                // stays empty, and the check after the loop keeps it out of the
                                // list.
                                if (renglon == 1)
                                    break;
                                switch (celda)
                                {
                                    case 1:
                                        try
                                        {
                                            // int.Parse throws on text, decimals or empty cells.
                                            // The catch records the error instead of stopping the
                                            // import, so one pass can report every bad cell.
                                            nuevo.ClaveEmpresa = int.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            //validacion para que no considere el ultimo renglon
                                            if (renglones - 1 != renglon && columna.Value.ToString() != "")
                                            {
                                                // A company error is recorded only when the cell is
                                                // not empty and renglon is not renglones - 1. With
                                                // 10 counted rows, a bad company key on renglon 9 is
                                                // not reported.
                                                ErrorImportar item = new ErrorImportar();
                                                item.Tipo = (int)EnumTipoImportarExcel.Empresa;
                                                // The reported row number is renglon + 1, so an
                                                // error found on renglon 5 reads "Renglon 6".
                                                item.Descripcion = "Renglon " + (renglon + 1) + ": Clave Empresa incorrecta favor de corregir.  \n ";
                                                lstError.Add(item);
                                            }                                            
                                        }
                                        break;
                                    case 2:
                                        try
                                        {
                                            // Unlike the company column, a bad branch key is
                                            // always reported, even when the cell is empty.
                                            nuevo.ClaveSucursal = int.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Sucursal;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Clave Sucursal incorrecta favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    case 3:
                                        try
                                        {
                                            nuevo.ClaveProveedor = int.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Sucursal;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Clave Proveedor incorrecta favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    case 4:
                                        try
                                        {
                                            nuevo.ClaveListaCosto = int.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Costo;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Lista Costo incorrecto favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    case 5:                                          
                                        // The article key is copied as text with no parsing, so
                                        // any value, including an empty one, is accepted here.
                                        nuevo.ClaveArticulo = columna.Value.ToString();
                                        break;
                                    case 6:
                                        try
                                        {
                                            // decimal.Parse with no culture uses the server's
                                            // current culture, so the expected decimal separator
                                            // in the cost cell follows that culture.
                                            nuevo.Costo = decimal.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Candado;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Candado incorrecto favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;                                                                            
                                    default:
                                        break;
                                }
                                celda++;
                            }
                            // Only data rows whose company and branch keys parsed to positive
                            // values are kept. A row whose key failed to parse keeps 0 and is
                            // dropped, but its recorded error still blocks the import.
                            if (renglon != 1 && nuevo.ClaveEmpresa > 0 && nuevo.ClaveSucursal > 0)
                                lstCambioCosto.Add(nuevo);
                            renglon++;
                        }
                    }
                    // Builds the error text grouped by type. After sorting by Tipo, a heading is
                    // written each time the type changes and the descriptions follow it. Errors
                    // Sucursal row 3, Empresa row 5 and Sucursal row 7 become an Empresa heading
                    // with row 5, then a Sucursal heading with rows 3 and 7.
                    if (lstError.Count > 0)
                    {
                        // OrderBy keeps the original order within a type, so rows stay in sheet
                        // order under each heading. The Cast does not change the elements.
                        lstError = lstError.OrderBy(a => a.Tipo).Cast<ErrorImportar>().ToList();
                        // x holds the type of the last heading written. It starts at 0, so the
                        // first error always opens a heading when its type is nonzero.
                        int x = 0;
                        for (int i = 0; i < lstError.Count; i++)
                        {
                            if (x != lstError[i].Tipo)
                            {
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Empresa)
                                {
                                    mensaje += "*** Error Empresa *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Sucursal)
                                {
                                    mensaje += "*** Error Sucursal ***  \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Costo)
                                {
                                    mensaje += "*** Error Costo *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Divisor)
                                {
                                    mensaje += "*** Error Divisor *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Candado)
                                {
                                    mensaje += "*** Error Candado *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                            }
                            else
                            {
                                // Same type as the previous error, so only its description is
                                // added, with no new heading.
                                mensaje = mensaje + "   " + lstError[i].Descripcion;
                            } 
                        }
                    }
                    string mostrarArt = "";
                    // The service is called only when validation produced no message, and its
                    // return value becomes the reply text.
                    if (string.IsNullOrEmpty(mensaje)) {
                        mensaje = servCostos.CargarListasDeCostoCambioCostoExcel(lstCambioCosto);
                        // Article keys of the rows sent to the service are joined with commas.
                        // After the trailing comma is trimmed, A1 and B2 give "A1,B2".
                        foreach (var item in lstCambioCosto)
                        {
                            mostrarArt = mostrarArt + item.ClaveArticulo + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(mostrarArt)) {
                        // Drops the last comma; the check above keeps Substring from running on an
                        // empty string.
                        mostrarArt = mostrarArt.Substring(0, mostrarArt.Length - 1);
                    }
                    archivo.Dispose();
                    // success is true both when the message holds validation errors and when it
                    // holds the service result. ArticulosMostrar is filled only when the service
                    // ran with at least one row.
                    return new JsonDataResult("{success:true,message:'" + mensaje + "', ArticulosMostrar:'" + mostrarArt + "' }");
                }
                catch (Exception ex)
                {
                    archivo.Dispose();
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
                }
            }
            else
            {
                if (archivo != null) archivo.Dispose();
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            }
        }
        #endregion


        #region Importar tarifa precio por proveedor desde Excel

        /// <summary>
        /// Imports price changes from the first worksheet for the selected lists. By cell position
        /// the columns are: 1 company key, 2 branch key (integers), 3 article key (text), 4 cost, 5
        /// divisor, 6 lock (decimals). The first row is a header, and validation, grouping and the
        /// reply work as in the cost import.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarPrecioDeCambioDePrecioExcel(string listasSeleccionadas)
        {
            VelleLio.Infraestructure.Core.PostedFile archivo = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];
            List<CambioPrecioExcel> lstCambioPrecio = new List<CambioPrecioExcel>();
            var lstError = new List<ErrorImportar>();
            // The price service is resolved before the file check, so a missing Spring object
            // fails even when no file was uploaded.
            IServiciosMantenimientoDetalleDeListaDePrecio servPrecio = (IServiciosMantenimientoDetalleDeListaDePrecio)_ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            if (archivo != null)
            {
                Stream fileData = archivo.FileFisic;
                string mensaje = "";
                try
                {
                    // Open the file and automatically dispose memory
                    using (XLWorkbook workbook = new XLWorkbook(((FileStream)fileData).Name))
                    {
                        var worksheet = workbook.Worksheet(1);
                        int renglon = 1;
                        var renglones = worksheet.Rows().Count();
                        foreach (var line in worksheet.Rows())
                        {
                            int celda = 1;
                            if (renglones == renglon - 1)
                                break;
                            // Sends the same per-row progress text over this session's socket as
                            // the cost import.
                            CFSocketServer.EscribirSocket(String.Format("Verificando {0} de {1} registros...", renglon.ToString("#,##"), renglones.ToString("#,##")), Session.SessionID);
                            CambioPrecioExcel nuevo = new CambioPrecioExcel();
                            foreach (var columna in line.Cells())
                            {
                                if (renglon == 1)
                                    break;
                                switch (celda)
                                {
                                    case 1:
                                        try
                                        {
                                            // An empty company cell is skipped rather than parsed,
                                            // so the key stays 0 with no error and the row is
                                            // later dropped without a message.
                                            if (!string.IsNullOrEmpty(columna.Value.ToString()))
                                                nuevo.ClaveEmpresa = int.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            //validacion para que no considere el ultimo renglon
                                            if (renglones - 1 != renglon && columna.Value.ToString() != "")
                                            {
                                                ErrorImportar item = new ErrorImportar();
                                                item.Tipo = (int)EnumTipoImportarExcel.Empresa;
                                                item.Descripcion = "Renglon " + (renglon + 1) + ": Clave Empresa incorrecta favor de corregir.  \n ";
                                                lstError.Add(item);
                                            }
                                        }
                                        break;
                                    case 2:
                                        try
                                        {
                                            // An empty branch cell is skipped in the same way,
                                            // which also drops the row silently instead of
                                            // reporting it.
                                            if (!string.IsNullOrEmpty(columna.Value.ToString()))
                                                nuevo.ClaveSucursal = int.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Sucursal;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Clave Sucursal incorrecta favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    case 3:
                                        // The article key is taken as text with no check.
                                        nuevo.ClaveArticulo = columna.Value.ToString();
                                        break;
                                    case 4:
                                        try
                                        {
                                            // Unlike the company and branch keys, an empty cost
                                            // cell is parsed and throws, so an empty cost is
                                            // always reported as an error. The current culture
                                            // decides the decimal separator.
                                            nuevo.Costo = decimal.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Costo;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Costo incorrecto favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    case 5:
                                        try
                                        {
                                            // The divisor is required too: an empty or non-numeric
                                            // cell records a Divisor error, which blocks the whole
                                            // import.
                                            nuevo.Divisor = decimal.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Divisor;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Divisor incorrecto favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    case 6:
                                        try
                                        {
                                            // The lock value follows the same rule, so every data
                                            // row needs numeric values in cells four to six.
                                            nuevo.Candado = decimal.Parse(columna.Value.ToString());
                                        }
                                        catch
                                        {
                                            ErrorImportar item = new ErrorImportar();
                                            item.Tipo = (int)EnumTipoImportarExcel.Candado;
                                            item.Descripcion = "Renglon " + (renglon + 1) + ": Candado incorrecto favor de corregir.  \n ";
                                            lstError.Add(item);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                celda++;
                            }
                            // Only data rows with positive company and branch keys are kept; with
                            // the empty-cell skips above, rows lacking either key never reach the
                            // service.
                            if (renglon != 1 && nuevo.ClaveEmpresa > 0 && nuevo.ClaveSucursal > 0)
                                lstCambioPrecio.Add(nuevo);
                            renglon++;
                        }
                    }
                    if (lstError.Count > 0)
                    {
                        // The errors are sorted by type so each type's heading is written once,
                        // ahead of all its rows.
                        lstError = lstError.OrderBy(a => a.Tipo).Cast<ErrorImportar>().ToList();
                        int x = 0;
                        for (int i = 0; i < lstError.Count; i++)
                        {
                            if (x != lstError[i].Tipo)
                            {
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Empresa)
                                {
                                    mensaje += "*** Error Empresa *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Sucursal)
                                {
                                    mensaje += "*** Error Sucursal ***  \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Costo)
                                {
                                    mensaje += "*** Error Costo *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Divisor)
                                {
                                    mensaje += "*** Error Divisor *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                                if (lstError[i].Tipo == (int)EnumTipoImportarExcel.Candado)
                                {
                                    mensaje += "*** Error Candado *** \n";
                                    mensaje = mensaje + "   " + lstError[i].Descripcion;
                                    x = lstError[i].Tipo;
                                }
                            }
                            else
                            {
                                mensaje = mensaje + "   " + lstError[i].Descripcion;
                            }
                        }
                    }
                    string mostrarArt = "";
                    if (string.IsNullOrEmpty(mensaje))
                    {
                        // listasSeleccionadas is passed with the validated rows, so the service
                        // decides which lists receive the new values.
                        mensaje = servPrecio.CargarListasDePrecioCambioPrecioExcel(lstCambioPrecio, listasSeleccionadas);
                        foreach (var item in lstCambioPrecio)
                        {
                            // The comma-separated article keys go back to the client as
                            // ArticulosMostrar, with the last comma trimmed below.
                            mostrarArt = mostrarArt + item.ClaveArticulo + ",";
                        }
                    }
                    if (!string.IsNullOrEmpty(mostrarArt))
                    {
                        mostrarArt = mostrarArt.Substring(0, mostrarArt.Length - 1);
                    }
                    archivo.Dispose();
                    // As in the cost import, success is true even when the message lists
                    // validation errors.
                    return new JsonDataResult("{success:true,message:'" + mensaje + "', ArticulosMostrar:'" + mostrarArt + "' }");
                }
                catch (Exception ex)
                {
                    archivo.Dispose();
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
                }
            }
            else
            {
                if (archivo != null) archivo.Dispose();
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            }
        }
        #endregion

        #region
        /// <summary>
        /// Applies price changes from the uploaded text file to the selected lists through the
        /// price list detail service, following the same reader, dispose and rollback steps as
        /// CargarListasDePrecio.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CargarPrecioDeCambioDePrecio(string listasSeleccionadas)
        {
            VelleLio.Infraestructure.Core.PostedFile archivo = (VelleLio.Infraestructure.Core.PostedFile)Session["file"];

            if (archivo != null)
            {
                Stream fileData = archivo.FileFisic;
                string mensaje = "";
                try
                {
                    using (StreamReader stmReader = new StreamReader(((FileStream)fileData).Name))
                    {
                        IServiciosMantenimientoDetalleDeListaDePrecio serv = (IServiciosMantenimientoDetalleDeListaDePrecio)_ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
                        // The file is read through the reader and the list selection is passed
                        // unchanged. The service's message is returned as the reply text, without
                        // the Base64 encoding used by CargarArticulosEnCambioPrecio.
                        mensaje = serv.CargarListasDePrecioCambioPrecio(stmReader, listasSeleccionadas);
                        stmReader.Close();
                        stmReader.Dispose();
                    }
                    archivo.Dispose();
                    return new JsonDataResult("{success:true,message:'" + mensaje + "' }");
                }
                catch (Exception ex)
                {
                    archivo.Dispose();
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(ex);
                    // The transaction rollback happens before the error reply, so any partial
                    // writes by the service are undone.
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'" + ex.Message.Replace("'", "") + "'}");
                }
            }
            else
            {
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            }
        }
        #endregion
    }
}
