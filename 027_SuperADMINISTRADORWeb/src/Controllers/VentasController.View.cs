/*
 * Serves sales-screen requests with JSON: invoices with open or finished cancellation requests,
 * the terminal or cheque payment data of one invoice, a credit-relation print payload held in
 * session, a forced "fully paid" mark on one invoice, and customer advances that still have
 * balance. Each action looks up its services by name in the Spring context at call time. It then
 * runs SQL text through the database service and maps DataTable rows by column position into
 * domain objects before serializing them with JsonManager. The two cancellation listings share the
 * same pre-update and profile branch filter. Their select lists must stay in step with the
 * positional mapping under them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web.Mvc;
using Bytescout.XLS;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using HtmlAgilityPack;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Validation;
using Constants = Bytescout.XLS.Constants;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Lists documents that have a cancellation request but no cancellation date yet. When the
        /// profile says so, the list is limited to the user's own branch. Rows are sorted by
        /// company, branch, voucher type and total.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerComprobantesCancelar()
        {
            // The service objects are resolved by name on every call. A cast fails with
            // InvalidCastException if the registered object does not implement the interface.
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos) spring.GetObject("ServiciosBaseDatos");
            var servicioVentas = (IServiciosVenta) spring.GetObject("ServiciosVenta");
            IList<VentaCancelacion> kitsComprobantesCancelar = new List<VentaCancelacion>();

            // The update and both selects below run on this one transaction for
            // sm.currentDataBase. This lets the select read the dates the update has just filled
            // in.
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // When EsCALNORIA is false, pending requests that lack fechaCancelacionSolicitud get
            // the user's request date copied into it. The mapping below casts column 22 straight
            // to DateTime, so that column needs a value on this path.
            if (!servicioVentas.EsCALNORIA())
            {
                string query1 = @"
						update tblDocumentosVentasEmitidos 
						set fechaCancelacionSolicitud = fechaSolicitaCancelacionUsuario
						where tieneSolicitudCancelacion = 1 and fechaCancelacionSolicitud is null and fechaCancelacion is null ";

                servicioBaseDato.ExecuteNonQuery(query1, transaccion);
            }

            string quewhere = "";
            // Reads the profile flag and the user's branch, with isnull turning missing values
            // into 0. For example, flag 1 with branch 7 produces the filter " and suc.id=7". A
            // flag of 0, or no matching user row, leaves the filter empty.
            DataTable datosPerfil = servicioBaseDato.ObtenerDataTable(transaccion, "select isnull(SoloAutorizarSolicitudesCancelacionPorSucursalPertenece,0), isnull(u.idSucursalPertenece,0) from tblPerfiles per with(nolock) inner join tblUsuarios u with(nolock) on u.idPerfil = per.id where u.id = " +sm.idUsuario);
            if (datosPerfil.Rows.Count > 0)
            {
                // The direct cast to bool expects the first column to come back as a bit value.
                // With isnull it is never DBNull.
                var soloAutorizaSolicitudesCancelacionSeccursalPertenece = (bool)datosPerfil.Rows[0][0];

                if (soloAutorizaSolicitudesCancelacionSeccursalPertenece)
                {
                    quewhere = " and suc.id=" + datosPerfil.Rows[0][1];
                }
            }

            // Column order here is the contract for the index-based mapping below: index 0 is
            // doc.id and index 25 is liberoInventario. Inner joins drop documents that have no
            // requesting user, effect or document type. The "Copia" joins are left joins, so their
            // isnull defaults of 0 or '' apply when there is no copy. {0} is the optional branch
            // filter.
            string query = string.Format(@"
                        select 
                        doc.id,
                        emp.clave,
                        suc.clave,
                        cast(tcv.clave as varchar)  +' '+ tcv.nombre,
                        doc.serie,
                        doc.folio,
                        doc.fechaEmision,
                        doc.totalcomprobante,
                        doc.fechaSolicitaCancelacionUsuario,
                        usuario.nombre,
                        efecto.clave,
                        doc.motivoCancelacionSolicitud,
                        isnull(doc.uuid,''),
                        emp.id,
                        suc.id,
                        tcv.id,
                        tdv.clave,
                        isnull(doc.idSucursalCopia,0),
                        isnull(doc.idTipoComprobanteCopia,0),
                        isnull(doc.serieDocumentoCopia,''),
                        isnull(doc.folioDocumentoCopia,0),
                        isnull(tdvCopia.clave, 0),
                        doc.fechaCancelacionSolicitud,
                        isnull(doc.idMotivoCancelacionSAT,0),
                        isnull(doc.uuidSustitucion,''),
                        isnull(doc.liberoInventario,0)
                        from tblDocumentosVentasEmitidos doc with(nolock) 
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                        inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                        inner join tblUsuarios usuario with(nolock) on usuario.id = doc.idUsuarioSolicitaCancelacion
                        inner join tblEfectosCFD efecto with(nolock) on efecto.id = tcv.idEfecto
                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                        left join tblTiposComprobantesVentas tcvCopia with(nolock) on tcvCopia.id = doc.idTipoComprobanteCopia
                        left join tblTiposDocumentos tdvCopia with(nolock) on tdvCopia.id = tcvCopia.idComprobanteTipo
                        where doc.fechaCancelacion is null and doc.tieneSolicitudCancelacion = 1 {0}
                        order by emp.clave, suc.clave, tcv.clave, doc.totalComprobante", quewhere);


            DataTable comprobantesCancelar = servicioBaseDato.ObtenerDataTable(transaccion, query);

            foreach (DataRow row in comprobantesCancelar.Rows)
            {
                // Every column is cast without a DBNull check, so the isnull wrappers and the
                // earlier date fill must keep them non-null. SerieFolio joins serie and folio as
                // text: serie "A" with folio 123 gives "A123". MotivoSAT is padded to two digits:
                // 2 becomes "02", and the isnull default 0 becomes "00".
                kitsComprobantesCancelar.Add(new VentaCancelacion()
                                             {
                                                 Id = (long)row[0],
                                                 EmpresaClave = row[1].ToString(),
                                                 SucursalClave = row[2].ToString(),
                                                 TipoComprobante = row[3].ToString(),
                                                 SerieFolio = row[4].ToString() + row[5].ToString(),

                                                 FechaEmision = (DateTime)row[6],
                                                 TotalComprobante = (decimal)row[7],

                                                 FechaUsuarioSolicita = (DateTime)row[8],
                                                 UsuarioSolicita = row[9].ToString(),

                                                 Efecto = row[10].ToString(),
                                                 Motivo = row[11].ToString(),
                                                 UUID = row[12].ToString(),
                                                 EmpresaId = (int)row[13],
                                                 SucursalId = (int)row[14],
                                                 TipoComprobanteId = (int)row[15],
                                                 Serie = row[4].ToString(),
                                                 Folio = (long)row[5],
                                                 TipoDeTipoComprobante = (int)row[16],
                                                 SucursalCopiaId = (int)row[17],
                                                 TipoComprobanteCopiaId = (int)row[18],
                                                 SerieCopia = row[19].ToString(),
                                                 FolioCopia = (long)row[20],
                                                 TipoDeTipoComprobanteCopia = (int)row[21],
                                                 FechaCancelacion = (DateTime)row[22],
                                                 MotivoSAT = ((int)row[23]).ToString("00"),
                                                 FolioSustitucion = row[24].ToString(),
                                                 LiberoInventario = (bool)row[25]
                                             });
            }

            // An empty result still serializes, as an empty list.
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(kitsComprobantesCancelar, ""));
        }

        /// <summary>
        /// Lists finished cancellations, or rejected requests, whose emission date falls in a
        /// range, with optional inventory-release filters. When exportacionExcel is "true", the
        /// action writes an .xls file and returns only its name instead of the list.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerComprobantesCancelados(string fechaInicio, string fechaFin, string sinLiberacionInventario, string conLiberacionInventario, string mostrarSolicitudesRechazadas, string exportacionExcel)
        {
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos) spring.GetObject("ServiciosBaseDatos");
            var servicioVentas = (IServiciosVenta) spring.GetObject("ServiciosVenta");
            // Flags arrive as strings from the client, and "undefined" is normalized to "false".
            // Every later test compares against "true", so any other value also acts as false.
            if (sinLiberacionInventario == "undefined")
            sinLiberacionInventario = "false";
            if (conLiberacionInventario == "undefined")
            conLiberacionInventario = "false";
            if (mostrarSolicitudesRechazadas == "undefined")
            mostrarSolicitudesRechazadas = "false";
            if (exportacionExcel == "undefined")
            exportacionExcel = "false";
            IList<VentaCancelacion> kitsComprobantesCancelar = new List<VentaCancelacion>();

            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Same pre-update as in ObtenerComprobantesCancelar, run on the same transaction
            // before the select.
            if (!servicioVentas.EsCALNORIA())
            {
                string query1 = @"
						update tblDocumentosVentasEmitidos 
						set fechaCancelacionSolicitud = fechaSolicitaCancelacionUsuario
						where tieneSolicitudCancelacion = 1 and fechaCancelacionSolicitud is null and fechaCancelacion is null ";

                servicioBaseDato.ExecuteNonQuery(query1, transaccion);
            }

            string quewhere = "";
            // Same profile lookup as the pending list: a set flag yields " and suc.id=<branch>"
            // for placeholder {0}.
            DataTable datosPerfil = servicioBaseDato.ObtenerDataTable(transaccion, "select isnull(SoloAutorizarSolicitudesCancelacionPorSucursalPertenece,0), isnull(u.idSucursalPertenece,0) from tblPerfiles per with(nolock) inner join tblUsuarios u with(nolock) on u.idPerfil = per.id where u.id = " + sm.idUsuario);
            if (datosPerfil.Rows.Count > 0)
            {
                var soloAutorizaSolicitudesCancelacionSeccursalPertenece = (bool)datosPerfil.Rows[0][0];

                if (soloAutorizaSolicitudesCancelacionSeccursalPertenece)
                {
                    quewhere = " and suc.id=" + datosPerfil.Rows[0][1];
                }
            }

            // Unless rejected requests are shown, this is placed first after "where" and limits
            // rows to cancelled documents that had a request. It ends in "and" so the next
            // condition can follow it.
            var quewhere2 = mostrarSolicitudesRechazadas == "true" ? " " : " doc.fechaCancelacion is not null and doc.tieneSolicitudCancelacion = 1 and ";
             string whf="";
            // Both bounds go through DateTime.Parse, which uses the current culture and throws
            // FormatException on bad text. Both sides of "between" are eight-digit yyyyMMdd text
            // (SQL style 112), so text order matches date order and both end days are included.
            whf = @" convert(varchar,doc.fechaEmision,112) between '" + DateTime.Parse(fechaInicio).ToString("yyyyMMdd") + "' and '" + DateTime.Parse(fechaFin).ToString("yyyyMMdd") + "'";
           
            // If sinLiberacionInventario is "true", only rows with liberoInventario = 0 are kept,
            // even when the other flag is also "true". If only conLiberacionInventario is "true",
            // only rows with 1 are kept. With neither flag set, there is no inventory filter.
            if (sinLiberacionInventario == "true" || conLiberacionInventario == "true")
            {
                whf += sinLiberacionInventario == "true" ? " and liberoInventario = 0 "  : " and liberoInventario = 1 ";
             
            }
            // The rejected view keeps only rows marked cancelacionRechada = 1.
            whf += mostrarSolicitudesRechazadas == "true" ? " and cancelacionRechada = 1 " : "";
            // In the rejected view the requesting-user join is dropped, so documents without a
            // requesting user are not excluded. Column 9 becomes an empty literal instead of
            // usuario.nombre. Both variants keep the same column count, so row[9] still lines up.
            var inofUser = mostrarSolicitudesRechazadas == "true" ? " " : " inner join tblUsuarios usuario with(nolock) on usuario.id = doc.idUsuarioSolicitaCancelacion " ;
            var inofUser1 = mostrarSolicitudesRechazadas == "true" ? " '', " : " usuario.nombre, " ;

            // Adds two trailing columns to the pending-list layout: 26 is the board comment and 27
            // is the rejection comment. {2} and {3} switch the user join and the user column, {4}
            // comes right after "where", then the branch filter {0}, then the date and flag
            // conditions {1}.
            string query = string.Format(@"
                        select 
                        doc.id,
                        emp.clave,
                        suc.clave,
                        cast(tcv.clave as varchar)  +' '+ tcv.nombre,
                        doc.serie,
                        doc.folio,
                        doc.fechaEmision,
                        doc.totalcomprobante,
                        doc.fechaSolicitaCancelacionUsuario,
                        {3}
                        efecto.clave,
                        doc.motivoCancelacionSolicitud,
                        isnull(doc.uuid,''),
                        emp.id,
                        suc.id,
                        tcv.id,
                        tdv.clave,
                        isnull(doc.idSucursalCopia,0),
                        isnull(doc.idTipoComprobanteCopia,0),
                        isnull(doc.serieDocumentoCopia,''),
                        isnull(doc.folioDocumentoCopia,0),
                        isnull(tdvCopia.clave, 0),
                        doc.fechaCancelacionSolicitud,
                        isnull(doc.idMotivoCancelacionSAT,0),
                        isnull(doc.uuidSustitucion,''),
                        isnull(doc.liberoInventario,0),
                        isnull(doc.comentarioTableroFacturaCancelada,''),
                        isnull(doc.comentarioRechazoCancelacionFactura,'')
                        from tblDocumentosVentasEmitidos doc with(nolock) 
                        inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                        inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                        inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                        {2} 
                        
                        inner join tblEfectosCFD efecto with(nolock) on efecto.id = tcv.idEfecto
                        inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                        left join tblTiposComprobantesVentas tcvCopia with(nolock) on tcvCopia.id = doc.idTipoComprobanteCopia
                        left join tblTiposDocumentos tdvCopia with(nolock) on tdvCopia.id = tcvCopia.idComprobanteTipo
                        where {4} {0} {1}
                        order by emp.clave, suc.clave, tcv.clave, doc.totalComprobante", quewhere,whf, inofUser, inofUser1, quewhere2);

            DataTable comprobantesCancelar = servicioBaseDato.ObtenerDataTable(transaccion, query);

            foreach (DataRow row in comprobantesCancelar.Rows)
            {
                var objVentaCancelacion = new VentaCancelacion();
                objVentaCancelacion.Id = (long)row[0];
                objVentaCancelacion.EmpresaClave = row[1].ToString();
                objVentaCancelacion.SucursalClave = row[2].ToString();
                objVentaCancelacion.TipoComprobante = row[3].ToString();
                objVentaCancelacion.SerieFolio = row[4].ToString() + row[5].ToString();

                objVentaCancelacion.FechaEmision = (DateTime)row[6];
                objVentaCancelacion.TotalComprobante = (decimal)row[7];

                // Column 8 can be null here, for example on rejected requests. DBNull.ToString()
                // is empty, so this test skips the cast that would otherwise throw.
                if (!string.IsNullOrEmpty(row[8].ToString()))
                    objVentaCancelacion.FechaUsuarioSolicita = (DateTime)row[8];
                objVentaCancelacion.UsuarioSolicita = row[9].ToString();

                objVentaCancelacion.Efecto = row[10].ToString();
                // With a user request date present, the request reason from column 11 is used.
                // Otherwise the rejection comment from column 27 is used.
                if (!string.IsNullOrEmpty(row[8].ToString())) {
                    objVentaCancelacion.Motivo = row[11].ToString();
                }
                else
                {
                    objVentaCancelacion.Motivo = row[27].ToString();
                }
                objVentaCancelacion.UUID = row[12].ToString();
                objVentaCancelacion.EmpresaId = (int)row[13];
                objVentaCancelacion.SucursalId = (int)row[14];
                objVentaCancelacion.TipoComprobanteId = (int)row[15];
                objVentaCancelacion.Serie = row[4].ToString();
                objVentaCancelacion.Folio = (long)row[5];
                objVentaCancelacion.TipoDeTipoComprobante = (int)row[16];
                objVentaCancelacion.SucursalCopiaId = (int)row[17];
                objVentaCancelacion.TipoComprobanteCopiaId = (int)row[18];
                objVentaCancelacion.SerieCopia = row[19].ToString();
                objVentaCancelacion.FolioCopia = (long)row[20];
                objVentaCancelacion.TipoDeTipoComprobanteCopia = (int)row[21];


                // fechaCancelacionSolicitud is only cast when present. The pre-update does not run
                // when EsCALNORIA is true, and rejected rows may have no date.
                if(!string.IsNullOrEmpty(row[22].ToString()))
                    objVentaCancelacion.FechaCancelacion = (DateTime)row[22];

                objVentaCancelacion.MotivoSAT = ((int)row[23]).ToString("00");
                objVentaCancelacion.FolioSustitucion = row[24].ToString();
                objVentaCancelacion.LiberoInventario = (bool)row[25];
                objVentaCancelacion.ComentarioTableroFacturaCancelada = row[26].ToString();

                kitsComprobantesCancelar.Add(objVentaCancelacion);
            }
            // The export reads the raw DataTable, not the mapped objects. So the Motivo column
            // always holds column 11 and never the fallback chosen above.
            if (exportacionExcel == "true")
            {
                // Fourteen headings. Their order does not follow the select order; the cell
                // assignments below pick the matching row index for each heading.
                string[] columnHeadings = { 
                                              "Id"
                                              ,"EmpresaClave"
                                              ,"SucursalClave"
                                              ,"TipoComprobanteClave"
                                              , "Serie"
                                              ,"Folio"
                                              ,"FechaEmision"
                                              ,"Total Factura"
                                              ,"Usuario Solicita"
                                              ,"FechaCancelacion"
                                              , "Fecha Solicita"
                                              ,"Motivo"
                                              ,"MotivoSat"
                                              ,"UUID"
                                          };
                // Files go to an ArchivosExcelVentas folder under the application base directory,
                // which is created on first use.
                var pathReportePolizas = AppDomain.CurrentDomain.BaseDirectory + "ArchivosExcelVentas";
                if (!Directory.Exists(pathReportePolizas))
                {
                    Directory.CreateDirectory(pathReportePolizas);
                }
                // DateTime.Now.Ticks makes the name differ per call. The delete below clears a
                // file left under the same name.
                var nombreArchivo = "VentasCanceladas_" + DateTime.Now.Ticks + ".xls";
                pathReportePolizas = pathReportePolizas + "\\" + nombreArchivo;
                if (System.IO.File.Exists(pathReportePolizas))
                {
                    System.IO.File.Delete(pathReportePolizas);
                }
                var Doc = new XLSDocument();
                var worksheet = Doc.WorkBook.Worksheets.Add("ComprobantesCancelados");
                // Row 0 holds the styled headings: bold Arial 12, dark blue on light gray, thick
                // borders on all sides, centered.
                for (int columnCounter = 0; columnCounter < columnHeadings.Length; ++columnCounter)
                {
                    worksheet.Cell(0, columnCounter).Type = Constants.CellType.Text;
                    worksheet.Cell(0, columnCounter).FontColor = System.Drawing.Color.DarkBlue;
                    worksheet.Cell(0, columnCounter).Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
                    worksheet.Cell(0, columnCounter).FillPattern = Constants.PatternStyle.Solid;
                    worksheet.Cell(0, columnCounter).FillPatternForeColor = System.Drawing.Color.LightGray;
                    worksheet.Cell(0, columnCounter).RightBorderStyle = Constants.LineStyle.Thick;
                    worksheet.Cell(0, columnCounter).LeftBorderStyle = Constants.LineStyle.Thick;
                    worksheet.Cell(0, columnCounter).TopBorderStyle = Constants.LineStyle.Thick;
                    worksheet.Cell(0, columnCounter).BottomBorderStyle = Constants.LineStyle.Thick;
                    worksheet.Cell(0, columnCounter).AlignmentHorizontal = Constants.AlignmentHorizontal.Center;
                    worksheet.Cell(0, columnCounter).Value = columnHeadings[columnCounter];
                }

                // Applies one default width to every column of the sheet.
                worksheet.DefaultColumnWidth = 5000;

                // Data starts at row 1, under the headings, with one sheet row per result row.
                int rowCounter = 1;
                foreach (DataRow row in comprobantesCancelar.Rows)
                {
                    worksheet.Cell(rowCounter, 0).Value = row[0];
                    worksheet.Cell(rowCounter, 1).Value = row[1];
                    worksheet.Cell(rowCounter, 2).Value = row[2];
                    worksheet.Cell(rowCounter, 3).Value = row[3];
                    worksheet.Cell(rowCounter, 4).Value = row[4];
                    worksheet.Cell(rowCounter, 5).Value = row[5];
                    worksheet.Cell(rowCounter, 6).Value = row[6];
                    worksheet.Cell(rowCounter, 7).Value = row[7];
                    // Here the sheet order departs from the query. Column 8 gets the user name
                    // (index 9), column 9 gets fechaCancelacionSolicitud (index 22), and column 10
                    // gets the user request date (index 8).
                    worksheet.Cell(rowCounter, 8).Value = row[9];
                    worksheet.Cell(rowCounter, 9).Value = row[22];
                    worksheet.Cell(rowCounter, 10).Value = row[8];
                    worksheet.Cell(rowCounter, 11).Value = row[10];
                    worksheet.Cell(rowCounter, 12).Value = row[11];
                    worksheet.Cell(rowCounter, 13).Value = row[12];
                    rowCounter++;
                }
                // The file is saved before Dispose releases the document object.
                Doc.SaveAs(pathReportePolizas);

                Doc.Dispose();

                // Only the file name is returned; the client then refers to the file by that name
                // under ArchivosExcelVentas.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(nombreArchivo, ""));
            }
            else
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(kitsComprobantesCancelar, ""));
        }

        /// <summary>
        /// Looks up the bank-terminal data behind one payment of the invoice identified by company,
        /// branch, voucher type, serie and folio. It replies with an empty string when nothing
        /// matches.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerDatosTerminalPorFactura(int idempresa, int idsucursal, int idTipoDocto, string serie, long folio)
        {
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");

            DatosTerminal datosTerminal = null;
            // Single quotes in serie are doubled before being placed inside '...'. A null serie
            // formats as empty text, so the condition becomes doc.serie = ''. "top 1" keeps one
            // payment row of the matching document. The left join leaves the dd columns null when
            // that payment has no terminal data.
            string sqlFactura = string.Format( @"
                                    select 
                                    top 1 dd.idBanco, dd.idCuentaBancaria, isnull(dd.numeroLote,''), dd.idMetodo, dd.idTerminal, isnull(dd.importe,0), doc.fechaEmision, doc.id
                                    from tblDocumentosVentasEmitidosPagos pago with(nolock)
                                    left join tblDocumentosVentasEmitidosDatosTerminales dd with(nolock) on pago.idDatosTerminal = dd.id
                                    inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = pago.idDocumentoVentaEmitido
                                    where doc.idEmpresa = {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = {2} and doc.serie = '{3}' and doc.folio = {4}", idempresa, idsucursal, idTipoDocto, serie == null ? null : serie.Replace("'", "''"), folio);

            // This runs through sm.cadenaConexion rather than the current NHibernate transaction.
            DataTable dtFactura = servicioBaseDato.ObtenerDataTable(sm.cadenaConexion, sqlFactura);

            if (dtFactura != null) {
                if (dtFactura.Rows.Count > 0) { 
                    // Null ids map to null references instead of objects with Id 0. The lot number
                    // and amount fall back to '' and 0 in SQL. The emission date and document id
                    // come from the inner-joined document, so those casts always have a value.
                    datosTerminal = new DatosTerminal() {
                        Banco = dtFactura.Rows[0][0] == DBNull.Value ? null : new Banco(){Id = (int)dtFactura.Rows[0][0]},
                        CuentaBancaria = dtFactura.Rows[0][1] == DBNull.Value ? null : new CuentaBancaria(){Id = (int)dtFactura.Rows[0][1]},
                        NumeroLote = dtFactura.Rows[0][2].ToString(),
                        Metodo = dtFactura.Rows[0][3] == DBNull.Value ? null : new MetodoPagoIngreso(){Id = (int)dtFactura.Rows[0][3]},
                        Terminal =  dtFactura.Rows[0][4] == DBNull.Value ? null : new TerminalBancaria(){Id = (int)dtFactura.Rows[0][4]},
                        Importe = (decimal)dtFactura.Rows[0][5],
                        FechaEmision = (DateTime)dtFactura.Rows[0][6],
                        IdFacturaBuscada = ((long)dtFactura.Rows[0][7])
                    };  
                }
            }
            // A missing row gives an empty-string body instead of a JSON object.
            return new JsonDataResult(datosTerminal == null ? "" : JsonManager.ConvertObjectToJSON(datosTerminal, ""));
        }

        /// <summary>
        /// Cheque counterpart of ObtenerDatosTerminalPorFactura. It uses the same lookup keys and
        /// serie quoting, and replies with an empty string when nothing matches.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerDatosChequePorFactura(int idempresa, int idsucursal, int idTipoDocto, string serie, long folio)
        {
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");

            DatosCheque datosCheques = null;
            // isnull(dd.fecha, doc.fechaEmision) makes the cheque date fall back to the invoice
            // emission date. That keeps the DateTime cast below from meeting DBNull even when the
            // payment has no cheque data.
            string sqlFactura = string.Format( @"
                                    select 
                                    top 1 dd.idBanco, isnull(dd.numerocheque,''), isnull(dd.numeroAutorizacion,''), isnull(dd.numeroCuentaProteccion,''), isnull(dd.fecha, doc.fechaEmision), isnull(dd.importe,0), doc.fechaEmision
                                    from tblDocumentosVentasEmitidosPagos pago with(nolock)
                                    left join tblDocumentosVentasEmitidosDatosCheques dd with(nolock) on pago.idDatosCheque = dd.id
                                    inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = pago.idDocumentoVentaEmitido
                                    where doc.idEmpresa = {0} and doc.idSucursal = {1} and doc.idDocumentoVenta = {2} and doc.serie = '{3}' and doc.folio = {4}", idempresa, idsucursal, idTipoDocto, serie == null ? null : serie.Replace("'", "''"), folio);

            DataTable dtFactura = servicioBaseDato.ObtenerDataTable(sm.cadenaConexion, sqlFactura);

            if (dtFactura != null) {
                if (dtFactura.Rows.Count > 0) { 
                    datosCheques = new DatosCheque() {
                        Banco = dtFactura.Rows[0][0] == DBNull.Value ? null : new Banco(){Id = (int)dtFactura.Rows[0][0]},
                        NumeroCheque = dtFactura.Rows[0][1].ToString(),
                        NumeroAutorizacion = dtFactura.Rows[0][2].ToString(),
                        NumeroCuentaProteccion = dtFactura.Rows[0][3].ToString(),
                        Fecha = (DateTime)dtFactura.Rows[0][4],
                        Importe = (decimal)dtFactura.Rows[0][5],
                        FechaEmision = (DateTime)dtFactura.Rows[0][6]
                    };  
                }
            }

            return new JsonDataResult(datosCheques == null ? "" : JsonManager.ConvertObjectToJSON(datosCheques, ""));
        }

        /// <summary>
        /// Builds the parameters for a credit-relation report and stores them with the deserialized
        /// rows in session under "ImpresionParametros" and "ImpresionListObject". It answers with a
        /// fixed success literal.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerRelacionesFacturasCredito(string titulo, int idCajero, int tipo, string jsonComprobantes)
        {
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");
            IList<CorteCajaDetalleCredito> listObj = new List<CorteCajaDetalleCredito>();
            IList<CorteCajaDetalleNotaCredito> listObj1 = new List<CorteCajaDetalleNotaCredito>();

            string userName = "";

            // The client sends "&" and "+" as the placeholders _amp_ and _mas_, and they are
            // restored here before the JSON is parsed.
            jsonComprobantes = jsonComprobantes.Replace("_amp_", "&").Replace("_mas_", "+");

            // Reads the cashier's short name. The query runs on sm.cadenaConexion, outside the
            // current transaction.
            userName = servicioBaseDato.ExecuteScalar(sm.cadenaConexion, "select nombrecorto from tblusuarios with(nolock) where id = " + idCajero).ToString();

            ParametrosReporteDTO parametrosReporteDto = new ParametrosReporteDTO();
            // The short name is upper-cased onto the title: titulo "Relacion" with short name
            // "abc" gives "Relacion ABC".
            parametrosReporteDto.Titulo = titulo + " " + userName.ToUpper();
            parametrosReporteDto.TipoReporte = "true";
            parametrosReporteDto.Entidad = "RelacionFacturasCredito";
            parametrosReporteDto.Hql = "";
            parametrosReporteDto.IsTotalesDetalles = "";
            parametrosReporteDto.NombrePantalla = "";
            parametrosReporteDto.NumeroCeros = "";
            Session.Add("ImpresionParametros", parametrosReporteDto);
            // tipo 1 parses the JSON as credit detail rows. Any other value parses it as
            // credit-note rows. Either way the list lands under the same session key.
            if (tipo == 1) { 
                listObj = (IList<CorteCajaDetalleCredito>) JsonManager.ConvertJsonToObject(typeof (IList<CorteCajaDetalleCredito>), jsonComprobantes);
                Session.Add("ImpresionListObject", listObj);
            }
            else {
                listObj1 = (IList<CorteCajaDetalleNotaCredito>)JsonManager.ConvertJsonToObject(typeof(IList<CorteCajaDetalleNotaCredito>), jsonComprobantes);
                Session.Add("ImpresionListObject", listObj1);
            }
            return new JsonDataResult("{success: true}");
        }
        /// <summary>
        /// Metodo para actualizar la formula que marca como saldadoa parcial una factura
        /// </summary>
       [SessionPerRequestFilter]
        public ActionResult SaldarFacturaParcial(int idEmpresa, int idSucursal, int idDocumentoVenta, string serie, long folio)
        {
            // Services are resolved per call here too; this action runs under
            // SessionPerRequestFilter instead of TransaccionSinBloqueos.
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioBaseDato = (IServiciosBaseDatos)spring.GetObject("ServiciosBaseDatos");
            // Setting importePagosParcialesAplicados equal to totalComprobante marks the invoice
            // as fully covered by partial payments. An empty or null serie matches "serie is
            // null". Otherwise the quotes are doubled and the value is compared as text; for
            // example, serie "B" becomes "serie = 'B'".
            string query = string.Format("update tblDocumentosVentasEmitidos set importePagosParcialesAplicados = totalComprobante where idEmpresa = {0} and idSucursal = {1} and idDocumentoVenta = {2} and serie {3} and folio = {4}", idEmpresa, idSucursal, idDocumentoVenta, string.IsNullOrEmpty(serie) ? " is null " : " = '" + serie.Replace("'", "''") + "'", folio);
            // The update runs on sm.cadenaConexion with a null transaction argument, and nothing
            // is read back; the reply is always an empty string.
            servicioBaseDato.ExecuteNonQuery(sm.cadenaConexion, query, null);
            return new JsonDataResult("");
        }

        /// <summary>
        /// Returns the customer's advances in one company that still have balance once recorded
        /// advance returns are matched against them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerAnticiposPorAplicar(int idCliente, int idEmpresa)
        {
            var spring = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioVentas = (IServiciosVenta)spring.GetObject("ServiciosVenta");
            IList<AnticiposConSaldo> listAnticiposConSaldo = servicioVentas.ObtenerAnticiposPorAplicar(idCliente, idEmpresa);

            // Each return zeroes the first advance whose available amount equals the return amount
            // exactly, and the break keeps it to one advance. For example, advances of 500 and 300
            // with one return of 300 leave only the 500. Returns that equal no available amount
            // change nothing.
            IList<VentaRegresoAnticipo> listRegresoAnticipos = servicioVentas.ObtenerRegresoAnticipos(idCliente, idEmpresa, "", "");
            foreach (VentaRegresoAnticipo itemregreso in listRegresoAnticipos) { 
                foreach (AnticiposConSaldo itemanticipos in listAnticiposConSaldo) {
                    if (itemanticipos.DisponibleAnticipo == itemregreso.Importe) {
                        itemanticipos.DisponibleAnticipo = 0;
                        break;
                    }
                }   
            }
            // Keeps only advances with a positive balance, so zeroed and negative balances are
            // both dropped before serializing.
            listAnticiposConSaldo = listAnticiposConSaldo.Where(P => P.DisponibleAnticipo > 0).Cast<AnticiposConSaldo>().ToList();

            ActionResult result = new JsonDataResult(JsonManager.ConvertObjectToJSON(listAnticiposConSaldo, ""));
            return result;
        }
    }
}
