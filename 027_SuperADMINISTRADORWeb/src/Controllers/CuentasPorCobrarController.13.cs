/*
 * Handles accounts-receivable operations on advance-payment invoices and returns every result as a
 * JSON string. EliminarSaldoFacturaAnticipo builds and saves a one-line sale document that draws
 * on an advance invoice's available balance, then writes the balance change and the relation rows
 * with raw SQL. ObtenerSaldoPorFacturaAnticipo computes an advance's applied, available and
 * returned amounts from those relation rows. ObtenerSaldoPorFactura reports the charge, payment
 * and client of an invoice, and AplicarAnticipoAutomatico passes its work to the CXC service. Each
 * action resolves its services by name from the Spring context; on an exception it logs the error,
 * rolls back the transaction on sm.currentDataBase and answers success:false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using VelleLio.Base.View;
using VelleLio.Base.Data;
using VelleLio.Base.ActionFilters;
using Spring.Context;
using Spring.Context.Support;
using log4net;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController : SuperAdminController
    {
        /// <summary>
        /// Draws an amount from an advance invoice by issuing a new sale document for that amount.
        /// It works only when ConfiguracionEliminarSaldosAnticipos has rows and the first row's Id
        /// is above zero; otherwise it returns success:true and changes nothing. The serie, article
        /// and voucher type come from that first row. With the default empty tc, long.Parse throws,
        /// and the catch returns success:false.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult EliminarSaldoFacturaAnticipo(int idEmpresa, int idSucursal, int idCuentaCXC, int idCliente, int idConceptoCXCCargo, string serie,
                                            long folio, decimal importe, string cargoAbono, string tc = "")
        {
            // The logger is named after the request URL, so entries can be grouped by action.
            ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());

            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosMovimientoCXC sMovimientoCXC = contexto.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
            IServiciosArticuloServicio sArticulos = (IServiciosArticuloServicio)contexto.GetObject("ServiciosArticuloServicio");
            IServiciosBitacora sBitacora = (IServiciosBitacora)contexto.GetObject("ServiciosBitacora");
            IServiciosVenta sVentas = contexto.GetObject("ServiciosVenta") as IServiciosVenta;
            IServiciosBaseDatos sBD = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IServiciosConfiguracionEliminarSaldosAnticipos serviciosConfiguracion = (IServiciosConfiguracionEliminarSaldosAnticipos)contexto.GetObject("ServiciosConfiguracionEliminarSaldosAnticipos");
            IServiciosSerieFolioDocumento serviciosSerieFolio = (IServiciosSerieFolioDocumento)contexto.GetObject("ServiciosSerieFolioDocumento");

            try
            {
                IList<ConfiguracionEliminarSaldosAnticipos> configuracion = serviciosConfiguracion.FindAll();
                if (configuracion.Count > 0)
                {
                    if (configuracion[0].Id > 0)//Tiene configuracion
                    {
                        // Converts the caller's voucher-type clave into its table id; the nested
                        // isnull yields 0 when no type has that clave.
                        int tcPorAplicar = (int)sBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select isnull(id,0) from tblTiposComprobantesVentas where clave = "
                                                                        + long.Parse(tc) + "),0) ");
                        // This is the voucher type of the document to be created, taken from the
                        // configured TipoComprobante.
                        int tcPorCrear = (int)sBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select isnull(id,0) from tblTiposComprobantesVentas where clave = "
                                                                        + configuracion[0].TipoComprobante + "),0) ");

                        // Finds the configured series for this company and branch; it is 0 if none
                        // matches. The result is stored on the new sale as IdSerie.
                        int idSerie = (int)sBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), "select isnull((select isnull(id,0) from tblSeriesFoliosDocumentos where idEmpresa = "
                                                                + idEmpresa + " and  idSucursal = " + idSucursal + " and serie = '" + configuracion[0].Serie + "'),0) ");

                        // Picks the lowest-id sales account with pagoa = 1, or 0 if there is none.
                        int idCuenta = (int)sBD.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select isnull((select top 1  isnull(id,0) from tblCuentasVentas where pagoa = 1 order by id asc),0) ");
                        long folioFinal = serviciosSerieFolio.ObtenerFolioMayor(idEmpresa, idSucursal, tcPorCrear, configuracion[0].Serie,"");

                        ArticuloServicio articuloNota = sArticulos.BuscarArticuloPorEmpresaSucursal(configuracion[0].Articulo, idEmpresa, idSucursal, false, false, "");
                        // Treats importe as including VAT and strips it out at the article's rate,
                        // rounding to 4 decimals. Example: importe 116 at rate 16 gives 116 / 1.16
                        // = 100.0000.
                        decimal regresarSubtotal = decimal.Round(importe / (1 + (articuloNota.ImpuestoLista.IVATrasladado.Tasa / 100)), 4);
                        // VAT is computed on the rounded subtotal and rounded again. With subtotal
                        // 100 and rate 16 it is 16.0000, so subtotal plus VAT equals importe.
                        decimal regresarIva = decimal.Round(regresarSubtotal * (articuloNota.ImpuestoLista.IVATrasladado.Tasa / 100), 4);
                        // Finds the advance invoice being drawn down from the caller's voucher
                        // type, serie and folio.
                        long idVenta = sVentas.BuscarIdVentaPorEmpresaSucursal(idEmpresa, idSucursal, tcPorAplicar, serie, folio, false);

                        // The advance is loaded only for its Uuid and Id, which link the new
                        // document to it.
                        Venta documentoAplicado = sVentas.ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion.ToString(), false);

                        // The configured article is copied into a DTO whose base price is the
                        // VAT-free subtotal, matching the single detail line below.
                        ArticuloDTO artDTO = new ArticuloDTO();
                        artDTO.Id = articuloNota.Id;
                        artDTO.Clave = articuloNota.Clave;
                        artDTO.Nombre = articuloNota.Nombre;
                        artDTO.Linea = articuloNota.Linea;
                        artDTO.MantenerDescripcionOriginal = articuloNota.MantenerDescripcionOriginal;
                        artDTO.PrecioMinimo = articuloNota.PrecioMinimo;
                        artDTO.NoPermitirDescuentos = articuloNota.NoPermitirDescuentos;
                        artDTO.PrecioBase = regresarSubtotal;

                        // The header totals come from the same subtotal, VAT and importe values
                        // used for the detail and the tax entry.
                        Venta venta = new Venta();
                        venta.Empresa = new EmpresaDTO() { Id = idEmpresa };
                        venta.Sucursal = new SucursalDTO() { Id = idSucursal };
                        venta.TipoComprobanteVenta = new TipoComprobanteVenta() { Id = tcPorCrear };
                        venta.Serie = configuracion[0].Serie;
                        venta.Folio = folioFinal + 1;
                        venta.FechaEmision = DateTime.Now;
                        venta.HoraEmision = DateTime.Now;
                        venta.FechaEmisionEntero = int.Parse(DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString());
                        venta.Cliente = new ClienteDTO() { Id = idCliente };
                        venta.TotalRegistros = 1;
                        venta.TotalIvaTrasladadoSinFormula = regresarIva;
                        venta.TotalSubtotalSinFormula = regresarSubtotal;
                        venta.TotalSubtotalParaIVASinFormula = regresarSubtotal;
                        venta.IdSerie = idSerie;
                        venta.CuentaVenta = new CuentaVenta() { Id = idCuenta };
                        venta.UsuarioElabora = new UsuarioDTO() { Id = int.Parse(sm.idUsuario), Nombre = sm.nombreUsuario };
                        venta.UsuarioElaboraFecha = DateTime.Now;
                        venta.UsuarioElaboraHora = DateTime.Now;
                        venta.Anio = DateTime.Now.Year;
                        venta.Mes = DateTime.Now.Month;
                        venta.Dia = DateTime.Now.Day;
                        venta.Estado = true;
                        venta.Total = importe;
                        // The advance's Uuid and id go onto the new sale; the same Uuid is later
                        // written as the related CFDI for relation type 7.
                        venta.Uuid = documentoAplicado.Uuid;
                        venta.IdEgresoAnticipo = documentoAplicado.Id;
                        venta.TipoRelacionSAT = new c_TipoRelacion() { Id = 7 };
                        venta.Moneda = new Moneda() { Id = 1 };

                        // The only detail line has quantity 1 and is priced at the subtotal, so
                        // its totals equal the header totals.
                        VentaDetalle detalle = new VentaDetalle();
                        detalle.Articulo = artDTO;
                        detalle.Descripcion = artDTO.Nombre;
                        detalle.DescripcionAdicional = artDTO.Nombre;
                        detalle.UnidadMedida1 = artDTO.UnidadMedidaUno;
                        detalle.Cantidad1 = 1;
                        detalle.PrecioBase = regresarSubtotal;
                        detalle.PrecioBaseAntesDescuento = regresarSubtotal;
                        detalle.Costo = regresarSubtotal;
                        detalle.Subtotal = regresarSubtotal;
                        detalle.SubTotalQueGravaIva = regresarSubtotal;
                        detalle.ImporteIvaDetalle = regresarIva;
                        detalle.Total = importe;
                        detalle.Impuestos = new List<VentaImpuesto>();
                        detalle.TotalNumeroImpuestos = 1;
                        detalle.CantidadEntregada = 1;
                        detalle.PrecioBaseantesIva = regresarSubtotal;
                        detalle.SubTotalAntesIva = regresarSubtotal;
                        detalle.CuentaInventario = new CuentaInventarioDTO() { Id = 1 };
                        detalle.Moneda = new Moneda() { Id = 1 };

                        // The single tax entry has the subtotal as its base and the VAT as its
                        // amount, at the article's rate. It is marked as not included in the
                        // price.
                        VentaImpuesto impuesto = new VentaImpuesto();
                        impuesto.Base = regresarSubtotal;
                        impuesto.Importe = regresarIva;
                        impuesto.Tasa = articuloNota.ImpuestoLista.IVATrasladado.Tasa;
                        impuesto.IncluidoEnPrecio = false;
                        impuesto.Tipo = "G";
                        impuesto.Impuesto = new ImpuestoTipo() { Id = 1 };
                        impuesto.Detalle = detalle;

                        // The links are set both ways (tax to detail, detail to sale, sale to
                        // detail list) before Save is given the graph.
                        detalle.Impuestos.Add(impuesto);
                        detalle.Venta = venta;

                        venta.Detalle = new List<VentaDetalle>();
                        venta.Detalle.Add(detalle);

                        // The SQL statements below read venta.Id, so they run after this save.
                        sVentas.Save(venta);

                        // Moves the drawn total on the advance from available to applied. For
                        // example, a total of 116 adds 116 to aplicadoAnticipo and subtracts 116
                        // from disponibleAnticipo.
                        sBD.ExecuteNonQuery(@"update  tblDocumentosVentasEmitidos  set aplicadoAnticipo += " + venta.Total +
                                                            " ,disponibleAnticipo -= " + venta.Total +
                                                            " where id = " + documentoAplicado.Id + "",
                                                                    NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                        // Links the new sale to the advance's Uuid with relation type 7.
                        // ObtenerSaldoPorFacturaAnticipo joins on this row by idVenta and uuid.
                        sBD.ExecuteNonQuery(@"insert into tblDocumentosVentasEmitidosCfdiRelacionado (uuid,idTipoRelacion,idVenta) values('" + venta.Uuid + "',7," + venta.Id + ")",
                                                NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));

                        // Records venta.Total as utilizado, with the advance's id in idAnticipo
                        // and the new sale in idDocumentoVentaEmitido.
                        // ObtenerSaldoPorFacturaAnticipo sums utilizado to get an advance's
                        // applied amount.
                        sBD.ExecuteNonQuery(@"insert into tblDocumentosVentasEmitidosAnticiposRelacionados (esMigracion,idEmpresa,idSucursal,idMetodo,idForma,idTipoComprobante,serie,folio,uuid 
                                                                                                            ,idAnticipo,utilizado,tipoCambio,tipoMoneda,idDocumentoVentaEmitido) 
                                            values(0 , " + idEmpresa + " ," + idSucursal + @" ,1       ,1      ," + tcPorCrear + @"              ,'" + venta.Serie + "'," + venta.Folio + @"  ,'" + venta.Uuid + "'" +
                                                    @"," + documentoAplicado.Id + @"," + venta.Total + @",0,1," + venta.Id + ")",
                                                        NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    }
                }
            }
            catch (Exception e)
            {
                log.Error(e);
                // Rolls back the current transaction on sm.currentDataBase, so the work in it is
                // not kept after a failure.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);

                return new JsonDataResult("{success:false}");
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Reports the available balance of one non-cancelled advance invoice, found by company
        /// clave, branch clave, serie and folio. The answer is a pipe-separated message built from
        /// the first result row.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoPorFacturaAnticipo(int empresa, int sucursal, string serie, long folio)
        {
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosMovimientoCXC sMovimientoCXC = contexto.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
                IServiciosVenta sVentas = contexto.GetObject("ServiciosVenta") as IServiciosVenta;
                IServiciosVentaSaldo sVentasSaldo = contexto.GetObject("ServiciosVentaSaldo") as IServiciosVentaSaldo;
                IServiciosCliente sCliente = contexto.GetObject("ServiciosCliente") as IServiciosCliente;
                IServiciosBaseDatos sBaseDatos = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

                int cliente = sMovimientoCXC.ObtenerClaveClientePorComprobante(empresa, sucursal, serie, folio);
                // The batch fills a table variable with one row per matching advance: document
                // type clave 30, esAnticipo = 1, not cancelled. Placeholder {0} is the company
                // clave, {1} the branch clave, {2} the serie with single quotes doubled, and {3}
                // the folio. In each row, aplicado is the sum of utilizado from non-advance
                // documents linked to this advance's uuid by relation type 7, and disponible is
                // totalComprobante minus that sum.
                string query = string.Format(@"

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
											                     and rel.uuid = doc.uuid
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
											                    and rel.uuid = doc.uuid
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
                           where (emp.clave ={0} and suc.clave = {1}) and isnull(doc.esAnticipo,0) = 1 and tdv.clave in(30) and doc.serie  ='{2}' and folio = {3} and ( doc.fechacancelacion is null )
                           ", empresa, sucursal, (serie ?? "").Replace("'", "''"), folio);
                // Sets regreso to the total of non-cancelled documents whose voucher type has
                // esRegresoAnticipo = 1, for the same client and company, whose total exactly
                // equals the row's disponible. Any other amount leaves regreso at 0. The format
                // argument adds the remaining ORDER BY columns after claveEmpresa.
                query += string.Format(@"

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


        select * from @tablaAnticipos  order by claveEmpresa {0}", ", claveSucursal, serieFactura, folioFactura, fechaEmision, nombreCliente");
                // This reads through the connection string, not the NHibernate transaction used by
                // the other actions.
                DataTable resultado = sBaseDatos.ObtenerDataTable(sm.cadenaConexion, query);

                IList<AnticipoFacturadoReporte> anticiposFacturados = new List<AnticipoFacturadoReporte>();

                // The column indexes follow the table variable's declaration order. Index 4
                // (documentoClave), 17 (idCliente) and 18 (idEmpresa) are not read.
                foreach (DataRow dr in resultado.Rows)
                {
                    // The reported Disponible subtracts regreso. Example: total 1000 and aplicado
                    // 300 give disponible 700; a return document of exactly 700 sets regreso to
                    // 700, so Disponible becomes 0.
                    var datoServFecha = new AnticipoFacturadoReporte
                    {
                        ClaveEmpresa = (int)dr[0],
                        NombreEmpresa = dr[1].ToString(),
                        ClaveSucursal = (int)dr[2],
                        NombreSucursal = dr[3].ToString(),
                        TipoComprobante = (int)dr[5],
                        Serie = dr[6].ToString(),
                        Folio = (long)dr[7],
                        ClaveCliente = (int)dr[8],
                        NombreCliente = dr[9].ToString(),
                        FechaEmision = (DateTime)dr[10],
                        FechaCancelacion = (dr[11] == DBNull.Value ? (DateTime?)null : (DateTime)dr[11]),
                        Subtotal = (decimal)dr[12],
                        Iva = (decimal)dr[13],
                        Total = (decimal)dr[14],
                        Aplicado = (decimal)dr[15],
                        Disponible = (decimal)dr[16] - (decimal)dr[19],
                        Regreso = (decimal)dr[19],
                    };

                    anticiposFacturados.Add(datoServFecha);
                }

                // Only the first row is used. When nothing matches, indexing [0] throws, and the
                // catch returns success:false with the exception message. Despite their names,
                // these three strings hold the available balance, the client clave and the client
                // name.
                string idCuenta = anticiposFacturados[0].Disponible.ToString();
                string periodos = anticiposFacturados[0].ClaveCliente.ToString();
                string tipoCuenta = anticiposFacturados[0].NombreCliente;

                // The message layout is disponible|2|client clave|client name|0|1120, with the
                // other three parts fixed.
                return new JsonDataResult("{success:true, message:'" + idCuenta + "|2" + "|" + periodos + "|" + tipoCuenta + "|0|1120'}");
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // The exception text is placed inside single quotes in the JSON message.
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Reports an invoice's payment amount, charge amount, client and receivable id as one
        /// pipe-separated message. esNotaCredito is passed to both amount lookups and also chooses
        /// the detail side that is searched.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoPorFactura(int empresa, int sucursal, string serie, long folio, bool esNotaCredito = false)
        {
            try
            {
                IApplicationContext contexto = ContextRegistry.GetContext();
                IServiciosMovimientoCXC sMovimientoCXC = contexto.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;
                IServiciosVenta sVentas = contexto.GetObject("ServiciosVenta") as IServiciosVenta;
                IServiciosVentaSaldo sVentasSaldo = contexto.GetObject("ServiciosVentaSaldo") as IServiciosVentaSaldo;
                IServiciosCliente sCliente = contexto.GetObject("ServiciosCliente") as IServiciosCliente;
                IServiciosBaseDatos sBaseDatos = contexto.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

                // The charge is looked up with the company and branch 0, and the payment with
                // company 0 and branch 0; the other key arguments are 0 in both calls.
                decimal cargo = sMovimientoCXC.ObtenerCargoPorComprobante(empresa, 0, serie, folio, 0, 0, esNotaCredito);
                decimal abono = sMovimientoCXC.ObtenerSaldoPorComprobante(0, 0, serie, folio, 0, 0, esNotaCredito);

                int cliente = sMovimientoCXC.ObtenerClaveClientePorComprobante(empresa, sucursal, serie, folio);
                // The client is found by its clave within the company and branch; a null result
                // becomes an empty name and id 0 in the message.
                ClienteDTO clienteDTO = sCliente.ObtenerClienteDTOPorClaveEmpresaSucursal(cliente, empresa, sucursal);

                // obtener cuentaxcobrar
                int idMovimientoCXC = 0;
                // Credit notes are searched on the "A" (abono) side of the receivable detail, and
                // other documents on the "C" (cargo) side.
                string CargoAbono = esNotaCredito ? "A" : "C";
                // Takes the idcxc of the first detail row matching the side, serie and folio, or 0
                // if none matches. This query does not filter by company or branch.
                idMovimientoCXC = Convert.ToInt32(sBaseDatos.ExecuteScalar(sm.cadenaConexion, " select isnull((select top 1 idcxc "
                    + " from tblMovimientosCXCDetalle with(nolock) "
                    + " where cargoAbono = '" + CargoAbono + "' "
                    + " and docuSerie = '" + (serie ?? "").Replace("'", "''") + "' "
                    + " and docuNumero = " + folio + "),0)"));

                // The message layout is abono|cargo|client clave|client name|client
                // id|idMovimientoCXC.
                return new JsonDataResult("{success:true, message:'" + abono + "|" + cargo + "|" + cliente + "|" + (clienteDTO == null ? "" : clienteDTO.Nombre) + "|" + (clienteDTO != null ? clienteDTO.Id : 0) + "|" + idMovimientoCXC + "'}");
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + e.Message + "'}");
            }
        }

        /// <summary>
        /// Passes all its arguments to the CXC service's AplicarAnticipoAutomatico. Any exception
        /// from that service becomes a rollback and success:false; otherwise the action returns
        /// success:true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AplicarAnticipoAutomatico(int idEmpresa, int idSucursal, string serieFactura, long folioFactura, string serieAnticipo, long folioAnticipo, decimal importeAplicar)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosMovimientoCXC sMovimientoCXC = contexto.GetObject("ServiciosMovimientoCXC") as IServiciosMovimientoCXC;

            try
            {
                sMovimientoCXC.AplicarAnticipoAutomatico(idEmpresa, idSucursal, serieFactura, folioFactura, serieAnticipo, folioAnticipo, importeAplicar);
            }
            catch (Exception e)
            {
                ILog log = LogManager.GetLogger(this.HttpContext.Request.Url.ToString());
                log.Error(e);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                // No exception detail is returned here; the error goes only to the log.
                return new JsonDataResult("{success:false}");
            }

            return new JsonDataResult("{success:true}");
        }
    }
}
