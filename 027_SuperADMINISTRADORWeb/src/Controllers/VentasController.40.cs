/*
 * Handles two sales tasks: importing commission percentages per line and seller, and managing
 * sales forecasts. For the commission import, a spreadsheet held in session is read row by row and
 * checked by column. Problems are gathered as typed errors and joined into one grouped message,
 * and rows are written to the database only if no error was found. The forecast actions resolve a
 * service from the Spring context on each call. They search records, list years, load a
 * comma-separated layout sent in the request body, and save or delete single forecasts. Every
 * action that can fail logs the exception, rolls back the transaction on the session's current
 * database and answers with a success flag in JSON.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using ClosedXML.Excel;
using VelleLio.Base;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using log4net;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Drawing;
using System.IO;
using System.Xml.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;



namespace SuperADMINISTRADOR.Web.Controllers
{
    #region VentasController

    public partial class VentasController : SuperAdminController
    {
        private static readonly ImageConverter _imageConverter = new ImageConverter();
        /// <summary>
        /// Static, so one value is shared by every instance of the controller and by all requests
        /// in the process.
        /// </summary>
        public static System.Web.HttpPostedFileBase _firmaPNG = null;
        private ListaFacturasDireccionRutas _listaOrdenada = new ListaFacturasDireccionRutas();
        private string origen = "";
        int contaRuta = 0;
        int entroCon = 9999;
        private int contOrden = 1;

        /// <summary>
        /// One validation problem found while reading the commission spreadsheet. Tipo is 1 for the
        /// seller key, 2 for the print line and 3 for the percentage, and it decides the group
        /// heading the message is printed under.
        /// </summary>
        private class ErrorImportar
        {
            int _tipo;
            string _descripcion;
            public int Tipo
            {
                get { return _tipo; }
                set { _tipo = value; }
            }
            public string Descripcion
            {
                get { return _descripcion; }
                set { _descripcion = value; }
            }
        }

        [SessionPerRequestFilter]
        public ActionResult ImportarPorcentajeComisionesPorLineaVendedor(String nombreArchivo)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosDB = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IServiciosMantenimientoDetalleDeListaDePrecio serviciosDet = (IServiciosMantenimientoDetalleDeListaDePrecio)contexto.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            // When nothing is stored under "file", the final else branch answers with failure and
            // a "no file selected" message.
            PostedFile aExcel = (PostedFile)Session["file"];
            PorcentajesComisionPorLineaVendedor dto = new PorcentajesComisionPorLineaVendedor();
            List<PorcentajesComisionPorLineaVendedor> lista = new List<PorcentajesComisionPorLineaVendedor>();
            List<ErrorImportar> listError = new List<ErrorImportar>();
            if (aExcel != null)
            {
                Stream fileStream = aExcel.FileFisic;
                string error = "";
                try
                {
                    // The workbook is opened by file path, so the stream kept in the upload must
                    // really be a FileStream. Any other stream type makes the cast throw, and the
                    // catch below handles it.
                    using (var workbook = new XLWorkbook(((System.IO.FileStream)(fileStream)).Name))
                    {
                        var worksheet = workbook.Worksheet(1);
                        int renglon = 1;
                        foreach (var row in worksheet.Rows())
                        {
                            int columna = 1;
                            // Stops as soon as renglon reaches the row count, so the last row
                            // Rows() returns is never read. With 10 rows, rows 1 to 9 are visited
                            // and the loop breaks on the tenth.
                            if (worksheet.Rows().Count() == renglon)
                                break;
                            dto = new PorcentajesComisionPorLineaVendedor();
                            foreach (var cell in row.Cells())
                            {
                                // Row 1 is the header. Its cells are skipped at once, and the
                                // check before lista.Add keeps its empty DTO out of the list.
                                if (renglon == 1)
                                    break;
                                //ACA VIENEN EL VALOR DE LAS CELDAS COLUMNA
                                decimal Porcentaje = 0;
                                int Clave = 0;

                                // columna counts cells in the order row.Cells() returns them, and
                                // that position is what selects the case.
                                switch (columna)
                                {
                                    case 1:
                                        // A valid integer key fills both IdVendedor and Clave.
                                        // Clave is later used as tblUsuarios.clave in the SQL.
                                        if (int.TryParse(cell.Value.ToString(), out Clave))
                                        {
                                            dto.IdVendedor = Clave;
                                            dto.Clave = Clave;
                                        }
                                        else
                                        {
                                            // A bad key is reported only when the cell is not
                                            // blank and the row is not the one just before the row
                                            // count. Since the loop already stops at the row
                                            // count, that is the last row processed, so a bad key
                                            // there is dropped without an error.
                                            if (worksheet.Rows().Count() - 1 != renglon)
                                                if (cell.Value.ToString() != "")
                                                {
                                                    //renglon +1  por la columna de letras
                                                    ErrorImportar de = new ErrorImportar();
                                                    de.Tipo = 1;
                                                    de.Descripcion = "Renglon " + (renglon + 1) + ": Clave vendedor incorrecta favor de corregir.  \n ";
                                                    listError.Add(de);
                                                }

                                        }
                                        break;
                                    case 3:
                                        // Unlike the key, a blank line is always reported, and
                                        // this includes the last processed row.
                                        if (!string.IsNullOrEmpty(cell.Value.ToString()))
                                        {
                                            dto.LineaImpresion = cell.Value.ToString();
                                        }
                                        else
                                        {
                                            //renglon +1  por la columna de letras
                                            ErrorImportar de = new ErrorImportar();
                                            de.Tipo = 2;
                                            de.Descripcion = "Renglon " + (renglon + 1) + ": valor de Linea incorrecto favor de corregir.  \n ";
                                            listError.Add(de);
                                        }
                                        break;

                                    case 5:
                                        // Parsed with the server's current culture. A row whose
                                        // percentage fails still records an error, and any error
                                        // stops the whole import from being saved.
                                        if (decimal.TryParse(cell.Value.ToString(), out Porcentaje))
                                        {
                                            dto.Porcentaje = Porcentaje;
                                        }
                                        else
                                        {
                                            //renglon +1  por la columna de letras
                                            ErrorImportar de = new ErrorImportar();
                                            de.Tipo = 3;
                                            de.Descripcion = "Renglon " + (renglon + 1) + ": valor de porcentaje incorrecto favor de corregir.  \n ";
                                            listError.Add(de);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                columna += 1;
                            }
                            //valida que no se 1er renglon del excel y que tenga una clave y un articulo que no esten vacios
                            //despues de ser validados los agregamos a la lista
                            if (renglon != 1 && dto.Clave > 0 && !string.IsNullOrEmpty(dto.LineaImpresion))
                                lista.Add(dto);
                            renglon += 1;
                        }

                    }
                    if (listError.Count > 0)
                    {
                        // OrderBy keeps equal keys in their original order, so errors of each type
                        // stay in row order. For errors of types 3, 1, 1 the text is the
                        // seller-key heading with two lines, then the percentage heading with one
                        // line.
                        listError = listError.OrderBy(err => err.Tipo).Cast<ErrorImportar>().ToList();
                        int tipoError = 0;
                        for (int i = 0; i < listError.Count; i++)
                        {
                            // A heading is written only when the type changes from the previous
                            // entry. Sorting first makes sure each heading appears once.
                            if (tipoError != listError[i].Tipo)
                            {
                                if (listError[i].Tipo == 1)
                                {
                                    error += "*** Error Clave Vendedor *** \n";
                                    error += "   " + listError[i].Descripcion;
                                    tipoError = listError[i].Tipo;
                                }
                                if (listError[i].Tipo == 2)
                                {
                                    error += "*** Error Linea de Impresion *** \n";
                                    error += "   " + listError[i].Descripcion;
                                    tipoError = listError[i].Tipo;
                                }

                                if (listError[i].Tipo == 3)
                                {
                                    error += "*** Error Porcentaje *** \n";
                                    error += "   " + listError[i].Descripcion;
                                    tipoError = listError[i].Tipo;
                                }
                            }
                            else
                                error += "   " + listError[i].Descripcion;

                        }
                    }
                    // The database is touched only when no error text was built. The response
                    // below still says success:true in both cases, and the grouped error text goes
                    // in the message field.
                    if (string.IsNullOrEmpty(error))
                    {
                        var  res = ImportarPorcentajeComisionesPorLineaVendedorProcesar(lista);
                    }
                    aExcel.Dispose();
                    return new JsonDataResult("{success:true,message:'" + error + "' }");
                }
                catch (Exception e)
                {
                    aExcel.Dispose();
                    ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                    log.Error(e);
                    // Undoes whatever the current transaction on sm.currentDataBase has done
                    // before the failure response is returned.
                    NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                    return new JsonDataResult("{success:false,message:'" + e.Message.Replace("'", "") + "'}");
                }
            }
            else
            {
                return new JsonDataResult("{success:false,message:'No selecciono Archivo' }");
            }
        }

        /// <summary>
        /// Sends one T-SQL batch per item through the transaction already open on the current
        /// database. Each batch updates the matching row or inserts a new one. The method returns
        /// true once the loop ends, and any exception from ExecuteNonQuery reaches the caller's
        /// catch.
        /// </summary>
        public bool ImportarPorcentajeComisionesPorLineaVendedorProcesar(List<PorcentajesComisionPorLineaVendedor> listaPCPV)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosDB = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            IList<UsuarioDTO> usuarios = new List<UsuarioDTO>();
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IServiciosPorcentajesComisionPorLineaVendedor serviciosPCPV = (IServiciosPorcentajesComisionPorLineaVendedor)contexto.GetObject("ServiciosPorcentajesComisionPorLineaVendedor");

            foreach (var item in listaPCPV)
            {
                var CLaveVendedor = item.Clave;
                var Linea = item.LineaImpresion;
                decimal porcentaje = item.Porcentaje;
                
                // The key and the percentage are value types whose text is never empty, so in
                // practice only the line is tested here.
                if (!string.IsNullOrEmpty(CLaveVendedor.ToString().Trim()) 
                    && !string.IsNullOrEmpty(Linea) 
                    && !string.IsNullOrEmpty(porcentaje.ToString().Trim()))
                {
                    // Doubles single quotes so the line text stays inside the quoted SQL string
                    // literals below.
                    string lineaSql = Linea.Replace("'", "''");
                    StringBuilder sq = new StringBuilder();

                    sq.Append(" declare @id as int , @idVendedor as int, @idLinea as int");
                   
                    // Looks for an existing percentage row by matching the seller's clave and the
                    // level's lineaImpresion. A match is required on tblNiveles, tblLineas and,
                    // through the WHERE clause, tblusuarios.
                    sq.Append(" set  @id = ( select pclv.id from tblPorcentajesComisionPorLineaVendedor pclv with(nolock) ");
                    sq.Append(" inner join tblNiveles niv with(nolock) on niv.id = pclv.idLinea ");
                    sq.Append(" inner join tblLineas lin with(nolock) on lin.idnivel = niv.id ");
                    sq.Append(" left join tblusuarios ven with(nolock) on ven.id = pclv.idVendedor ");
                    sq.Append(" where ven.clave = " + CLaveVendedor + " and niv.lineaImpresion = '" + lineaSql + "') ");


                    // If a row exists, only its percentage is changed. Otherwise the level id and
                    // seller id are looked up on their own, each defaulting to 0.
                    sq.Append(" if (isnull( @id ,0) > 0 ) ");
                    sq.Append(" begin  ");
                    sq.Append(" update tblPorcentajesComisionPorLineaVendedor set porcentaje = " + porcentaje + " where id = @id ");
                    sq.Append("    end ");
                    sq.Append("    else ");
                    sq.Append("    begin ");
                    sq.Append("    set @idLinea =  isnull((select niv.id from tblniveles niv with(nolock) inner join tblLineas lin with(nolock) on lin.idNivel = niv.id " +
                               " where niv.lineaImpresion = '" + lineaSql + "'),0)");
                    sq.Append("    set @idVendedor =  isnull((select id from tblUsuarios with(nolock) where clave = " + CLaveVendedor + " ),0)");
                    // The insert runs only when both ids were found. An unknown line or seller
                    // therefore adds nothing and raises no error.
                    sq.Append(" if ( @idLinea > 0 and @idVendedor> 0 ) ");
                    sq.Append("    begin ");
                    // New rows get clave 0, and the line text is stored as their name.
                    sq.Append("       INSERT INTO tblPorcentajesComisionPorLineaVendedor" +
                                      "(clave,nombre,porcentaje,idLinea,idVendedor) " +
                                      "VALUES  (0,'" + lineaSql + "'," + porcentaje + ",@idLinea,@idVendedor) ");

                    sq.Append("   end ");
                    sq.Append("   end ");

                    serviciosDB.ExecuteNonQuery(sq.ToString(), transaction);
                }
            }
            return true;

        }

        /// <summary>
        /// Passes the company, seller key, year and month straight to the forecast service and
        /// serializes whatever it returns.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarPronosticoVentas(int idEmpresa, int claveVendedor, int anio, int mes)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosPronosticoVenta serviciosPV = (IServiciosPronosticoVenta)contexto.GetObject("ServiciosPronosticoVenta");

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosPV.BuscarPronosticosVentas(idEmpresa, claveVendedor, anio, mes)));
        }

        /// <summary>
        /// Returns the service's list of recent forecast years for the company as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerUltimosAñosPronosticoVentas(int idEmpresa)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosPronosticoVenta serviciosPV = (IServiciosPronosticoVenta)contexto.GetObject("ServiciosPronosticoVenta");

            return new JsonDataResult(JsonManager.ConvertObjectToJSON(serviciosPV.ObtenerUltimosAñosPronosticoVentas(idEmpresa)));
        }

        [SessionPerRequestFilter]
        public ActionResult PronosticoVentas_CargarLayout(int idEmpresa, string FileName)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosPronosticoVenta serviciosPV = (IServiciosPronosticoVenta)contexto.GetObject("ServiciosPronosticoVenta");
            List<PronosticoVenta> pronosticos = new List<PronosticoVenta>();
            
            PathSettings pSettings = (PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            // Gives RutaRaiz + database id + "\" + company id + "\PronosticoVentas\". SystemUrl is
            // put in front of it below to form the physical folder.
            string path = pSettings.RutaRaiz + sm.idBaseDatos + @"\" + idEmpresa + @"\PronosticoVentas\";
            string destFile = "";
            
            try
            {
                string systemUrl = pSettings.SystemUrl;

                if (!string.IsNullOrEmpty(FileName))
                {
                    if (!System.IO.Directory.Exists(systemUrl + path))
                    {
                        System.IO.Directory.CreateDirectory(systemUrl + path);
                    }

                    // Both paths are made absolute so the containment check compares resolved
                    // paths and not raw text.
                    string carpetaDestino = System.IO.Path.GetFullPath(systemUrl + path);
                    destFile = System.IO.Path.GetFullPath(System.IO.Path.Combine(carpetaDestino, FileName));

                    // Rejects names that resolve outside the folder or to the folder itself. For
                    // example, "..\x.csv" resolves to the parent directory and fails StartsWith.
                    if (!destFile.StartsWith(carpetaDestino, StringComparison.OrdinalIgnoreCase) || destFile.Length == carpetaDestino.Length)
                    {
                        throw new ArgumentException("Nombre de archivo no valido");
                    }

                    // File.Create replaces any existing file of the same name.
                    using (System.IO.FileStream fs = System.IO.File.Create(destFile))
                    {
                        Byte[] buffer = new Byte[4096];
                        int bytesRead;
                        // Copies the whole request input stream in 4096-byte chunks until Read
                        // returns 0.
                        while ((bytesRead = HttpContext.Request.InputStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            fs.Write(buffer, 0, bytesRead);
                        }
                    }

                    using (System.IO.StreamReader sr = new System.IO.StreamReader(destFile))
                    {
                        string line = "";
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Fields are expected in this order: seller id, year, month, article
                            // key, pieces, amount, TKL.
                            String[] substrings = line.Split(',');

                            try
                            {                                
                                // A line with fewer than seven fields, or one that does not
                                // convert, throws here and is skipped by the empty catch. A header
                                // line is dropped the same way.
                                pronosticos.Add(new PronosticoVenta()
                                {
                                    Vendedor = new UsuarioDTO() { Id = Convert.ToInt32(substrings[0]) },
                                    Anio = Convert.ToInt32(substrings[1]),
                                    Mes = Convert.ToInt32(substrings[2]),
                                    Articulo = new ArticuloDTO() { Clave = substrings[3] },
                                    Piezas = Convert.ToDecimal(substrings[4]),
                                    Importe = Convert.ToDecimal(substrings[5]),
                                    TKL = Convert.ToDecimal(substrings[6])
                                });
                            }
                            catch { }
                        }

                        sr.Close();
                    }
                }


                // success takes the service's boolean, but the message says the file was loaded in
                // either case.
                return new JsonDataResult("{'success':" + (serviciosPV.PronosticoVentas_CargarLayout(idEmpresa, pronosticos) ? "true" : "false") + ",'message':'Archivo Cargado Exitosamente'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);

                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // Single quotes in the exception text become double quotes so they cannot end the
                // quoted message value.
                return new JsonDataResult("{'success':false, 'message':'" + ex.Message.Replace("'", "\"") + "'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult PronosticoVentas_Guardar(string strPronosticoVenta, int idEmpresa)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosPronosticoVenta serviciosPV = (IServiciosPronosticoVenta)contexto.GetObject("ServiciosPronosticoVenta");
            IServiciosUsuario serviciosUsuario = (IServiciosUsuario)contexto.GetObject("ServiciosUsuario");
            IServiciosArticuloServicio serviciosArticuloServicio = (IServiciosArticuloServicio)contexto.GetObject("ServiciosArticuloServicio");

            string strJsonDecodificado;
            PronosticoVenta pronosticoVenta;

            try
            {
                strJsonDecodificado = (String)EncryptionHelper.Base64Decode(strPronosticoVenta);
                pronosticoVenta = (PronosticoVenta)JsonManager.ConvertJsonToObject(typeof(PronosticoVenta), strJsonDecodificado);

                // Replaces the posted seller with the record found by its Clave, so only the key
                // sent by the client is used.
                pronosticoVenta.Vendedor = serviciosUsuario.ObtenerUsuariosPorClave(pronosticoVenta.Vendedor.Clave);

                // If no article matches the key, articulo.Id throws. The catch then answers with
                // the generic "0 registros modificados" and no details.
                ArticuloServicio articulo = serviciosArticuloServicio.ObtenerArticuloServicioPorClave(pronosticoVenta.Articulo.Clave);
                // Only Id and Clave of the article are passed on to the service.
                pronosticoVenta.Articulo = new ArticuloDTO() { Id = articulo.Id, Clave = articulo.Clave };
                

                if (serviciosPV.PronosticoVentas_Guardar(pronosticoVenta, idEmpresa) == true)
                    return new JsonDataResult("{'success':true,'message':'" + pronosticoVenta.Id + "'}");
                else
                    return new JsonDataResult("{'success':false,'message':'0 registros modificados'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{'success':false, 'message':'0 registros modificados'}");
            }
        }

        [SessionPerRequestFilter]
        public ActionResult PronosticoVentas_Eliminar(string strPronosticoVentaId, int idEmpresa)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosPronosticoVenta serviciosPV = (IServiciosPronosticoVenta)contexto.GetObject("ServiciosPronosticoVenta");

            string strJsonDecodificado;
            int idPronosticoVenta;

            try
            {
                strJsonDecodificado = (String)EncryptionHelper.Base64Decode(strPronosticoVentaId);
                idPronosticoVenta = Convert.ToInt32(strJsonDecodificado);

                if (serviciosPV.PronosticoVentas_Eliminar(idPronosticoVenta) == true)
                    return new JsonDataResult("{'success':true,'message':'" + idPronosticoVenta + "'}");
                else
                    return new JsonDataResult("{'success':false,'message':'0 registros modificados'}");
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(HttpContext.Request.Url.ToString());
                log.Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{'success':false, 'message':'" + ex.Message.Replace("'", "\"") + "'}");
            }
        }

        /// <summary>
        /// Builds a parenthesized SQL condition on propiedad from a comma list where items with '-'
        /// are ranges. With propiedad "a.clave" and filtro "1,3,5-8" the result is "( a.clave in
        /// (1,3) or a.clave between 5 and 8 ) ". notIn is placed just before "in", so passing "not"
        /// turns the list into an exclusion.
        /// </summary>
        private string FiltroQuery(string propiedad, string filtro, string notIn = "")
        {
            StringBuilder filtroQuery = new StringBuilder();

            // Nothing is built when propiedad is empty, and an empty string is returned.
            if (!String.IsNullOrEmpty(propiedad) || !String.IsNullOrEmpty(propiedad))
            {
                string filtrosIn = ObtenerFiltrosIN(filtro);

                List<string> filtrosBetween = ObtenerFiltrosBetween(filtro);

                bool orClausula = false;

                filtroQuery.Append("( ");

                // When the list holds only ranges, this part is empty and the first between clause
                // starts without "or". An empty filtro yields just "( ) ".
                if (!String.IsNullOrEmpty(filtrosIn))
                {
                    filtroQuery.Append(String.Format(" {0} {2} in ({1}) ", propiedad, filtrosIn, notIn));
                    orClausula = true;
                }

                foreach (string betweenCadena in filtrosBetween)
                {
                    if (orClausula == true)
                        filtroQuery.Append(" or ");
                    filtroQuery.Append(String.Format(" {0} between {1} ", propiedad, betweenCadena));
                    orClausula = true;
                }
                filtroQuery.Append(") ");
            }

            return filtroQuery.ToString();
        }

        /// <summary>
        /// Returns the comma-separated items that are not ranges. A filtro with no '-' at all is
        /// returned unchanged, and a null filtro throws at Contains.
        /// </summary>
        private string ObtenerFiltrosIN(string filtro)
        {
            StringBuilder filtroQuery = new StringBuilder();

            if (!filtro.Contains('-'))
            {
                filtroQuery.Append(filtro);
            }
            else
            {
                foreach (string valor in filtro.Split(','))
                {
                    if (!valor.Contains('-'))
                        filtroQuery.Append(valor + ",");
                }

                // Drops the comma left after the last kept item. For "1,3,5-8" the builder holds
                // "1,3," and becomes "1,3".
                if (filtroQuery.Length > 1)
                    filtroQuery.Remove(filtroQuery.Length - 1, 1);
            }

            return filtroQuery.ToString();
        }

        /// <summary>
        /// Turns each "a-b" item into "a and b" for a between clause. Only the first two parts of
        /// the split are used, so "5-8-9" also gives "5 and 8". An item with no text after the dash
        /// throws IndexOutOfRange.
        /// </summary>
        private List<string> ObtenerFiltrosBetween(string filtro)
        {
            List<string> filtrosBetween = new List<string>();

            if (filtro.Contains('-'))
            {
                foreach (string rango in filtro.Split(','))
                {
                    if (rango.Contains('-'))
                    {
                        string[] limites = rango.Split('-');
                        filtrosBetween.Add(String.Format("{0} and {1}", limites[0], limites[1]));
                    }
                }
            }

            return filtrosBetween;
        }

        /// <summary>
        /// Reads a date written as yyyyMMdd. The first four characters are the year, the next two
        /// the month and the two after that the day. Strings shorter than eight characters, or
        /// out-of-range parts, throw.
        /// </summary>
        private DateTime ObtenerFechaString(string fecha)
        {
            return new DateTime(Convert.ToInt32(fecha.Substring(0, 4)), Convert.ToInt32(fecha.Substring(4, 2)), Convert.ToInt32(fecha.Substring(6, 2)));
        }
    }
    #endregion
}
