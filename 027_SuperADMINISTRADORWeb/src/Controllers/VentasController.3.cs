/*
 * Sales controller actions that look up stock, rental, invoicing and payment data and mostly
 * answer the browser with JSON built by JsonManager and wrapped in JsonDataResult. Most actions
 * resolve their services by name from the Spring context, and many run hand-built SQL through
 * IServiciosBaseDatos against the session connection string sm.cadenaConexion. The report actions
 * for vendors, best customers and accumulated branch sales do not return the report itself: they
 * store the rows and a ParametrosReporteDTO in Session under "ImpresionListObject" and
 * "ImpresionParametros" for a later print request to read. ExportarDetalleExcel instead writes an
 * .xls file under the application's RespaldoBD folder and returns its relative path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using Spring.Context.Support;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using ConsultaGenerica = SuperADMINISTRADOR.Core.ConsultaGenerica;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Answers, per branch, how many complete kits of the article claveArticulo could be
        /// assembled from component stock. Each component's stock in a branch is the sum of
        /// cantidadCargo minus the sum of cantidadAbono in tblArticuloCosteo for its inventory
        /// account. That stock is divided by the quantity the kit needs and rounded to 0 decimals,
        /// and the smallest result across components is the branch figure. Example: a kit needing 2
        /// of A and 3 of B, in a branch holding 10 A and 7 B, gives 5 and ROUND(2.33)=2, so the
        /// branch reports 2.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExistenciaSucursalesKIT(string claveArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            var ExistenciaKIT = new List<ExistenciaKIT>();
            // Quotes inside the key are doubled so it stays one SQL string literal, and a null key
            // becomes an empty literal. The left join to tblArticuloCosteo supplies the branches
            // where a component has any costing rows, and the group by collapses those rows to one
            // per branch, company, component and account. The intermediate rows go into the global
            // temporary table ##acomodar, which the batch reads and then drops.
            string strSql = string.Format(@"

                                  BEGIN TRY
                                  EXEC('drop table #acomodar')
                                  END TRY
                                  BEGIN CATCH
                                  END CATCH


                                  select artkit.id artkitid , artkit.clave artkitclave, artkit.nombre artkitnombre,artcom.id artcomid, artcom.clave artcomclave, artcom.nombre artcomnombre, kit.cantidad, cui.clave cuiclave, cui.nombre cuinombre,
                                  (select isnull(SUM(isnull(aco.cantidadCargo,0)) - SUM(isnull(aco.cantidadAbono,0)),0) from tblArticuloCosteo aco with(nolock)  where aco.idArticuloServicio = kit.idArticulo and aco.idSucursal = suc.id and aco.idCuentaInventario = cui.id group by aco.idEmpresa, aco.idSucursal,aco.idCuentaInventario) existencia,
                                  ROUND(((select isnull(SUM(isnull(aco.cantidadCargo,0)) - SUM(isnull(aco.cantidadAbono,0)),0) from tblArticuloCosteo aco with(nolock) where aco.idArticuloServicio = kit.idArticulo and aco.idSucursal =  suc.id and aco.idCuentaInventario = cui.id group by aco.idEmpresa, aco.idSucursal,aco.idCuentaInventario) /kit.cantidad),0) as kits,
                                  suc.id sucid , suc.clave succlave,suc.nombre sucnombre, emp.id empid, emp.clave empclave, emp.nombre empnombre
                                  into ##acomodar from tblArticuloKIT kit with(nolock) 
                                  inner join tblArticulos artkit with(nolock) on artkit.id = kit.idArticuloPertenece
                                  inner join tblArticulos artcom with(nolock) on artcom.id = kit.idArticulo
                                  inner join tblCuentasInventario cui with(nolock) on cui.id = kit.idCuentaInventario
                                  left join tblArticuloCosteo acog with(nolock) on acog.idArticuloServicio = kit.idArticulo
                                  left join tblSucursales suc with(nolock) on suc.id = acog.idSucursal
                                  left join tblEmpresas emp with(nolock) on emp.id = acog.idEmpresa
                                  where artkit.clave = '{0}'
                                   group by suc.id, suc.clave,suc.nombre, emp.id, emp.clave, emp.nombre,artkit.id, artkit.clave , artkit.nombre ,artcom.id, kit.idArticulo , artcom.clave, artcom.nombre,cui.id, cui.clave , cui.nombre, kit.cantidad 
                                   order by suc.id, suc.clave,suc.nombre, emp.id, emp.clave, emp.nombre,artkit.id, artkit.clave , artkit.nombre ,artcom.id, kit.idArticulo , artcom.clave, artcom.nombre,cui.id, cui.clave , cui.nombre, kit.cantidad  
  
                                  select succlave,sucnombre, MIN(kits)  from ##acomodar kits
                                  where artkitclave = '{0}'
                                  group by succlave,sucnombre, artkitclave, artkitnombre
                                  order by succlave,sucnombre,artkitclave, artkitnombre

                                  drop table  ##acomodar
                                  ", (claveArticulo ?? "").Replace("'", "''"));
            // The final select returns branch key, branch name and the minimum kit count, in that
            // column order.
            DataTable dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, strSql);
            foreach (DataRow row in dt.Rows)
            {
                // Only the branch name (column 1) and the kit count (column 2) are kept. The
                // (decimal) unboxing requires that column to hold a decimal value.
                ExistenciaKIT.Add(new ExistenciaKIT() { NombreSucursal = row[1].ToString(), Existencia = (decimal)row[2] });
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ExistenciaKIT, ""));
        }

        /// <summary>
        /// Replaces the rental information identified inside json, refusing the change when the
        /// rental document serie/folio already has a related invoice. When the change goes through,
        /// a Cambio entry is written to the bitácora.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ActualizarDatosRenta(string json, string serie, long folio)
        {
            var ctx = ContextRegistry.GetContext();
            var servicios = ctx.GetObject("ServiciosInformacionRenta") as IServiciosInformacionRenta;
            var serviciosVenta = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            var servBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            InformacionRenta objeto = (InformacionRenta)JsonManager.ConvertJsonToObject(typeof(InformacionRenta), json);
            // A non-empty string means a related document exists, and its text is appended to the
            // error message shown to the user.
            string resultadoTieneCotizacionOFactura = serviciosVenta.TieneCotizacionFacturaRenta(serie, folio);
            if(!String.IsNullOrEmpty(resultadoTieneCotizacionOFactura))
            {
                // Rolls back the transaction of the current database so nothing done earlier in
                // this request is committed with the refusal.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("ERROR|No se puede modificar la información ya que tiene una factura relacionada: " + resultadoTieneCotizacionOFactura);
            }

            // A null list leaves the stored authorized persons untouched, while a non-null list,
            // even an empty one, replaces them all.
            if (objeto.PersonasAutorizadas != null)
            {
                // Existing rows are deleted by SQL first, and each incoming person gets Id 0 and
                // the back reference to objeto. The update then inserts them as new rows linked to
                // this rental instead of matching old ids.
                servBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "delete tblPersonasAutorizadas where idInformacionRenta = " + objeto.Id);
                foreach (PersonaAutorizada per in objeto.PersonasAutorizadas)
                {
                    per.Id = 0;
                    per.InformacionRenta = objeto;
                }
            }
            servicios.Update(objeto);

            var servicioBitacora = ctx.GetObject("ServiciosBitacora") as IServiciosBitacora;
            // The session ids are converted through ToString and int.Parse, so a session value
            // that is not an integer throws here, after the update has already been issued.
            int idEmpresabit = int.Parse(sm.idEmpresa.ToString());
            int idSucursalbit = int.Parse(sm.idSucursal.ToString());
            int idUsuariobit = int.Parse(sm.idUsuario.ToString());
            string nombreEmpresabit = sm.nombreEmpresa.ToString();
            string nombreSucursalbit = sm.nombreSucursal.ToString();
            string nombreUsuariobit = sm.nombreUsuario.ToString();
            Bitacora b = new Bitacora(idEmpresabit, nombreEmpresabit, idSucursalbit, nombreSucursalbit, idUsuariobit, nombreUsuariobit, "InformacionRenta", EnumTipoMovimiento.Cambio, "Cambio de Información de Rentas: " + serie + " " + folio);
            servicioBitacora.GrabarBitacora(b, sm.cadenaConexion.ToString(), true);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objeto, ""));
        }

        /// <summary>
        /// Returns {success:true} or {success:false} from the article's manejoDescripcionAdicional
        /// flag. Any failure also yields {success:false}, for example a missing article (null
        /// scalar) or a NULL flag, where the (bool) cast throws.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ManejaDescAdicionalArticulo(long idArticulo)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            try
            {
                bool result = (bool)servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, "select manejoDescripcionAdicional from tblArticulos with(nolock) where id = " + idArticulo);
                // bool.ToString gives "True"/"False", so it is lowercased to form a valid script
                // boolean.
                return new JsonDataResult("{success:" + result.ToString().ToLower() + "}");
            }
            catch (Exception e)
            {
                return new JsonDataResult("{success:false}");
            }
        }

        /// <summary>
        /// Builds the vendors' sales PDF through the sales service and returns its location in
        /// message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirVentasDeVendedores(string fechaInicio, string fechaFin, string where, string titulo, string rangoFechas, string excluirClientes = "")
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = ctx.GetObject("ServiciosVenta") as IServiciosVenta;

            // excluirClientes is pasted as the contents of a NOT IN list on cli.clave. It must
            // already be a comma-separated SQL list, for example 'C1','C2', and the query behind
            // the service must alias the customer table as cli.
            if(!String.IsNullOrEmpty(excluirClientes))
            {
                where = where + " and (cli.clave not in(" + excluirClientes + ")) ";
            }
            try
            {
                var direccionPDF = servicio.ImprimirVentasDeVendedores(fechaInicio, fechaFin, where, titulo);
                return new JsonDataResult("{success:true, message: '" + direccionPDF + "'}");
            }
            catch ( Exception ex)
            {
                // Single quotes are stripped from the error text because it is placed inside a
                // single-quoted message value.
                return new JsonDataResult("{success:false, message: '" + ex.Message.Replace("'", "") + "'}");
            }

        }

        /// <summary>
        /// Returns the CFDI use catalog entries that apply to a natural person when personaFisica
        /// is true, or to the other kind of taxpayer when it is false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerListaUsoCFDI(bool personaFisica)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioUsoCFDI = ctx.GetObject("Serviciosc_UsoCFDI") as IServiciosc_UsoCFDI;
            IList<ConsultaGenerica> lista = servicioUsoCFDI.ObtenerLista(personaFisica);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
		}

        /// <summary>
        /// Runs the per-vendor sales summary and leaves rows and parameters in Session for the
        /// print request that follows. The title is titulo and rangoFechas joined by a space.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirResumenVentasVendedor(string fechaInicio, string fechaFin, string where, string titulo, string rangoFechas)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            var listaRegistros = servicio.ImprimirResumenVentasVendedor(fechaInicio, fechaFin, where);
            var parametros = new ParametrosReporteDTO();
            parametros.Titulo = titulo + " " + rangoFechas;
            parametros.TipoReporte = "true";
            parametros.Entidad = "ResumenVentasVendedor";
            Session.Add("ImpresionListObject", listaRegistros);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true");

        }

        /// <summary>
        /// Same Session hand-off as the vendor summary, limited to the top topClientes customers
        /// after the optional exclusion list is added to where. Example: titulo "Mejores",
        /// rangoFechas "R" and topClientes 10 produce the title "Mejores R Máximo: 10".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirMejoresClientes(string fechaInicio, string fechaFin, string where, string titulo, string rangoFechas, int topClientes, string excluirClientes)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            if (!String.IsNullOrEmpty(excluirClientes))
            {
                where = where + " and (cli.clave not in(" + excluirClientes + ")) ";
            }
            var listaRegistros = servicio.ImprimirMejoresClientes(fechaInicio, fechaFin, where, topClientes);
            var parametros = new ParametrosReporteDTO();
            parametros.Titulo = titulo + " " + rangoFechas + " Máximo: " +topClientes;
            parametros.TipoReporte = "true";
            parametros.Entidad = "MejoresClientes";
            Session.Add("ImpresionListObject", listaRegistros);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true");

        }

        /// <summary>
        /// The branch name in the title is taken from the first row only. The result list is
        /// therefore expected to cover one branch, and an empty list gives a title without the
        /// SUCURSAL suffix.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirResumenVentasAcumuladasSucursal(string fechaInicio, string fechaFin, string where, string titulo, string rangoFechas)
        {
            var ctx = ContextRegistry.GetContext();
            var servicio = ctx.GetObject("ServiciosVenta") as IServiciosVenta;
            var listaRegistros = servicio.ImprimirVentasAcumuladasSucursal(fechaInicio, fechaFin, where);
            var parametros = new ParametrosReporteDTO();
            if(listaRegistros.Count > 0)
            {
                parametros.Titulo = titulo + " " + rangoFechas + " SUCURSAL: " + listaRegistros[0].Sucursal;
            }
            else {
                parametros.Titulo = titulo + " " + rangoFechas;
            }    
            parametros.TipoReporte = "true";
            parametros.Entidad = "ResumenVentasAcumuladasSucursal";
            Session.Add("ImpresionListObject", listaRegistros);
            Session.Add("ImpresionParametros", parametros);
            return new JsonDataResult("{success:true");

        }

        /// <summary>
        /// Turns the sale detail lines posted as JSON into an .xls sheet named Detalle, with a
        /// header row and one row per line. It saves the file and returns the relative path the
        /// browser can download.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ExportarDetalleExcel(string json)
        {
            try {
                IList<VentaDetalle> detalles = (IList<VentaDetalle>)JsonManager.ConvertJsonToObject(typeof(List<VentaDetalle>), json);
                // A new GUID names each file, so concurrent exports never overwrite one another in
                // the shared folder.
                var identificador = Guid.NewGuid().ToString();
                // The physical path uses a backslash for the file system, and vpath uses a forward
                // slash because it is returned as a URL path.
                var pathPlantilla = String.Format("{0}{1}{2}.xls", AppDomain.CurrentDomain.BaseDirectory.ToString(), @"RespaldoBD\", identificador);
                var vpath = String.Format("{0}{1}.xls", @"RespaldoBD/", identificador);
                Bytescout.XLS.XLSDocument excel = new Bytescout.XLS.XLSDocument();

                Bytescout.XLS.Worksheet worksheet = excel.WorkBook.Worksheets.Add("Detalle");
                worksheet.DefaultColumnWidth = 5000;
                // Styles the nine header cells, columns 0 to 8, that the labels below fill in.
                for (int i = 0; i <= 8; i++)
                {
                    worksheet.Cell(0, i).Type = Bytescout.XLS.Constants.CellType.String;
                    worksheet.Cell(0, i).FontColor = System.Drawing.Color.DarkBlue;
                    worksheet.Cell(0, i).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    worksheet.Cell(0, i).FillPattern = Bytescout.XLS.Constants.PatternStyle.Solid;
                    worksheet.Cell(0, i).FillPatternForeColor = System.Drawing.Color.LightGray;
                    worksheet.Cell(0, i).RightBorderStyle = Bytescout.XLS.Constants.LineStyle.Thin;
                    worksheet.Cell(0, i).LeftBorderStyle = Bytescout.XLS.Constants.LineStyle.Thin;
                    worksheet.Cell(0, i).TopBorderStyle = Bytescout.XLS.Constants.LineStyle.Thin;
                    worksheet.Cell(0, i).BottomBorderStyle = Bytescout.XLS.Constants.LineStyle.Thin;
                }
                worksheet.Cell(0, 0).Value = "Artículo";
                worksheet.Cell(0, 0).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                worksheet.Cell(0, 1).Value = "Descripción";
                worksheet.Cell(0, 2).Value = "U. Medida";
                worksheet.Cell(0, 2).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Left;
                worksheet.Cell(0, 3).Value = "Cantidad";
                worksheet.Cell(0, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(0, 4).Value = "Precio";
                worksheet.Cell(0, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(0, 5).Value = "Descuento";
                worksheet.Cell(0, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(0, 6).Value = "Importe";
                worksheet.Cell(0, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(0, 7).Value = "Precio Neto";
                worksheet.Cell(0, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                worksheet.Cell(0, 8).Value = "Total";
                worksheet.Cell(0, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;

                // Data starts at row 1 because row 0 holds the headers.
                int e = 1;
                foreach (var downLine in detalles)
                {
                    // A detail without Articulo or UnidadMedida1 throws a null reference here, and
                    // the catch turns it into a {success:false} response.
                    worksheet.Cell(e, 0).Value = downLine.Articulo.Clave;
                    worksheet.Cell(e, 1).Value = downLine.Descripcion;
                    worksheet.Cell(e, 2).Value = downLine.UnidadMedida1.Abreviacion;
                    worksheet.Cell(e, 3).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    // The "#,##0.00####" format keeps at least 2 and up to 6 decimals with
                    // thousands separators: 1234.5 becomes "1,234.50" and 0.1234567 becomes
                    // "0.123457".
                    worksheet.Cell(e, 3).Value = downLine.Cantidad1.ToString("#,##0.00####");
                    worksheet.Cell(e, 4).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    // Shows the price before discount when one was recorded, and otherwise the
                    // base price.
                    worksheet.Cell(e, 4).Value = downLine.PrecioBaseAntesDescuento != 0 ? downLine.PrecioBaseAntesDescuento.ToString("#,##0.00####") : downLine.PrecioBase.ToString("#,##0.00####");
                    worksheet.Cell(e, 5).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(e, 5).Value = downLine.DescuentoUnidadMedida1.ToString("#,##0.00####");
                    worksheet.Cell(e, 6).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(e, 6).Value = downLine.Subtotal.ToString("#,##0.00####");
                    worksheet.Cell(e, 7).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    worksheet.Cell(e, 8).AlignmentHorizontal = Bytescout.XLS.Constants.AlignmentHorizontal.Right;
                    // Net unit price is Total divided by quantity, computed only for positive
                    // quantities to avoid dividing by zero. Example: Total 115 and Cantidad1 10
                    // give "11.50", while zero or negative quantities get the number 0.
                    if(downLine.Cantidad1 > 0)
                    {
                        worksheet.Cell(e, 7).Value = (downLine.Total / downLine.Cantidad1).ToString("#,##0.00");
                    }
                    else
                    {
                        worksheet.Cell(e, 7).Value = 0;
                    }
                    worksheet.Cell(e, 8).Value = downLine.Total.ToString("#,##0.00");
                    e++;
                }
                excel.SaveAs(pathPlantilla);
                excel.Dispose();
                return new JsonDataResult("{success:true, message: '" + vpath + "'}");
            }
            catch (Exception e)
            {
                // Quotes are stripped from the message so it fits inside the single-quoted JSON
                // value.
                return new JsonDataResult("{success:false, message: '" + e.Message.Replace("'", "") + "'}");
            }
        }
        /// <summary>
        /// Finds a partial-delivery type flagged paraconfirmaciones, where isnull counts a NULL
        /// flag as not flagged. It returns that type as JSON text inside message, or
        /// {success:false} when none exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerConceptoConfirmaciones()
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            DataTable dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select top 1 id, clave, nombre " +
                                                                                "from tblTiposEntregasParciales with(nolock) " +
                                                                                " where isnull(paraconfirmaciones,0) = 1");
            TipoEntregaParcial entrega = null;
            if (dt.Rows.Count > 0)
            {
                // The int casts require the id and clave columns to be int in the database.
                entrega = new TipoEntregaParcial()
                {
                    Id = (int)dt.Rows[0][0],
                    Clave = (int)dt.Rows[0][1],
                    Nombre = dt.Rows[0][2].ToString(),
                };
            }

            if (entrega != null)
            {
                // The serialized object is placed inside a single-quoted string, so the client
                // must parse message a second time to get the object.
                return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(entrega, "") + "'}");
            }
            return new JsonDataResult("{success:false}");
        }

        /// <summary>
        /// Finds the payment method of a payment row recorded on the document whose uuid matches,
        /// and returns the full MetodoPago as JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMetodoPagoOriginal(string uuid)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            var servicioMetodoPago = ctx.GetObject("ServiciosMetodoPago") as IServiciosMetodoPago;

            // isnull(...,0) turns "no document or no payment" into 0, so the scalar is never null
            // and the int cast below always has a value.
            string strsql = @"select isnull((select top 1 p.idMetodoPago from tblDocumentosVentasEmitidosPagos p with(nolock)
                          inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = p.idDocumentoVentaEmitido
                          where doc.uuid = '" + (uuid ?? "").Replace("'", "''") + "'),0)";

            int id = (int)servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, strsql);
            // Ids above 0 are loaded through the payment method service, while 0 yields an empty
            // response body.
            if(id > 0)
            {
                MetodoPago mo = servicioMetodoPago.FindById(id);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(mo, ""));
            }
            else
            {
                return new JsonDataResult("");
            }
        }

        /// <summary>
        /// Returns a single account of the given bank (top 1) as JSON inside message, or
        /// {success:false} when the bank has no accounts.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerCuentasBancariasBanco(int idBanco)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            DataTable dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, "select  top 1 id,clave, nombre " +
                                                                                 " from tblCuentasBancarias with(nolock) where idBanco = " + idBanco);
            CuentaBancaria cuentaBancaria = null;
            if (dt.Rows.Count > 0)
            {
                cuentaBancaria = new CuentaBancaria()
                {
                    Id = (int)dt.Rows[0][0],
                    Clave = (int)dt.Rows[0][1],
                    Nombre = dt.Rows[0][2].ToString(),
                };
            }

            if (cuentaBancaria != null)
            {
                return new JsonDataResult("{success:true,message:'" + JsonManager.ConvertObjectToJSON(cuentaBancaria, "") + "'}");
            }
            return new JsonDataResult("{success:false}");
        }

        /// <summary>
        /// Marks the sales document as released for credit and stores the released amount. The
        /// scalar result of the update is ignored, and success:true is returned whenever no
        /// exception is thrown.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult LiberarPedidoCotizacionCredito(long id, decimal totalLiberado)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, string.Format(@"update tblDocumentosVentasEmitidos set liberadoCredito = 1, importeLiberado = {0} where id = {1}", totalLiberado, id));
          
            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Lists the sales documents a credit note was applied to, with branch, serie, folio and
        /// amount.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerHistoricoNotaCredito(long idNota)
        {

            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IList<VentaAfectaCartera> listaVentas = new List<VentaAfectaCartera>();
            // First source: tblVentasAfectaCartera rows whose idNotaCredito is idNota, read by
            // column position as idSucursal, serie, folio, importe and branch name.
            var dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, @"select 
                    idSucursal, 
                    serie, 
                    folio, 
                    importe,
                    suc.nombre
                    from tblVentasAfectaCartera c with(nolock) 
                    inner join tblSucursales suc with(nolock) on suc.id = c.idSucursal
                    where idNotaCredito =" + idNota);
            foreach (DataRow row in dt.Rows)
            {
                listaVentas.Add(new VentaAfectaCartera()
                {
                    Sucursal = new SucursalDTO() { Id = (int)row[0], Nombre = row[4].ToString() },
                    Serie = row[1].ToString(),
                    Folio = (long)row[2],
                    Importe = (decimal)row[3]
                });
            }   


            // When the first source has nothing, the note's own affected-documents rows in
            // tblDocumentosVentasEmitidosAfecta are used. Here idNota is matched against the
            // document id, and the columns come back in a different order (serie, folio, importe,
            // branch id, name), hence the different indexes. A NULL serie becomes an empty string.
            if(listaVentas.Count == 0)
            {
                dt = servicioBaseDatos.ObtenerDataTable(sm.cadenaConexion, @"
                                                  select isnull(afecta.serie,''), afecta.folio, afecta.importe, suc.id, suc.nombre
                                                  from tblDocumentosVentasEmitidosAfecta afecta with(nolock)
                                                  inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = afecta.idDocumentoVentaEmitido
                                                  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                                   where doc.id = " + idNota);
                foreach (DataRow row in dt.Rows)
                {
                    listaVentas.Add(new VentaAfectaCartera()
                    {
                        Sucursal = new SucursalDTO() { Id = (int)row[3], Nombre = row[4].ToString() },
                        Serie = row[0].ToString(),
                        Folio = (long)row[1],
                        Importe = (decimal)row[2]
                    });
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(listaVentas, ""));
        }

        /// <summary>
        /// Returns the EsServerWeb flag of the series configured for the company, branch and
        /// document type. isnull only covers a NULL flag on an existing row, so the (bool) cast
        /// needs a matching series row.
        /// </summary>
        [SessionPerRequestFilter]
        public bool EsServerWebSerie(int idEmpresa, int idSucursal, int idTipoDocto, string serie)
        {
            var ctx = ContextRegistry.GetContext();
            var servicioBaseDatos = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            bool result = false;
            string strsql = string.Format("select isnull(EsServerWeb,0) from tblSeriesFoliosDocumentos with(nolock) where idEmpresa = {0} and idSucursal = {1} and idTipoDocto = {2} and serie = '{3}'", 
                idEmpresa, idSucursal, idTipoDocto, (serie ?? "").Replace("'", "''"));
            result = (bool)servicioBaseDatos.ExecuteScalar(sm.cadenaConexion, strsql);
            return result;
        }

        /// <summary>
        /// Loads a ComplementoCartaPorte by id through its service and returns it serialized to
        /// JSON.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult PruebaObtenerComplemento(int id)
        {
            var ctx = ContextRegistry.GetContext();
            var servicios = ctx.GetObject("ServiciosComplementoCartaPorte") as IServiciosComplementoCartaPorte;
            ComplementoCartaPorte objeto = servicios.FindById(id);
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(objeto, ""));
        }
    }
}
