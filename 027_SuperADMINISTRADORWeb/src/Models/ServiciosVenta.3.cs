/*
 * Builds a new sales document from an existing one, found by serie, folio and document type, saves
 * it, and can also issue a matching credit note. GenerarOrdenServicio gets its collaborator
 * services from the Spring context and works inside the current NHibernate SQL transaction. It
 * reads the database, user and session names from the sm members. The source is cloned and moved
 * to the company, branch, type and serie set in the monitor configuration; for Tipo 1 its lines
 * are merged, fitted to stock, given lots and re-taxed. Tipo 2 adds the client's billing data,
 * advance-payment relations, e-mail and the credit note, and any exception in the main block rolls
 * the transaction back and is rethrown.
 */
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Utils;
using System.Net.Mail;
using VelleLio.Base.Data;
using NHibernate.Collection.Generic;
using System.Web;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        /// <summary>
        /// Returns "Id|SerieFolio" of the generated document, for example "1234|A56" for id 1234,
        /// serie "A" and folio 56. pedido.Tipo picks the flow: Tipo 1 takes the configuration's
        /// plain fields and runs the merge, packing, lot and tax block. Any other value takes the
        /// Fac fields. Only Tipo 2 also adds client billing data, advances, e-mail and the credit
        /// note.
        /// </summary>
        public string GenerarOrdenServicio(VentasMonitordeDocumentosEnProceso pedido)
        {
            // Each service below is fetched by its object name from the Spring application context
            // on every call, so a name missing from the configuration fails here, before anything
            // is read or written.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento _ServiciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento");
            IServiciosc_UsoCFDI _ServiciosUsoCfdi = (IServiciosc_UsoCFDI)ctx.GetObject("Serviciosc_UsoCFDI");
            IServiciosEmpresa _ServiciosEmpresa = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosBaseDatos _ServiciosBasedeDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            IServiciosMetodoPago _ServiciosMetodoPago = (IServiciosMetodoPago)ctx.GetObject("ServiciosMetodoPago");
            IServiciosSucursal _ServiciosSucursales = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio _ServiciosArticulo = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosCliente _ServiciosCliente = (IServiciosCliente)ctx.GetObject("ServiciosCliente");
            IServiciosConfiguraciondeMonitorDocumentosdeVentas _ServiciosConfiguraciondeMonitorDocumentosdeVentas = (IServiciosConfiguraciondeMonitorDocumentosdeVentas)ctx.GetObject("ServiciosConfiguraciondeMonitorDocumentosdeVentas");
            IServiciosc_RegimenFiscal _ServiciosRegimen = (IServiciosc_RegimenFiscal)ctx.GetObject("Serviciosc_RegimenFiscal");
            IServiciosLotesdeInventario _ServiciosLotes = (IServiciosLotesdeInventario)ctx.GetObject("ServiciosLotesdeInventario");

            // The transaction for sm.currentDataBase goes to most of the queries below, so they
            // see rows written earlier in the same unit of work; the catch block rolls back this
            // same database's transaction.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            String strResultado = "";
            // Single quotes in the serie are doubled before it goes into the literal, while the
            // folio and the type id are joined in as they are. The outer isnull turns "no match"
            // into 0, so a missing document reaches ObtenerVentaPorId with id 0.
            Int64 idDocumenOVtas = Convert.ToInt64(_ServiciosBasedeDatos.ExecuteScalar(trans,
                "select isnull(( select top 1 id  from tblDocumentosVentasEmitidos with(nolock)  where serie = '" + (pedido.SerieDocumento1 ?? "").Replace("'", "''") +
                "'  and folio = " + pedido.FolioDocumento1 + "  and idDocumentoVenta = " + pedido.IdTipoComprobante1 + "),0);"));

            // The source is loaded through sm.cadenaConexion rather than the transaction; the two
            // checks below stop the process before any write when it is absent or cancelled.
            Venta objVenta = ObtenerVentaPorId(idDocumenOVtas, sm.cadenaConexion);

            if (objVenta == null)
            {
                throw new Exception("El Comprobante indicado no existe, verifique.");
            }
            if (objVenta.FechaCancelacion != null)
            {
                throw new Exception("El comprobante indicado se encuentra cancelado.");
            }
            // The configuration is keyed by the source's company and branch. It supplies the
            // target company, branch, types, series, inventory accounts, foreign-client tax and
            // credit-note settings used below.
            ConfiguraciondeMonitorDocumentosdeVentas objConfiguracionMonitorDV = _ServiciosConfiguraciondeMonitorDocumentosdeVentas.ObtenerConfiguracionMonitordeDoctosdeVenta(objVenta.Empresa.Id, objVenta.Sucursal.Id);

            int cveMetodo = (int)_ServiciosBasedeDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 mp.* from tblMetodosPago mp with(nolock) where nombre like '%por definir%'");
            MetodoPago objMetodoPago = _ServiciosMetodoPago.FindById(cveMetodo);

            IList<VentaDetalle> listaDetalle = new List<VentaDetalle>();
            var detalleRemision = VelleLio.Base.Utils.Tools.ClonarJson<List<VentaDetalle>>(objVenta.Detalle.ToList());
            try
            {
                // ProtegerTabla runs inside the try, so a failure in it or in anything after it
                // leads to the rollback in the catch block.
                ProtegerTabla();
                //Enviar mensaje
                CFSocketServer.EscribirSocket("Generando la Remisión...", HttpContext.Current.Session.SessionID);

                // The source is cloned through ClonarJson. objVenta is still read later for the
                // discount factor, the Bitacora text and the Copia fields, so those depend on it
                // keeping the source's values.
                Venta objComprobanteGenerado = VelleLio.Base.Utils.Tools.ClonarJson<Venta>(objVenta);
                objComprobanteGenerado.Empresa = new EmpresaDTO { Id = objConfiguracionMonitorDV.IdEmpresa };
                objComprobanteGenerado.Sucursal = new SucursalDTO { Id = objConfiguracionMonitorDV.IdSucursal };
                // Tipo 1 picks IdTipoComprobante and Serie; every other Tipo picks
                // IdTipoComprobanteFac and SerieFac. The same split repeats for the inventory
                // account of each line.
                objComprobanteGenerado.TipoComprobanteVenta = new TipoComprobanteVenta { Id = pedido.Tipo == 1 ? objConfiguracionMonitorDV.IdTipoComprobante : objConfiguracionMonitorDV.IdTipoComprobanteFac };
                objComprobanteGenerado.Estado = true;
                objComprobanteGenerado.Serie = pedido.Tipo == 1 ? objConfiguracionMonitorDV.Serie : objConfiguracionMonitorDV.SerieFac;
                // Emission date and time both come from the branch's local time by postal code.
                // Mes and Anio are taken from that same value, so they always agree with it.
                objComprobanteGenerado.FechaEmision = objComprobanteGenerado.HoraEmision = _ServiciosSucursales.ObtenerHoraSegunCodigoPostal(objConfiguracionMonitorDV.IdSucursal);
                objComprobanteGenerado.Impreso = false;
                objComprobanteGenerado.Mes = objComprobanteGenerado.HoraEmision.Value.Month;
                objComprobanteGenerado.Anio = objComprobanteGenerado.HoraEmision.Value.Year;
                // A document without a currency gets the currency with id 1.
                if (objComprobanteGenerado.Moneda == null)
                {
                    objComprobanteGenerado.Moneda = new Moneda { Id = 1 };
                }
                // A delivery conduit whose Id is 0 is dropped to null; a null one stays null and
                // any other one is kept.
                if (objComprobanteGenerado.ConductoEntrega != null)
                {
                    if (objComprobanteGenerado.ConductoEntrega.Id == 0)
                    {
                        objComprobanteGenerado.ConductoEntrega = null;
                    }
                }
                // The billing address keeps its data, but its id is set to 0, the same treatment
                // the document, lines, taxes, payments and others get below.
                if (objComprobanteGenerado.DireccionFacturacion != null)
                {
                    objComprobanteGenerado.DireccionFacturacion.Id = 0;
                }
                // int.Parse throws on a non-numeric sm.idUsuario; being inside the try, that also
                // rolls the transaction back.
                objComprobanteGenerado.UsuarioElabora = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                // The "yyyyMMdd" format turns the emission date into an eight-digit number in
                // year, month, day order.
                objComprobanteGenerado.FechaEmisionEntero = int.Parse(objComprobanteGenerado.FechaEmision.Value.ToString("yyyyMMdd"));
                objComprobanteGenerado.UsuarioElaboraHora = objComprobanteGenerado.UsuarioElaboraFecha = new DateTime?(DateTime.Now);
                // The folio is computed for the target company, branch, type and serie before
                // saving. The stored folio record is updated by ActualizarSerieFolioDocumento only
                // after Save succeeds.
                objComprobanteGenerado.Folio = ObtenerFolioFacturaGeneral(objComprobanteGenerado.Empresa.Id, objComprobanteGenerado.Sucursal.Id, objComprobanteGenerado.TipoComprobanteVenta.Id, objComprobanteGenerado.Serie, false);
                // Resetting Id on the clone, as on its lines, taxes, payments and others below,
                // keeps the source's identifiers off the objects handed to Save.
                objComprobanteGenerado.Id = 0;

                // Adds up only the taxes of Tipo "G" across the cloned source lines; this value is
                // replaced from TotalIvaTrasladado just before saving.
                objComprobanteGenerado.TotalIvaTrasladadoSinFormula = objComprobanteGenerado.Detalle.Sum(P => P.Impuestos.Where(X => X.Tipo == "G").Sum(I => I.Importe));
                // The Copia fields record the source's branch, type, serie and folio on the new
                // document.
                objComprobanteGenerado.SucursalCopia = new SucursalDTO { Id = objVenta.Sucursal.Id };
                objComprobanteGenerado.TipoComprobanteVentaCopia = new TipoComprobanteVenta { Id = objVenta.TipoComprobanteVenta.Id };
                objComprobanteGenerado.SerieDocumentoCopia = objVenta.Serie;
                objComprobanteGenerado.FolioDocumentoCopia = objVenta.Folio;
                // asignando pedido a posible pepsico.
                if (pedido.Tipo == 2)
                {
                    // Tipo 2 marks the goods as delivered by the company itself. When the client's
                    // addenda column holds the literal in the query below, AddendaCapturada gets a
                    // fixed array of five name/value entries whose first value is the clone's
                    // OrdenCompraCliente.
                    string Addenda = "";
                    objComprobanteGenerado.SeEntregoMercancia = true;
                    objComprobanteGenerado.EntregarPorNuestraCuenta = true;
                    string sqlPepsico = "select isnull((select count(id) from tblClientes with(nolock) where id = " + objComprobanteGenerado.Cliente.Id + " and addenda = 'Pepsico'),0)";
                    // Any count above zero means the client row carries that addenda value; an
                    // unknown client gives 0 through isnull and no addenda.
                    int esPepsico = Convert.ToInt32(_ServiciosBasedeDatos.ExecuteScalar(trans, sqlPepsico));
                    if (esPepsico > 0)
                    {
                        Addenda = String.Format("[['idPedidoPepsico','{0}',''],['idProveedorPepsico','{1}',''],['idSolicitudPago','{2}',''],['referenciapepsico','{3}',''],['idRecepcion','{4}','']]", objComprobanteGenerado.OrdenCompraCliente, "1000007640", "", "", "0000000000");
                        objComprobanteGenerado.AddendaCapturada = Addenda;
                    }

                    //Cargar uso y regimen del cliente
                    string strDatosfacturacion = " select u.id,u.clave,u.nombre, r.id,r.clave,r.nombre  " +
                           " from tblClientes c with(nolock)  inner join tblc_UsoCFDI u with(nolock) on u.id = c.idUsoCFDI " +
                           " inner join tblc_RegimenFiscal r with(nolock) on r.id = c.idRegimenSAT where c.id = " + objComprobanteGenerado.Cliente.Id;

                    // Only the first row of the join is used. A client with no matching Uso CFDI
                    // or fiscal regimen gets no row, and the exception below stops the generation
                    // and rolls it back.
                    DataTable dtDatosFacturacion = _ServiciosBasedeDatos.ObtenerDataTable(trans, strDatosfacturacion);

                    if (dtDatosFacturacion.Rows.Count > 0)
                    {
                        objComprobanteGenerado.UsoCfdi = new c_UsoCFDI { Id = Convert.ToInt32(dtDatosFacturacion.Rows[0][0]), Clave = dtDatosFacturacion.Rows[0][1].ToString(), Nombre = dtDatosFacturacion.Rows[0][2].ToString() };
                        objComprobanteGenerado.Cliente.RegimenSAT = new c_RegimenFiscal { Id = Convert.ToInt32(dtDatosFacturacion.Rows[0][3]), Clave = dtDatosFacturacion.Rows[0][4].ToString(), Nombre = dtDatosFacturacion.Rows[0][5].ToString() };
                    }
                    else
                    {
                        throw new Exception("El Cliente no tiene un Uso de CFDI o Regimen Fiscal predefinido...");
                    }

                    // Clave, name and RFC are copied onto the EmpresaDTO, which until now held
                    // only the id. nombreTimbrar fills both Nombre and NombreTimbrar, and an id
                    // with no row makes Rows[0] throw.
                    string strSqlEmpresa = "select emp.id,emp.clave,emp.nombreTimbrar,emp.rfc from tblEmpresas emp with(nolock) where emp.id = " + objComprobanteGenerado.Empresa.Id;
                    DataTable dtDatosEmpresa = _ServiciosBasedeDatos.ObtenerDataTable(trans, strSqlEmpresa);
                    objComprobanteGenerado.Empresa.Clave = Convert.ToInt32(dtDatosEmpresa.Rows[0][1]);
                    objComprobanteGenerado.Empresa.Nombre = dtDatosEmpresa.Rows[0][2].ToString();
                    objComprobanteGenerado.Empresa.NombreTimbrar = dtDatosEmpresa.Rows[0][2].ToString();
                    objComprobanteGenerado.Empresa.Rfc = dtDatosEmpresa.Rows[0][3].ToString();

                    if (pedido.TieneAnticipo)
                    {
                        // Takes the first listed comprobante flagged as an advance and not
                        // relatable; if none matches, indexing the empty list throws and the
                        // process rolls back.
                        Venta objAnticipo = pedido.ListaComprobantes2.Where(p => p.EsAnticipo == true && p.EsRelacionable == false).ToList()[0];
                        var relacionarAnt = new AnticipoRelacionado
                        {
                            TipoMoneda = 1,
                            TipoCambio = 1,
                            IdAnticipo = objAnticipo.Id,
                            IdEmpresa = objAnticipo.Empresa.Id,
                            IdSucursal = objAnticipo.Sucursal.Id,
                            IdTipoComprobante = objAnticipo.TipoComprobanteVenta.Id,
                            Serie = objAnticipo.Serie,
                            Folio = objAnticipo.Folio,
                            Uuid = objAnticipo.Uuid,
                            Utilizado = objComprobanteGenerado.TotalComprobante
                        };
                        objComprobanteGenerado.AnticiposRelacionados = new List<AnticipoRelacionado> { relacionarAnt };
                        //Se hace un control para que generen la relacion
                        objComprobanteGenerado.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                        //Se debe indicar que el cfdi relacionado salen de un anticipo
                        string strSqlReg = "select top 1 id, clave, nombre from tblc_TipoRelacion with(nolock) where clave = '07'".ToString();
                        DataTable dtusoCFDI = _ServiciosBasedeDatos.ObtenerDataTable(trans, strSqlReg);
                        DataRow dr1 = dtusoCFDI.Rows[0];
                        foreach (AnticipoRelacionado ant in objComprobanteGenerado.AnticiposRelacionados)
                        {
                            ant.Venta = objComprobanteGenerado;
                            objComprobanteGenerado.CfdisRelacionados.Add(new VentaCfdiRelacionado
                            {
                                Id = 0,
                                Uuid = ant.Uuid,
                                Venta = objComprobanteGenerado,
                                TipoRelacion = new c_TipoRelacion { Id = (int)dr1[0], Clave = dr1[1].ToString(), Nombre = dr1[2].ToString() }
                            });
                            objComprobanteGenerado.TipoRelacionSAT = new SuperADMINISTRADOR.Core.c_TipoRelacion { Id = (int)dr1[0], Clave = dr1[1].ToString(), Nombre = dr1[2].ToString() };
                        }
                    }
                }

                // Lines with Cantidad1 of zero or less are discarded before any other work on the
                // details.
                objComprobanteGenerado.Detalle = objComprobanteGenerado.Detalle.Where(f => f.Cantidad1 > 0).ToList();

                // Each remaining line gets Id 0, points back to the new document and gets the
                // configured inventory account; the account's clave goes into
                // CuentaInventario.Clave.
                foreach (var item in objComprobanteGenerado.Detalle)
                {
                    VentaDetalle objDetalle = item;
                    objDetalle.Id = 0;

                    objDetalle.Venta = objComprobanteGenerado;
                    // Tipo 1 uses IdCuentaInventarioProductos and any other Tipo uses
                    // IdCuentaInventarioApartado; the clave query runs once per line.
                    int cuentaInv = pedido.Tipo == 1 ? objConfiguracionMonitorDV.IdCuentaInventarioProductos : objConfiguracionMonitorDV.IdCuentaInventarioApartado;
                    int numeroUnidadMedida = Convert.ToInt32(_ServiciosBasedeDatos.ExecuteScalar(trans, "select clave from tblCuentasInventario with(nolock) where id=" + cuentaInv));
                    objDetalle.CuentaInventario = new CuentaInventarioDTO
                    {
                        Id = cuentaInv,
                        Clave = numeroUnidadMedida,
                    };
                    // Example: Cantidad1 10 with CantidadEntregada 4 keeps 10 in Cantidad1Original
                    // and leaves 6 to carry onto the new document.
                    objDetalle.Cantidad1Original = objDetalle.Cantidad1; // Se copia la cantidad original
                    objDetalle.Cantidad1 -= objDetalle.CantidadEntregada; // se manda a la mitad para que hara la cantidad del nuevo documento

                    // The cloned taxes are reset and pointed at the line; for Tipo 1 they are
                    // replaced later by freshly computed ones.
                    if (objDetalle.Impuestos != null)
                    {
                        foreach (VentaImpuesto impost in objDetalle.Impuestos)
                        {
                            impost.Id = 0;
                            impost.Detalle = objDetalle;
                        }
                    }

                    // The line, applicable tax set, capacity code and box quantity are read from
                    // the article services. CantidadPorCaja feeds the packing rounding, and
                    // ImpuestoLista feeds the tax rebuild further down.
                    ArticuloServicio objArt = _ServiciosArticulo.BuscarArticuloPorEmpresaSucursal(objDetalle.Articulo.Id, false, false);
                    objDetalle.Articulo.Linea = _ServiciosArticulo.ObtenerLineaArticuloSQL(objDetalle.Articulo.Id);
                    objDetalle.Articulo.ImpuestoLista = _ServiciosArticulo.ObtenerArticuloImpuestoAplicablePorIdArticulo(objDetalle.Articulo.Id);
                    objDetalle.Articulo.CapacidadCodigo = objArt.CapacidadCodigo;
                    objDetalle.Articulo.CantidadPorCaja = objArt.CantidadPorCaja;
                    // NumeroProgresivo is the printing line without spaces, then the capacity code
                    // padded by "00000#", then the article name. For example, LineaImpresion "AB
                    // C", CapacidadCodigo 12 and name "X" give "ABC000012X". Linea must be a Nivel
                    // or the cast throws.
                    objDetalle.NumeroProgresivo = String.Format("{0}{1}{2}", ((Nivel)objDetalle.Articulo.Linea).LineaImpresion.Replace(" ", ""), objDetalle.Articulo.CapacidadCodigo.ToString("00000#"), objDetalle.Articulo.Nombre);
                }

                #region Pedido embalaje completo
                // Tipo 1 merges lines by article id. The first occurrence is cloned with Id 0, and
                // each later one adds its Cantidad1 to it. Two lines of article 5 with 3 and 4
                // thus become one line of 7 that keeps the first line's price and other fields.
                if (pedido.Tipo == 1)
                {
                    var detalleFinal = new List<VentaDetalle>();
                    foreach (var det in objComprobanteGenerado.Detalle)
                    {
                        if (detalleFinal.Where(P => P.Articulo.Id == det.Articulo.Id).ToList().Count > 0)
                        {
                            detalleFinal.Where(P => P.Articulo.Id == det.Articulo.Id).ToList()[0].Cantidad1 += det.Cantidad1;
                        }
                        else
                        {
                            VentaDetalle objDetalle = VelleLio.Base.Utils.Tools.ClonarJson<VentaDetalle>(det);
                            objDetalle.Id = 0;
                            detalleFinal.Add(objDetalle);
                        }
                    }
                    objComprobanteGenerado.Detalle = detalleFinal;

                    // Each quantity is capped at the current stock of its inventory account for
                    // pedido's company and branch, then cut down to whole boxes. Example:
                    // Cantidad1 25, stock 20 and CantidadPorCaja 6 give 20 / 6 = 3.33, whole part
                    // 3, new quantity 18. A CantidadPorCaja of 0 throws on the division.
                    if (pedido.EmbalajeCompleto == 1)
                    {
                        foreach (var depurar in objComprobanteGenerado.Detalle)
                        {
                            decimal cantidadComprobante = depurar.Cantidad1;
                            decimal existenciaActual = _ServiciosArticulo.ObtenerExistenciaArticulo(pedido.Empresa.Id, pedido.Sucursal.Id, depurar.CuentaInventario.Id, depurar.Articulo.Id, false, "");
                            cantidadComprobante = existenciaActual <= cantidadComprobante ? existenciaActual : cantidadComprobante;
                            int caja = Convert.ToInt32((cantidadComprobante / depurar.Articulo.CantidadPorCaja).ToString().Split('.')[0]);
                            depurar.Cantidad1 = caja * depurar.Articulo.CantidadPorCaja;
                        }
                    }
                    //Actualizar detalles
                    objComprobanteGenerado = _ServiciosLotes.AsignarLotesaVentaDetalleAutomatico(objComprobanteGenerado, true, true, enumOrdenadoLotesDisponibles.vieneDeRemision, false);
                    if (objComprobanteGenerado.Detalle.Count == 0)
                    {
                        throw new Exception("No hay lotes disponible para surtir...");
                    }
                    foreach (var r in objComprobanteGenerado.Detalle)
                    {
                        VentaDetalle objDetalle = r;
                        objDetalle.Id = 0;
                        objDetalle.Venta = objComprobanteGenerado;
                        // Price, quantity and subtotal are rounded to six decimals by formatting.
                        // Total starts at the subtotal and rises only by the taxes added below,
                        // and the tax list is rebuilt from scratch.
                        objDetalle.PrecioBase = Convert.ToDecimal(objDetalle.PrecioBase.ToString("0.000000"));
                        objDetalle.Cantidad1 = Convert.ToDecimal(objDetalle.Cantidad1.ToString("0.000000"));
                        objDetalle.Subtotal = (objDetalle.PrecioBase * objDetalle.Cantidad1);
                        objDetalle.Subtotal = Convert.ToDecimal(objDetalle.Subtotal.ToString("0.000000"));
                        objDetalle.Total = objDetalle.Subtotal;

                        // Agregar impuestos aplicables.
                        objDetalle.Impuestos = new List<VentaImpuesto>();
                        // numImp numbers the line's taxes from 1 in the order they are added:
                        // holograma, exempt, IVA, IEPS.
                        int numImp = 0;
                        ArticuloImpuestoAplicable objImpArt = objDetalle.Articulo.ImpuestoLista;
                        // For this RFC literal the article's tax set is ignored. The
                        // configuration's IdImpuestoExtranjero is used when it is above 0;
                        // otherwise the line gets no taxes at all.
                        if (objComprobanteGenerado.Cliente.Rfc == "XEXX010101000")
                        {
                            objImpArt = null;
                            if (objConfiguracionMonitorDV.IdImpuestoExtranjero > 0)
                            {
                                objImpArt = new ArticuloImpuestoAplicable { Id = objConfiguracionMonitorDV.IdImpuestoExtranjero };
                            }
                        }
                        if (objImpArt != null)
                        {
                            // baseCalculo starts at the subtotal, and only the holograma step
                            // raises it, so IVA and IEPS are computed on the subtotal plus that
                            // amount.
                            decimal baseCalculo = objDetalle.Subtotal;
                            // Columns of dr by position: 0 id, 1 clave, 2 nombre, 3 IVA tax id, 4
                            // IVA included flag, 5 IVA exempt flag, 6 IEPS tax id, 7 IEPS included
                            // flag, with nulls read as 0. A tax set id with no row leaves the line
                            // untaxed.
                            string sqlObtenerImpuestoAplicable = " select id  , clave  , nombre  , ISNULL(IdIVATrasladado,0) 'IdIVATrasladado'  , ISNULL(IVATrasladadoIncluidoPrecio,0) 'IVATrasladadoIncluidoPrecio'  , ISNULL(IVATrasladadoExcento,0) 'IVATrasladadoExcento'  , ISNULL(IdIEPSTrasladado,0) 'IdIEPSTrasladado'  , ISNULL(IEPSTrasladadoIncluidoPrecio,0) 'IEPSTrasladadoIncluidoPrecio'  from tblArticuloImpuestosAplicables with(nolock)  where id = " + objImpArt.Id + ";";
                            DataTable dtImpCfg = _ServiciosBasedeDatos.ObtenerDataTable(trans, sqlObtenerImpuestoAplicable);
                            if (dtImpCfg.Rows.Count > 0)
                            {
                                DataRow dr = dtImpCfg.Rows[0];
                                int isExento = 0, incluidoPrecio = 0, HolograCab = 0;
                                decimal tasaISR = 0, importeISR = 0;
                                string tipoImporteISR = "";
                                // Query for one tax, with columns 0 ivc.id, 1 ivc.clave, 2
                                // ivc.nombre, 3 nombreFactura, 4 type clave, 5 type nombre, 6
                                // esCuota (null read as 0), 7 tasa, 8 type id. "where 1=1" lets
                                // each use append " and ..." filters, and every use reads Rows[0],
                                // so a filter with no match throws.
                                string strSqlUnotanercial = " select top 1 ivc.id ,ivc.clave ,ivc.nombre ," +
                                 "nombreFactura ,it.clave ,it.nombre ,isnull(ivc.esCuota,0) ,ivc.tasa ,it.id from tblImpuestosVentasCompras ivc with(nolock)" +
                                 " inner join tblImpuestosTipos it with(nolock) on it.id = ivc.idImpuestoTipo where 1=1 ";

                                // ISR HOLOGRAMA
                                if (Convert.ToInt32(dr[6]) > 0)
                                {
                                    // The holograma step reads the tax named by the IEPS id in
                                    // dr[6]. It adds an entry only when that tax's esCuota is 1
                                    // and its type clave is 21.
                                    DataTable dtImpVentasHologramaIsr = _ServiciosBasedeDatos.ObtenerDataTable(trans, strSqlUnotanercial + " and ivc.id = " + Convert.ToInt32(dr[6]));
                                    incluidoPrecio = Convert.ToInt32(dtImpVentasHologramaIsr.Rows[0][6]);
                                    tasaISR = Convert.ToDecimal(dtImpVentasHologramaIsr.Rows[0][7]);
                                    tipoImporteISR = "IT";
                                    HolograCab = Convert.ToInt32(dtImpVentasHologramaIsr.Rows[0][4]);
                                    if (incluidoPrecio == 1 && HolograCab == 21)
                                    {
                                        numImp++;
                                        // The per-unit amount is tasa times the article's
                                        // rendimiento, rounded to one decimal, then multiplied by
                                        // the quantity. Example: tasa 0.3 and rendimiento 5 give
                                        // 1.5; quantity 10 gives 15; subtotal 300 gives Tasa
                                        // 5.0000. Base becomes 315, and Total rises by 15. A zero
                                        // subtotal makes the percentage division throw.
                                        decimal rendimiento = Convert.ToDecimal(_ServiciosBasedeDatos.ExecuteScalar(trans, "select isnull((select top 1 isnull(rendimiento,0) from tblArticulos with(nolock) where id = " + objDetalle.Articulo.Id + "),0)"));
                                        decimal tasaTI = Convert.ToDecimal((tasaISR * rendimiento).ToString("0.0"));
                                        importeISR = objDetalle.Cantidad1 * tasaTI;
                                        decimal TasaTIVa = (importeISR / baseCalculo) * 100;
                                        TasaTIVa = Convert.ToDecimal(TasaTIVa.ToString("0.0000"));
                                        objDetalle.Impuestos.Add(new VentaImpuesto
                                        {
                                            Numero = numImp,
                                            Detalle = objDetalle,
                                            Base = baseCalculo,
                                            Impuesto = new ImpuestoTipo { Id = Convert.ToInt32(dtImpVentasHologramaIsr.Rows[0][8]) },
                                            Importe = importeISR,
                                            ImpuestoId = Convert.ToInt32(dtImpVentasHologramaIsr.Rows[0][0]),
                                            IdImpuesto = Convert.ToInt32(dtImpVentasHologramaIsr.Rows[0][8]),
                                            NombreImpuesto = dtImpVentasHologramaIsr.Rows[0][2].ToString(),
                                            Tasa = TasaTIVa,
                                            Tipo = tipoImporteISR,
                                            IncluidoEnPrecio = Convert.ToBoolean(dr[7])
                                        });
                                        baseCalculo = baseCalculo + importeISR;
                                        objDetalle.Total = objDetalle.Total + importeISR;
                                    }
                                }

                                // IMPUESTO Numeroalimentos
                                if (Convert.ToInt32(dr[5]) > 0)
                                {
                                    // When the IVA exempt flag in dr[5] is set, a zero-amount tax
                                    // of Tipo "E" is added from the first tax whose type clave is
                                    // 11, with rate 0 and not included in the price.
                                    numImp++;
                                    DataTable dtImpNegalimen = _ServiciosBasedeDatos.ObtenerDataTable(trans, strSqlUnotanercial + " and it.clave = 11 ");
                                    objDetalle.Impuestos.Add(new VentaImpuesto
                                    {
                                        Numero = numImp,
                                        Detalle = objDetalle,
                                        Base = baseCalculo,
                                        Impuesto = new ImpuestoTipo { Id = Convert.ToInt32(Convert.ToInt32(dtImpNegalimen.Rows[0][8])) },
                                        Importe = 0,
                                        ImpuestoId = Convert.ToInt32(dtImpNegalimen.Rows[0][0]),
                                        IdImpuesto = Convert.ToInt32(dtImpNegalimen.Rows[0][8]),
                                        NombreImpuesto = dtImpNegalimen.Rows[0][2].ToString(),
                                        Tasa = 0,
                                        Tipo = "E",
                                        IncluidoEnPrecio = false
                                    });
                                }

                                // IMPUESTO IVA.
                                if (Convert.ToInt32(dr[3]) > 0)
                                {
                                    // The IVA entry is added only when that tax's esCuota is 0.
                                    // Tipo is "G" for a positive rate and "T" for rate 0. Example:
                                    // base 315 and tasa 16 give 315 × 0.16 = 50.40, which is added
                                    // to Total.
                                    DataTable dtImpVentasIva = _ServiciosBasedeDatos.ObtenerDataTable(trans, strSqlUnotanercial + " and ivc.id = " + Convert.ToInt32(dr[3]));
                                    isExento = Convert.ToInt32(dtImpVentasIva.Rows[0][6]);
                                    decimal tasa = Convert.ToDecimal(dtImpVentasIva.Rows[0][7]);
                                    string tipoImporte = tasa > 0 ? "G" : "T";
                                    if (isExento == 0)
                                    {
                                        numImp++;
                                        decimal importe = (baseCalculo) * (tasa / 100);
                                        objDetalle.Impuestos.Add(new VentaImpuesto
                                        {
                                            Numero = numImp,
                                            Detalle = objDetalle,
                                            Base = baseCalculo,
                                            Impuesto = new ImpuestoTipo { Id = Convert.ToInt32(dtImpVentasIva.Rows[0][8]) },
                                            Importe = importe,
                                            ImpuestoId = Convert.ToInt32(dtImpVentasIva.Rows[0][0]),
                                            IdImpuesto = Convert.ToInt32(dtImpVentasIva.Rows[0][8]),
                                            NombreImpuesto = dtImpVentasIva.Rows[0][2].ToString(),
                                            Tasa = tasa,
                                            Tipo = tipoImporte,
                                            IncluidoEnPrecio = Convert.ToBoolean(dr[4])
                                        });
                                        objDetalle.Total = objDetalle.Total + importe;
                                    }
                                }

                                // IMPUESTO IEPS.
                                if (Convert.ToInt32(dr[6]) > 0)
                                {
                                    // IEPS reads the same tax row as the holograma step, so their
                                    // esCuota checks exclude each other: with esCuota 1 only the
                                    // holograma entry can appear, with 0 only this one. Its amount
                                    // uses the same base as IVA, so the IVA amount leaves out
                                    // IEPS.
                                    DataTable dtImpVentasIeps = _ServiciosBasedeDatos.ObtenerDataTable(trans, strSqlUnotanercial + " and ivc.id = " + Convert.ToInt32(dr[6]));
                                    isExento = Convert.ToInt32(dtImpVentasIeps.Rows[0][6]);
                                    decimal tasa = Convert.ToDecimal(dtImpVentasIeps.Rows[0][7]);
                                    string tipoImporte = "IT";
                                    if (isExento == 0)
                                    {
                                        numImp++;
                                        decimal importe = baseCalculo * (tasa / 100);
                                        objDetalle.Impuestos.Add(new VentaImpuesto
                                        {
                                            Numero = numImp,
                                            Detalle = objDetalle,
                                            Base = baseCalculo,
                                            Impuesto = new ImpuestoTipo { Id = Convert.ToInt32(dtImpVentasIeps.Rows[0][8]) },
                                            Importe = importe,
                                            ImpuestoId = Convert.ToInt32(dtImpVentasIeps.Rows[0][0]),
                                            IdImpuesto = Convert.ToInt32(dtImpVentasIeps.Rows[0][8]),
                                            NombreImpuesto = dtImpVentasIeps.Rows[0][2].ToString(),
                                            Tasa = tasa,
                                            Tipo = tipoImporte,
                                            IncluidoEnPrecio = Convert.ToBoolean(dr[4])
                                        });
                                        objDetalle.Total = objDetalle.Total + importe;
                                    }
                                }
                            }
                        }
                    }
                    // Lines are ordered by NumeroProgresivo, that is by printing line, capacity
                    // code and name, and the comment text is cleared.
                    objComprobanteGenerado.Detalle = objComprobanteGenerado.Detalle.OrderBy(f => f.NumeroProgresivo).ToList();
                    objComprobanteGenerado.TextoComentario = "";
                }

                #endregion

                //Flujo remisiones / Facturas
                //Actualizar Pagos
                if (objComprobanteGenerado.Pagos != null)
                {
                    // Every payment gets Id 0, points back to the new document and receives the
                    // sum of all line totals as its amount, so with two payments each carries the
                    // full total.
                    foreach (var pagos in objComprobanteGenerado.Pagos)
                    {
                        VentaPago objPagosVenta = pagos;
                        objPagosVenta.Id = 0;
                        objPagosVenta.Venta = objComprobanteGenerado;
                        objPagosVenta.Importe = objComprobanteGenerado.Detalle.Sum(P => P.Total);
                    }
                }
                //Actualizar Otros
                if (objComprobanteGenerado.Otros != null)
                {
                    // Other charges only get Id 0 and point back to the new document; their
                    // amounts stay as cloned.
                    foreach (var otros in objComprobanteGenerado.Otros)
                    {
                        VentaOtro objOtrosVenta = otros;
                        objOtrosVenta.Id = 0;
                        objOtrosVenta.Venta = objComprobanteGenerado;
                    }
                }
                // When the new total differs from the source's, the financial discount is scaled
                // by their ratio. Example: source total 1000, new total 600 and discount 50 give
                // 30. A source total of 0 with a different new total throws on the division.
                if (objVenta.Total != objComprobanteGenerado.Total)
                {
                    decimal factor = objComprobanteGenerado.Total / objVenta.Total;
                    objComprobanteGenerado.DescuentoFinanciero = objComprobanteGenerado.DescuentoFinanciero * factor;
                }
                // The SinFormula totals are copied from the computed totals just before Save,
                // which overwrites the IVA sum taken earlier from the cloned lines.
                objComprobanteGenerado.TotalComprobante = objComprobanteGenerado.Total;
                objComprobanteGenerado.TotalIvaTrasladadoSinFormula = objComprobanteGenerado.TotalIvaTrasladado;
                objComprobanteGenerado.TotalIepsTrasladadoSinFormula = objComprobanteGenerado.TotalIepsTrasladado;
                objComprobanteGenerado.TotalSubtotalSinFormula = objComprobanteGenerado.TotalSubtotal;
                // The object returned by Save replaces the local one. Its Id and folio are used
                // from here on for the folio record, the e-mail, the Bitacora and the result.
                objComprobanteGenerado = Save(objComprobanteGenerado, false, null, true, true, false, true);
                // The serie's folio record is read with the saved document's keys and updated from
                // it, only once Save has returned.
                SerieFolioDocumento objSerieFolioFac = _ServiciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(objComprobanteGenerado.Empresa.Id, objComprobanteGenerado.Sucursal.Id, objComprobanteGenerado.TipoComprobanteVenta.Id, objComprobanteGenerado.Serie);
                ActualizarSerieFolioDocumento(objComprobanteGenerado, objSerieFolioFac);

                #region Enviar por correo
                // For Tipo 2 the invoice is e-mailed by its id. Any exception from sending is
                // caught and discarded, so a mail failure neither rolls back nor stops the
                // process.
                if (pedido.Tipo == 2)
                {
                    try
                    {
                        EnviarFacturaPorCorreo(objComprobanteGenerado.Id);
                    }
                    catch (Exception ex)
                    {

                    }
                }
                #endregion

                // The Bitacora entry pairs the source's company and branch ids with the session's
                // names and user, and records "serie+folio" of both the new and the source
                // document.
                IServiciosBitacora _ServiciosBitacora = (IServiciosBitacora)ctx.GetObject("ServiciosBitacora");
                int idEmpresaBitacora = objVenta.Empresa.Id;
                int idSucursalBitacora = objVenta.Sucursal.Id;
                int idUsuarioBitacora = int.Parse(sm.idUsuario.ToString());
                string nombreEmpresaBitacora = sm.nombreEmpresa.ToString();
                string nombreSucursalBitacora = sm.nombreSucursal.ToString();
                string nombreUsuarioBitacora = sm.nombreUsuario.ToString();
                Bitacora objBitacora = new Bitacora(idEmpresaBitacora, nombreEmpresaBitacora, idSucursalBitacora, nombreSucursalBitacora, idUsuarioBitacora, nombreUsuarioBitacora,
                    "GenerarComprobanteAutomatico", EnumTipoMovimiento.Cambio,
                    String.Format("Se genero el comprobante: {0}, del comprobante:{1}", objComprobanteGenerado.Serie + objComprobanteGenerado.Folio, objVenta.Serie + objVenta.Folio));
                _ServiciosBitacora.GrabarBitacora(objBitacora, sm.cadenaConexion.ToString(), true);

                // A credit note is issued only for Tipo 2, a positive pedido.DescuentoFinanciero
                // and a non-empty CondicionPagoNC that contains the order's payment-condition
                // clave. The list is comma separated, so "1,3" yields 1 and 3; a non-numeric entry
                // throws and rolls back.
                if (pedido.Tipo == 2 && pedido.DescuentoFinanciero > 0 && !string.IsNullOrEmpty(objConfiguracionMonitorDV.CondicionPagoNC))
                {
                    List<int> condicionesConNota = new List<int>();
                    foreach (string condicion in objConfiguracionMonitorDV.CondicionPagoNC.Split(','))
                    {
                        condicionesConNota.Add(Convert.ToInt32(condicion));
                    }
                    if (condicionesConNota.Contains(pedido.CondicionPagoClave))
                    {

                        // The note is cloned from the saved invoice and has its advance and CFDI
                        // relations cleared. It takes the NC type and serie from the
                        // configuration, while the company, branch and client come over from the
                        // invoice.
                        Venta objnotaC = VelleLio.Base.Utils.Tools.ClonarJson<Venta>(objComprobanteGenerado);
                        objnotaC.AnticiposRelacionados = new List<AnticipoRelacionado>();
                        objnotaC.CfdisRelacionados = new List<VentaCfdiRelacionado>();
                        objnotaC.IdEgresoAnticipo = 0;
                        objnotaC.TipoComprobanteVenta = new TipoComprobanteVenta { Id = objConfiguracionMonitorDV.IdTipoComprobanteNC };
                        objnotaC.Estado = true;
                        objnotaC.Serie = objConfiguracionMonitorDV.SerieNC;
                        objnotaC.FechaEmision = objnotaC.HoraEmision = _ServiciosSucursales.ObtenerHoraSegunCodigoPostal(objConfiguracionMonitorDV.IdSucursal);
                        objnotaC.Impreso = false;

                        if (objnotaC.DireccionFacturacion != null)
                        {
                            objnotaC.DireccionFacturacion.Id = 0;
                        }
                        objnotaC.UsuarioElabora = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                        objnotaC.FechaEmisionEntero = int.Parse(objnotaC.FechaEmision.Value.ToString("yyyyMMdd"));
                        objnotaC.UsuarioElaboraHora = objnotaC.UsuarioElaboraFecha = new DateTime?(DateTime.Now);
                        objnotaC.Folio = ObtenerFolioFacturaGeneral(objnotaC.Empresa.Id, objnotaC.Sucursal.Id, objnotaC.TipoComprobanteVenta.Id, objnotaC.Serie, false);
                        objnotaC.Id = 0;
                        // The note has one untaxed line: quantity 1 of the configured NC article,
                        // priced at the invoice's scaled DescuentoFinanciero. That amount is not
                        // necessarily the pedido.DescuentoFinanciero checked above.
                        VentaDetalle detalle = new VentaDetalle();
                        detalle.Id = 0;
                        detalle.Venta = objnotaC;
                        detalle.CuentaInventario = null;
                        detalle.Cantidad1 = 1;
                        var objArt = _ServiciosArticulo.ObtenerArticuloServicioPorClave(objConfiguracionMonitorDV.ClaveArticuloNC);
                        detalle.Articulo = new ArticuloDTO
                        {
                            Id = objArt.Id,
                            Clave = objArt.Clave,
                            UnidadMedidaUno = objArt.UnidadMedidaUno
                        };
                        detalle.Descripcion = objArt.Nombre;
                        detalle.UnidadMedida1 = objArt.UnidadMedidaUno;
                        detalle.UnidadMedida1Nombre = objArt.UnidadMedidaUno.Nombre;
                        detalle.CodigoBarra = "";
                        detalle.Articulo.NombreCorto = objArt.Clave;
                        detalle.PrecioBase = objComprobanteGenerado.DescuentoFinanciero;
                        detalle.Subtotal = objComprobanteGenerado.DescuentoFinanciero;
                        detalle.Total = objComprobanteGenerado.DescuentoFinanciero;
                        detalle.Impuestos = new List<VentaImpuesto>();
                        objnotaC.Detalle = new List<VentaDetalle> { detalle };

                        // As with the invoice, each cloned payment gets Id 0, points back to the
                        // note and is set to the sum of the note's line totals, which here equals
                        // the discount.
                        if (objnotaC.Pagos != null)
                        {
                            foreach (VentaPago pago in objnotaC.Pagos)
                            {
                                VentaPago objPagosVenta = pago;
                                objPagosVenta.Id = 0;
                                objPagosVenta.Venta = objnotaC;
                                objPagosVenta.Importe = objnotaC.Detalle.Sum(P => P.Total);
                            }
                        }
                        //Actualizar Otros
                        if (objnotaC.Otros != null)
                        {
                            foreach (VentaOtro otros in objnotaC.Otros)
                            {
                                VentaOtro objOtrosVenta = otros;
                                objOtrosVenta.Id = 0;
                                objOtrosVenta.Venta = objnotaC;
                            }
                        }
                        // The receivable account is read from the invoice's comprobante type, not
                        // the note's, and is 0 when that type has no row.
                        int idCuentaCobrarCFD = Convert.ToInt32(_ServiciosBasedeDatos.ExecuteScalar(trans,
                        string.Format("select ISNULL((select top 1 idCuentaxCobrar from tblTiposComprobantesVentas with(nolock) where id={0}),0);",
                        objComprobanteGenerado.TipoComprobanteVenta.Id)));
                        objnotaC.CuentaCXCAfecta = new CuentaDeCuentaPorCobrar { Id = idCuentaCobrarCFD };
                        // VentaAfecta ties the note to the invoice's serie and folio for the
                        // discount amount. The note's own discount becomes 0, and its totals take
                        // that amount with no IVA.
                        VentaAfecta doc = new Core.VentaAfecta { Serie = objComprobanteGenerado.Serie, Folio = objComprobanteGenerado.Folio, Importe = objComprobanteGenerado.DescuentoFinanciero };
                        objnotaC.VentaAfecta = new List<VentaAfecta> { doc };
                        objnotaC.TotalComprobante = objComprobanteGenerado.DescuentoFinanciero;
                        objnotaC.TotalIvaTrasladadoSinFormula = 0;
                        objnotaC.TotalSubtotalSinFormula = objComprobanteGenerado.DescuentoFinanciero;
                        objnotaC.DescuentoFinanciero = 0;
                        // The note is saved, its folio record advanced and a Bitacora entry
                        // written, in the same order as for the invoice, with the invoice as its
                        // origin.
                        objnotaC = Save(objnotaC, false, null, true, true, false, true);

                        SerieFolioDocumento objSerieFolioFacNC = _ServiciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(objnotaC.Empresa.Id, objnotaC.Sucursal.Id, objnotaC.TipoComprobanteVenta.Id, objnotaC.Serie);
                        ActualizarSerieFolioDocumento(objnotaC, objSerieFolioFacNC);

                        Bitacora objBitacora2 = new Bitacora(idEmpresaBitacora, nombreEmpresaBitacora, idSucursalBitacora, nombreSucursalBitacora, idUsuarioBitacora, nombreUsuarioBitacora,
                            "GenerarComprobanteAutomatico", EnumTipoMovimiento.Cambio,
                            String.Format("Se genero el comprobante: {0}, del comprobante:{1}", objnotaC.Serie + objnotaC.Folio, objComprobanteGenerado.Serie + objComprobanteGenerado.Folio));
                        _ServiciosBitacora.GrabarBitacora(objBitacora2, sm.cadenaConexion.ToString(), true);
                    }
                }

                // The result is built only after every earlier step has succeeded; a failure
                // before this point leaves the method by exception with no value returned.
                strResultado = objComprobanteGenerado.Id + "|" + objComprobanteGenerado.Serie + objComprobanteGenerado.Folio;
            }
            catch (Exception ex)
            {
                // The rollback targets the sm.currentDataBase transaction obtained at the start,
                // and the exception then goes back to the caller.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                throw ex;
            }
            return strResultado;
        }
    }
}
