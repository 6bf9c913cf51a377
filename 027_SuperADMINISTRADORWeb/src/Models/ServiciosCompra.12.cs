/*
 * Turns a purchase into an inventory movement, spreads a paid amount over the purchase's payments,
 * and looks up supplier invoice folios. ObtenerMovimientoInventario first reloads lots for saved
 * detail lines and cancels any movement already tied to the purchase. It then builds a movement
 * header from the emission date and reads currency, document type and account data with scalar SQL
 * on the current transaction. Last, it adds one detail per purchase line, with costs taken from
 * the line cost less the prorated global discount, optionally converted with an exchange rate.
 * AplicarPagosPagares fills payment credits in Id order, and the two search methods check supplier
 * folios already used.
 */
#region "Referencias"
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.View;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Web.Controllers;
using Spring.Context.Support;
using Spring.Context;
using System.Data;
using System.Data.SqlClient;
using NHibernate;
using Ionic.Zip;

#endregion
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        #region "Variables Globales"
        /// <summary>
        /// Data access object; BuscarFolioFacturaProveedorSL passes its call straight through to
        /// it.
        /// </summary>
        private readonly ICompraDAO _DAO;
        /// <summary>
        /// Supplies the current database name for the SQL transactions and the user id written on
        /// every movement detail.
        /// </summary>
        SessionManager sm = new SessionManager();
        PermisoEmpresa PermisoEmpresa = new PermisoEmpresa();
        #endregion

        #region "Metodos Privados"
        /// <summary>
        /// Builds, without saving, a movement for the purchase. ci is used only when the document
        /// type forces its account, and ces sets the concept on each detail and whether it is a
        /// charge or a credit. SlSession is passed on to the key and costing lookups.
        /// </summary>
        private MovimientoInventario ObtenerMovimientoInventario(Compra compra, ConceptoEntradaSalida ces, CuentaInventario ci, Boolean esContraCuenta = false, IStatelessSession SlSession = null, Boolean convertirAPesosInventario = false)
        {

            // Each call resolves its services by name from the Spring context. serviciosMI and
            // servMoviInventario come from the same object name.
            IApplicationContext aCtx = ContextRegistry.GetContext();
            IServiciosMovimientoInventario serviciosMI = (IServiciosMovimientoInventario)aCtx.GetObject("ServiciosMovimientoInventario");
            IServiciosTipoComprobanteCompra servtipocomp = (IServiciosTipoComprobanteCompra)aCtx.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosArticuloServicio servArticulos = (IServiciosArticuloServicio)aCtx.GetObject("ServiciosArticuloServicio");
            IServiciosSucursal servSucursal = (IServiciosSucursal)aCtx.GetObject("ServiciosSucursal");
            IServiciosBaseDatos servicioScript = (IServiciosBaseDatos)aCtx.GetObject("ServiciosBaseDatos");
            IServiciosArticuloCosteo servicioCosteo = (IServiciosArticuloCosteo)aCtx.GetObject("ServiciosArticuloCosteo");
            IServiciosArticuloIdentificado servicioArticulosIdentificados = (IServiciosArticuloIdentificado)aCtx.GetObject("ServiciosArticuloIdentificado");
            IServiciosMovimientoInventario servMoviInventario = (IServiciosMovimientoInventario)aCtx.GetObject("ServiciosMovimientoInventario");

            MovimientoInventario movinv = new MovimientoInventario();
            foreach (CompraDetalle detalle in compra.Detalle)
            {
                // Only lines already saved (Id not 0) can have lots stored under their id, so new
                // lines keep whatever lots the caller set.
                if (detalle.Id != 0)
                {
                    if (detalle.ListaLotesdeInventario == null)
                    {
                        if (detalle.Articulo.ManejoLotes)
                        {
                            // Lots are loaded only when the line had no list and its article
                            // manages lots. The loaded items are then replaced by copies.
                            detalle.ListaLotesdeInventario = servMoviInventario.ObtenerListaLotesPorIdCompraDetalle(detalle.Id);

                            ListaLotesdeInventario s = new ListaLotesdeInventario();

                            if (detalle.ListaLotesdeInventario != null)
                            {
                                for (int x = 0; x < detalle.ListaLotesdeInventario.Count; x++)
                                {
                                    LotesdeInventario al = new LotesdeInventario();
                                    // The JSON round trip makes a separate copy of each loaded
                                    // lot, and the next line clears its Id, so the new movement
                                    // does not point at the loaded lot records.
                                    al = (LotesdeInventario)JsonManager.ConvertJsonToObject(typeof(LotesdeInventario), JsonManager.ConvertObjectToJSON(detalle.ListaLotesdeInventario[x]));
                                    al.Id = 0;

                                    s.Add(al);
                                }
                            }
                            detalle.ListaLotesdeInventario = s;
                        }
                    }
                    else
                    {
                        // An existing but empty list is refilled from the database without
                        // copying, so these lots keep their Ids, unlike the branch above.
                        if (detalle.ListaLotesdeInventario.Count == 0 && detalle.Articulo.ManejoLotes)
                        {
                            detalle.ListaLotesdeInventario = servMoviInventario.ObtenerListaLotesPorIdCompraDetalle(detalle.Id);
                        }
                    }
                }
            }

            IList<MovimientoInventario> lstmovinv = new List<MovimientoInventario>();
            lstmovinv = serviciosMI.ObtenerMovimientoInventarioPorComprobanteCompraSQL(compra.Id);

            // Only the first movement returned for the purchase is cancelled before the new one is
            // built.
            if (lstmovinv != null && lstmovinv.Count != 0)
            {
                serviciosMI.CancelarMovimientoInventario(lstmovinv[0], DateTime.Now, true, false, 0, "", true, false, null, null, false, false);
            }
            movinv.Empresa = new EmpresaDTO() { Id = compra.Empresa.Id };
            movinv.Sucursal = new SucursalDTO() { Id = compra.Sucursal.Id };
            movinv.TipoPoliza = new TipoPoliza() { Id = 1 };
            movinv.Anio = Convert.ToDateTime(compra.FechaEmision).Year;
            movinv.Mes = Convert.ToDateTime(compra.FechaEmision).Month;
            // Fecha keeps only the calendar date of FechaEmision. The time of day comes separately
            // from HoraEmision on the next lines.
            movinv.Fecha = new DateTime(Convert.ToDateTime(compra.FechaEmision).Year, Convert.ToDateTime(compra.FechaEmision).Month, Convert.ToDateTime(compra.FechaEmision).Day);
            // Asks for the next key for poliza type 1 in the company, branch and emission date,
            // the same type set on the header above.
            movinv.Clave = serviciosMI.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(compra.Empresa.Id, compra.Sucursal.Id, 1, Convert.ToDateTime(compra.FechaEmision), SlSession);
            movinv.Hora = Convert.ToDateTime(compra.HoraEmision);
            movinv.MonedaDocumentoOrigen = compra.Moneda;
            movinv.TipodeCambioDocumentoOrigen = compra.TipoCambio;

            // Every scalar query below runs inside the current NHibernate transaction for the
            // session's database.
            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            // Takes the first currency with tipoMoneda 1. The cast to Int32 needs such a row to
            // exist, and its id is used whenever conversion is requested.
            Int32 PesosID = (Int32)servicioScript.ExecuteScalar(sqlTransaction, "select top 1 id from tblMonedas WITH(NOLOCK) where tipoMoneda = 1");

            if (convertirAPesosInventario)
            {
                movinv.Moneda = new Moneda() { Id = PesosID };
            }
            else
            {
                movinv.Moneda = compra.Moneda;
            }
            movinv.TipodeCambio = compra.TipoCambio;

            movinv.MovimientosDetalle = new List<MovimientoInventarioDetalle>();
            // Clave of the purchase document type. Values 23 and 93 later switch the cost source
            // to the costing service.
            Int32 tipocomp = (Int32)servicioScript.ExecuteScalar(sqlTransaction, "select b.clave from tblDocumentosCompras a WITH(NOLOCK) inner join tblTiposDocumentosCompras b WITH(NOLOCK) on a.idComprobanteTipo = b.id where a.id = " + compra.TipoComprobanteCompra.Id);

            // isnull turns a series without an inventory account into 0, which the detail loop
            // reads as no series override.
            Int32 CtaInvFacturaSerie = (Int32)servicioScript.ExecuteScalar(sqlTransaction, String.Format("select isnull((select s.idCuentaSAInventario from tblSeriesFoliosDocumentosCompras as s WITH(NOLOCK) where id = {0}),0)", compra.IdSerie));

            // Stays 0 when there is no copy document. The copy link further down is then never set
            // from it.
            Int32 tipocompCopia = 0;

            if (compra.TipoComprobanteCompraCopia != null)
            {

                if (compra.TipoComprobanteCompraCopia.Id > 0)
                {
                    tipocompCopia = (Int32)servicioScript.ExecuteScalar(sqlTransaction, "select b.clave from tblDocumentosCompras a WITH(NOLOCK) inner join tblTiposDocumentosCompras b WITH(NOLOCK) on a.idComprobanteTipo = b.id where a.id = " + compra.TipoComprobanteCompraCopia.Id);
                }
            }

            Decimal? PresentacionArticulo = new decimal(0);

            // Joins every line's article id, e.g. "5,8,5" with repeats kept, so all articles come
            // back in one call and are matched per line below.
            String strArticulos = String.Join(",", compra.Detalle.Select(P => P.Articulo.Id).ToArray());

            IList<ArticuloServicio> lstArticulos = servArticulos.ObtenerArticulosParaMovimientoInventario(strArticulos);

            int orden = 0;
            foreach (CompraDetalle detalle in compra.Detalle)
            {

                MovimientoInventarioDetalle id = new MovimientoInventarioDetalle();

                id.ListaArticulosIdentificados = new ListaArticuloIdentificado();

                if (detalle.SeriePedimento != null)
                {

                    foreach (CompraDetalleSeriePedimento serie in detalle.SeriePedimento)
                    {
                        // Each series or pedimento row becomes an identified article. Id and
                        // IdSeriePedimentoCompras keep the links to the existing records.
                        ArticuloIdentificado ai = new ArticuloIdentificado() { Serie = serie.Serie, Id = serie.IdArticuloIdentificado, IdSeriePedimentoCompras = serie.Id };

                        if (serie.FechaPedimento.HasValue)
                        {
                            // Each dated series row replaces the customs data, so the last dated
                            // row in the list wins.
                            id.InformacionAduanera = new InformacionAduanera() { FechaPedimento = Convert.ToDateTime(serie.FechaPedimento), Aduana = serie.Aduana, AgenciaAduanal = serie.AgenciaAduanal, NumeroPedimento = serie.NumeroPedimento };
                        }

                        id.ListaArticulosIdentificados.Add(ai);
                    }
                }

                // Purchase-level customs data, when date, agency and number are all present,
                // overwrites the fields of any object set from the series while keeping the object
                // itself.
                if (compra.FechaImportacion.HasValue && compra.AgenciaAduanal != "" && compra.NumPedimento != "")
                {
                    id.InformacionAduanera = id.InformacionAduanera == null ? new InformacionAduanera() : id.InformacionAduanera;

                    id.InformacionAduanera.Aduana = compra.Aduana;
                    id.InformacionAduanera.AgenciaAduanal = compra.AgenciaAduanal;
                    id.InformacionAduanera.FechaPedimento = compra.FechaImportacion;
                    id.InformacionAduanera.NumeroPedimento = compra.NumPedimento.ToString();
                    id.InformacionAduanera.FechaEntrada = compra.FechaEmision;
                }

                id.ListaLotesdeInventario = detalle.ListaLotesdeInventario;

                ArticuloServicio articuloSer = lstArticulos.Select(P => P).Where(P => P.Id == detalle.Articulo.Id).FirstOrDefault();

                // The factor is set only when both units are present. Otherwise it keeps its
                // current value, which starts at 0 before the first line.
                if (articuloSer.UnidadMedidaCompra != null)
                {
                    if (articuloSer.UnidadVentaCompra != null)
                    {
                        PresentacionArticulo = articuloSer.UnidadVentaCompra;

                    }
                }

                id.FactorConversion = PresentacionArticulo.Value;

                // Lines whose article is prorrateable or whose article class has clave 2 produce
                // no detail and do not advance orden.
                if (!detalle.Articulo.EsProrrateable && !articuloSer.ClaseArticulo.Clave.Equals(2))
                {

                    id.Actualizado = false;
                    id.ArticuloServicio = new ArticuloDTO() { Id = detalle.Articulo.Id, ManejoCostoIdentificado = articuloSer.ManejoCostoIdentificado };

                    // Account precedence is purchase account, then line account, then the
                    // article's account. The series account and the forced document account below
                    // can still replace it, in that order.
                    id.CuentaInventario = new CuentaInventario() { Id = compra.CuentaInventario != null ? compra.CuentaInventario.Id : (detalle.CuentaInventario != null ? detalle.CuentaInventario.Id : articuloSer.CuentaSAInventario.Id) };

                    if (CtaInvFacturaSerie != 0)
                    {
                        id.CuentaInventario.Id = CtaInvFacturaSerie;
                    }

                    bool forzarCuentaInventariodeTiposComprobante = false;
                    // A null or empty result leaves the flag false. Only a value that converts to
                    // true forces the account passed in as ci.
                    var forzarCuentaInventariodeTiposComprobanteVar = servicioScript.ExecuteScalar(sqlTransaction, String.Format("select forzarCuentaInventariodeTiposComprobante from tblDocumentosCompras where id = {0} ", compra.TipoComprobanteCompra.Id));

                    if (forzarCuentaInventariodeTiposComprobanteVar != null)
                    {
                        if (!string.IsNullOrEmpty(forzarCuentaInventariodeTiposComprobanteVar.ToString()))
                        {
                            forzarCuentaInventariodeTiposComprobante = forzarCuentaInventariodeTiposComprobanteVar != null ? Convert.ToBoolean(forzarCuentaInventariodeTiposComprobanteVar.ToString()) : false;
                            if (forzarCuentaInventariodeTiposComprobante)
                            {
                                id.CuentaInventario.Id = ci.Id;
                            }
                        }
                    }

                    if (tipocomp == 23 || tipocomp == 93)
                    {
                        // For these document types the unit cost is the article's current final
                        // cost in the resolved account, not the purchase price.
                        id.CostoUnitarioVenta = servicioCosteo.ObtenerCostoFinalNuevo(compra.Empresa.Id, compra.Sucursal.Id, id.CuentaInventario.Id, detalle.Articulo.Id, SlSession, false);

                        if (convertirAPesosInventario)
                        {
                            if (detalle.TipoCambio != 0)
                            {
                                // Converts and discounts together, e.g. cost 10, rate 20, discount
                                // 5: 10*20 = 200, minus 5% of 200 = 190. This only happens when
                                // the line rate is not 0.
                                id.CostoUnitarioVenta = (id.CostoUnitarioVenta * detalle.TipoCambio) - (compra.DescuentoGlobalProrrateado != 0 ? ((compra.DescuentoGlobalProrrateado / 100) * (id.CostoUnitarioVenta * detalle.TipoCambio)) : 0);
                            }
                        }

                    }
                    else
                    {
                        // The discount is a percentage of the line cost, e.g. cost 100 with
                        // DescuentoGlobalProrrateado 10 gives 90.
                        id.CostoUnitarioVenta = detalle.Costo - (compra.DescuentoGlobalProrrateado != 0 ? ((compra.DescuentoGlobalProrrateado / 100) * detalle.Costo) : 0);

                        // With ArticulosCostoCero, a line costing 0 borrows the first non-zero
                        // cost of any line whose article has the same clave, with the discount
                        // applied.
                        if (compra.ArticulosCostoCero)
                        {

                            if (detalle.Costo == 0)
                            {
                                foreach (CompraDetalle comprade in compra.Detalle)
                                {
                                    CompraDetalle cprade = comprade;

                                    if (detalle.Articulo.Clave == cprade.Articulo.Clave)
                                    {
                                        if (cprade.Costo != 0)
                                        {
                                            id.CostoUnitarioVenta = cprade.Costo - (compra.DescuentoGlobalProrrateado != 0 ? ((compra.DescuentoGlobalProrrateado / 100) * cprade.Costo) : 0);
                                            break;
                                        }
                                    }

                                }
                            }
                        }

                        // The rate comes from the line first, then the purchase, then the movement
                        // header. When all are 0 the cost stays in the original currency.
                        if (convertirAPesosInventario)
                        {
                            decimal tipocambioEx = 0;
                            if (detalle.TipoCambio != 0)
                            {
                                tipocambioEx = detalle.TipoCambio;
                            }
                            else if (compra.TipoCambio != 0)
                            {
                                tipocambioEx = compra.TipoCambio;
                            }
                            else if (movinv.TipodeCambio != 0)
                            {
                                tipocambioEx = movinv.TipodeCambio;
                            }

                            if (tipocambioEx != 0)
                            {
                                id.CostoUnitarioVenta = (id.CostoUnitarioVenta * tipocambioEx) - (compra.DescuentoGlobalProrrateado != 0 ? ((compra.DescuentoGlobalProrrateado / 100) * (id.CostoUnitarioVenta * tipocambioEx)) : 0);
                            }
                        }
                    }

                    // Without a conversion factor, purchase quantity and cost are the line values.
                    // With one, both are divided by it and rounded to two decimals.
                    if (id.FactorConversion == 0)
                    {
                        id.CantidadCompra = detalle.Cantidad1;
                        id.CostoUnitarioCompra = detalle.Costo - (compra.DescuentoGlobalProrrateado != 0 ? ((compra.DescuentoGlobalProrrateado / 100) * detalle.Costo) : 0);

                        if (compra.ArticulosCostoCero)
                        {

                            if (id.CostoUnitarioCompra == 0)
                            {
                                foreach (CompraDetalle comprade in compra.Detalle)
                                {
                                    CompraDetalle cprades = comprade;

                                    if (detalle.Articulo.Clave == cprades.Articulo.Clave)
                                    {
                                        if (cprades.Costo != 0)
                                        {
                                            // Same borrowing as for the sale cost, but it checks
                                            // the computed purchase cost and recomputes it from
                                            // the borrowed line's cost.
                                            id.CostoUnitarioCompra = cprades.Costo - (compra.DescuentoGlobalProrrateado != 0 ? ((compra.DescuentoGlobalProrrateado / 100) * cprades.Costo) : 0);
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                    }
                    else
                    {
                        // Rounds through text, e.g. Cantidad1 10 and factor 4 give 2.50. The
                        // purchase cost is the sale cost divided the same way.
                        id.CantidadCompra = decimal.Parse(decimal.Parse((detalle.Cantidad1 / PresentacionArticulo).ToString()).ToString("0.00"));
                        id.CostoUnitarioCompra = decimal.Parse(decimal.Parse((id.CostoUnitarioVenta / PresentacionArticulo).ToString()).ToString("0.00"));
                    }

                    if (convertirAPesosInventario)
                    {
                        id.Moneda = new Moneda() { Id = PesosID };
                    }
                    else
                    {
                        id.Moneda = compra.Moneda;
                    }

                    // The exchange rate always comes from the purchase, even when the amounts were
                    // converted to the base currency.
                    id.TipodeCambio = compra.TipoCambio;
                    id.CantidadVenta = detalle.Cantidad1;
                    id.CantidadDos = detalle.Cantidad2;

                    // Concepts with clave up to 100 post a charge ("C") to ImporteCargo, and
                    // higher claves post a credit ("A") to ImporteAbono. Either way the amount is
                    // quantity times sale cost rounded to two decimals, e.g. 3 * 33.333 = 100.00.
                    if (!(ces.Clave > 100))
                    {
                        id.CargoAbono = "C";
                        id.ImporteCargo = decimal.Parse((id.CantidadVenta * id.CostoUnitarioVenta).ToString("0.00"));
                    }
                    else
                    {
                        id.CargoAbono = "A";
                        id.ImporteAbono = decimal.Parse((id.CantidadVenta * id.CostoUnitarioVenta).ToString("0.00"));
                    }

                    // A copy folio takes precedence over the line's own origin. In both cases the
                    // link is set only when the referenced document type has clave 10 or 15.
                    if (compra.FolioDocumentoCopia > 0)
                    {
                        if (tipocompCopia > 0)
                        {
                            if (tipocompCopia.Equals(10) || tipocompCopia.Equals(15))
                            {
                                id.TipoComprobanteAfectaCompra = new TipoComprobanteCompra() { Id = compra.TipoComprobanteCompraCopia.Id };
                                id.ComprobanteAfectaFolio = compra.FolioDocumentoCopia;
                                // An empty series is stored as null rather than as an empty
                                // string.
                                id.ComprobanteAfectaSerie = compra.SerieDocumentoCopia == "" ? null : compra.SerieDocumentoCopia;

                            }
                        }
                    }
                    else
                    {
                        if (detalle.FolioOrigen > 0)
                        {
                            if (detalle.TipoComprobanteCompraOrigen != null)
                            {
                                if (detalle.TipoComprobanteCompraOrigen.Id > 0)
                                {
                                    int idtipocomp = 0;
                                    // Looks up the origin document type clave per line, one query
                                    // for each line that has an origin.
                                    idtipocomp = (Int32)servicioScript.ExecuteScalar(sqlTransaction, "select b.clave from tblDocumentosCompras a WITH(NOLOCK) inner join tblTiposDocumentosCompras b WITH(NOLOCK) on a.idComprobanteTipo = b.id where a.id = " + detalle.TipoComprobanteCompraOrigen.Id);
                                    if (idtipocomp.Equals(10) || idtipocomp.Equals(15))
                                    {
                                        id.TipoComprobanteAfectaCompra = new TipoComprobanteCompra() { Id = detalle.TipoComprobanteCompraOrigen.Id };
                                        id.ComprobanteAfectaFolio = detalle.FolioOrigen;
                                        id.ComprobanteAfectaSerie = detalle.SerieOrigen == "" ? null : detalle.SerieOrigen;

                                    }
                                }
                            }
                        }
                    }

                    id.ComprobanteFolio = compra.Folio;
                    id.ComprobanteSerie = compra.Serie;
                    id.ConceptoEntradaSalida = new ConceptoEntradaSalida() { Id = ces.Id };

                    if (!string.IsNullOrEmpty(detalle.CentrodeCosto))
                    {
                        id.CentroCosto = detalle.CentrodeCosto;
                    }

                    if (!string.IsNullOrEmpty(detalle.IdCentroCosto.ToString()))
                    {
                        id.IdCentroCosto = int.Parse(detalle.IdCentroCosto.ToString());
                    }

                    if (detalle.OrigenDestino != null)
                    {
                        if (detalle.OrigenDestino.Id != 0)
                        {
                            id.OrigenDestino = new OrigenDestino() { Id = detalle.OrigenDestino.Id };
                        }
                    }

                    id.Fecha = movinv.Fecha;
                    id.Hora = movinv.Hora;
                    id.MovimientoAutomatico = true;
                    id.MovimientoInventario = movinv;
                    // orden numbers only the details actually added, starting at 0.
                    id.Orden = orden;
                    orden++;

                    id.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario() { Id = detalle.Id };
                    // The session user id is parsed from its text form, so it must hold an
                    // integer.
                    id.Usuario = new UsuarioDTO() { Id = int.Parse(sm.idUsuario.ToString()) };
                    movinv.MovimientosDetalle.Add(id);
                }
            }
            return movinv;
        }

        /// <summary>
        /// Spreads importe over the purchase payments in ascending Id order, filling each one's
        /// remaining balance (Importe minus ImporteAbono) before moving on. An amount of 0 or less
        /// changes nothing.
        /// </summary>
        public void AplicarPagosPagares(Compra compra, decimal importe)
        {
            IApplicationContext aCtx = ContextRegistry.GetContext();
            IServiciosMovimientoCXP serviciosMovimientoCXP = (IServiciosMovimientoCXP)aCtx.GetObject("ServiciosMovimientoCXP");

            decimal impTot = importe;

            foreach (CompraPago pago in compra.Pagos.OrderBy(p => p.Id))
            {
                if (impTot > 0)
                {
                    // Example: payments of 100 (40 already credited) and 50 (0 credited) with
                    // importe 80. The first is filled to 100, leaving 20, and the second is
                    // credited 20.
                    if (pago.Importe - pago.ImporteAbono >= impTot)
                    {
                        pago.ImporteAbono = pago.ImporteAbono + (impTot);
                        impTot = 0;
                    }
                    else
                    {
                        impTot = impTot - (pago.Importe - pago.ImporteAbono);
                        pago.ImporteAbono = pago.Importe;
                    }
                }
                else
                {
                    break;
                }
            }

            // Whatever is left after every balance is full is added to the last payment in list
            // order, not Id order. Reaching this needs at least one payment in the list.
            if (impTot > 0)
            {
                compra.Pagos[compra.Pagos.Count - 1].ImporteAbono = compra.Pagos[compra.Pagos.Count - 1].ImporteAbono + impTot;
            }
        }
        #endregion

        #region "Metodos Publicos"
        /// <summary>
        /// Returns the data access object's result unchanged.
        /// </summary>
        public System.Collections.IList BuscarFolioFacturaProveedorSL(Int32 idProveedor, String FolioProveedor, Int32 idCompra, Int32 idEmpresa)
        {
            return _DAO.BuscarFolioFacturaProveedorSL(idProveedor, FolioProveedor, idCompra, idEmpresa); ;
        }

        /// <summary>
        /// Looks for an extra-charge row from the same supplier with the same invoice folio. It
        /// must sit on a non-cancelled purchase of the company whose document type has clave 30 or
        /// 35, other than idCompra.
        /// </summary>
        public string BuscarFolioFacturaProveedorCargo(Int32 idProveedor, String FolioProveedor, Int32 idCompra, Int32 idEmpresa)
        {
            IApplicationContext aCtx = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioScriptInterfaces = (IServiciosBaseDatos)aCtx.GetObject("ServiciosBaseDatos");

            SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Single quotes in the folio are doubled so the value stays inside its SQL string
            // literal, and a null folio is searched as an empty string.
            string query = "select top 1 e.clave,s.clave,c.folio,c.folio,tc.Nombre  " +
                 "from tblCargosExtrasCompras as ce  " +
                 "  inner join tblDocumentosComprasEmitidos as c on ce.idCompra  = c.id  " +
                 "  inner join tblEmpresas as e on e.id = c.idEmpresa  " +
                 "  inner join tblSucursales as s on s.id = c.idSucursal  " +
                 "  inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra  " +
                 "  inner join tblOtrosCargosCompras as oc on oc.id = idCargoCompra  " +
                 "  inner join tblTiposDocumentosCompras as ttc on ttc.id = tc.idComprobanteTipo  " +
                 "  left join tblProveedores as pc on pc.id  = ce.idProveedor  " +
                 "  where e.id = " + idEmpresa + " and (ttc.clave = 30 or ttc.clave = 35) and pc.id = " + idProveedor + " and ce.factura = '" + (FolioProveedor ?? "").Replace("'", "''") + "'  " +
                 "  and c.fechaCancelacion is null and c.id !=  " + idCompra;

            DataTable data = servicioScriptInterfaces.ObtenerDataTable(sqlTransaction, query);

            // Stays empty when no row matches, which callers can read as the folio not being used.
            string cargo = "";

            // TOP 1 returns at most one row. The result joins company clave, branch clave and the
            // folio twice with commas, and leaves out the fifth column, the document type name.
            foreach (DataRow dr in data.Rows)
            {
                cargo = dr[0].ToString() + "," + dr[1].ToString() + "," + dr[2].ToString() + "," + dr[3].ToString();
            }
            return cargo;
        }
        #endregion
    }
}
