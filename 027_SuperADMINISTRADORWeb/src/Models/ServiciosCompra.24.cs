/*
 * Builds the stock-entry inventory movement for a purchase and the price-list maintenance record
 * for one purchase line, and deletes a purchase's rows in tblComprobantesComprasEmitidosAfecta.
 * Each method fetches the services it needs from the Spring application context by object name
 * when it is called. ObtenerMovimientoInventario first reloads lot lists on saved lines and
 * cancels the movement already tied to the purchase, then builds a new header with one charge
 * detail per eligible line. ObtenerMovimientoDetalleDeListaDePrecio fills a new price record or
 * adjusts an existing one from the line's cost and suggested sale price. EliminarDetallesAfecta
 * runs its delete inside the transaction that NHibernateHelper holds for the database named by
 * sm.currentDataBase.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Base.Data;
    using VelleLio.Base.View;
    using VelleLio.Infraestructure.Core;
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using NHibernate;
    using NHibernate.Criterion;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Web;

    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, long>, IServiciosCompra
    {
        /// <summary>
        /// Returns a new movement built in memory, though it cancels the previous one through the
        /// service along the way. ces supplies the concept id for every detail. ci overrides the
        /// per-line inventory account only when the purchase has CuentaInventarioTC set.
        /// </summary>
        private MovimientoInventario ObtenerMovimientoInventario(Compra compra, ConceptoEntradaSalida ces, CuentaInventario ci)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosMovimientoInventario isMI = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosTipoComprobanteCompra isTC = (IServiciosTipoComprobanteCompra)ctx.GetObject("ServiciosTipoComprobanteCompra");
            IServiciosArticuloServicio isArtServ = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            IServiciosMovimientoInventario isMovInv = (IServiciosMovimientoInventario)ctx.GetObject("ServiciosMovimientoInventario");
            IServiciosSucursal isSuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");

            // Only lines already persisted (Id not 0) whose lot list is empty and whose article
            // handles lots get their lots reloaded by detail id. New lines keep whatever lots they
            // already carry.
            foreach (var cDet in compra.Detalle)
            {
                if (cDet.Id != 0)
                {
                    if (cDet.ListaLotesdeInventario.Count == 0)
                    {
                        if (cDet.Articulo.ManejoLotes)
                        {
                            cDet.ListaLotesdeInventario = isMovInv.ObtenerListaLotesPorIdCompraDetalle(cDet.Id);
                        }
                    }
                }
            }

            IList<MovimientoInventario> movAnterior = new List<MovimientoInventario>();
            // Looks up the movements already generated for this purchase. When any exist, only the
            // first is cancelled before the new one is built, so the purchase ends up with the new
            // entry rather than two.
            movAnterior = isMI.ObtenerMovimientoInventarioPorComprobanteCompraSQL(compra.Id);

            if (movAnterior != null)
                if (movAnterior.Count != 0)
                {
                    bool cancelarCompPend = false;//Bloqueo de comprobantes de compra pendientes

                    isMI.CancelarMovimientoInventario(movAnterior[0], DateTime.Now, true, false, 0, "", true, cancelarCompPend);
                }

            MovimientoInventario mi = new MovimientoInventario();

            // Company and branch are set as id-only DTOs. Policy type is fixed at 1, and the same
            // type 1 is passed when asking for the next key below.
            mi.Empresa = new EmpresaDTO { Id = compra.Empresa.Id };
            mi.Sucursal = new SucursalDTO { Id = compra.Sucursal.Id };
            mi.TipoPoliza = new TipoPoliza { Id = 1 };
            mi.Anio = Convert.ToDateTime(compra.FechaEmision).Year;
            mi.Mes = Convert.ToDateTime(compra.FechaEmision).Month;
            // Keeps only the date part of FechaEmision. The time goes separately into Hora, which
            // falls back to the current time when HoraEmision is null.
            mi.Fecha = new DateTime(Convert.ToDateTime(compra.FechaEmision).Year,Convert.ToDateTime(compra.FechaEmision).Month,Convert.ToDateTime(compra.FechaEmision).Day);
            mi.Clave = isMI.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(compra.Empresa.Id, compra.Sucursal.Id, 1, Convert.ToDateTime(compra.FechaEmision),null);
            mi.Hora = compra.HoraEmision == null ? DateTime.Now : Convert.ToDateTime(compra.HoraEmision);
            mi.MovimientosDetalle = new List<MovimientoInventarioDetalle>();

            // Declared outside the loop but overwritten on every line with that line's
            // UnidadVentaCompra, so it only ever holds the current line's factor.
            decimal? TodasLasUnidadesMedida = 0;
            foreach (var cd in compra.Detalle)
            {
                string serieCompras = "";
                MovimientoInventarioDetalle md = new MovimientoInventarioDetalle();
                md.ListaArticulosIdentificados = new ListaArticuloIdentificado();

                if (cd.SeriePedimento != null)
                {
                    // Each series on the line becomes one identified article. When a series has a
                    // customs date, the line's InformacionAduanera is replaced, so with several
                    // dated series the last one wins.
                    foreach (var serie in cd.SeriePedimento)
                    {
                        serieCompras = serieCompras+ serie.Serie + ",";
                        ArticuloIdentificado arti = new ArticuloIdentificado { Serie = serie.Serie};
                        if (serie.FechaPedimento.HasValue)
                        {
                            md.InformacionAduanera = new InformacionAduanera
                            {
                                FechaPedimento = Convert.ToDateTime(serie.FechaPedimento),
                                Aduana = serie.Aduana,
                                AgenciaAduanal = serie.NumeroPedimento
                            };
                        }
                        md.ListaArticulosIdentificados.Add(arti);
                    }
                }
                // Drops the trailing comma, e.g. series A and B accumulate "A,B," and end as
                // "A,B".
                if (serieCompras.Length > 0)
                    serieCompras = serieCompras.Substring(0, serieCompras.Length - 1);
                var artInv = isArtServ.ObtenerArticuloInventarioCompra(cd.Articulo.Id);
                TodasLasUnidadesMedida = artInv.UnidadVentaCompra;
                // Purchase-level customs data applies only when FechaImportacion is set and both
                // agency and pedimento are non-empty. It overwrites fields of any per-series info
                // and adds one more identified article carrying that info and the emission date.
                if (compra.FechaImportacion != null && compra.AgenciaAduanal != "" && compra.NumPedimento != "")
                {
                    md.InformacionAduanera = md.InformacionAduanera == null ? new InformacionAduanera() : md.InformacionAduanera;
                    md.InformacionAduanera.Aduana = compra.Aduana;
                    md.InformacionAduanera.AgenciaAduanal = compra.AgenciaAduanal;
                    md.InformacionAduanera.FechaPedimento = compra.FechaImportacion;
                    md.InformacionAduanera.NumeroPedimento = compra.NumPedimento.ToString();
                    md.InformacionAduanera.FechaEntrada = compra.FechaEmision;

                    if (md.ListaArticulosIdentificados == null) md.ListaArticulosIdentificados = new ListaArticuloIdentificado();

                    ArticuloIdentificado arti = new ArticuloIdentificado();
                    arti.IdInformacionAduanera = md.InformacionAduanera;
                    arti.FechaEntrada = DateTime.Parse(compra.FechaEmision.ToString());
                    md.ListaArticulosIdentificados.Add(arti);
                }

                md.PrecioVentaBase = 0;
                md.PrecioVentaReal = 0;

                //Evitar articulos prorrateables
                if (!cd.Articulo.EsProrrateable && !artInv.ClaseArticuloClave.Equals(2))
                {
                    // Only lines reaching this point produce a detail. Articles whose inventory
                    // class key is 2 are also left out of the movement entirely.
                    md.Actualizado = false;

                    ArticuloDTO articulo = new ArticuloDTO
                    {
                        Id = cd.Articulo.Id,
                        Clave = cd.Articulo.Clave,
                        Nombre = cd.Articulo.Nombre,
                        ManejoCostoIdentificado = artInv.ManejoCostoIdentificado
                    };

                    md.ArticuloServicio = articulo;
                    md.CantidadCompra = cd.Cantidad1;
                    md.CantidadVenta = cd.CantidadVenta;
                    md.CantidadDos = cd.Cantidad2;
                    // "C" together with ImporteCargo set and ImporteAbono zero records the line as
                    // a charge (entry) to inventory.
                    md.CargoAbono = "C";

                    // When the purchase was copied from another document (FolioDocumentoCopia >
                    // 0), that document's type is the only link candidate for every line. Per-line
                    // origins are then not consulted, even if the copy's type does not qualify.
                    if (compra.FolioDocumentoCopia > 0)
                    {
                        if (compra.TipoComprobanteCompraCopia != null)
                        {
                            // Only comprobante types whose Tipo.Clave is 10 or 15 are linked as
                            // the affected document. An empty series is stored as null.
                            if (isTC.FindById(compra.TipoComprobanteCompraCopia.Id).Tipo.Clave.Equals(10) || isTC.FindById(compra.TipoComprobanteCompraCopia.Id).Tipo.Clave.Equals(15))
                            {                                
                                md.TipoComprobanteAfectaCompra = new TipoComprobanteCompra { Id = compra.TipoComprobanteCompraCopia.Id };
                                md.ComprobanteAfectaFolio = compra.FolioDocumentoCopia;
                                md.ComprobanteAfectaSerie = compra.SerieDocumentoCopia == "" ? null : compra.SerieDocumentoCopia;
                            }
                        }
                    }
                    else
                    {
                        // Without a copied document, each line links to its own origin under the
                        // same 10-or-15 rule.
                        if (cd.FolioOrigen > 0)
                        {
                            if (cd.TipoComprobanteCompraOrigen != null)
                            {
                                var temp = isTC.FindById(cd.TipoComprobanteCompraOrigen.Id).Tipo.Clave;
                                if (temp.Equals(10) || temp.Equals(15))
                                {
                                    md.TipoComprobanteAfectaCompra = new TipoComprobanteCompra { Id = cd.TipoComprobanteCompraOrigen.Id };
                                    md.ComprobanteAfectaFolio = cd.FolioOrigen;
                                    md.ComprobanteAfectaSerie = cd.SerieOrigen == "" ? null : cd.SerieOrigen;
                                }
                            }
                        }
                    }

                    md.ComprobanteCompraDetalle = new CompraDetalleMovimientoInventario { Id = cd.Id };
                    md.ComprobanteFolio = compra.Folio;
                    md.ComprobanteSerie = compra.Serie;
                    md.ConceptoEntradaSalida = new ConceptoEntradaSalida { Id = ces.Id };
                    md.CostoUnitarioCompra = cd.Costo;
                    md.CostoUnitarioVenta = cd.Costo;
                    // Account choice: with CuentaInventarioTC and a non-null ci, ci wins. In every
                    // other case the line's own account is used, or the article's
                    // CuentaSaInventarioId when the line has none.
                    if (compra.CuentaInventarioTC)
                    {
                        if (ci != null)
                        {
                            md.CuentaInventario = new CuentaInventario { Id = ci.Id };
                        }
                        else
                        {
                            md.CuentaInventario = new CuentaInventario { Id = cd.CuentaInventario == null ? artInv.CuentaSaInventarioId : cd.CuentaInventario.Id };
                        }
                    }
                    else
                    {
                        md.CuentaInventario = new CuentaInventario { Id = cd.CuentaInventario == null ? artInv.CuentaSaInventarioId : cd.CuentaInventario.Id };
                    }
                    // When the article has no UnidadVentaCompra, FactorConversion keeps its
                    // default value.
                    if (TodasLasUnidadesMedida != null)
                    {
                        md.FactorConversion = TodasLasUnidadesMedida.Value;
                    }
                    md.Fecha = mi.Fecha;
                    md.Hora = mi.Hora;
                    md.MovimientoAutomatico = true;
                    md.MovimientoInventario = mi;
                    // Converts the one-based Partida to a zero-based order, e.g. Partida 1 gives
                    // Orden 0.
                    md.Orden = cd.Partida - 1;
                    md.Usuario = new UsuarioDTO { Id = int.Parse(sm.idUsuario.ToString()) };
                    // Rounds ImporteInventario to two decimals through a format-then-parse round
                    // trip, e.g. 12.347 becomes 12.35.
                    md.ImporteCargo = decimal.Parse(cd.ImporteInventario.ToString("0.00"));
                    md.ImporteAbono = 0;
                    mi.MovimientosDetalle.Add(md);
                }
            }
            return mi;
        }
        /// <summary>
        /// ListaPrecioAfecta 0 selects the default list: the branch's list, otherwise the
        /// company's, otherwise id 0. PorcAlternativaPrecioVenta only matters for a non-default
        /// list.
        /// </summary>
        private MantenimientoDetalleDeListaDePrecio ObtenerMovimientoDetalleDeListaDePrecio(CompraDetalle cd, int ListaPrecioAfecta = 0, decimal PorcAlternativaPrecioVenta = 0)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSucursal isSuc = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosEmpresa isEmpr = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            IServiciosMantenimientoDetalleDeListaDePrecio isMDLP = (IServiciosMantenimientoDetalleDeListaDePrecio)ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            IServiciosConfiguracionGlobal isCfg = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            Sucursal s = isSuc.FindById(cd.Compra.Sucursal.Id);
            Empresa e = isEmpr.FindById(cd.Compra.Empresa.Id);
            MantenimientoDetalleDeListaDePrecio mdlp = new MantenimientoDetalleDeListaDePrecio();

            if (ListaPrecioAfecta == 0)
            {
                // The lookup runs against the reloaded branch and company entities, not the
                // references held on the purchase.
                mdlp = isMDLP.ObtenerMantemientoDetalleListaPrecio(cd.Articulo, s.ListaDePrecio != null ? s.ListaDePrecio.Id : e.ListaDePrecio != null ? e.ListaDePrecio.Id : 0);
            }
            else
            {
                mdlp = isMDLP.ObtenerMantemientoDetalleListaPrecio(cd.Articulo, ListaPrecioAfecta);
            }

            // Cost and modification time are refreshed whether the record is new or existing.
            mdlp.Costo = cd.Costo;
            mdlp.FechaModificacion = DateTime.Now;

            // An Id of 0 is handled as a new record, and all of its identifying fields are filled
            // in here.
            if (mdlp.Id == 0)
            {
                mdlp.Articulo = cd.Articulo;
                mdlp.Editado = false;
                mdlp.Empresa = cd.Compra.Empresa;
                if (ListaPrecioAfecta == 0)
                {
                    mdlp.ListaDePrecio = new ListaDePrecio { Id = s.ListaDePrecio != null ? s.ListaDePrecio.Id : e.ListaDePrecio != null ? e.ListaDePrecio.Id : 0 };
                    mdlp.Precio = cd.PrecioVentaSugerido;
                    // Adds IVA to the suggested price, e.g. price 100 with PorcientoIVA 16 gives
                    // PrecioNeto 116.
                    mdlp.PrecioNeto = cd.PrecioVentaSugerido * (1 + (cd.Compra.PorcientoIVA / 100));
                }
                else
                {
                    mdlp.ListaDePrecio = new ListaDePrecio { Id = ListaPrecioAfecta };
                    if (PorcAlternativaPrecioVenta > 0)
                    {
                        // A positive percentage marks the price up, e.g. 100 at 10 gives 110.
                        mdlp.Precio = cd.PrecioVentaSugerido + (cd.PrecioVentaSugerido * (PorcAlternativaPrecioVenta / 100));
                    }
                    else
                    {
                        // A zero or negative percentage divides instead, e.g. 100 at -10 gives 100
                        // / 1.10 ≈ 90.91, and 0 leaves 100.
                        mdlp.Precio = cd.PrecioVentaSugerido / (1 + ((PorcAlternativaPrecioVenta * -1) / 100));
                    }
                    // PrecioNeto is still based on the unadjusted suggested price, not on the
                    // alternate Precio just computed.
                    mdlp.PrecioNeto = cd.PrecioVentaSugerido * (1 + (cd.Compra.PorcientoIVA / 100));
                }

                // Uses the branch's catalog branch id when one is present and non-zero. Otherwise
                // the purchase's own branch is used.
                if (cd.Compra.Sucursal.CodigoCatalogoSucursal != null)
                {
                    if (cd.Compra.Sucursal.CodigoCatalogoSucursal.Id != 0)
                    {
                        mdlp.Sucursal = new SucursalDTO { Id = cd.Compra.Sucursal.CodigoCatalogoSucursal.Id };
                    }
                    else
                    {
                        mdlp.Sucursal = cd.Compra.Sucursal;
                    }
                }
                else
                {
                    mdlp.Sucursal = cd.Compra.Sucursal;
                }

                mdlp.TipoModificacion = false;
                mdlp.Impuesto = cd.Compra.PorcientoIVA;
                mdlp.LimiteSuperior = 0;
            }
            else
            {
                // On an existing record, the default list takes the suggested price directly.
                // PrecioNeto, Impuesto and the other fields keep their stored values.
                mdlp.Editado = true;
                if (ListaPrecioAfecta == 0)
                {
                    mdlp.Precio = cd.PrecioVentaSugerido;
                }
                else
                {
                    bool DiversosComprasNoModificarPrecioActualMenorListaAlternativa = false;
                    // The configuration flag is read on each call. When true, the alternate price
                    // can only rise, e.g. a stored 120 against a computed 110 stays 120, while a
                    // stored 100 becomes 110.
                    ConfiguracionGlobal ConfigDiversosComprasNoModificarPrecioActualMenorListaAlternativa = isCfg.ObtenerCampoValorByCampo(cd.Compra.Empresa.Id, cd.Compra.Sucursal.Id, "DiversosComprasNoModificarPrecioActualMenorListaAlternativa");

                    if (Convert.ToBoolean(ConfigDiversosComprasNoModificarPrecioActualMenorListaAlternativa.Valor))
                        DiversosComprasNoModificarPrecioActualMenorListaAlternativa = true;

                    if (PorcAlternativaPrecioVenta > 0)
                    {
                        var Up = cd.PrecioVentaSugerido + (cd.PrecioVentaSugerido * (PorcAlternativaPrecioVenta / 100));

                        if (DiversosComprasNoModificarPrecioActualMenorListaAlternativa)
                        {
                            if (mdlp.Precio < Up)
                                mdlp.Precio = Up;
                        }
                        else
                        {
                            mdlp.Precio = Up;
                        }
                    }
                    else
                    {
                        var Up = cd.PrecioVentaSugerido / (1 + ((PorcAlternativaPrecioVenta * -1) / 100));

                        if (DiversosComprasNoModificarPrecioActualMenorListaAlternativa)
                        {
                            if (mdlp.Precio < Up)
                                mdlp.Precio = Up;
                        }
                        else
                        {
                            mdlp.Precio = Up;
                        }
                    }
                }
            }

            return mdlp;
        }

        /// <summary>
        /// Removes every row of tblComprobantesComprasEmitidosAfecta for this purchase id. Because
        /// it runs on the current transaction, it commits or rolls back together with the other
        /// work on that transaction. A purchase with no rows deletes nothing.
        /// </summary>
        public void EliminarDetallesAfecta(long idCompra)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos isBaseDatos = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            string sqlquery;

            sqlquery = string.Format("delete tblComprobantesComprasEmitidosAfecta where idDocumentoCompraEmitido = {0} ", idCompra);
            isBaseDatos.ExecuteNonQuery(sqlquery, trans);

        }
    }
}
