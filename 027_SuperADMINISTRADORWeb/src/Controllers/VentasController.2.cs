/*
 * Serves client calls for sales, credit-note evaluation, service orders and seller checks, and
 * answers each with a JSON-like string of the form {success:...,message:'...'}. Each action looks
 * up its services by name in the Spring context. Actions that query SQL directly use the
 * per-request transaction that NHibernateHelper returns for sm.currentDataBase. Most actions catch
 * exceptions, roll that transaction back and return the message with single quotes removed. Object
 * payloads travel both ways as JSON wrapped in Base64 by EncryptionHelper, so they fit inside the
 * quoted message field. One report action also writes an Excel file with Bytescout.XLS and returns
 * its relative path.
 */
using Bytescout.XLS;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web.Mvc;
using Constants = Bytescout.XLS.Constants;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        #region Ventas

        /// <summary>
        /// Passes the receipt id to the sales service and reports success. Nothing is caught here,
        /// so any exception from the service leaves the action instead of becoming success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirEtiquetas(long idComprobante)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servicioVenta = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");

            servicioVenta.ImprimirEtiquetas(idComprobante);

            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// Returns, as the message text, the volume price that applies to an article at a branch
        /// for a given quantity, or 0 when none applies.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerPrecioPorVolumen(
                                            long    idArticulo, 
                                            decimal cantidad,
                                            int     idSucursal)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            // Reads through the transaction already open for this request's database, so the query
            // sees that transaction's work.
            SqlTransaction tranBD = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Stays 0 when the query returns no rows or no row's threshold is reached, and the
            // client then receives '0'.
            var precio = 0.0m;

            // Joins each volume-list line to the matching price-list detail on both list and
            // article, and keeps only lists assigned to the requested branch. Column 1 is the
            // kilos threshold and column 2 is the price.
            var sql = String.Format(" select ld.id, ld.kilos,lpd.precio " + 
                                    " from tblListaPrecioVolumenDetalle ld with(NOLOCK) " +
                                    " inner join tblMantenimientoDetalleDeListaDePrecio lpd with(NOLOCK) " +
                                    "\t  on lpd.idListaDePrecio = ld.idListaPrecio " +
                                    "\t  and lpd.idArticulo = ld.idArticulo " +
                                    " inner join tblListaPrecioVolumenSucursalDetalle suc on suc.idListaPrecioVolumen = ld.idListaPrecioVolumen " +
                                    " where 1=1 " +
                                    " and ld.idArticulo = {0} and suc.idSucursal = {1}",
                                    idArticulo, idSucursal);

            var listaPreciosVolumen = servBD.ObtenerDataTable(tranBD,sql);

            var filasActivas        = listaPreciosVolumen.Rows.Count;
            if (filasActivas > 0)
            {
                // Keeps the price of the last row, in the order the query returns rows, whose
                // threshold is at or below the quantity. For example, with rows (10, 5.00) and
                // (50, 4.50) and a quantity of 30, only the first row qualifies and the result is
                // 5.00.
                foreach (DataRow fila in listaPreciosVolumen.Rows)
                {
                    var kilosListaPrecios = Convert.ToDecimal(fila[1]);
                    if (cantidad >= kilosListaPrecios) {
                        precio = Convert.ToDecimal(fila[2]);
                    }
                }
            }

            return new JsonDataResult("{success:true,message:'" + precio + "'}");
        }

        /// <summary>
        /// Overwrites the delivery date of an emitted sales document, stamps who changed it and
        /// when, and writes a log entry that shows the old and new dates.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarFechaEntrega(
                                            long idVenta, 
                                            string fechaEntrega)
        {
            var applicationContext  = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            IServiciosVenta servV = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");
            SqlTransaction tranBD = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var success = "true";

            // Loads the sale before the update so that venta.FechaEntrega still holds the previous
            // date for the log text.
            var venta = servV.ObtenerVentaPorId(idVenta, sm.cadenaConexion);
            // Used only for the log text. The UPDATE below stores the raw string as sent.
            DateTime fecha = ObtenerFechaString(fechaEntrega);

            // Doubles single quotes in the date string before it goes inside the SQL literal. A
            // null date becomes an empty string. GETDATE() fills both the change date and change
            // time columns from the server clock.
            servBD.ExecuteNonQuery(
                "update tblDocumentosVentasEmitidos set "
                + " fechaEntrega = '" + (fechaEntrega ?? "").Replace("'", "''") +"' "
                + " , idUsuarioEntrega=" + sm.idUsuario
                + " , usuarioEntregaFecha=GETDATE() , usuarioEntregaHora=GETDATE() "
                + " where id = " + idVenta + ";",
                tranBD);

            IServiciosBitacora serviciosBitacora = (IServiciosBitacora)applicationContext.GetObject("ServiciosBitacora");
            #region Bitacora
            // The company, branch and user ids are parsed to int from their string forms. A value
            // outside int range, or a non-numeric sm.idUsuario, throws here after the update has
            // already run.
            var idEmpresaBitacora = int.Parse(venta.Empresa.Id.ToString());
            var idSucursalBitacora = int.Parse(venta.Sucursal.Id.ToString());
            var idUsuarioBitacora = int.Parse(sm.idUsuario);
            var nombreEmpresaBitacora = venta.Empresa.Nombre;
            var nombreSucursalBitacora = venta.Sucursal.Nombre;
            var nombreUsuarioBitacora = sm.nombreUsuario.ToString();
            // Reading FechaEntrega.Value needs the sale to have had a delivery date. On an empty
            // nullable, .Value throws InvalidOperationException. Serie and Folio are joined with
            // no separator.
            var detalleBita = String.Format("Cambio de Fecha de Entrega del Comprobante {0}{1} de la fecha {2} a {3}", venta.Serie,venta.Folio, venta.FechaEntrega.Value.ToString("dd/MM/yyyy"), fecha.ToString("dd/MM/yyyy"));
            VelleLio.Infraestructure.Core.Bitacora bitacora = new VelleLio.Infraestructure.Core.Bitacora(
                idEmpresaBitacora, nombreEmpresaBitacora,
                idSucursalBitacora, nombreSucursalBitacora,
                idUsuarioBitacora, nombreUsuarioBitacora,
                "CambioFechaEntregaVenta", EnumTipoMovimiento.Cambio,
                detalleBita);
            // Stores the log entry through the bitacora service with the session's connection
            // string and the flag true.
            serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
            #endregion

            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// Decodes a Base64 JSON Venta, asks the sales service for its financial discount, and
        /// returns that value as plain text in the message. The value is not Base64-encoded, and
        /// nothing is caught.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDescuentoFinanciero(string strVenta)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servV = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");
            Venta venta = (Venta)JsonManager.ConvertJsonToObject(typeof(Venta), EncryptionHelper.Base64Decode(strVenta));
            
            var success = "true";

            var promedio = servV.ObtenerDescuentoFinanciero(venta);

            return new JsonDataResult("{success:" + success + ",message:'" + promedio + "'}");
        }

        /// <summary>
        /// Lists the sales documents to which a given advance payment was applied, returned as
        /// Base64 JSON of VentaDTO.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerVentasConAnticipoAplicado(long idAnticipo)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servBD = (IServiciosBaseDatos)applicationContext.GetObject("ServiciosBaseDatos");
            
            SqlTransaction tranBD = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            List<VentaDTO> listVentaDTO = new List<VentaDTO>();

            var success = "true";
            var data = "";

            try
            {
                // isnull turns a missing serie into '' and a missing folio into 0, so the
                // conversions below do not meet DBNull for those two columns.
                var sql = @" select f.id,isnull(f.serie,''),isnull(f.folio,0),f.fechaEmision,ant.utilizado,ant.serie,ant.folio " +
                          " from tblDocumentosVentasEmitidosAnticiposRelacionados ant with(nolock) " +
                          "  inner join tblDocumentosVentasEmitidos f with(nolock) on  f.id = ant.idDocumentoVentaEmitido " +
                          " where  ant.idAnticipo = " + idAnticipo + @" ";
                var dt = servBD.ObtenerDataTable(tranBD,sql);

                foreach (DataRow dr in dt.Rows)
                {
                    // Total is filled from column 4, ant.utilizado, which is the amount taken from
                    // the advance on that document, not the document's own total.
                    var venta = new VentaDTO()
                    {    
                        Id = Convert.ToInt64(dr[0]),
                        Serie = dr[1].ToString(),
                        Folio = Convert.ToInt64(dr[2]),
                        FechaEmision = Convert.ToDateTime(dr[3]),
                        Total = Convert.ToDecimal(dr[4]),

                    };

                    listVentaDTO.Add(venta);
                }

                data = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(listVentaDTO));

            }
            catch (Exception exc)
            {
                // Rolls back the request's transaction so that a failed query does not leave it
                // half-used, then returns the error text with quotes stripped so it cannot close
                // the message literal.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                data = exc.Message.Replace("'", "");
            }

            return new JsonDataResult("{success:" + success + ",message:'" + data + "'}"); 
        }

        #endregion
        #region CalculoModeloAsignacionConfiguracion

        /// <summary>
        /// Inserts or updates the single assignment-model configuration sent from the client and
        /// echoes it back as Base64 JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarCalculoModeloAsignacionConfiguracion(string strObj)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            
            IServiciosCalculoModeloAsignacionConfiguracion serv = (IServiciosCalculoModeloAsignacionConfiguracion)applicationContext.GetObject("ServiciosCalculoModeloAsignacionConfiguracion");

            var success = "true";
            var data = "";

            // Decoding sits outside the try block, so malformed Base64 or JSON throws from the
            // action rather than returning success:false.
            CalculoModeloAsignacionConfiguracion calculoModeloAsignacionConfiguracion = (CalculoModeloAsignacionConfiguracion)JsonManager.ConvertJsonToObject(typeof(CalculoModeloAsignacionConfiguracion), EncryptionHelper.Base64Decode(strObj));

            
            try
            {
                // An Id of 0 marks a new record and goes to Save. Any other Id goes to Update.
                if (calculoModeloAsignacionConfiguracion.Id == 0)
                {
                    serv.Save(calculoModeloAsignacionConfiguracion);
                }
                else
                {
                    serv.Update(calculoModeloAsignacionConfiguracion);
                }

                data = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(calculoModeloAsignacionConfiguracion));
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                data = exc.Message.Replace("'", "");
            }

            return new JsonDataResult("{success:" + success + ",message:'" + data + "'}");
        }

        /// <summary>
        /// Returns the first stored configuration, or a freshly constructed empty one when none
        /// exist. Any further records are ignored.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCalculoModeloAsignacionConfiguracion()
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosCalculoModeloAsignacionConfiguracion serv = (IServiciosCalculoModeloAsignacionConfiguracion)applicationContext.GetObject("ServiciosCalculoModeloAsignacionConfiguracion");

            var success = "true";
            var data = "";

            CalculoModeloAsignacionConfiguracion calculoModeloAsignacionConfiguracion = new CalculoModeloAsignacionConfiguracion();

            try
            {
                var CalculoModeloAsignacionConfiguracionList = serv.FindAll().ToList();
                if (CalculoModeloAsignacionConfiguracionList.Count > 0)
                {
                    calculoModeloAsignacionConfiguracion = CalculoModeloAsignacionConfiguracionList[0];
                }

                data = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(calculoModeloAsignacionConfiguracion));
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                data = exc.Message.Replace("'", "");
            }

            return new JsonDataResult("{success:" + success + ",message:'" + data + "'}");
        }
        #endregion
        #region Modelo OrdenServicio
        /// <summary>
        /// Wraps the sales service's order-detail lookup for a company, branch and order, returned
        /// as Base64 JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDetallePedido(int idEmpresa, int idSucursal, long idPedido)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta serv = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");

            var listVentaDetalleMonitor = new List<VentaDetalleMonitor>();
            var success = "true";
            var data = "";

            try
            {
                listVentaDetalleMonitor = serv.ObtenerDetallePedido(idEmpresa, idSucursal, idPedido);
                data = EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(listVentaDetalleMonitor));

            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                data = exc.Message.Replace("'", "");
            }

            return new JsonDataResult("{success:" + success + ",message:'" + data + "'}"); 
        }

        /// <summary>
        /// Decodes the monitor document from strObj and returns, as the message, whatever string
        /// the service's GenerarOrdenServicio produces.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GenerarOrdenesServicio(string strObj = "")
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta serv = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");

            var success = "true";
            // Starts as "false" and is replaced by the service result. On an exception it becomes
            // the error text instead.
            var data = "false";

            try
            {
                
                // Decoding is inside the try block, so an empty or malformed strObj ends in a
                // rollback and success:false.
                var venta = (VentasMonitordeDocumentosEnProceso)JsonManager.ConvertJsonToObject(typeof(VentasMonitordeDocumentosEnProceso), EncryptionHelper.Base64Decode(strObj));
                data = serv.GenerarOrdenServicio(venta);
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                success = "false";
                data = exc.Message.Replace("'", "");
            }

            return new JsonDataResult("{success:" + success + ",message:'" + data + "'}"); 
        }
        #endregion
        #region Reportes
        /// <summary>
        /// Builds the customer and sales evaluation report. It stores the data and parameters in
        /// Session, writes the rows to an .xls file under RespaldoBD, and returns the file's
        /// relative path.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarParametrosEvaluaciondeClientesyVentas(string parametrosSL)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta servVenta = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");

            // Expects at least eleven pipe-separated fields, read by position 0 to 10. With fewer
            // fields, GetValue throws IndexOutOfRangeException, which this action does not catch.
            var values = parametrosSL.Split('|');
            var listaImprimir = new List<object>();

            var parametrosReporte = new ParametrosReporteDTO();

            var listaClientesTextboxField = new System.Text.StringBuilder();
            var listaVentasTextboxField = new System.Text.StringBuilder();

            // The title is field 0 followed directly by field 6, the same field later read as
            // conSaldo.
            var titulo = values.GetValue(0).ToString() + values.GetValue(6).ToString();
            var desde = values.GetValue(1).ToString();
            var hasta = values.GetValue(2).ToString();
            // Only the exact text "1" selects all customers. Any other value means false.
            var todos = values.GetValue(3).ToString() == "1" ? true : false;
            var selectedClientes = values.GetValue(4).ToString();
            var textSeleccionados = values.GetValue(5).ToString();
            var conSaldo = values.GetValue(6).ToString();
            var fechaSelector = values.GetValue(7).ToString();
            var empresa = values.GetValue(8).ToString();
            var sucursal = values.GetValue(9).ToString();
            var soloSeleccionados = values.GetValue(10).ToString();

            /* STRINGBUILDER para almacenar los controles que se utilizaran */
            var listaClientesStringBuilder = new System.Text.StringBuilder();
            listaClientesStringBuilder.Append(selectedClientes);

            parametrosReporte.Titulo = titulo;
            parametrosReporte.TipoReporte = "true";
            parametrosReporte.Entidad = "EvaluacionClienteyVentas";
            parametrosReporte.Reporte = "EVALUACION DE CLIENTES Y VENTAS";
            parametrosReporte.Hql = "";
            parametrosReporte.IsTotalesDetalles = "";
            parametrosReporte.NombrePantalla = "";
            parametrosReporte.NumeroCeros = "";
            // ExtraParams carries the selected-customer text exactly as received.
            parametrosReporte.ExtraParams = listaClientesStringBuilder.ToString();
            parametrosReporte.Rango = values.GetValue(0).ToString();
            parametrosReporte.OcultarEncabezados = false;

            var fechaDesde = values.GetValue(1).ToString();
            var fechaHasta = values.GetValue(2).ToString();
            if (fechaHasta == "")
            {
                fechaHasta = fechaDesde;
            }

            // The evaluation itself is done by the service, and the returned list feeds both the
            // Session entries and the sheet below.
            var listaObtenerDoctosPendientes = servVenta.EvaluarClientesyVentasporFechadeCumplimiento(desde, hasta, textSeleccionados.ToString(), todos, selectedClientes, "0", fechaSelector, empresa, sucursal,soloSeleccionados);
            // Session.Add replaces an existing item with the same name, so each call overwrites
            // the previous report's list and parameters.
            Session.Add("ImpresionListObject", listaObtenerDoctosPendientes);
            Session.Add("ImpresionParametros", parametrosReporte);

            // A new GUID names each file, so concurrent or repeated exports do not overwrite each
            // other.
            var guid = Guid.NewGuid().ToString();
            string ruta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD", guid + ".xls");
            // CreateDirectory does nothing if RespaldoBD already exists, so it is safe to call on
            // every request.
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ruta));
            // The path returned to the client is relative, with a forward slash, in contrast to
            // the absolute disk path ruta used for saving.
            string rutaX = String.Format("{0}{1}.xls", "RespaldoBD/", guid);
            /* Se crea el libro y se le agrega hoja nueva*/
            XLSDocument excelDocument = new XLSDocument();
            Worksheet sheet = excelDocument.WorkBook.Worksheets.Add("EvaluacionDeClientesVentas");
            

            /* estilos encabezado */
            for (int i = 0; i <= 16; i++)
            {
                sheet.Cell(0, i).Type = Constants.CellType.Label;
                sheet.Cell(0, i).FontColor = System.Drawing.Color.DarkBlue;
                sheet.Cell(0, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                sheet.Cell(0, i).FillPattern =
                                Constants.PatternStyle.Solid;
                sheet.Cell(0, i).FillPatternForeColor =
                    System.Drawing.Color.LightGray;
                sheet.Cell(0, i).RightBorderStyle = Constants.LineStyle.Thick;
                sheet.Cell(0, i).LeftBorderStyle = Constants.LineStyle.Thick;
                sheet.Cell(0, i).TopBorderStyle = Constants.LineStyle.Thick;
                sheet.Cell(0, i).BottomBorderStyle = Constants.LineStyle.Thick;
            }
            /* tamaño columnas */
            sheet.DefaultColumnWidth = 5000;
            /* valores encabezado */
            sheet.Cell(0, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 0).Value = "Sucursal";
            sheet.Cell(0, 1).Value = "Tipo Comp 1";
            sheet.Cell(0, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 2).Value = "Cliente Clave";
            sheet.Cell(0, 3).Value = "Cliente Nombre";
            sheet.Cell(0, 4).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 4).Value = "Serie";
            sheet.Cell(0, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 5).Value = "Folio";
            sheet.Cell(0, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 6).Value = "Fecha";
            sheet.Cell(0, 7).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 7).Value = "Serie Origina";
            sheet.Cell(0, 8).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 8).Value = "Folio Origina";
            sheet.Cell(0, 9).Value = "Tipo Comp 2";
            sheet.Cell(0, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 10).Value = "Serie";
            sheet.Cell(0, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 11).Value = "Folio";
            sheet.Cell(0, 12).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 12).Value = "Fecha";
            sheet.Cell(0, 13).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
            sheet.Cell(0, 13).Value = "Aplica";
            sheet.Cell(0, 14).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
            sheet.Cell(0, 14).Value = "Importe";
            sheet.Cell(0, 15).Value = "Tipo";
            sheet.Cell(0, 16).Value = "Justificación";

            // Data starts on row 1, directly under the header row 0.
            var fila = 1;
            foreach (EvaluacionClienteVentas datorow in listaObtenerDoctosPendientes)
            {
                sheet.Cell(fila, 0).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 0).Value = datorow.SucursalClave;
                // Joins the document type key and name, so key 3 with name "Factura" shows as "3 -
                // Factura".
                sheet.Cell(fila, 1).Value = $"{datorow.TipoDocumentoUnoClave} - {datorow.TipoDocumentoUnoNombre}"; 
                sheet.Cell(fila, 2).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 2).Value = datorow.ClienteClave;
                sheet.Cell(fila, 3).Value = datorow.ClienteNombre;
                sheet.Cell(fila, 4).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                // Removes the folio's digits from the serie text. For example, serie "A 123" with
                // folio 123 becomes "A". Replace removes every occurrence of those digits, not
                // only a trailing one.
                sheet.Cell(fila, 4).Value = datorow.SerieDocumentoUno.Replace(datorow.FolioDocumentoUno.ToString(),"").Trim();
                sheet.Cell(fila, 5).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 5).Value = datorow.FolioDocumentoUno;
                sheet.Cell(fila, 6).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 6).Value = datorow.FechaEmisionDocumentoUno;
                sheet.Cell(fila, 7).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 7).Value = datorow.SerieOrigina;
                sheet.Cell(fila, 8).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 8).Value = datorow.FolioOrigina;
                sheet.Cell(fila, 9).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 9).Value = $"{datorow.TipoDocumentoDosClave} - {datorow.TipoDocumentoDosNombre}";
                // When there is no second document, its key is 0 and its name is empty. The
                // interpolation then gives "0 - ", which trims to "0 -", and the cell is blanked.
                if ($"{datorow.TipoDocumentoDosClave} - {datorow.TipoDocumentoDosNombre}".Trim() == "0 -")
                {
                    sheet.Cell(fila, 9).Value = "";
                }

                sheet.Cell(fila, 10).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                sheet.Cell(fila, 10).Value = datorow.SerieDocumentoDos.Replace(datorow.FolioDocumentoDos.ToString(), "").Trim();
                sheet.Cell(fila, 11).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                // A second-document folio of 0 leaves the cell empty instead of showing 0.
                if (datorow.FolioDocumentoDos!=0)
                {
                    sheet.Cell(fila, 11).Value = datorow.FolioDocumentoDos;
                }
                sheet.Cell(fila, 12).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                if (!string.IsNullOrEmpty(datorow.FechaEmisionDocumentoDos))
                {
                    sheet.Cell(fila, 12).Value = datorow.FechaEmisionDocumentoDos;
                }
                sheet.Cell(fila, 13).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                // "0" means nothing is affected, so it is shown as blank.
                sheet.Cell(fila, 13).Value = datorow.SerieFolioAfecta == "0" ? "" : datorow.SerieFolioAfecta;
                sheet.Cell(fila, 14).AlignmentHorizontal = Constants.AlignmentHorizontal.Right;
                // Zero shows as blank. Other amounts use grouping and two decimals, so 1234.5
                // becomes "1,234.50", with separators taken from the current culture.
                sheet.Cell(fila, 14).Value = datorow.ImporteAfecta == 0 ? "" : datorow.ImporteAfecta.ToString("#,##0.00");
                // Only a type of 1 is labelled as a bonus. Every other value, including 0, is
                // labelled as a return.
                sheet.Cell(fila, 15).Value = datorow.TipoNotaCredito == 1 ? "Bonificación" : "Devolución";
                // Hides the default text of a credit-note request that was only started, so that
                // only real justifications appear.
                sheet.Cell(fila, 16).Value = datorow.Justificacion == "Solicitud de Nota de Crédito [Iniciada]" ? "" : datorow.Justificacion;

                fila++;
            }
            
            // The file stays on disk after Dispose. Nothing in this action deletes it.
            excelDocument.SaveAs(ruta);

            excelDocument.Dispose();

            return new JsonDataResult("{success:true, message: '" + rutaX + "'}");
        }

        /// <summary>
        /// Asks the sales service to produce the branch sales printout and returns the first
        /// element of its object-array result as the message. The fifth argument is null and the
        /// sixth is 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirVentasDeSucursales(string fechaInicio,string fechaFin,string where,string titulo,string rangoFechas)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosVenta serv = (IServiciosVenta)applicationContext.GetObject("ServiciosVenta");
            try
            {
                // The cast to object[] and the [0] index throw if the service returns something
                // else or an empty array, and the catch turns that into success:false.
                var guidID = ((object[])serv.ImprimirVentasDeSucursales(fechaInicio, fechaFin, where, titulo, null,1))[0].ToString();

                return new JsonDataResult("{success:true, message: '" + guidID + "'}");
            }
            catch (Exception exc)
            {
                return new JsonDataResult("{success:false, message: '" + exc.Message.Replace("'", "") + "'}");
            }
        }
        #endregion
        #region Valides
        /// <summary>
        /// Checks a comma-separated list of numeric seller keys. Each seller must exist and must
        /// share at least one permitted branch with the current user.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EsVendedorValido(string claveVendedor)
        {
            var applicationContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosUsuario serv = (IServiciosUsuario)applicationContext.GetObject("ServiciosUsuario");
            try
            {
                // Split keeps empty entries, so "5,,7" gives an empty string, and int.Parse on it
                // throws. The catch reports that as success:false.
                var vendedoresArr = claveVendedor.Split(',');

                foreach (var vendedor in vendedoresArr)
                {
                    var usuarioBySucursal = serv.ObtenerUsuariosPorClave(int.Parse(vendedor));

                    if (usuarioBySucursal == null)
                    {
                        // A missing seller is reported by throwing, so the catch below returns
                        // this message with quotes removed.
                        throw new Exception("El Vendedor " + vendedor + " no existe, verifique.");
                    }

                    var usuariosVendedor = serv.ObtenerSucursalesPermisos(usuarioBySucursal.Id);
                    // The current user's branches are fetched again on every pass of the loop. The
                    // result is the same each time.
                    var usuariosActual = serv.ObtenerSucursalesPermisos(int.Parse(sm.idUsuario));

                    var pasoPermiso = false;
                    foreach (var suc in usuariosActual)
                    {
                        // The seller passes as soon as any branch id appears in both permission
                        // lists. Two users with no shared branch fail.
                        if (usuariosVendedor.Where(u => u.Id == suc.Id).Count() > 0)
                        {
                            pasoPermiso = true;
                            break;
                        }
                    }

                    if (!pasoPermiso)
                    {
                        // The first seller without a shared branch ends the check. Later keys in
                        // the list are not examined.
                        return new JsonDataResult("{success:false, message: 'No tiene permiso para ver el vendedor: " + vendedor + "'}");
                    }
                }

                // Reached only when every key exists and passed the branch check.
                return new JsonDataResult("{success:true}");
            }
            catch (Exception exc)
            {
                return new JsonDataResult("{success:false, message: '" + exc.Message.Replace("'", "") + "'}");
            }
        }
        #endregion
    }
}
