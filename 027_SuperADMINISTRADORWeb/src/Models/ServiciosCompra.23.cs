/*
 * Updates price-list entries and price history from a purchase, and works out how much of each
 * line of a purchase document is still waiting to be supplied. GuardarListaDePrecio walks the
 * purchase lines once for the list resolved with zero list and zero percentage, then again for
 * compra.ListaPrecioAfecta when that is set, writing a HistoricoPrecios row for each entry it
 * saves. ObtenerTotalesPendientesPorSurtir loads a stored document. It then either sums the
 * quantities already received, read through ObtenerMovimientosDeEntradaPorOrdenDeCompra or
 * ObtenerMovimientosDeEntradaPorSolicitud, or subtracts the lines of a purchase being entered.
 * Every query runs on the current SqlTransaction of the session database sm.currentDataBase, and
 * services are fetched by name from the Spring context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.View;
using System.Collections;
using System.ServiceModel;
using System.Web;
using VelleLio.CFD;
using System.Data.Common;
using SuperADMINISTRADOR.Web.Models;
using System.Xml.Xsl;
using System.Data.SqlTypes;
using System.Security.Cryptography.X509Certificates;
using System.Security;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Compra, Int64>, IServiciosCompra
    {
        /// <summary>
        /// For every purchase line whose article is not flagged noAfectarListaPrecioEnCompra, it
        /// saves or updates a price-list detail and records one HistoricoPrecios row for it; it
        /// does not commit, so its writes stay in the caller's unit of work.
        /// </summary>
        private void GuardarListaDePrecio(Compra compra)
        {
            // Services are looked up by their registered object names, so renaming a Spring
            // definition breaks these casts at run time rather than at compile time.
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosMantenimientoDetalleDeListaDePrecio servMantenimientoDetalleDeListaDePrecio = (IServiciosMantenimientoDetalleDeListaDePrecio)ctx.GetObject("ServiciosMantenimientoDetalleDeListaDePrecio");
            IServiciosHistoricoPrecios servHistoricoPrecios = (IServiciosHistoricoPrecios)ctx.GetObject("ServiciosHistoricoPrecios");
            IServiciosBaseDatos servbase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            // The flag lookups below run inside the session's current transaction, on the same
            // connection as the rest of the purchase save.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            Boolean noAfecrListaPrecioEnCompra;

            foreach (CompraDetalle det in compra.Detalle)
            {
                // isnull(...,0) makes an unset flag read as false, so articles that never had the
                // column filled still get their price list updated.
                noAfecrListaPrecioEnCompra = (Boolean)servbase.ExecuteScalar(trans, "select isnull(noAfectarListaPrecioEnCompra,0) from tblArticulos where id =" + det.Articulo.Id);
                if (noAfecrListaPrecioEnCompra == false)
                {
                    MantenimientoDetalleDeListaDePrecio mantDetListPrecio = new MantenimientoDetalleDeListaDePrecio();

                    // Zero list id and zero percentage ask for the line's default entry; a
                    // returned ListaDePrecio.Id of 0 means no list could be resolved for it.
                    mantDetListPrecio = ObtenerMovimientoDetalleDeListaDePrecio(det, 0, 0);
                    if (mantDetListPrecio.ListaDePrecio.Id == 0)
                    {
                        // Code 2 aborts the whole method mid-loop; entries and history already
                        // saved for earlier lines remain in the open transaction.
                        throw new VelleLioException("El sistema esta configurado que usa listas de precio y no estan asignadas en la empresa ni en la sucursal actuales.", 2);
                    }
                    // An Id of 0 marks an entry not yet persisted, so it is inserted; any other Id
                    // is updated in place.
                    if (mantDetListPrecio.Id == 0)
                    {
                        servMantenimientoDetalleDeListaDePrecio.Save(mantDetListPrecio);
                    }
                    else
                    {
                        servMantenimientoDetalleDeListaDePrecio.Update(mantDetListPrecio);
                    }
                    // Cost comes from the resolved list entry and price from the line's suggested
                    // sale price; with Clave "OC", Serie "A" and Folio 123 the text is "Compra OC
                    // A123", since serie and folio are joined without a space.
                    HistoricoPrecios histPrecio = new HistoricoPrecios()
                    {
                        Costo = mantDetListPrecio.Costo,
                        Precio = det.PrecioVentaSugerido,
                        FechaModificacion = DateTime.Now,
                        MantenimientoDetalleDeListaDePrecio = mantDetListPrecio,
                        TipoModificacion = "Compra " + compra.TipoComprobanteCompra.Clave + " " + compra.Serie + compra.Folio,
                        Articulo = det.Articulo,
                        ListaPrecio = mantDetListPrecio.ListaDePrecio
                    };
                    if (histPrecio.Usuario == null)
                    {
                        histPrecio.Usuario = new UsuarioDTO();
                    }

                    // The session user id is parsed through its string form, so any numeric type
                    // works, but a non-integer value throws FormatException and stops the save.
                    histPrecio.Usuario.Id = int.Parse(sm.idUsuario.ToString());
                    servHistoricoPrecios.Save(histPrecio);
                }
            }
            // The second pass targets the list the purchase names explicitly and applies
            // PorcAlternativaPrecioVenta; it runs only when ListaPrecioAfecta is non-zero.
            if (compra.ListaPrecioAfecta != 0)
            {
                foreach (CompraDetalle det in compra.Detalle)
                {
                    noAfecrListaPrecioEnCompra = (Boolean)servbase.ExecuteScalar(trans, "select isnull(noAfectarListaPrecioEnCompra,0) from tblArticulos where id =" + det.Articulo.Id);
                    if (noAfecrListaPrecioEnCompra == false)
                    {
                        MantenimientoDetalleDeListaDePrecio mantDetListPrecio = new MantenimientoDetalleDeListaDePrecio();

                        mantDetListPrecio = ObtenerMovimientoDetalleDeListaDePrecio(det, compra.ListaPrecioAfecta, compra.PorcAlternativaPrecioVenta);
                        // Unlike the first pass, this pass does not check ListaDePrecio.Id before
                        // saving.
                        if (mantDetListPrecio.Id == 0)
                        {
                            servMantenimientoDetalleDeListaDePrecio.Save(mantDetListPrecio);
                        }
                        else
                        {
                            servMantenimientoDetalleDeListaDePrecio.Update(mantDetListPrecio);
                        }
                        // This history row links only the list entry; Articulo and ListaPrecio are
                        // left unset, unlike the first pass.
                        HistoricoPrecios histPrecio = new HistoricoPrecios()
                        {
                            Costo = mantDetListPrecio.Costo,
                            Precio = det.PrecioVentaSugerido,
                            FechaModificacion = DateTime.Now,
                            MantenimientoDetalleDeListaDePrecio = mantDetListPrecio,
                            TipoModificacion = "Compra " + compra.TipoComprobanteCompra.Clave + " " + compra.Serie + compra.Folio
                        };
                        if (histPrecio.Usuario == null)
                        {
                            histPrecio.Usuario = new UsuarioDTO();
                        }
                        histPrecio.Usuario.Id = int.Parse(sm.idUsuario.ToString());
                        servHistoricoPrecios.Save(histPrecio);
                    }                    
                }
            }
        }

        /// <summary>
        /// Returns the stored document with CantidadPendiente filled per line. With compra null,
        /// pending comes from what was already received. With compra given and posicion 9999, each
        /// matching line of the new form is subtracted. With another posicion, only
        /// compra.Detalle[posicion] is subtracted. With cancelacion true the document is returned
        /// as loaded.
        /// </summary>
        public Compra ObtenerTotalesPendientesPorSurtir(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, Int64 folio, string fechaCancelacion = "", Compra compra = null, Boolean cancelacion= false, int posicion=9999, Boolean consulta =false)
        {
            // comp can be null when no document matches; every branch below checks for that before
            // touching it.
            Compra comp = BuscarCompraPorEmpresaSucursalSQL(idEmpresa, idSucursal, idTipoComprobante, serie, folio,0,consulta);

            if (!cancelacion)
            {
                if (comp != null)
                {
                    // Only these type keys get their quantities recalculated; documents of any
                    // other type are returned with the pending values they were loaded with.
                    if (comp.TipoComprobanteCompra.Tipo.Clave.Equals(1) || comp.TipoComprobanteCompra.Tipo.Clave.Equals(2) || comp.TipoComprobanteCompra.Tipo.Clave.Equals(5) || comp.TipoComprobanteCompra.Tipo.Clave.Equals(10) || comp.TipoComprobanteCompra.Tipo.Clave.Equals(12) || comp.TipoComprobanteCompra.Tipo.Clave.Equals(13) || comp.TipoComprobanteCompra.Tipo.Clave.Equals(15))
                    {
                        if (compra == null)
                        {
                            // Keys 13 and 15 reach this branch and measure receipts through
                            // inventory entry movements; keys 1, 2, 5, 10 and 12 go to the else
                            // branch, which uses later documents copied from this one.
                            if (!comp.TipoComprobanteCompra.Tipo.Clave.Equals(1) && !comp.TipoComprobanteCompra.Tipo.Clave.Equals(2) && !comp.TipoComprobanteCompra.Tipo.Clave.Equals(5) && !comp.TipoComprobanteCompra.Tipo.Clave.Equals(10) && !comp.TipoComprobanteCompra.Tipo.Clave.Equals(12))
                            {
                                // A null serie becomes "", which the query turns into a
                                // comprobanteAfectaSerie is null condition.
                                IList<MovimientoInventarioDetalle> listaMovsEntrada = ObtenerMovimientosDeEntradaPorOrdenDeCompra(idEmpresa, idSucursal, idTipoComprobante, serie == null ? "" : serie, folio);
                                if (listaMovsEntrada.Count > 0)
                                {
                                    // Pending is zeroed so it can first accumulate the quantity
                                    // received, then be turned into the remaining quantity in the
                                    // loop further down.
                                    foreach (CompraDetalle det in comp.Detalle)
                                    {
                                        det.CantidadPendiente = 0;
                                    } 
                                    foreach (MovimientoInventarioDetalle mov in listaMovsEntrada)
                                    {
                                        if (comp.Detalle.Where(x => x.Articulo.Id == mov.ArticuloServicio.Id) != null)
                                        {
                                            CompraDetalle detComp = null;
                                            // Only the first line with the movement's article
                                            // takes the quantity, so if the document repeats an
                                            // article, later lines receive none of it.
                                            foreach (CompraDetalle det in comp.Detalle)
                                            {
                                                if (mov.ArticuloServicio.Id == det.Articulo.Id)
                                                {
                                                    detComp = det;
                                                    break;
                                                }
                                            }
                                            if (detComp != null)
                                            {
                                                detComp.CantidadPendiente += mov.CantidadCompra;
                                            }
                                        }
                                    }
                                    foreach (CompraDetalle det in comp.Detalle)
                                    {

                                        // Example: Cantidad1 10 and 4 received gives 6; 10
                                        // received gives 0; 12 received gives -2, clamped to 0
                                        // below; prorateable articles end at 0 whatever was
                                        // received.
                                        if (det.CantidadPendiente == det.Cantidad1 || det.Articulo.EsProrrateable)
                                        {
                                            det.CantidadPendiente = 0;
                                        }
                                        else
                                        {
                                            det.CantidadPendiente = det.Cantidad1 - det.CantidadPendiente;//surtido o parcialidad
                                        }
                                        if (det.CantidadPendiente < 0)
                                        {
                                            det.CantidadPendiente = 0;
                                        }

                                    }
                                }
                                else
                                {
                                    // With no receipts recorded, every line is pending in full.
                                    foreach (CompraDetalle det in comp.Detalle)
                                    {

                                        det.CantidadPendiente = det.Cantidad1;//no surtido
                                    }
                                }
                            }                           
                            else
                            {
                                // The document's type key is passed so the query can restrict
                                // which kinds of copying documents count as receipts.
                                IList<CompraDetalle> listaMovsEntrada = ObtenerMovimientosDeEntradaPorSolicitud(idEmpresa, idSucursal, idTipoComprobante, serie == null ? "" : serie, folio, comp.TipoComprobanteCompra.Tipo.Clave);
                                if (listaMovsEntrada.Count > 0)
                                {
                                    foreach (CompraDetalle det in comp.Detalle)
                                    {
                                        det.CantidadPendiente = 0;
                                    }
                                    foreach (CompraDetalle mov in listaMovsEntrada)
                                    {
                                        if (comp.Detalle.Where(x => x.Articulo.Id == mov.Articulo.Id && x.DescripcionOrden == mov.DescripcionOrden) != null)
                                        {
                                            CompraDetalle detComp = null;
                                            foreach (CompraDetalle det in comp.Detalle)
                                            {
                                                // Lines match on both article and DescripcionOrden,
                                                // so the same article ordered under two descriptions
                                                // is tracked separately; the loop stops at the first
                                                // match.
                                                if (det.Articulo.Id == mov.Articulo.Id && det.DescripcionOrden == mov.DescripcionOrden)
                                                {
                                                    if (mov.Articulo.Id == det.Articulo.Id)
                                                    {
                                                        detComp = det;
                                                    }
                                                    break;
                                                }
                                            }
                                            if (detComp != null)
                                            {
                                                // The copied line's Cantidad1 counts as received for
                                                // the matching original line.
                                                detComp.CantidadPendiente += mov.Cantidad1;
                                            }
                                        }
                                    }
                                    foreach (CompraDetalle det in comp.Detalle)
                                    {

                                        // Same conversion as above: received quantity becomes
                                        // remaining quantity, prorateable articles and full
                                        // receipt give 0, negatives are clamped.
                                        if (det.CantidadPendiente == det.Cantidad1 || det.Articulo.EsProrrateable)
                                        {
                                            det.CantidadPendiente = 0;
                                        }
                                        else
                                        {
                                            det.CantidadPendiente = det.Cantidad1 - det.CantidadPendiente;//surtido o parcialidad
                                        }
                                        if (det.CantidadPendiente < 0)
                                        {
                                            det.CantidadPendiente = 0;
                                        }

                                    }
                                }
                                else
                                {
                                    foreach (CompraDetalle det in comp.Detalle)
                                    {

                                        det.CantidadPendiente = det.Cantidad1;//no surtido
                                    }
                                }
                            }
                        }
                        else // recibe nueva compra en formulario
                        {
                            // 9999, the parameter's default, means the whole new form is being
                            // authorized. Each stored line is reduced by at most one form line
                            // with the same article and description. Both lines must still have
                            // pending above 0, and Usado marks that form line as spent so no other
                            // stored line consumes it.
                            if (posicion == 9999) // se esta autorizando
                            {
                                foreach (CompraDetalle det in comp.Detalle)
                                {
                                    foreach (CompraDetalle detCompNueva in compra.Detalle)
                                    {
                                        Boolean parar = false;
                                        // The stored line's Descripcion is compared against the
                                        // form line's DescripcionOrden, and prorateable articles
                                        // are never reduced here.
                                        if (det.Articulo.Id == detCompNueva.Articulo.Id && det.Descripcion == detCompNueva.DescripcionOrden && !det.Articulo.EsProrrateable)
                                        {
                                            if (det.CantidadPendiente > 0 && detCompNueva.CantidadPendiente > 0 && !detCompNueva.Usado)
                                            {

                                                // Example: stored pending 5 and form Cantidad1 3
                                                // leaves 2; a form Cantidad1 of 7 gives -2, which
                                                // the next check raises to 0.
                                                det.CantidadPendiente -= detCompNueva.Cantidad1;
                                                detCompNueva.Usado = true;
                                                parar = true;
                                            }
                                            if (det.CantidadPendiente < 0)
                                            {
                                                det.CantidadPendiente = 0;
                                            }
                                        }
                                        if (parar)
                                        {
                                            break;
                                        }
                                    }
                                }                                
                            }
                            else
                            {
                                // Here only the form line at posicion is applied, and only to the
                                // first stored line with its article and description; earlier
                                // non-matching lines are still clamped at 0.
                                foreach (CompraDetalle det in comp.Detalle)
                                {
                                    Boolean parar = false;
                                    if (det.Articulo.Id == compra.Detalle[posicion].Articulo.Id && det.Descripcion == compra.Detalle[posicion].DescripcionOrden && !det.Articulo.EsProrrateable)
                                    {
                                        det.CantidadPendiente -= compra.Detalle[posicion].Cantidad1;
                                        parar = true;
                                    }
                                    if (det.CantidadPendiente < 0)
                                    {
                                        det.CantidadPendiente = 0;
                                    }
                                    if (parar)
                                    {
                                        break;
                                    }
                                }
                            }                            
                        }
                    }
                }
            }
            return comp;
        }

        /// <summary>
        /// Reads the lines of non-cancelled purchase documents copied from the given document,
        /// identified by company, copy branch, folio, serie and type id. Key 10 counts copies of
        /// keys 15 or 30, keys 1 and 5 count copies of key 10, and any other key adds no type
        /// filter.
        /// </summary>
        public IList<CompraDetalle> ObtenerMovimientosDeEntradaPorSolicitud(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, Int64 folio, int tipodetipoComp)
        {
            IList<CompraDetalle> lista = new List<CompraDetalle>();
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable tabla;
            String sql = string.Empty;
            // The serie is embedded as a literal with single quotes doubled, so "O'Brien" becomes
            // 'O''Brien'; a null serie is compared as an empty string.
            sql = " select cd.id,cd.idArticulo,cd.descripcion,cd.cantidad1,cd.cantidadPendiente,cd.descripcionOrden " +
            " from tblDocumentosComprasEmitidosDetalle as cd " +
            " inner join tblDocumentosComprasEmitidos as c on c.id = cd.idDocumentoCompraEmitido " +
            " inner join tblDocumentosCompras as tc on tc.id = c.idDocumentoCompra " +
            " inner join tblTiposDocumentosCompras as ttc " +
            " on ttc.id = tc.idComprobanteTipo " +
            " inner join tblDocumentosCompras as tcCop on tcCop.id = c.idTipoComprobanteCopia " +
            " where  " + (tipodetipoComp == 10 ? "(ttc.clave = 15 or ttc.clave = 30) and" : tipodetipoComp == 1 || tipodetipoComp == 5 ? "ttc.clave = 10 and" : "") + " idEmpresa = " + idEmpresa + " and idSucursalCopia = " + idSucursal + " and folioDocumentoCopia = " + folio + " and serieDocumentoCopia = '" 
            + (serie ?? "").Replace("'", "''") + "' and c.fechaCancelacion is null and tcCop.id = " + idTipoComprobante;
            tabla = servbase.ObtenerDataTable(trans, sql);
            if (tabla.Rows.Count > 0)
            {
                foreach (DataRow row in tabla.Rows)
                {
                    CompraDetalle mov = new CompraDetalle()
                    {
                        Id = int.Parse(row[0].ToString()),
                        Articulo = new ArticuloDTO() { Id = long.Parse(row[1].ToString().Split('.')[0]) },
                        Descripcion = row[2].ToString(),
                        Cantidad1 = decimal.Parse(row[3].ToString()),
                        CantidadPendiente = decimal.Parse(row[4].ToString()),
                        DescripcionOrden = row[5].ToString()
                    };
                    lista.Add(mov);
                }
            }
            return lista;
        }

        /// <summary>
        /// Reads the purchased quantity of each inventory movement line that affects the given
        /// folio and type for the company, skipping cancelled documents. with(nolock) reads without
        /// shared locks, so rows still uncommitted by other transactions can be counted.
        /// </summary>
        public IList<MovimientoInventarioDetalle> ObtenerMovimientosDeEntradaPorOrdenDeCompra(int idEmpresa, int idSucursal, int idTipoComprobante, string serie, Int64 folio)
        {
            IList<MovimientoInventarioDetalle> lista = new List<MovimientoInventarioDetalle>();
            Spring.Context.IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbase = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable tabla;
            String sql = string.Empty;
            sql = String.Format(" select orden, idArticulo, cantidadCompra " +
            " from tblMovimientosInventariosDetalle as mid with(nolock) " +
            " inner join tblDocumentosComprasEmitidosDetalle as dced with(nolock) on dced.id = mid.idComprobanteCompraDetalle  " +
            " inner join tblDocumentosComprasEmitidos as c with(nolock) on c.id = dced.idDocumentoCompraEmitido " +
            " where c.idEmpresa= {0} and  comprobanteAfectaFolio = {1} and fechaCancelado is null and" +
            " idTipoComprobanteCompra = {2}", idEmpresa, folio, idTipoComprobante);
            // An empty or null serie matches only rows whose comprobanteAfectaSerie is NULL, not
            // rows holding an empty string.
            if (string.IsNullOrEmpty(serie))
            {
                sql += " and comprobanteAfectaSerie is  null ";               
            }
            else
            {
                sql += " and comprobanteAfectaSerie = '" + serie.Replace("'", "''") + "'";  
            }
            
            tabla = servbase.ObtenerDataTable(trans, sql);
            if (tabla.Rows.Count > 0)
            {
                foreach (DataRow row in tabla.Rows)
                {
                    // Orden is read, but the caller matches movements to document lines by article
                    // id only.
                    MovimientoInventarioDetalle mov = new MovimientoInventarioDetalle()
                    {
                        Orden = int.Parse(row[0].ToString()),
                        CantidadCompra = decimal.Parse(row[2].ToString()),
                        ArticuloServicio = new ArticuloDTO() { Id = long.Parse(row[1].ToString().Split('.')[0]) },
                    };
                    lista.Add(mov);
                }
            }
            return lista;
        }
    }
}
