/*
 * Builds and saves one payment-receipt sale for a partial payment made against an earlier invoice,
 * and returns the new sale's Id. Collaborating services are resolved by name from the Spring
 * application context, and every database step shares the current transaction of the session's
 * database. When no branch is given, the comprobante type and series come from a database lookup
 * first. The method then builds a zero-priced single-line sale, a payment entry and a payment
 * complement whose balances come from a pipe-delimited summary of the parent invoice. It copies
 * the parent invoice data, updates the series/folio record, saves, and marks the cash-cut source
 * rows flagged in the request as having a complement.
 */
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.Data;
using System.Linq;
using Ionic.Zip;
using HtmlAgilityPack;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.View;
using VelleLio.Base.Utils;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Net.NetworkInformation;
using System.ServiceModel;
using Bytescout.XLS;
using System.Web;
using System.IdentityModel.Selectors;
using System.Net.Http;
using Newtonsoft.Json;
using VelleLio.CFDI.Core;
using SuperADMINISTRADOR.Web.Controllers;
using ClosedXML.Excel;
using System.ServiceProcess;
using SuperADMINISTRADOR.Web;
using VelleLio.Base;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models {
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, Int64>, IServiciosVenta {


        /// <summary>
        /// Returns the Id of the saved sale; idSucursal only decides whether the type and series
        /// are looked up, while the branch used everywhere is pp.Sucursal.
        /// </summary>
        public Int64 GenerarFacturasParcialidad(Int32 idTipoComp, String serie, Int32 idEmpresa, Int32 idSucursal, String fechaInicio, String fechaFin, FacturaPagoParcial pp) {
            var springContext = ContextRegistry.GetContext();
            IServiciosMovimientoCXC servMovCXC = (IServiciosMovimientoCXC)springContext.GetObject("ServiciosMovimientoCXC");
            IServiciosBaseDatos servBd = (IServiciosBaseDatos)springContext.GetObject("ServiciosBaseDatos");
            IServiciosArticuloServicio servArticuloServ = (IServiciosArticuloServicio)springContext.GetObject("ServiciosArticuloServicio");
            IServiciosMoneda serviciosMoneda = (IServiciosMoneda)springContext.GetObject("ServiciosMoneda");
            IServiciosImpuestoVentaCompra serviciosImpuestoVentaCompra = (IServiciosImpuestoVentaCompra)springContext.GetObject("ServiciosImpuestoVentaCompra");
            IServiciosSerieFolioDocumento serviciosSerieFolioDocumento = (IServiciosSerieFolioDocumento)springContext.GetObject("ServiciosSerieFolioDocumento");
            Int64 res = 0;
            // This transaction is fetched before the try so that the series lookup, the Save and
            // the later flag updates all run inside it.
            SqlTransaction t = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // The lookup takes the first matching row for the company and pp's branch; if there
            // are no rows, the idTipoComp and serie passed in are kept.
            if (idSucursal == 0) {
                DataTable DTSerieFolio = servBd.ObtenerDataTable(t, @"   select tcv.id, serie.serie from tblSeriesFoliosDocumentos serie with(nolock)
                                                          inner join tblTiposComprobantesVentas tcv with(nolock) on tcv.id = serie.idTipoDocto
                                                          inner join tblTiposDocumentos tdv with(nolock) on tdv.id = tcv.idComprobanteTipo
                                                         where tdv.clave = 58 and serie.idEmpresa = " + idEmpresa + " and serie.idSucursal = " + pp.Sucursal.Id);

                if (DTSerieFolio.Rows.Count > 0) {
                    idTipoComp = (Int32)DTSerieFolio.Rows[0][0];
                    serie = DTSerieFolio.Rows[0][1].ToString();
                }

            }


            // Any failure below is rethrown as a new exception whose text holds the parent serie
            // and folio plus the original message; the original exception is not attached.
            try {

                Venta venta = new Venta();
                venta.Empresa = new EmpresaDTO { Id = idEmpresa };
                venta.Sucursal = new SucursalDTO { Id = pp.Sucursal.Id };
                venta.TipoComprobanteVenta = new TipoComprobanteVenta { Id = idTipoComp };
                venta.Serie = serie;
                // The folio is requested with the resolved type and series, so the lookup above
                // has to run before this line.
                venta.Folio = this.ObtenerFolioFacturaGeneral(idEmpresa, pp.Sucursal.Id, idTipoComp, serie, false);
                venta.Cliente = new ClienteDTO { Id = pp.IdCliente };
                // Cliente is set unconditionally, but CuentaVenta, Cobrador, Vendedor and Moneda
                // are assigned only when their id is greater than zero; otherwise they keep
                // whatever the new Venta holds.
                if (pp.IdCuentaVenta > 0) {
                    venta.CuentaVenta = new CuentaVenta { Id = pp.IdCuentaVenta };
                }
                if (pp.IdCobrador > 0) {
                    venta.Cobrador = new UsuarioDTO { Id = pp.IdCobrador };
                }
                if (pp.IdVendedor > 0)
                {
                    venta.Vendedor = new UsuarioDTO { Id = pp.IdVendedor };
                }
                if (pp.IdMoneda > 0) {
                    venta.Moneda = new Moneda { Id = pp.IdMoneda };
                }
                venta.EsAnticipo = true;
                venta.FechaEmision = DateTime.Now;
                venta.HoraEmision = DateTime.Now;
                venta.UsuarioElabora = new UsuarioDTO { Id = int.Parse(sm.idUsuario) };
                venta.UsuarioElaboraFecha = DateTime.Now;
                venta.UsuarioElaboraHora = DateTime.Now;
                venta.TipoFormaPago = 2;
                venta.UsoCfdi = new c_UsoCFDI { Id = 22, Clave = "P01" };
                venta.TipoComprobanteFacturaPadre = new TipoComprobanteVentaDTO() { Id = pp.IdDocumentoVenta };
                venta.SerieFacturaPadre = pp.Serie;
                venta.FolioFacturaPadre = pp.Folio;

                venta.Detalle = new List<VentaDetalle>();
                // The receipt needs the article with clave NM_PP for this company and branch; if
                // it is missing, the exception is wrapped by the catch below.
                ArticuloServicio art = servArticuloServ.BuscarArticuloPorEmpresaSucursal("NM_PP", idEmpresa, pp.Sucursal.Id, true, false, "");
                if (art == null) {
                    throw new Exception("No se ha dado de alta el Artículo con clave NM_PP");
                }

                // The single line has quantity 1 and every amount set to zero, so the paid amount
                // is carried only by Pagos and ComplementoPago.
                VentaDetalle det = new VentaDetalle();
                det.Articulo = new ArticuloDTO {
                    Id = art.Id,
                    Categoria = art.Categoria,
                    ClaseArticulo = art.ClaseArticulo,
                    Clave = art.Clave,
                    CuentaSAInventario = art.CuentaSAInventario,
                    CuentaVenta = art.CuentaVenta,
                    Empresa = art.Empresa,
                    Sucursal = art.Sucursal,
                    TipoArticulo = art.TipoArticulo,
                    UnidadMedidaUno = art.UnidadMedidaUno,
                    Nombre = art.Nombre,
                    NombreCorto = art.NombreCorto
                };
                det.UnidadMedida1Nombre = art.UnidadMedidaUno.Nombre;
                det.UnidadMedida1 = art.UnidadMedidaUno;
                det.CodigoBarra = art.Clave;
                det.Cantidad1 = 1;
                det.PrecioBase = 0;
                det.Descripcion = art.Nombre;
                det.Subtotal = 0;
                det.Total = 0;
                det.DescuentoGlobalProrrateado = 0;
                det.SubTotalAntesIva = 0;
                det.SubTotalQueGravaIva = 0;
                det.PrecioBaseAntesDescuento = 0;
                det.TipoIvaTrasladado = "G";
                det.SubTotalAntesDescuento = 0;
                det.DescuentoUnidadMedida1 = 0;
                det.DescuentoUnidadMedidaTotal = 0;
                det.Impuestos = new List<VentaImpuesto>();

                ArticuloImpuestoAplicable imp = null;

                if (art.ImpuestoLista != null)
                    imp = art.ImpuestoLista;
                else if (art.HistoricosPrecioVenta != null)
                    imp = art.HistoricosPrecioVenta[0].Impuesto;

                det.Venta = venta;
                venta.Detalle.Add(det);
                venta.Pagos = new List<VentaPago>();
                // A single payment for the full abonado amount, due today.
                venta.Pagos.Add(new VentaPago {
                    Condicion = new FormaPago { Id = pp.IdCondicion },
                    Metodo = new MetodoPago { Id = pp.IdMetodo },
                    Importe = pp.Abonado,
                    Vencimiento = DateTime.Today,
                    Venta = venta
                });

                // Only fields 3, 4 and 5 of the pipe-split result are read; a string with fewer
                // than six fields or non-numeric values throws, and the catch wraps the error.
                String datosFactura = ConsultarInformacionFacturaOriginalParcialidades(idEmpresa, pp.Sucursal.Id, pp.IdDocumentoVenta, pp.Serie, pp.Folio);
                String[] valoresFactura = datosFactura.Split('|');

                venta.ComplementoPago = new ComplementoPagoVenta();
                venta.ComplementoPago.Monto = pp.Abonado;
                venta.ComplementoPago.FechaPago = pp.FechaPago;
                venta.ComplementoPago.NumOperacion = pp.StrFormaPago;
                if (pp.IdMonedaPago > 0) {
                    // MonedaP is filled only when a payment currency id is given; otherwise it
                    // keeps whatever the new complement holds.
                    venta.ComplementoPago.MonedaP = serviciosMoneda.ObtenerMonedaComprobante(pp.IdMonedaPago).MonedaSAT.Clave;
                } 
                // A rate of 19.5 becomes "19.50" and zero becomes null; if the payment currency
                // turns out to be MXN, the rate is cleared on the next lines regardless.
                venta.ComplementoPago.TipoCambioP = pp.TipoCambioPago == 0 ? null : pp.TipoCambioPago.ToString("0.00");
                if (venta.ComplementoPago.MonedaP == "MXN") {
                    venta.ComplementoPago.TipoCambioP = null;
                }
                venta.ComplementoPago.Detalle = new List<ComplementoPagoDetalle>();
                // Saldo anterior is field 5 minus field 4, and saldo insoluto subtracts the amount
                // paid now. For example, 1000 and 400 with 250 paid give 600 and 350. The
                // partial-payment number is field 3 plus one. The document's exchange rate is
                // omitted when paying in MXN or in the invoice's own currency.
                venta.ComplementoPago.Detalle.Add(new ComplementoPagoDetalle {
                    Folio = pp.Folio.ToString(),
                    Uuid = pp.Uuid,
                    ImpPagado = pp.Abonado,
                    ImpSaldoAnterior = decimal.Parse(valoresFactura[5]) - decimal.Parse(valoresFactura[4]),
                    ImpSaldoInsoluto = decimal.Parse(valoresFactura[5]) - decimal.Parse(valoresFactura[4]) - pp.Abonado,
                    MonedaDR = pp.Moneda,
                    NumeroParcialidad = int.Parse(valoresFactura[3]) + 1,
                    Serie = pp.Serie,
                    TipoCambioDR = venta.ComplementoPago.MonedaP == "MXN" ? null :
                                   venta.ComplementoPago.MonedaP == pp.Moneda ? null : pp.TipoCambioFactura.ToString("0.00"),
                    ComplementoPago = venta.ComplementoPago
                });

                // Kept equal to NumeroParcialidad in the complement detail above; for example, "2"
                // in field 3 gives 3.
                venta.ParcialidadX = int.Parse(valoresFactura[3]) + 1;
                // Runs after the complement is built and before saving, so parent invoice data set
                // there is part of what Save persists.
                ColocarDatosFacturaPadre(idEmpresa, pp.Sucursal.Id, pp.IdDocumentoVenta, pp.Serie, pp.Folio, venta, true);

                // The series/folio record is looked up with the same company, branch, type and
                // series used to get the folio at the start.
                SerieFolioDocumento serieFolioDoc = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoConsulta(venta.Empresa.Id, venta.Sucursal.Id, idTipoComp, serie);
                this.ActualizarSerieFolioDocumento(venta, serieFolioDoc);

                // Saved in transaction t, so nothing is final until whoever owns that transaction
                // commits it.
                this.Save(venta, false, t, true, false, true, false);

                // Each flag is checked on its own, so more than one table can be updated; every
                // update targets the row whose id is pp.IdCxcDetalle, inside the same transaction
                // as the save.
                if (pp.EsChequeCorteCaja) {
                    servBd.ExecuteNonQuery("update tblChequesCajaGeneral with(rowlock) set tieneComplemento = 1 where id = " + pp.IdCxcDetalle, t);
                }
                if (pp.EsEfectivoCorteCaja) {
                    servBd.ExecuteNonQuery("update tblCorteCajaEfectivoPPD with(rowlock) set tieneComplemento = 1 where id = " + pp.IdCxcDetalle, t);
                }
                if (pp.EsDepositoCorteCaja) {
                    servBd.ExecuteNonQuery("update tblFichasDepositoCajaGeneral with(rowlock) set tieneComplemento = 1 where id = " + pp.IdCxcDetalle, t);
                }
                if (pp.EsTarjetaCorteCaja) {
                    servBd.ExecuteNonQuery("update tblMovimientosTerminalCorteCaja with(rowlock) set tieneComplemento = 1 where id = " + pp.IdCxcDetalle, t);
                }

                // Id is read after Save, which is where it is expected to be filled; if any step
                // above throws, this line is never reached and no value is returned.
                res = venta.Id;

            } catch (Exception ex) {
                throw new Exception("Ocurrio un error al generar el recibo de pago: " + pp.Serie + pp.Folio + " [" + ex.Message + "]");
            }

            return res;
        }

    }
}
