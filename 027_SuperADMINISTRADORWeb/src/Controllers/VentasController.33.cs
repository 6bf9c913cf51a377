/*
 * Builds sales reports and answers small status queries for the sales screens. Each action
 * resolves a database service from the Spring context and mostly runs raw SQL text against
 * sm.cadenaConexion. The report actions map the result rows by column position into report
 * objects. They then place those objects, together with a ParametrosReporteDTO, in Session under
 * "ImpresionParametros" and "ImpresionListObject", and the JSON reply carries only a success flag.
 * The remaining actions read or update single fields of tblDocumentosVentasEmitidos and related
 * tables by id.
 */
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context.Support;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web;
using System.Web.Mvc;
using System.Linq.Expressions;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ServiceModel.Security;
using System.Net.Mail;
using VelleLio.Infraestructure.Core;
using System.ServiceProcess;
using Ionic.Zip;
using VelleLio.Base;
using ClosedXML.Excel;
using SuperADMINISTRADOR.Validation;
using ExcelDataReader;
using System.Data.OleDb;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Doubles every apostrophe so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Brien becomes O''Brien. A null input returns null, which C# concatenation then turns
        /// into an empty literal ''.
        /// </summary>
        private static string EscaparSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Marks the delivery load of the given remission as finished by setting entregaFinalizada
        /// on every tblCargaEntrega row with that remisionId. It always replies with a success
        /// flag, whether or not any row matched.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult FinalizarEntragaMovil(long idRemision)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            servicios.ExecuteNonQuery(sm.cadenaConexion, "update tblCargaEntrega  set entregaFinalizada = 1 where remisionId = " + idRemision, null);

            return new JsonDataResult("{success:'true'}");
        }

        /// <summary>
        /// Builds the surtido/traspaso verification report for remissions (idTipo 1) or invoices
        /// (idTipo 2). For each document found, it runs a second query for its related documents
        /// and appends their serie/folio and dates. The rows and report parameters are then stored
        /// in Session.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GuardarParametrosVerificadorComprobantesSurtidosTraspaso(String where, String titulo, String fechaInicio, String fechaFin, int idTipo)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            String orderBy = " order by e.clave,s.clave,v.serie,v.folio ";
            // A non-empty caller filter is continued with AND, so it must already begin with its
            // own WHERE keyword. An empty filter gets the WHERE added here. The emission-date
            // range is then appended as quoted literals.
            if (String.IsNullOrEmpty(where)) { where += " where "; }
            else { where += " and "; }
            where += " v.fechaEmision between '" + EscaparSql(fechaInicio) + "' and '" + EscaparSql(fechaFin) + "'";
            var query = "";
            // Any idTipo other than 1 or 2 leaves query empty, so the SQL sent is only the filter
            // and the ORDER BY text.
            switch (idTipo)
            {
                case 1://remision
                    where += " and ttc.clave = 24 ";
                    // Remission shape: the left joins bring the copy branch (so) and the transfer
                    // branch (st), and either may be NULL. The column order is the contract for
                    // the positional reads in the loop below.
                    query = string.Format(@"select e.clave,e.nombre,
                                            s.clave,s.nombre,
                                            v.serie,v.folio,
                                            so.clave,so.nombre,
                                            serieDocumentoCopia,folioDocumentoCopia,
                                            st.clave,st.nombre,
                                            v.totalComprobante,totalCantidadKilos,v.id,v.fechaEmision,v.fechaCancelacion
                                     from tblDocumentosVentasEmitidos as v with(nolock) 
                                     inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa 
                                     inner join tblSucursales as s with(nolock) on s.id = v.idSucursal 
                                     inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = v.idDocumentoVenta
                                     inner join tblTiposDocumentos ttc with(nolock) on ttc.id = tc.idComprobanteTipo
                                     left join tblSucursales as so with(nolock) on so.id = v.idSucursalCopia 
                                     left join tblSucursales as st with(nolock) on st.id = v.idSucursalTraspaso 
                                     
                                      ");
                    break;
                case 2://factura
                    where += " and ttc.clave = 23 ";
                    // Invoice shape: the literals 0 and '' stand where the transfer branch columns
                    // sit in the remission query. They keep columns 10 and 11 in place, so the
                    // same positional mapping serves both cases.
                    query = string.Format(@"select e.clave,e.nombre,
                                            s.clave,s.nombre,
                                            v.serie,v.folio,
                                            so.clave,so.nombre,
                                            serieDocumentoCopia,folioDocumentoCopia,
                                            0,'',
                                            v.totalComprobante,totalCantidadKilos,v.id,v.fechaEmision,v.fechaCancelacion
                                     from tblDocumentosVentasEmitidos as v with(nolock) 
                                     inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa 
                                     inner join tblSucursales as s with(nolock) on s.id = v.idSucursal 
                                     inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = v.idDocumentoVenta
                                     inner join tblTiposDocumentos ttc with(nolock) on ttc.id = tc.idComprobanteTipo
                                     left join tblSucursales as so with(nolock) on so.id = v.idSucursalCopia 
                                     
                                     
                                      ");
                    break;
            }


            // The text is assembled as select+joins, then the filter, then the ORDER BY, in that
            // order.
            var tabla = servicios.ObtenerDataTable(sm.cadenaConexion, query + where + orderBy);

            var resultado = new List<VerificadorComprobanteSurtidoTraspaso>();

            if (tabla.Rows.Count > 0)
            {
                foreach (DataRow row in tabla.Rows)
                {
                    var item = new VerificadorComprobanteSurtidoTraspaso();
                    // Indexes follow the SELECT list. Columns 0–5, 9 and 14 are cast with no
                    // DBNull check, so a NULL there throws InvalidCastException.
                    item.EmpresaClave = (int)row[0];
                    item.EmpresaNombre = row[1].ToString();
                    item.SucursalClave = (int)row[2];
                    item.SucursalNombre = row[3].ToString();
                    item.Serie = row[4].ToString();
                    item.Folio = (long)row[5];
                    // Serie and folio are joined with no separator, e.g. serie "A" and folio 125
                    // give "A125".
                    item.SerieFolio = item.Serie + item.Folio;

                    // Columns 6, 7, 10 and 11 come from left joins, so NULL falls back to 0 or an
                    // empty string.
                    item.SucursalClaveOrigen = row[6] == DBNull.Value ? 0 : (int)row[6];
                    item.SucursalNombreOrigen = row[7] == DBNull.Value ? "" : row[7].ToString();
                    item.SerieOrigen = row[8].ToString();
                    // folioDocumentoCopia is read with no null check, so each matched document
                    // must carry a copy folio.
                    item.FolioOrigen = (long)row[9];
                    item.SerieFolioOrigen = item.SerieOrigen + item.FolioOrigen;

                    item.SucursalDestinoClave = row[10] == DBNull.Value ? 0 : (int)row[10];
                    item.SucursalDestinoNombre = row[11] == DBNull.Value ? "" : row[11].ToString();

                    item.Importe = row[12] == DBNull.Value ? 0 : (decimal)row[12];
                    item.TotalKilos = row[13] == DBNull.Value ? 0 : (decimal)row[13];
                    item.Id = (long)row[14];
                    if (row[15] != DBNull.Value)
                    {
                        item.Fecha = (DateTime)row[15];
                    }
                    // A cancellation date marks the document as cancelled by suffixing "C", e.g.
                    // "A125" becomes "A125C".
                    if (row[16] != DBNull.Value)
                    {
                        item.FechaCancelacion = (DateTime)row[16];
                        item.SerieFolio += "C";
                    }

                    if (idTipo == 1)//remision
                    {

                        // For a remission, finds the invoices (type clave 23) whose copy
                        // serie/folio equal this remission's own serie/folio.
                        var queryRelacion = string.Format(@" select e.clave, s.clave, v.serie,v.folio, v.fechaEmision
                                     from tblDocumentosVentasEmitidos as v with(nolock) 
                                     inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa 
                                     inner join tblSucursales as s with(nolock) on s.id = v.idSucursal 
                                     inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = v.idDocumentoVenta
                                     inner join tblTiposDocumentos ttc with(nolock) on ttc.id = tc.idComprobanteTipo
                                     where ttc.clave = 23 and serieDocumentoCopia = '" + EscaparSql(item.Serie) + "' and folioDocumentoCopia = " + item.Folio);
                        var tabla2 = servicios.ObtenerDataTable(sm.cadenaConexion, queryRelacion);
                        if (tabla2.Rows.Count > 0)
                        {
                            var count = 0;
                            foreach (DataRow row2 in tabla2.Rows)
                            {
                                count++;
                                // Each related document adds serie+folio and its emission date as
                                // dd/MM/yyyy. The count check puts " \n " between entries but not
                                // after the last, e.g. two invoices give "F10 \n F11".
                                item.SerieFolioRelacionados += row2[2].ToString() + row2[3].ToString();
                                item.FechaRelacionados += ((DateTime)row2[4]).ToString("dd/MM/yyyy");
                                if (count != tabla2.Rows.Count)
                                {
                                    item.SerieFolioRelacionados += " \n ";
                                    item.FechaRelacionados += " \n ";
                                }
                            }
                        }
                    }
                    else//factura
                    {
                        // For an invoice, finds documents of type clave 24 or 26 whose own
                        // serie/folio equal this invoice's copy serie/folio. It then lists their
                        // copy serie/folio.
                        var queryRelacion = string.Format(@" select e.clave, s.clave, v.serieDocumentoCopia,v.folioDocumentoCopia, v.fechaEmision
                                     from tblDocumentosVentasEmitidos as v with(nolock) 
                                     inner join tblEmpresas as e with(nolock) on e.id = v.idEmpresa 
                                     inner join tblSucursales as s with(nolock) on s.id = v.idSucursal 
                                     inner join tblTiposComprobantesVentas tc with(nolock) on tc.id = v.idDocumentoVenta
                                     inner join tblTiposDocumentos ttc with(nolock) on ttc.id = tc.idComprobanteTipo
                                     where ttc.clave in(24,26) and serie = '" + EscaparSql(item.SerieOrigen) + "' and folio = " + item.FolioOrigen);
                        var tabla2 = servicios.ObtenerDataTable(sm.cadenaConexion, queryRelacion);
                        if (tabla2.Rows.Count > 0)
                        {
                            var count = 0;
                            foreach (DataRow row2 in tabla2.Rows)
                            {
                                count++;
                                item.SerieFolioRelacionados += row2[2].ToString() + row2[3].ToString();
                                // Writes this invoice's own emission date once per related row,
                                // not the related document's date. Fecha must have been set above,
                                // or Value throws.
                                item.FechaRelacionados += item.Fecha.Value.ToString("dd/MM/yyyy");
                                if (count != tabla2.Rows.Count)
                                {
                                    item.SerieFolioRelacionados += " \n ";
                                    item.FechaRelacionados += " \n ";
                                }
                            }
                        }
                    }

                    resultado.Add(item);
                }

            }
            // Session.Add overwrites an existing key, so each report call replaces the previous
            // parameters and rows. Entidad names the report layout those rows are meant for.
            ParametrosReporteDTO pr = new ParametrosReporteDTO();

            pr.Titulo = titulo;
            pr.TipoReporte = "true";
            pr.Entidad = "VerificadorComprobanteSurtidoTraspaso";
            pr.Hql = "";
            pr.IsTotalesDetalles = "";
            pr.NombrePantalla = "";
            pr.NumeroCeros = "";
            Session.Add("ImpresionParametros", pr);
            Session.Add("ImpresionListObject", resultado);
            return new JsonDataResult("{success:'true'}"); ;
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerEstatusVenta(long idComprobante)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The cast needs a row with a non-null estado. A missing id returns null from
            // ExecuteScalar and the unboxing throws.
            var estado = (bool)servicios.ExecuteScalar(sm.cadenaConexion, "select estado from tblDocumentosVentasEmitidos with(nolock) where id  = " + idComprobante);
            // bool.ToString gives "True" or "False", lowered here to "true" or "false" inside the
            // success field.
            return new JsonDataResult("{success:'" + estado.ToString().ToLower() + "'}");
        }

        #region ReporteDiario
        /// <summary>
        /// Lists documents of type clave 21 or 22 with a non-negative total in a date range. The
        /// result is ordered by company, branch, voucher type and folio, and stored in Session for
        /// printing.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirDiarioRemisionesPreimpresas(String where, String fechaInicio,
            String fechaFin, String titulo, String serie, String folio, bool esDetalle)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            IList<VentaSinInternet> VentasSinInternet = new List<VentaSinInternet>();
            // The query below already has a WHERE, so the caller's filter is joined with AND. It
            // may refer to the aliases doc, tcv, tdv, cli, emp, suc and usu.
            if (!string.IsNullOrEmpty(where)) where = " and " + where;
            if (!string.IsNullOrEmpty(serie)) where += " and doc.serieDocumentoCopia = '" + EscaparSql(serie) + "' ";
            // The folio filter is compared as a quoted string against folioDocumentoCopia.
            if (!string.IsNullOrEmpty(folio)) where += " and doc.folioDocumentoCopia = '" + EscaparSql(folio) + "' ";
            // CONVERT style 112 turns fechaEmision into yyyyMMdd text, so fechaInicio and fechaFin
            // must use that same format for the BETWEEN text comparison to work. A NULL total
            // counts as 0 and is kept. In the column for index 18, a NULL copy serie makes the
            // whole value NULL, and it reads back as an empty string.
            var query = string.Format(@"
                                  select
                                  emp.clave,
                                  emp.nombre,
                                  suc.clave,
                                  suc.nombre,
                                  usu.clave,
                                  usu.nombre,--5
                                  tcv.clave,
                                  tcv.nombre,
                                  cli.clave,
                                  cli.nombre,--9
                                  doc.fechaEmision,
                                  isnull(doc.serie,''),--11
                                  doc.folio,--12
                                  doc.totalSubtotalParaIVASinFormula,
                                  doc.totalIvaTrasladadoSinFormula, 
                                  doc.totalComprobante,
                                  isnull(doc.foliopreimpreso,''),
                                  doc.fechaCancelacion,
                                  doc.serieDocumentoCopia + cast(isnull(doc.folioDocumentoCopia,0) as varchar),
                                  isnull(doc.idVentaCopiada,0),
                                  doc.id
                                  from tblDocumentosVentasEmitidos doc with(nolock)
                                  inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                  inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                  inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                  inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                                  inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                                  inner join tblUsuarios usu with(nolock) on usu.id = doc.idtrabajador
                                  where tdv.clave in(21,22) and isnull(doc.totalComprobante,0) >=0 and (CONVERT(varchar, doc.fechaEmision, 112) between '{0}' and '{1}') {2}
                                  order by emp.clave, suc.clave,tcv.clave, doc.folio ", EscaparSql(fechaInicio), EscaparSql(fechaFin), where);

            var tabla = servicios.ObtenerDataTable(sm.cadenaConexion, query);
            foreach (DataRow row in tabla.Rows)
            {
                // FolioPreimpreso treats "0" as no preprinted folio. EstaCancelada is set when
                // fechaCancelacion is present. idFactura receives idVentaCopiada (0 when NULL),
                // and idRemision receives the document's own id.
                VentasSinInternet.Add(new VentaSinInternet()
                {
                    ClaveEmpresa = (int)row[0],
                    NombreEmpresa = row[1].ToString(),
                    ClaveSucursal = (int)row[2],
                    NombreSucursal = row[3].ToString(),
                    ClaveUsuario = (int)row[4],
                    NombreUsuario = row[5].ToString(),
                    ClaveComprobante = (int)row[6],
                    NombreComprobante = row[7].ToString(),
                    ClaveCliente = (int)row[8],
                    NombreCliente = row[9].ToString(),
                    Emision = (DateTime)row[10],
                    SerieFolio = row[11].ToString() + row[12].ToString(),
                    Subtotal = (decimal)row[13],
                    Iva = (decimal)row[14],
                    Total = (decimal)row[15],
                    FolioPreimpreso = row[16].ToString() == "0" ? "" : row[16].ToString(),
                    EstaCancelada = row[17] != DBNull.Value,
                    DocumentoOrigen = row[18].ToString(),
                    idFactura = (long)row[19],
                    idRemision = (long)row[20]
                });

            }

            var empresas = VentasSinInternet.GroupBy(P => P.ClaveEmpresa);
            var sucursales = VentasSinInternet.GroupBy(P => P.ClaveSucursal);
            var comprobantes = VentasSinInternet.GroupBy(P => P.ClaveComprobante);

            ParametrosReporteDTO pr = new ParametrosReporteDTO();

            pr.Titulo = titulo;
            pr.TipoReporte = "true";
            pr.Entidad = "DiarioRemisionesPreimpresas";
            pr.Hql = "";
            pr.IsTotalesDetalles = "";
            pr.NombrePantalla = "";
            pr.NumeroCeros = "";
            Session.Add("ImpresionParametros", pr);
            Session.Add("ImpresionListObject", VentasSinInternet);

            ActionResult result = new JsonDataResult("{success:true}");

            return result;
        }

        /// <summary>
        /// Compares monthly ticket count, sales total and average ticket for two years. It runs the
        /// same SQL batch once for anio and once for anio2, merges them into twelve month entries,
        /// and keeps only the months listed in meses.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirComprobantesPromedio(string nombreReporte, int anio, int anio2, string filtro, string rangoFecha, string meses)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            // meses is a comma-separated list of month numbers, e.g. "3,4" gives {"3","4"}. These
            // strings are matched later against each month's number as text.
            var mses = meses.Split(',');

            var lista = new List<rptTicketPromedio>();

            // A filter made of exactly three spaces is treated as no filter.
            if (filtro == "   ")
            {
                filtro = "";
            }

            if (!string.IsNullOrEmpty(filtro))
            {
                // The filter is appended with AND inside every subquery. It may use the aliases
                // doc, tcv, emp, suc and cv.
                filtro = " and " + filtro;
            }

            // Fills a table variable with months 1–12, then loops @pos from 1 to 12. Each pass
            // sets the non-cancelled, non-global document count, the sum and the sum divided by
            // count (rounded to 2) for year {0} and month @pos. Example: 4 documents totalling
            // 1000.00 give an average of 250.00. The anio column stays NULL. A month without
            // documents gets count 0 and NULL sums.
            var query = @"
                                DECLARE @meses TABLE( id INT IDENTITY, mes int, anio int NULL, totalDocumentos int , totalImporte decimal(18,2) NULL, totalPromedio decimal(18,2) NULL )
                                DECLARE @pos as int;
                                                                          set @pos = 1;
                                                                          INSERT INTO @meses (mes) VALUES (1)
                                                                          INSERT INTO @meses (mes) VALUES (2)
                                                                          INSERT INTO @meses (mes) VALUES (3)
                                                                          INSERT INTO @meses (mes) VALUES (4)
                                                                          INSERT INTO @meses (mes) VALUES (5)
                                                                          INSERT INTO @meses (mes) VALUES (6)
                                                                          INSERT INTO @meses (mes) VALUES (7)
                                                                          INSERT INTO @meses (mes) VALUES (8)
                                                                          INSERT INTO @meses (mes) VALUES (9) 
                                                                          INSERT INTO @meses (mes) VALUES (10)
                                                                          INSERT INTO @meses (mes) VALUES (11)
                                                                          INSERT INTO @meses (mes) VALUES (12)
                                                                          WHILE @pos <= 12 BEGIN
                                                                          update @meses 
												                                  set totalDocumentos = (
															                                  select 
																	                                count(doc.id)
																	                                from tblDocumentosVentasEmitidos doc with(nolock)
																	                                inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
																	                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
																	                                inner join tblSucursales suc with(nolock) on suc.id = doc.idsucursal
                                                                    inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
																	                                where isnull(doc.esVentaGlobal,0) = 0 and doc.fechaCancelacion is null and doc.anio = {0} and doc.mes = @pos {1}),
														                                totalImporte = (select 
															                                sum(doc.totalcomprobante)
															                                from tblDocumentosVentasEmitidos doc with(nolock)
															                                inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
															                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
															                                inner join tblSucursales suc with(nolock) on suc.id = doc.idsucursal
                                                              inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
															                                where isnull(doc.esVentaGlobal,0) = 0 and doc.fechaCancelacion is null and doc.anio  = {0}  and doc.mes = @pos {1}),
														                                totalPromedio = (select 
															                                ROUND(sum(doc.totalcomprobante)/count(doc.id),2)
															                                from tblDocumentosVentasEmitidos doc with(nolock)
															                                inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
															                                inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
															                                inner join tblSucursales suc with(nolock) on suc.id = doc.idsucursal
                                                              inner join tblCuentasVentas cv with(nolock) on cv.id = doc.idCuentaVenta
															                                where isnull(doc.esVentaGlobal,0) = 0 and doc.fechaCancelacion is null and doc.anio = {0} and doc.mes = @pos {1})
                                                                          where mes = @pos
                                                                          set @pos = @pos+1;
                                                                          END
                                                                        select* from @meses";



            // The first run creates one list entry per returned month row. Column 1 is mes, and
            // columns 3–5 hold count, total and average, with NULL read as 0.
            var queryX = string.Format(query, anio, filtro);
            var tabla = servicios.ObtenerDataTable(sm.cadenaConexion, queryX);
            foreach (DataRow row in tabla.Rows)
            {
                lista.Add(new rptTicketPromedio()
                {
                    Mes = (int)row[1],
                    NombreMes = Tools.ObtenerMesNombre((int)row[1], true),
                    TotalTickets = row[3] == DBNull.Value ? 0 : (int)row[3],
                    VentaMensual = row[4] == DBNull.Value ? 0 : (decimal)row[4],
                    ValorTicketPrimedio = row[5] == DBNull.Value ? 0 : (decimal)row[5]
                });
            }


            // The second year is matched by position, so the i-th row goes into the i-th entry
            // created above. Both runs must return the same months in the same order, and no more
            // rows than the first.
            queryX = string.Format(query, anio2, filtro);
            tabla = servicios.ObtenerDataTable(sm.cadenaConexion, queryX);
            int i = 0;
            foreach (DataRow row in tabla.Rows)
            {
                lista[i].TotalTickets2 = row[3] == DBNull.Value ? 0 : (int)row[3];
                lista[i].VentaMensual2 = row[4] == DBNull.Value ? 0 : (decimal)row[4];
                lista[i].ValorTicketPrimedio2 = row[5] == DBNull.Value ? 0 : (decimal)row[5];
                i++;
            }


            if (!string.IsNullOrEmpty(meses))
            {
                // Filtering happens after both years are merged, so the kept entries carry both
                // years' figures.
                lista = lista.Where(x => mses.Contains(x.Mes.ToString())).Cast<rptTicketPromedio>().ToList();
            }

            ParametrosReporteDTO pr = new ParametrosReporteDTO();

            pr.Titulo = nombreReporte + " " + rangoFecha;
            pr.TipoReporte = "true";
            pr.Entidad = "TicketsPromedio";
            pr.Hql = "";
            // Both years travel to the report as one string joined by "|".
            pr.ExtraParams = anio.ToString() + "|" + anio2.ToString();
            pr.IsTotalesDetalles = "";
            pr.NombrePantalla = "";
            pr.NumeroCeros = "";
            pr.Seleccion = "";
            pr.OcultarEncabezados = false;
            base.Session.Add("ImpresionListObject", lista);

            base.Session.Add("ImpresionParametros", pr);
            return new JsonDataResult("{success:true}");
        }

        #endregion
    
        /// <summary>
        /// Runs inside the request's NHibernate session rather than the no-lock transaction
        /// attribute the read actions use. The production state update is passed the current
        /// transaction of the active database, so it joins that request's unit of work.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult CambiarEstadoProduccionComprobante(long idVenta, int estado)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            servicios.ActualizarEstadoProduccionComprobante(idVenta, estado, transaccion);
            return new JsonDataResult("{success:true}");
        }

        [TransaccionSinBloqueos]
        public ActionResult ConsultarImpresoComprobante(long id)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // A NULL impreso counts as false. The reply body is the bare text "True" or "False",
            // not wrapped in a success field and not lower-cased.
            return new JsonDataResult(((bool)servicios.ExecuteScalar(sm.cadenaConexion, "select isnull(impreso,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + id)).ToString());
        }

        [TransaccionSinBloqueos]
        public ActionResult ObtenerIdCorteCaja(int idEmpresa, int idSucursal, int idCajero, string fecha)
        {
            var context = ContextRegistry.GetContext();
            var servicios = (IServiciosCorteCajaGeneral)context.GetObject("ServiciosCorteCajaGeneral");
            // DateTime.Parse reads fecha with the server's current culture and throws
            // FormatException on unparseable text. The cash-cut id found is returned as plain
            // text.
            return new JsonDataResult(servicios.BuscarIdCorteCajaPorParametros(idEmpresa, idSucursal, idCajero, DateTime.Parse(fecha)).ToString());
        }
    }
}
