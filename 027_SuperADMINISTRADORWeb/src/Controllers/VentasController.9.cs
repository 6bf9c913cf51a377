/*
 * Builds an audit of documents whose type key is 50 (credit notes, per the report name) issued in
 * a date range, and checks each one against the invoice it references. A single T-SQL batch loads
 * the note headers into a table variable, resolves the referenced invoice, and packs the detail
 * lines of both documents into comma-delimited strings. A C# loop maps each row to an
 * AuditoriaNotaCredito and runs price, quantity, missing-product, missing-invoice and RFC checks,
 * setting TipoError, Problema and Inconsistente. The filtered list and report parameters are
 * stored in the session, the same list is written to a CSV under RespaldoBD, and the file's
 * relative URL is returned as JSON.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Web.Mvc;
using System.Web.Mvc.Ajax;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Xml.XPath;
using Ionic.Zip;
using System.Xml.Serialization;

using Spring;
using Spring.Context;
using Spring.Context.Support;
using NHibernate;
using log4net;

using VelleLio.Base.View;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;

using VelleLio.CFD;
using VelleLio.CFDI.Core;
using System.Xml.Schema;
using System.Net.Mail;
using System.Net.Mime;

using System.Web.Configuration;
using System.Net.Security;

using HtmlAgilityPack;


namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// fechaInicio and fechaFin are compared as text against the emission date converted with
        /// style 112, so they must be eight-digit year-month-day strings for BETWEEN to order them
        /// correctly. hql is appended to the WHERE clause after " and ". estado picks current (1),
        /// canceled (2) or all notes. tipo keeps only one error type (1 to 5), and
        /// soloInconsistencias drops rows that no check flagged.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirAuditoriaNotasCredito(string hql, string nombreReporte, string fechaInicio, string fechaFin, string rangoFechas
            , bool soloInconsistencias, int contenido, int estado , int tipo)
        {
            // The database service is looked up by name in the Spring application context. It is
            // used only once, to run the SQL batch below.
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos iServiciosBDManager = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // Collects every audited row that passes the soloInconsistencias filter. The tipo
            // filter later replaces it with a new list.
            IList<AuditoriaNotaCredito> lista = new List<AuditoriaNotaCredito>();

            String hqlInterno = "";
            // The caller encodes & and + as the tokens "_amp_" and "_mas_". They are turned back
            // into real characters here, before the text becomes part of the SQL string.
            hql = hql.Replace("_amp_", "&").Replace("_mas_", "+");
            // A missing or canceled state is decided by doc.fechaCancelacion. Any estado other
            // than 1 or 2 leaves hqlInterno empty, so both states are returned.
            if( estado == 1)
            {
                hqlInterno = " and (doc.fechaCancelacion is null)";
            }
            else if( estado == 2)
            {
                hqlInterno = " and (doc.fechaCancelacion is not null)";
            }
            
            string strQuerySelect = String.Format(@"
                           DECLARE @TABLA as TABLE(
                                    id int identity,
                                    idVenta bigint,
                                    claveEmpresa int,
                                    nombreEmpresa varchar(500),
                                    claveSucursal int,
                                    nombreSucursal varchar(500),
                                    emision smalldatetime,
                                    cancelacion smalldatetime null,
                                    serie varchar(10),
                                    folio bigint,
                                    claveCliente int,
                                    nombreCliente varchar(250),
                                    subtotal decimal(18,6),
                                    iva decimal(18,6),
                                    total decimal(18,6),
                                    idEmpresa int,
                                    idSucursalCopia int,
                                    idComprobanteCopia int, 
                                    serieCopia varchar(100),
                                    folioCopia bigint,
                                    idsDetalles varchar(max),
                                    idsDetallesCopia varchar(max),
                                    esFacturaGlobal bit,
                                    rfcNota varchar(200),
									                  rfcFactura varchar(200),
                                    idSucursal int,
                                    emisionFactura smalldatetime null,
                                    motivoCancelacion varchar(5000),
                                    nombreCajero varchar(200),
                                    esAnticipo bit,
									                  preciosNotaCredito varchar(max),
									                  preciosFactura varchar(max),
                                    cantidadesNotaCredito varchar(max),
									                  cantidadesFactura varchar(max),
									                  serieFolioOrigina varchar(200)
                                    );

                                    INSERT INTO @TABLA
                                    select 
                                    doc.id,
                                    emp.clave, 
                                    emp.nombre, 
                                    suc.clave,
                                    suc.nombre,
                                    doc.fechaemision,
                                    doc.fechacancelacion,
                                    doc.serie,
                                    doc.folio,
                                    cli.clave,
                                    cli.nombre,
                                    isnull(doc.totalSubtotalSinFormula,0),
                                    isnull(doc.totalIvaTrasladadoSinFormula,0),
                                    isnull(doc.totalComprobante,0),
                                    emp.id,
                                    isnull(doc.idsucursalcopia,0),
                                    isnull(doc.idTipoComprobanteCopia, isnull(doc.idTipoComprobanteAfecta,0)),
                                    isnull(doc.serieDocumentoCopia, isnull(doc.afectaSerie,'')),
                                    doc.folioDocumentoCopia,
                                    '',
                                    '',0,isnull(cli.rfc,''),'',doc.idsucursal,null,isnull(doc.textoComentario,''),isnull(cajero.nombre,''), isnull(doc.EsAnticipo,0),0,0,'','',
                                    isnull(serieDocumentoCopia,'') + cast(isnull(folioDocumentoCopia,0) as varchar)
                                    from tblDocumentosVentasEmitidos doc with(nolock)
                                    inner join tblempresas emp with(nolock) on emp.id = doc.idempresa
                                    inner join tblsucursales suc with(nolock) on suc.id = doc.idSucursal
                                    inner join tblclientes cli with(nolock) on cli.id = doc.idCliente
                                    left join tblUsuarios cajero with(nolock) on cajero.id = doc.idTrabajador
                                    inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                                    inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                    where tdv.clave in(50) and convert(varchar, doc.fechaEmision,112) between '{0}' and '{1}' {2} {3}

                                  Update t 
                                    set t.folioCopia = isnull((select afectaFolio from tblDocumentosVentasEmitidos doc with(nolock) where doc.id = t.idventa),0)
                                  from @TABLA t where foliocopia =0;

                                  update t 
                                  set t.serieCopia = isnull((select afectaSerie from tblDocumentosVentasEmitidos doc with(nolock) where doc.id = t.idventa),0)
                                  from @TABLA t where serieCopia = ''

                                update t 
                                set idSucursalCopia = idSucursal
                                from @TABLA t where idSucursalCopia = 0

                                    update t
                                    set idsDetalles = STUFF(
                                                            (   SELECT ',' + CONVERT(NVARCHAR(20), det.codigoBarra) 
                                                                FROM tblDocumentosVentasEmitidosDetalle det with(nolock)
                                                                WHERE det.idDocumentoVentaEmitido = t.idVenta
                                                                FOR xml path('')
                                                            )
                                                            , 1
                                                            , 1
                                                            , ',') + ',',

									                                    idsDetallesCopia = isnull(STUFF(
                                                            (   SELECT ',' + CONVERT(NVARCHAR(20), det.codigoBarra) 
                                                                FROM tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                                                WHERE doc.idEmpresa = t.idEmpresa and doc.idSucursal = t.idSucursalCopia and doc.idDocumentoVenta = t.idComprobanteCopia and doc.serie = t.serieCopia and doc.folio = t.folioCopia
                                                                FOR xml path('')
                                                            )
                                                            , 1
                                                            , 1
                                                            , ','),'') + ',',
									                                    esFacturaGlobal = isnull((
									                                     SELECT top 1 esVentaGlobal from  tblDocumentosVentasEmitidos doc with(nolock)
                                                                WHERE doc.idEmpresa = t.idEmpresa and doc.idSucursal = t.idSucursalCopia and doc.idDocumentoVenta = t.idComprobanteCopia and doc.serie = t.serieCopia and doc.folio = t.folioCopia					
									                                    ),0),
                                                rfcFactura =  isnull((
																			                            SELECT top 1 cli.rfc from  tblDocumentosVentasEmitidos doc with(nolock) inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                                                                       WHERE doc.idEmpresa = t.idEmpresa and doc.idSucursal = t.idSucursalCopia and doc.idDocumentoVenta = t.idComprobanteCopia and doc.serie = t.serieCopia and doc.folio = t.folioCopia					
																			                                    ),''),
                                            emisionFactura = isnull((
																			                            SELECT top 1 fechaEmision from  tblDocumentosVentasEmitidos doc with(nolock)
                                                                WHERE doc.idEmpresa = t.idEmpresa and doc.idSucursal = t.idSucursalCopia and doc.idDocumentoVenta = t.idComprobanteCopia and doc.serie = t.serieCopia and doc.folio = t.folioCopia					
																			                                    ),0)
                                    from @TABLA t

                                              update t
                                                      set preciosNotaCredito = STUFF(
                                                                              (   SELECT ',' + cast(det.idArticulo as varchar)+ '|' + convert(varchar, 
                                                                                    case det.descuentoUnidadMedida1
							                                                                                        WHEN 0 THEN
							                                                                                          convert(varchar, cast(det.precioBase as money))
							                                                                                        ELSE 
							                                                                                          convert(varchar, cast( case det.precioBaseAntesDescuento 
								                                                                                          WHEN 0 THEN
								                                                                                            det.precioBase
							                                                                                           ELSE 
							                                                                                            det.precioBaseAntesDescuento 
							                                                                                           END * (1-(det.descuentoUnidadMedida1 / 100)) as money))
							                                                                                        END)
                                                                                  FROM tblDocumentosVentasEmitidosDetalle det with(nolock)
                                                                                  WHERE det.idDocumentoVentaEmitido = t.idVenta
                                                                                  FOR xml path('')
                                                                              )
                                                                              , 1
                                                                              , 1
                                                                              , ',') + ',',

									                                              preciosFactura = isnull(STUFF(
                                                                      (   SELECT ',' + cast(det.idArticulo as varchar)+ '|' + CONVERT(NVARCHAR(20), 
                                                                        case det.descuentoUnidadMedida1
							                                                                          WHEN 0 THEN
							                                                                            convert(varchar, cast(det.precioBase as money))
							                                                                          ELSE 
							                                                                            convert(varchar, cast( case det.precioBaseAntesDescuento 
									                                                                          WHEN 0 THEN
									                                                                            det.precioBase
								                                                                           ELSE 
								                                                                            det.precioBaseAntesDescuento 
								                                                                           END * (1-(det.descuentoUnidadMedida1 / 100)) as money))
							                                                                            END	
                                                                        ) 
                                                                          FROM tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                                                          WHERE doc.idEmpresa = t.idEmpresa and doc.idSucursal = t.idSucursalCopia and doc.idDocumentoVenta = t.idComprobanteCopia and doc.serie = t.serieCopia and doc.folio = t.folioCopia
                                                                          FOR xml path('')
                                                                      )
                                                                      , 1
                                                                      , 1
                                                                      , ','),'') + ','
									                                   
                                            from @TABLA t

							                    update t
                                                                        set cantidadesNotaCredito = STUFF(
                                                                                                (   SELECT ',' + cast(det.idArticulo as varchar)+ '|' + convert(varchar, det.cantidad1 )
                                                                                                    FROM tblDocumentosVentasEmitidosDetalle det with(nolock)
                                                                                                    WHERE det.idDocumentoVentaEmitido = t.idVenta
                                                                                                    FOR xml path('')
                                                                                                )
                                                                                                , 1
                                                                                                , 1
                                                                                                , ',') + ',',

								                                                                cantidadesFactura = isnull(STUFF(
                                                                                        (   SELECT ',' + cast(det.idArticulo as varchar)+ '|' + convert(varchar, det.cantidad1 )
                                                                         
                                                                                            FROM tblDocumentosVentasEmitidosDetalle det with(nolock) inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.id = det.idDocumentoVentaEmitido
                                                                                            WHERE doc.idEmpresa = t.idEmpresa and doc.idSucursal = t.idSucursalCopia and doc.idDocumentoVenta = t.idComprobanteCopia and doc.serie = t.serieCopia and doc.folio = t.folioCopia
                                                                                            FOR xml path('')
                                                                                        )
                                                                                        , 1
                                                                                        , 1
                                                                                        , ','),'') + ','
									                                   
                                                              from @TABLA t


                                    update @TABLA set idsDetallesCopia = '' where idsDetallesCopia = ','

                                    select * from @TABLA order by claveEmpresa, claveSucursal,emision, serie, folio, nombreCliente",
                                    (fechaInicio ?? "").Replace("'", "''"), (fechaFin ?? "").Replace("'", "''"), (!string.IsNullOrEmpty(hql)) ? " and " + hql : " ", hqlInterno);
            // The rows of the batch's final SELECT come back already sorted by company, branch,
            // emission date, series, folio and client name. That order carries through to the
            // session list and the CSV.
            DataTable dt = iServiciosBDManager.ObtenerDataTable(sm.cadenaConexion, strQuerySelect);
            foreach (DataRow row in dt.Rows)
            {
                AuditoriaNotaCredito auditoria = new AuditoriaNotaCredito();
                // Indexes follow the @TABLA declaration. The unboxing casts depend on the SQL
                // types: int to int, bigint to long, decimal(18,6) to decimal and bit to bool.
                // Changing a column's type or position in the DECLARE breaks the matching line
                // here.
                auditoria.ClaveEmpresa = (int)row[2];
                auditoria.NombreEmpresa = row[3].ToString();
                auditoria.ClaveSucursal = (int)row[4];
                auditoria.NombreSucursal = row[5].ToString();
                auditoria.Emision = (DateTime)row[6];
                // cancelacion is the only nullable date that the INSERT copies straight from the
                // source. DBNull is mapped to null so later checks can use Cancelacion == null to
                // mean the note is current.
                auditoria.Cancelacion = (row[7] != DBNull.Value) ? (DateTime?)row[7] : null;
                auditoria.Serie = row[8].ToString();
                auditoria.Folio = (long)row[9];
                auditoria.ClaveCliente = (int)row[10];
                auditoria.NombreCliente = row[11].ToString();
                auditoria.Subtotal = (decimal)row[12];
                auditoria.Iva = (decimal)row[13];
                auditoria.Total = (decimal)row[14];
                // Columns 15 to 17 (idEmpresa, idSucursalCopia, idComprobanteCopia) are used only
                // inside the SQL to find the invoice. They are not read into the object.
                auditoria.SerieCopia = row[18].ToString();
                auditoria.FolioCopia = (long)row[19];
                // A note with no detail rows leaves this column NULL, because the note-side STUFF
                // has no isnull. DBNull.ToString() gives "", so the note then has no codes to
                // check.
                auditoria.IdsDetallesNotaCredito = row[20].ToString();
                auditoria.IdsDetallesFactura = row[21].ToString();
                auditoria.EsFacturaGlobal = (bool)row[22];
                auditoria.RfcNota = row[23].ToString();
                auditoria.RfcFactura = row[24].ToString();
                auditoria.EmisionFactura = (row[26] != DBNull.Value) ? (DateTime?)row[26] : null;
                // For an advance application, column 29 replaces the comment with a fixed label.
                // Otherwise the comment text from doc.textoComentario is passed through
                // Tools.quitarCodigoHTML before it is shown.
                auditoria.Motivo = ((bool)row[29]) ? " ------APLICACIÓN DE ANTICIPO------" :  Tools.quitarCodigoHTML(row[27].ToString());
                auditoria.Cajero = row[28].ToString();
                auditoria.EsAnticipo = (bool)row[29];

                auditoria.PreciosNota = row[30].ToString();
                auditoria.PreciosFactura = row[31].ToString();
                auditoria.CantidadesNota = row[32].ToString();
                auditoria.CantidadesFactura = row[33].ToString();
                auditoria.SerieFolioOrigina = row[34].ToString();



                // facturaImp is a second reference to the same object, not a copy. Every flag set
                // below lands on auditoria.
                AuditoriaNotaCredito facturaImp = auditoria;

                // Each record adds one to either Canceladas or Vigentes, depending only on whether
                // a cancellation date exists.
                if (facturaImp.Cancelacion != null)
                {
                    facturaImp.Canceladas += 1;
                }
                else
                {
                    facturaImp.Vigentes += 1;
                }

                // This is the price check. It is skipped for global invoices and advances because
                // their lines are not expected to match one-to-one. Splitting a comma-wrapped list
                // leaves empty strings at both ends, which are skipped. Each note entry is
                // compared with every invoice entry for the same article, and only a note price
                // above the invoice price counts. Example: note ",7|12.50," against invoice
                // ",7|10.00," adds 2.50.
                if (!facturaImp.EsFacturaGlobal && !facturaImp.EsAnticipo)
                {
                    decimal diferencia = 0;
                    foreach (string preciosNotaCredito in facturaImp.PreciosNota.Split(','))
                    {
                        string preciosNota = preciosNotaCredito;
                        if (!string.IsNullOrEmpty(preciosNota))
                        {
                            string articulo = preciosNota.Split('|')[0];
                            // Despite its name, cantidad here holds the unit price from the
                            // "article|price" entry. decimal.Parse uses the current culture, so it
                            // must read the decimal separator that SQL's money-to-varchar
                            // conversion produced.
                            decimal cantidad = decimal.Parse(preciosNota.Split('|')[1]);

                            foreach (string preciosFactura in facturaImp.PreciosFactura.Split(','))
                            {
                                string preciosFacturacion = preciosFactura;
                                if (!string.IsNullOrEmpty(preciosFacturacion))
                                {
                                    string articuloFactura = preciosFacturacion.Split('|')[0];
                                    decimal cantidadFactura = decimal.Parse(preciosFacturacion.Split('|')[1]);

                                    if (articulo.Equals(articuloFactura))
                                    {
                                        if (cantidad > cantidadFactura)
                                        {
                                            diferencia += Math.Abs(cantidad - cantidadFactura);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Small totals are tolerated: only an accumulated excess above 1 marks the
                    // note as error type 2. In the example above, 2.50 is flagged.
                    if (diferencia > 1)
                    {
                        facturaImp.TipoError = 2;
                        facturaImp.Problema = "Diferencia precios: " + diferencia.ToString("#,##0.00") + ((facturaImp.Cancelacion != null) ? " [CANCELADA]" : "");
                        facturaImp.Inconsistente = true;
                    }
                }

                // This is the quantity check. For each note article, cantidadFactura is rebuilt as
                // the sum of every invoice entry for that article. The excess is then added once
                // for each invoice entry with the same article. Example: note 7|5 against invoice
                // 7|2 and 7|1 gives a total of 3 and an excess of 2, added twice for a difference
                // of 4. Articles absent from the invoice give a total of 0 and are skipped here;
                // the missing-product check below handles them.
                if (!facturaImp.EsFacturaGlobal && !facturaImp.EsAnticipo)
                {
                    decimal diferencia = 0;
                    foreach (string cantidadesNotaCredito in facturaImp.CantidadesNota.Split(','))
                    {
                        string cantidadesNota = cantidadesNotaCredito;
                        if (!string.IsNullOrEmpty(cantidadesNota))
                        {
                            string articulo = cantidadesNota.Split('|')[0];
                            decimal cantidad = decimal.Parse(cantidadesNota.Split('|')[1]);

                            foreach (string cantidadesFactura in facturaImp.CantidadesFactura.Split(','))
                            {
                                string cantidadesFacturacion = cantidadesFactura;
                                if (!string.IsNullOrEmpty(cantidadesFacturacion))
                                {
                                    string articuloFactura = cantidadesFacturacion.Split('|')[0];
                                    decimal cantidadFactura = 0;

                                    foreach (string item in facturaImp.CantidadesFactura.Split(','))
                                    {
                                        if (!string.IsNullOrEmpty(item))
                                        {
                                            if (item.Split('|')[0] == articulo)
                                            {
                                                cantidadFactura += decimal.Parse(item.Split('|')[1]);
                                            }
                                        }
                                    }
                                    if (cantidadFactura > 0)
                                    {
                                        if (cantidad > cantidadFactura)
                                        {
                                            if (articulo.Equals(articuloFactura))
                                            {
                                                diferencia += Math.Abs(cantidad - cantidadFactura);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Any nonzero difference flags the note. TipoError and Problema are assigned
                    // here, not appended, so a quantity problem replaces a price message set
                    // above.
                    if (diferencia != 0)
                    {
                        facturaImp.TipoError = 1;
                        facturaImp.Problema = "Diferencia cantidades: " + diferencia.ToString("#,##0.00") + ((facturaImp.Cancelacion != null) ? " [CANCELADA]" : "");
                        facturaImp.Inconsistente = true;
                    }
                }



                // Product presence and RFC are checked only for current, non-global notes.
                // Canceled notes can still be flagged by the price and quantity checks above.
                if (!facturaImp.EsFacturaGlobal && facturaImp.Cancelacion == null)
                {
                    foreach (string det in facturaImp.IdsDetallesNotaCredito.Split(','))
                    {
                        string detNota = det;
                        if (!string.IsNullOrEmpty(detNota))
                        {
                            // Both barcode lists are wrapped in commas, so searching for ",code,"
                            // matches whole codes only. For example, B2 is found in ",A1,B2," but
                            // not in ",AB22,". If no invoice was found, the list is '', so every
                            // code counts as missing.
                            if (facturaImp.IdsDetallesFactura.IndexOf("," + detNota.Replace(",", "") + ",") == -1)
                            {
                                // Advances are never flagged as missing products, even when their
                                // codes are absent from the invoice.
                                if (!facturaImp.EsAnticipo)
                                {
                                    facturaImp.TipoError = 3;
                                    // If an earlier check already left a message, the new one is
                                    // appended on its own line so both stay visible in the report
                                    // and CSV.
                                    if (string.IsNullOrEmpty(facturaImp.Problema))
                                    {
                                        facturaImp.Problema = "Producto(s) no están en factura";
                                    }
                                    else
                                    {
                                        facturaImp.Problema += "\nProducto(s) no están en factura";
                                    }
                                    facturaImp.Inconsistente = true;
                                    // Stops at the first missing product; one entry in Problema is
                                    // enough for the whole note.
                                    break;
                                }
                            }
                        }
                    }

                    // The invoice and RFC checks run only when no earlier check flagged the note.
                    // An empty rfcFactura means the SQL found no matching invoice, or found one
                    // whose client has no RFC.
                    if (facturaImp.Inconsistente == false && facturaImp.Cancelacion == null)
                    {
                        if (facturaImp.RfcFactura == "")
                        {
                            facturaImp.TipoError = 4;
                            if (string.IsNullOrEmpty(facturaImp.Problema))
                            {
                                facturaImp.Problema = "No copió Factura";
                            }
                            else
                            {
                                facturaImp.Problema += "\nNo copió Factura";
                            }
                            facturaImp.Inconsistente = true;
                        }
                        else if (facturaImp.RfcNota != facturaImp.RfcFactura)
                        {
                            if (string.IsNullOrEmpty(facturaImp.Problema))
                            {
                                facturaImp.TipoError = 5;
                                facturaImp.Problema = "RFC diferente de Nota a Factura";
                            }
                            else
                            {
                                facturaImp.Problema += "\nRFC diferente de Nota a Factura";
                            }
                            facturaImp.Inconsistente = true;
                        }
                    }
                }

                // Without soloInconsistencias, every note is kept, flagged or not, so the report
                // can show the full population.
                if (soloInconsistencias)
                {
                    if (facturaImp.Inconsistente)
                    {
                        lista.Add(facturaImp);
                    }
                }
                else
                {
                    lista.Add(facturaImp);
                }
            }

            // Values 1 to 5 match the TipoError codes assigned above: quantities, prices, missing
            // products, invoice not copied, and RFC mismatch. Any other value, such as 0, keeps
            // the whole list.
            if (tipo > 0 && tipo < 6)
            {
                lista = lista.Where(nota => nota.TipoError == tipo).Cast<AuditoriaNotaCredito>().ToList();
            }

            // The report is built from the in-memory list rather than a query. That is why Hql is
            // left empty and contenido travels only as ExtraParams.
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            parametros.Titulo = nombreReporte + " " + rangoFechas;
            parametros.TipoReporte = "true";
            parametros.Entidad = "AuditoriaNotasCredito";
            parametros.Hql = "";
            parametros.ExtraParams = contenido.ToString();

            parametros.IsTotalesDetalles = "";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";

            // HttpSessionState.Add overwrites an existing item with the same name, so each run
            // replaces the previous parameters and list in this user's session.
            Session.Add("ImpresionParametros", parametros);
            Session.Add("ImpresionListObject", lista);

            // A new GUID names each export, so concurrent runs never write to the same file.
            // CreateDirectory does nothing if RespaldoBD already exists.
            string guid = Guid.NewGuid().ToString();
            string rutaArchivo = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RespaldoBD", guid + ".csv");
            string urlArchivo = string.Format("{0}{1}.csv", "RespaldoBD/", guid);
            Directory.CreateDirectory(Path.GetDirectoryName(rutaArchivo));

            FileStream stream = new FileStream(rutaArchivo, FileMode.Create);
            // Code page 1252 encodes accented text such as "Crédito" and "Emisión" in a single
            // byte each.
            StreamWriter sw = new StreamWriter(stream, Encoding.GetEncoding(1252));

            // The header has 11 columns, and the fourth (Origina) is filled from format argument
            // {10}. The two "Emisión" columns are the note's date and the referenced invoice's
            // date.
            sw.WriteLine(string.Format("Empresa,Sucursal,Nota de Crédito,Origina,Emisión,Factura aplica,Emisión,Cliente,Total,Inconsistencia,Observaciones"));
            foreach (AuditoriaNotaCredito item in lista)
            {
                // Commas inside the client name, problem and motive are replaced with spaces so
                // they cannot split a field; most text fields are also quoted. Problema may
                // contain line breaks from appended messages, which stay inside the quotes.
                // SerieFolioOrigina is "0" when the note has neither copy series nor copy folio,
                // because the SQL concatenates '' with 0; that case prints as an empty column.
                sw.WriteLine(string.Format("{0},{1},\"{2}\",\"{10}\",\"{3}\",\"{4}\",\"{5}\",\"{6}\",{7},\"{8}\",\"{9}\"", item.ClaveEmpresa, item.NombreSucursal, item.SerieFolio
                    , item.Emision.ToString("dd/MM/yyyy"), item.SerieFolioCopia, item.EmisionFactura.Value.ToString("dd/MM/yyyy"), item.Cliente.Replace(",", " "), item.Total
                    , item.Problema != null ? item.Problema.Replace(",", " ")  : "", item.Motivo != null ? item.Motivo.Replace(",", " ") : "", (item.SerieFolioOrigina == "0") ? "" : item.SerieFolioOrigina));
            }

            // Closing the writer flushes its buffer and closes the underlying FileStream, so the
            // file is complete before the URL is returned.
            sw.Close();

            // The message carries the CSV's path relative to the application root
            // (RespaldoBD/guid.csv) for the client to download.
            return (new JsonDataResult("{success:true, message: '" + urlArchivo + "'}"));
        }

    }
}
