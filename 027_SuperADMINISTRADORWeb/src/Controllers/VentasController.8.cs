/*
 * Controller actions for sales documents that handle customer advance payments, small catalog
 * lookups and report preparation, each answering with a JsonDataResult string. Services are taken
 * by name from the Spring context on every call, and the SQL runs through the ServiciosBaseDatos
 * helpers against the session's connection or the current NHibernate transaction. Removing an
 * advance balance reads the invoice, updates it and then writes a log entry. The print and report
 * actions put a list of objects and a ParametrosReporteDTO into Session under
 * "ImpresionListObject" and "ImpresionParametros", so the last such action called decides what a
 * later print request finds. The invoiced-advances report merges stamped advance invoices with
 * migrated advances into one list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using ClosedXML.Excel;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.CFD;
using VelleLio.CFDI;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class VentasController : SuperAdminController
    {
        /// <summary>
        /// Reads the invoice key and its remaining advance balance before the update, so the log
        /// entry records the amount as it was before the update sets it to zero.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarSaldoAnticipo(long idVenta)
        {
            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosBaseDatos objServicios = (IServiciosBaseDatos)objIoC.GetObject("ServiciosBaseDatos");

            // SQL Server evaluates every SET expression against the row as it was before the
            // update, so saldoEliminadoAnticipo receives the old disponibleAnticipo. Example:
            // total 1000 and available 300 become aplicadoAnticipo 1000, saldoEliminadoAnticipo
            // 300 and disponibleAnticipo 0.
            string sql = "update tblDocumentosVentasEmitidos " +
                         " set aplicadoAnticipo = totalComprobante, " +
                         " saldoEliminadoAnticipo = disponibleAnticipo, " +
                         "disponibleAnticipo = 0 " +
                         "where id = " + idVenta;

            // Both reads and the update use this same transaction, so they are part of one unit of
            // work on the session's current database.
            SqlTransaction transaction = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Key is the series followed by the folio, with a null series treated as empty.
            // Example: series "A" and folio 15 give "A15".
            var llave = objServicios.ExecuteScalar(transaction, "select isnull(serie,'') + cast(folio as varchar) from tblDocumentosVentasEmitidos with(nolock) where id = " + idVenta).ToString();
            // isnull makes a missing balance 0, so it takes the early return below. The cast to
            // Decimal needs the column to come back as a decimal.
            Decimal disponible = (Decimal)objServicios.ExecuteScalar(transaction, "select isnull(disponibleAnticipo,0) from tblDocumentosVentasEmitidos with(nolock) where id = " + idVenta);
            // A zero or negative balance leaves the row untouched and writes no log entry.
            if (disponible <= 0)
            {
                return new JsonDataResult("{success:false, message:'La factura no presenta saldo de anticipo.'}");
            }

            objServicios.ExecuteNonQuery(sql, transaction);

            IServiciosBitacora ServiciosBitacora = (IServiciosBitacora)objIoC.GetObject("ServiciosBitacora");
            // Session values go through ToString and int.Parse, so a session value that is not
            // numeric throws a FormatException before the log entry is created.
            int idEmpresa = int.Parse(sm.idEmpresa.ToString());
            int idSucursal = int.Parse(sm.idSucursal.ToString());
            int idUsuario = int.Parse(sm.idUsuario.ToString());
            string nombreEmpresa = sm.nombreEmpresa.ToString();
            string nombreSucursal = sm.nombreSucursal.ToString();
            string usuario = sm.nombreUsuario.ToString();

            // Logged as a Baja movement. The amount uses a thousands separator and two decimals,
            // so 1234.5 appears as "1,234.50" under a culture that uses those separators.
            Bitacora log = new Bitacora(idEmpresa, nombreEmpresa,
                                   idSucursal, nombreSucursal,
                                   idUsuario, usuario,
                                   "Eliminacion anticipo",
                                   EnumTipoMovimiento.Baja,
                                   "Eliminó saldo de la factura anticipo: " + llave + "  por " + disponible.ToString("#,##0.00"));
            ServiciosBitacora.GrabarBitacora(log, sm.cadenaConexion.ToString(), true);

            return new JsonDataResult("{success:true, message:'Se eliminó el saldo de anticipo.'}");
        }

        /// <summary>
        /// Returns the client's total advance balance that can still be applied, minus advance
        /// returns. Example: available amounts of 500 and 200 total 700, and returns of 150 leave
        /// "550". When nothing is available, returns are not subtracted, so the result stays 0 and
        /// does not go negative.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerSaldoAnticiposPorAplicar(int idCliente, int idEmpresa)
        {
            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosVenta objServicios = (IServiciosVenta)objIoC.GetObject("ServiciosVenta");
            // An empty list sums to 0 with LINQ Sum.
            var anticipos = objServicios.ObtenerAnticiposPorAplicar(idCliente, idEmpresa);
            var regresos = objServicios.ObtenerRegresoAnticipos(idCliente, idEmpresa, "", "");
            var disponibles = anticipos.Sum(P => P.DisponibleAnticipo);
            var totalRegresos = 0.00m;

            if (disponibles > 0)
            {
                // Returns are summed only when there is a positive balance to reduce.
                totalRegresos = regresos.Sum(P => P.Importe);
            }
            disponibles -= totalRegresos;

            // The answer is the bare decimal as text, not a success/message object.
            return new JsonDataResult(disponibles.ToString());
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerUsoCfdiCliente(int idCliente)
        {
            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosBaseDatos objServicios = (IServiciosBaseDatos)objIoC.GetObject("ServiciosBaseDatos");
            // A client with no CFDI use assigned yields 0. The Int32 cast needs the scalar to be
            // an int.
            var usoCfdi = (Int32)objServicios.ExecuteScalar(sm.cadenaConexion, "select isnull(idUsoCFDI,0) from tblclientes with(nolock) where id = " + idCliente);
            return new JsonDataResult(usoCfdi.ToString());
        }

        /// <summary>
        /// parametrosSL is split on '|', and only the first field is used, both as the report title
        /// and as the order id. Example: "42|x" loads order 42 with title "42". The order goes into
        /// a one-element list in Session.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirOrdenSalidaVehiculo(string parametrosSL)
        {
            string[] values = parametrosSL.Split('|');
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            StringBuilder sbId = new StringBuilder();

            parametros.Titulo = values.GetValue(0).ToString();
            parametros.TipoReporte = "true";
            parametros.Entidad = "OrdenSalidaVehiculos";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "true";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = true;
            parametros.OcultarEncabezadosPrimerHoja = true;
            parametros.Reporte = "rptOrdenSalidaVehiculos";
            parametros.TipoContenido = 1;
            // sbId is never appended to, so ExtraParams is always an empty string.
            parametros.ExtraParams = sbId.ToString();

            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosOrdenSalidaVehiculo objServicios = (IServiciosOrdenSalidaVehiculo)objIoC.GetObject("ServiciosOrdenSalidaVehiculo");
            List<OrdenSalidaVehiculo> objOrdenSalidaVehiculos = new List<OrdenSalidaVehiculo>();
            // int.Parse throws if the first field is not numeric, and that happens before anything
            // is put into Session.
            objOrdenSalidaVehiculos.Add(objServicios.ObtenerOrdenSalidaVehiculosPorId(int.Parse(values.GetValue(0).ToString())));

            // Session.Add replaces any existing value under the same key. These are the same keys
            // the entry-order print and the advances report use.
            Session.Add("ImpresionListObject", objOrdenSalidaVehiculos);
            Session.Add("ImpresionParametros", parametros);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Same flow as the exit-order print, but for entry orders and with the entry report name.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ImprimirOrdenEntradaVehiculo(string parametrosSL)
        {
            string[] values = parametrosSL.Split('|');
            ParametrosReporteDTO parametros = new ParametrosReporteDTO();
            StringBuilder sbId = new StringBuilder();

            parametros.Titulo = values.GetValue(0).ToString();
            parametros.TipoReporte = "true";
            parametros.Entidad = "OrdenEntradaVehiculos";
            parametros.Hql = "";
            parametros.IsTotalesDetalles = "true";
            parametros.NombrePantalla = "";
            parametros.NumeroCeros = "";
            parametros.OcultarEncabezados = true;
            parametros.OcultarEncabezadosPrimerHoja = true;
            parametros.Reporte = "rptOrdenEntradaVehiculos";
            parametros.TipoContenido = 1;
            parametros.ExtraParams = sbId.ToString();

            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosOrdenEntradaVehiculo objServicios = (IServiciosOrdenEntradaVehiculo)objIoC.GetObject("ServiciosOrdenEntradaVehiculo");
            List<OrdenEntradaVehiculo> objOrdenEntradaVehiculos = new List<OrdenEntradaVehiculo>();
            // Only the first pipe field is parsed as the entry order id. Later fields are ignored.
            objOrdenEntradaVehiculos.Add(objServicios.ObtenerOrdenEntradaVehiculosPorId(int.Parse(values.GetValue(0).ToString())));

            Session.Add("ImpresionListObject", objOrdenEntradaVehiculos);
            Session.Add("ImpresionParametros", parametros);

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Returns the SAT key for a payment method. It tries the mapping in idMetodoPagoSat first
        /// and then the mapping in idMetodoPagoSat33.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerTipoSat(int idMetodoPago)
        {
            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosBaseDatos objServicios = (IServiciosBaseDatos)objIoC.GetObject("ServiciosBaseDatos");
            int sat = 0;

            //busca metodo de pago 3.2
            try
            {
                // Any exception here, for example a result that cannot be parsed as an integer,
                // leaves sat at 0 and moves on to the second mapping.
                sat = int.Parse(objServicios.ExecuteScalar(sm.cadenaConexion, "select sat.clave from tblMetodosPago mp with(nolock) inner join tblMetodosPagoSAT sat with(nolock) on mp.idMetodoPagoSat = sat.id where mp.id = " + idMetodoPago).ToString());
            }
            catch
            {
                sat = 0;
            }

            //busca metodo de pago 3.3
            if (sat == 0)
            {
                try
                {
                    sat = int.Parse(objServicios.ExecuteScalar(sm.cadenaConexion, "select sat.clave from tblMetodosPago mp with(nolock) inner join tblMetodosPagoSAT sat with(nolock) on mp.idMetodoPagoSat33 = sat.id where mp.id = " + idMetodoPago).ToString());
                }
                catch
                {
                    // When the second lookup fails too, the answer is "0", the same as an unmapped
                    // method.
                    return new JsonDataResult("0");
                }
            }

            return new JsonDataResult(sat.ToString());
        }

        /// <summary>
        /// fecha is converted with Convert.ToDateTime under the current culture. The conversion is
        /// inside the try, so a bad date is caught like a service error.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult GenerarAutorizacionCorteCaja(int idEmpresa, int idSucursal, int idCajero, String fecha)
        {
            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosAutorizacionCorteCaja serviciosAutorizacionCorte = (IServiciosAutorizacionCorteCaja)objIoC.GetObject("ServiciosAutorizacionCorteCaja");
            try
            {
                String noAutorizacion = serviciosAutorizacionCorte.GenerarAutorizacionCorteCaja(idEmpresa, idSucursal, idCajero, Convert.ToDateTime(fecha));
                return new JsonDataResult("{success:true, message:'" + noAutorizacion + "'}");
            }
            catch (Exception e)
            {
                // Rolls back the current transaction for the session's database before reporting
                // the exception message, so whatever the service did is not kept.
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// parametros has pipe-separated fields: start date, end date, an extra SQL condition, the
        /// client title, the ordering label, the ordering mode (1 orders by branch, series, folio,
        /// date and client, and any other value orders by client then date) and a pending-only
        /// flag. With fewer than seven fields the array index throws.
        /// </summary>
        [TransaccionSinBloqueos]
        public ActionResult ObtenerAnticiposFacturados(String parametros)
        {
            IApplicationContext objIoC = ContextRegistry.GetContext();
            IServiciosBaseDatos objServiciosBD = (IServiciosBaseDatos)objIoC.GetObject("ServiciosBaseDatos");
            IList<AnticipoFacturadoReporte> Anticipos = new List<AnticipoFacturadoReporte>();
            IList<AnticipoFacturadoReporte> anticiposMigrados = new List<AnticipoFacturadoReporte>();

            string[] vector = parametros.Split('|');
            // The dates are placed inside single-quoted SQL literals and compared with CONVERT
            // style 112 strings, so they are expected as yyyymmdd. Quotes are doubled so a quote
            // does not end the literal.
            string fechaInicial = vector[0].Replace("'", "''");
            string fechaFinal = vector[1].Replace("'", "''");
            string extra = vector[2];
            string tituloCliente = vector[3];
            string ordenamiento = vector[4];
            int ordenar = int.Parse(vector[5]);
            bool facturasPendientes = bool.Parse(vector[6]);

            // The prefix lets the extra condition be appended directly to the WHERE clause. An
            // empty value adds nothing.
            if (!string.IsNullOrEmpty(extra))
            {
                extra = " and " + extra;
            }

            //LEER TIMBRADOS

            var sql = @"

                    DECLARE @tablaAnticipos TABLE
                    (
                     claveEmpresa int null, 
                     nombreEmpresa varchar(500) null,
                     claveSucursal int null, 
                     nombresucursal varchar(500) null,
                     documentoClave int null, 
                     comprobanteClave int null, 
                     serieFactura varchar(100) null,
                     folioFactura  bigint null, 
                     claveCliente int null, 
                     nombreCliente varchar(500) null,
                     fechaEmision smalldatetime, 
                     fechaCancelacion smalldatetime null,
                     subtotal decimal(18,6),
                     iva decimal(18,6),
                     total decimal(18,6),

                     aplicado decimal(18,6),
                     disponible decimal(18,6),
                     idCliente int null, 
                     idEmpresa int null,
                     regreso decimal(18,6)
                     )

                          insert into @tablaAnticipos
                           select 
                                emp.clave, 
                                emp.nombre,
                                suc.clave,
                                suc.nombre,
                                  tdv.clave,
                                tcv.clave, 
                                doc.serie, 
                                doc.folio,
                                cli.clave,
                                cli.nombre,
                                doc.fechaEmision,
                                doc.fechaCancelacion,
                                isnull(doc.totalSubtotalSinFormula,0),
                                isnull(doc.totalIvaTrasladadoSinFormula,0),
                                isnull(doc.totalComprobante,0),
                                isnull(
					                    (select 
							                    sum(relant.utilizado)
							                    from tblDocumentosVentasEmitidos doc2 with(nolock) 
							                    inner join tblDocumentosVentasEmitidosCfdiRelacionado rel with(nolock) on rel.idVenta = doc2.id
							                    inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc2.idDocumentoVenta
							                    inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo		  
							                    inner join tblDocumentosVentasEmitidos anticipo with(nolock) on anticipo.id = doc2.idEgresoAnticipo
                                          inner join tblDocumentosVentasEmitidosAnticiposRelacionados relant with(nolock) on (relant.idDocumentoVentaEmitido = doc2.id and relant.uuid = doc.uuid)
							                    where rel.idTipoRelacion = 7  and tdv.clave in(30) and doc2.esAnticipo =0
							                    and CONVERT(varchar, doc2.fechaemision,112) between '{0}' and '{1}' and rel.uuid = doc.uuid
                                          and ( doc2.fechacancelacion is null or CONVERT(varchar, doc2.fechacancelacion,112) > '{1}')
					                    )
					                    ,0),
                                doc.totalComprobante - 
                                  isnull(
					                    (select 
							                    sum(relant.utilizado)
							                    from tblDocumentosVentasEmitidos doc2 with(nolock) 
							                    inner join tblDocumentosVentasEmitidosCfdiRelacionado rel with(nolock) on rel.idVenta = doc2.id
							                    inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc2.idDocumentoVenta
							                    inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo		  
							                    inner join tblDocumentosVentasEmitidos anticipo with(nolock) on anticipo.id = doc2.idEgresoAnticipo
                                          inner join tblDocumentosVentasEmitidosAnticiposRelacionados relant with(nolock) on (relant.idDocumentoVentaEmitido = doc2.id and relant.uuid = doc.uuid)
							                    where rel.idTipoRelacion = 7  and tdv.clave in(30) and doc2.esAnticipo =0
							                    and CONVERT(varchar, doc2.fechaemision,112) between '{0}' and '{1}' and rel.uuid = doc.uuid
                                          and ( doc2.fechacancelacion is null or CONVERT(varchar, doc2.fechacancelacion,112) > '{1}')
					                    )
					                    ,0),
                                    cli.id,
							                      emp.id,
                                    0
                           from tblDocumentosVentasEmitidos doc with(nolock)
                           inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                           inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                           inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
                           inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                           inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                           where (convert(varchar, doc.fechaEmision, 112)  between '{0}' and '{1}') and isnull(doc.esAnticipo,0) = 1 and tdv.clave in(30) {2} {4}  --and doc.totalComprobante >=0
                           order by emp.clave, {3}";

            // Fills {0}/{1} with the dates, {2} with the extra condition, {3} with the ORDER BY
            // columns and {4} with a "not cancelled" filter when only pending advances are wanted.
            // Each advance invoice (esAnticipo 1, document clave 30) gets aplicado, the sum of
            // relant.utilizado from non-advance documents linked with relation type 7 that were
            // emitted within the range and not cancelled by the end date. disponible is total
            // minus aplicado. Example: total 1000 with uses of 300 and 200 gives aplicado 500 and
            // disponible 500.
            sql = String.Format(sql, fechaInicial, fechaFinal, extra, ordenar == 1 ? "suc.id, doc.serie,doc.folio, doc.fechaEmision, cli.nombre" : "cli.nombre, doc.fechaEmision", facturasPendientes ? " and ( doc.fechacancelacion is null ) " : " ");

            // Appended to the same batch because the table variable only exists inside it. regreso
            // becomes the total of non-cancelled return-type documents for the same client and
            // company, emitted by the end date, whose total equals the row's disponible exactly.
            // Example: disponible 500 matches a 500 return but not a 499 one. The ORDER BY
            // fragment starts with a comma so it follows claveEmpresa.
            sql += String.Format(@"

      update ant
							set regreso = isnull((
							select 
										  sum(doc.totalComprobante)
										  from tblDocumentosVentasEmitidos doc with(nolock)
										  inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc.idDocumentoVenta
										  where tcv.esRegresoAnticipo = 1 and doc.fechaCancelacion is null and doc.idCliente = ant.idCliente and doc.idEmpresa = ant.idEmpresa
										  and doc.totalComprobante = ant.disponible
										  and CONVERT(varchar, doc.fechaemision, 112) <= '{0}')
							,0)
						   from @tablaAnticipos ant


        select * from @tablaAnticipos  order by claveEmpresa {1}", fechaFinal, ordenar == 1 ? ", claveSucursal, serieFactura, folioFactura, fechaEmision, nombreCliente" : ", nombreCliente, fechaEmision");

            // Columns are read by position in the table variable's declared order, and positions
            // 4, 17 and 18 are not mapped. The net Disponible subtracts regreso. Example:
            // disponible 500 with a matching 500 return gives 0.
            DataTable tablaAnticipos = objServiciosBD.ObtenerDataTable(sm.cadenaConexion, sql);
            foreach (DataRow registro in tablaAnticipos.Rows)
            {
                AnticipoFacturadoReporte obj = new AnticipoFacturadoReporte()
                {
                    ClaveEmpresa = (int)registro[0],
                    NombreEmpresa = registro[1].ToString(),
                    ClaveSucursal = (int)registro[2],
                    NombreSucursal = registro[3].ToString(),
                    TipoComprobante = (int)registro[5],
                    Serie = registro[6].ToString(),
                    Folio = (long)registro[7],
                    ClaveCliente = (int)registro[8],
                    NombreCliente = registro[9].ToString(),
                    FechaEmision = (DateTime)registro[10],
                    FechaCancelacion = registro[11] == DBNull.Value ? (DateTime?)null : (DateTime)registro[11],
                    Subtotal = (decimal)registro[12],
                    Iva = (decimal)registro[13],
                    Total = (decimal)registro[14],
                    Aplicado = (decimal)registro[15],
                    Disponible = (decimal)registro[16] - (decimal)registro[19],
                    Regreso = (decimal)registro[19],
                };

                // In pending mode only rows that still have a positive net balance are kept. The
                // SQL has already dropped cancelled ones.
                if (facturasPendientes)
                {

                    if (obj.Disponible > 0)
                    {
                        Anticipos.Add(obj);
                    }
                }
                else
                {
                    Anticipos.Add(obj);
                }
            }

            //LEER MIGRADOS

            string sql2 = @"
                           select 
                               emp.clave, 
                                emp.nombre,
                                suc.clave,
                                suc.nombre,
                                0,
                                0, 
                                doc.serie, 
                                doc.folio,
                                cli.clave,
                                cli.nombre,
                                doc.fechaEmision,
                                null,
                                0.00,
                                0.00,
                                isnull(doc.Total,0),
                                isnull(
					                    (select 
							                    sum(relant.utilizado)
							                    from tblDocumentosVentasEmitidos doc2 with(nolock) 
							                    inner join tblDocumentosVentasEmitidosCfdiRelacionado rel with(nolock) on rel.idVenta = doc2.id
							                    inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc2.idDocumentoVenta
							                    inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo		  
							                    inner join tblDocumentosVentasEmitidos anticipo with(nolock) on anticipo.id = doc2.idEgresoAnticipo
                                          inner join tblDocumentosVentasEmitidosAnticiposRelacionados relant with(nolock) on (relant.idDocumentoVentaEmitido = doc2.id and relant.uuid = doc.uuid)
							                    where rel.idTipoRelacion = 7  and tdv.clave in(30) and doc2.esAnticipo =0
							                    and CONVERT(varchar, doc2.fechaemision,112) <= '{1}' and rel.uuid = doc.uuid
                                          and ( doc2.fechacancelacion is null or CONVERT(varchar, doc2.fechacancelacion,112) > '{1}')
					                    )
					                    ,0),
                                doc.Total - isnull(
					                    (select 
							                    sum(relant.utilizado)
							                    from tblDocumentosVentasEmitidos doc2 with(nolock) 
							                    inner join tblDocumentosVentasEmitidosCfdiRelacionado rel with(nolock) on rel.idVenta = doc2.id
							                    inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = doc2.idDocumentoVenta
							                    inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo		  
							                    inner join tblDocumentosVentasEmitidos anticipo with(nolock) on anticipo.id = doc2.idEgresoAnticipo
                                          inner join tblDocumentosVentasEmitidosAnticiposRelacionados relant with(nolock) on (relant.idDocumentoVentaEmitido = doc2.id and relant.uuid = doc.uuid)
							                    where rel.idTipoRelacion = 7  and tdv.clave in(30) and doc2.esAnticipo =0
							                    and CONVERT(varchar, doc2.fechaemision,112) <= '{1}' and rel.uuid = doc.uuid
                                          and ( doc2.fechacancelacion is null or CONVERT(varchar, doc2.fechacancelacion,112) > '{1}')
					                    )
					                    ,0)
                           from tblAnticiposMigrados doc with(nolock)
                           inner join tblEmpresas emp with(nolock) on emp.id = doc.idEmpresa
                           inner join tblSucursales suc with(nolock) on suc.id = doc.idSucursal
                           inner join tblClientes cli with(nolock) on cli.id = doc.idCliente
                           where (convert(varchar, doc.fechaEmision, 112) between '{0}' and '{1}') {2}
                           order by emp.clave, {3}";

            // The migrated query fills {0}–{3} only and has no pending filter in SQL. Its aplicado
            // counts uses emitted up to the end date with no start bound. It returns 17 columns,
            // with constants for document type, subtotal, IVA and cancellation date, and it has no
            // return column.
            sql2 = String.Format(sql2, fechaInicial, fechaFinal, extra, ordenar == 1 ? "suc.id,doc.serie,doc.folio, doc.fechaEmision, cli.nombre" : "cli.nombre, doc.fechaEmision");

            // Removes these exact substrings from the condition text. Example: extra "doc.estado =
            // 1 and cli.id=5" becomes " and doc.estado = 1 and cli.id=5", which turns into " and
            // cli.id=5".
            sql2 = sql2.Replace(" and doc.estado = 1 ", " ");
            sql2 = sql2.Replace(" and doc.estado = 0 ", " ");

            DataTable tablaAnticiposMigrados = objServiciosBD.ObtenerDataTable(sm.cadenaConexion, sql2);
            foreach (DataRow registro in tablaAnticiposMigrados.Rows)
            {
                // TipoComprobante comes from a constant 0 column. Regreso keeps its default, so
                // Disponible here is not reduced by returns.
                anticiposMigrados.Add(new AnticipoFacturadoReporte()
                {
                    ClaveEmpresa = (int)registro[0],
                    NombreEmpresa = registro[1].ToString(),
                    ClaveSucursal = (int)registro[2],
                    NombreSucursal = registro[3].ToString(),
                    TipoComprobante = (int)registro[5],
                    Serie = registro[6].ToString(),
                    Folio = (long)registro[7],
                    ClaveCliente = (int)registro[8],
                    NombreCliente = registro[9].ToString(),
                    FechaEmision = (DateTime)registro[10],
                    FechaCancelacion = registro[11] == DBNull.Value ? (DateTime?)null : (DateTime)registro[11],
                    Subtotal = (decimal)registro[12],
                    Iva = (decimal)registro[13],
                    Total = (decimal)registro[14],
                    Aplicado = (decimal)registro[15],
                    Disponible = (decimal)registro[16],
                });
            }

            //ASIGNAR A LA COLECCION ESPECIFICA

            if (facturasPendientes)
            {
                // In pending mode migrated rows are filtered in code, keeping only positive
                // balances, because their query does not filter them.
                foreach (AnticipoFacturadoReporte objMigrado in anticiposMigrados)
                {
                    if (objMigrado.Disponible > 0)
                    {
                        Anticipos.Add(objMigrado);
                    }
                }
            }
            else
            {
                // Union removes duplicates using the report type's own equality and appends
                // migrated rows after the stamped ones. Because of that, the combined list is not
                // re-sorted by company across the two sources.
                Anticipos = Anticipos.Union(anticiposMigrados).Cast<AnticipoFacturadoReporte>().ToList();
            }

            // The report title joins the ordering label and the client title. ExtraParams passes
            // the ordering mode as text.
            var parametros2 = new ParametrosReporteDTO();

            parametros2.Titulo = ordenamiento + " " + tituloCliente;
            parametros2.TipoReporte = "true";
            parametros2.Entidad = "DiarioAnticiposFacturados";
            parametros2.Hql = "";
            parametros2.ExtraParams = ordenar.ToString();
            parametros2.IsTotalesDetalles = "";
            parametros2.NombrePantalla = "";
            parametros2.NumeroCeros = "";

            // These keys are the same ones the vehicle order print actions overwrite, so whichever
            // action runs last supplies the next print.
            Session.Add("ImpresionParametros", parametros2);
            Session.Add("ImpresionListObject", Anticipos);


            return new JsonDataResult("{success: true}");
        }
    }
}
