/*
 * Saves and updates production records (ProduccionUnitaria) together with their component,
 * direct/indirect cost and in-process inventory lot rows, and writes an audit entry (Bitacora) for
 * each save or change. Every write method first checks, with the "idEmpresa" value from the HTTP
 * session, that access to the company is allowed, and throws before touching any data if it is
 * not. Collaborating services are resolved by name from the Spring context on each call. The order
 * is fixed: access check, link and persist child rows, build and record the audit text, then hand
 * the parent entity to _DAO. The audit entry takes its company, branch and user fields and its
 * connection string from sm.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Linq;
using System.Web;
using NHibernate;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Data;
using System;
using Bytescout.XLS;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosProduccionUnitaria : ServiciosBarraBotones<ProduccionUnitaria, int>, IServiciosProduccionUnitaria
    {
        /// <summary>
        /// Inserts a new production record. It assigns a folio when the key check fails, points
        /// every detail row at this entity, records an "Alta" audit entry, then saves through _DAO
        /// and returns what _DAO.Save returns.
        /// </summary>
        public ProduccionUnitaria SaveSL(ProduccionUnitaria entity)
        {
            // Services are looked up by their configured object names on each call, so a renamed
            // Spring definition only fails here at run time, as a failed cast or lookup.
            var context = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var servicioBD = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var servicioBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
            var servicioArticulo = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            // The current transaction for the database in sm.currentDataBase is passed to the
            // folio query below, so that read runs inside that transaction.
            SqlTransaction activeTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Sólo si tiene permitido acceso a la empresa.
            var empresa_Ok = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);

            // Throwing here stops the method before a folio is assigned or anything is written.
            if (!empresa_Ok)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }
            // count holds the highest existing folio once the catch block runs.
            var count = 1;
            try
            {
                // A new folio is assigned only when this call throws. If it returns normally, the
                // folio the caller put on the entity is kept.
                ExisteEntidadPorClave(new[] { "Folio" }, entity.Folio);
            }
            catch
            {
                // Reads the highest folio in tblProduccionUnitaria, with isnull turning a null
                // folio into 0. For example, if the top folio is 41, count becomes 41 and the
                // entity gets folio 42.
                var dtVenta = servicioBD.ObtenerDataTable(activeTransaction, "select top 1 isnull(folio,0) from tblProduccionUnitaria order by folio desc");
                if (dtVenta.Rows.Count > 0)
                {
                    var dr = dtVenta.Rows[0];
                    // int.Parse throws if the stored value is not an integer, and that exception
                    // is not caught here.
                    count = int.Parse(dr[0].ToString());
                    entity.Folio = count + 1;
                }
                else
                {
                    // An empty table returns no rows, so the first record gets folio 1.
                    count = 1;
                    entity.Folio = 1;
                }
            }

            // Each component row gets the full parent entity as its owner, unlike the update
            // methods, which attach a new ProduccionUnitaria holding only the Id. The article
            // reference is a new ArticuloDTO carrying only the Id.
            foreach (var item in entity.ComponentesDetalle)
            {
                item.ProduccionPertenece = entity;
                item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
            }
            // Cost rows are linked the same way as component rows, so both collections refer to
            // the same parent and article.
            foreach (var item in entity.CostoDirectoIndirectoDetalle)
            {
                item.ProduccionPertenece = entity;
                item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
            }
            // The article key for the audit text comes from the loaded Clave when present.
            // Otherwise it is fetched through servicioArticulo by Id. With no article, an empty
            // string is used.
            string articuloStr = string.Empty;
            if (entity.ArticuloServicio != null)
            {
                if (entity.ArticuloServicio.Clave != null)
                {
                    articuloStr = entity.ArticuloServicio.Clave;
                }
                else
                {
                    articuloStr = servicioArticulo.FindById(entity.ArticuloServicio.Id).Clave;
                }
            }
            string leyenda = "Alta Nuevo Registro";
            string noregistro = entity.Folio.ToString();
            string articulo = articuloStr;
            string cantidad = entity.Cantidad.ToString();
            string fechaproduccion = entity.Fecha.ToShortDateString();
            string fechaaplicacion = entity.FechaTerminada.HasValue ? entity.FechaTerminada.Value.ToShortDateString() : "";
            // Both totals are left empty when there are no components. For example, components
            // (Cantidad 2, CostoUnitario 10) and (3, 4) give a quantity total of 5 and a cost
            // total of 2*10 + 3*4 = 32.
            string totalCantidadDetalle = entity.ComponentesDetalle.Count > 0 ? entity.ComponentesDetalle.Sum(p => p.Cantidad).ToString() : "";
            string totalImporteDetalle = entity.ComponentesDetalle.Count > 0 ? entity.ComponentesDetalle.Sum(p => p.Cantidad * p.CostoUnitario).ToString() : "";
            // Series and folio are joined with no separator, so series "A" and folio 15 give
            // "A15".
            string facturageneral = entity.SerieComprobanteGenera + entity.FolioComprobanteGenera.ToString();
            string numeroOrdenProduccion = entity.SerieOrdendeProduccion + entity.FolioOrdendeProduccion.ToString();
            // Missing location or vehicle becomes an empty string rather than failing on a null
            // Clave.
            string ubicacion = entity.UbicacionProductoTerminado != null ? entity.UbicacionProductoTerminado.Clave.ToString() : "";
            string vehiculo = entity.CamionVehiculo != null ? entity.CamionVehiculo.Clave.ToString() : "";

            // The audit description joins the legend and every value above in a fixed order. Any
            // format change here also applies to the texts built in UpdateSLBitacora and UpdateSL,
            // which follow the same layout.
            string leyendaBitacora = leyenda + ", Produccion: " + noregistro + " Articulo: " + articulo + " Cantidad: " + cantidad + " Fecha Produccion :" + fechaproduccion + " Fecha Aplicación :" + fechaaplicacion + " Total Cantidad Detalle :" + totalCantidadDetalle + " Total Importe Costo Detalle :" + totalImporteDetalle + " De la Factura : " + facturageneral + " y Orden de Producción: " + numeroOrdenProduccion + " Ubicacion/Unidad : " + ubicacion + " Vehiculo : " + vehiculo;
            // Date and time come from DateTime.Now at the moment the entry is built. The ids from
            // sm are parsed with int.Parse and throw if they are not numeric.
            var bitacora = new Bitacora
            {
                Catalogo = "ProduccionUnitariaBatch",
                Fecha = DateTime.Now,
                Descripcion = leyendaBitacora,
                IdEmpresa = int.Parse(sm.idEmpresa.ToString()),
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = int.Parse(sm.idSucursal.ToString()),
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Alta
            };
            // The audit entry is recorded before _DAO.Save runs. It gets the connection string
            // from sm instead of activeTransaction.
            servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString());

            // The folio assigned above and the linked detail rows go to the DAO in this single
            // call.
            var entidad = _DAO.Save(entity);
            return entidad;
        }
        public ProduccionUnitaria FindById(int id)
        {
            // Plain lookup with no company access check.
            return _DAO.FindById(id);
        }

        public IList<ProduccionUnitaria> FindAll()
        {
            // Returns every record from _DAO with no company filtering in this method.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Only checks company access and then updates the parent entity. It neither saves detail
        /// rows nor writes an audit entry.
        /// </summary>
        public ProduccionUnitaria Update(ProduccionUnitaria entity)
        {
            var context = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Sólo si tiene permitido acceso a la empresa.
            var empresa_Ok = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);

            if (!empresa_Ok)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            return _DAO.Update(entity);
        }

        /// <summary>
        /// Updates a production record and saves or updates its detail and lot rows one by one
        /// through their own services. It then records a "Cambio" audit entry, using
        /// leyendaBitacora as the leading text when given, and finally updates the parent through
        /// _DAO.
        /// </summary>
        public ProduccionUnitaria UpdateSLBitacora(ProduccionUnitaria entity, string leyendaBitacora = "")
        {
            var context = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var servicioComponentes = (IServiciosProduccionUnitariaArticulosComponentes)context.GetObject("ServiciosProduccionUnitariaArticulosComponentes");
            var servicioDetalleProceso = (IServiciosLotesMovimientosDetalleEnProceso)context.GetObject("ServiciosLotesMovimientosDetalleEnProceso");
            var servicioCostoDirectoIndirecto = (IServiciosProduccionUnitariaCostoDirectoIndirecto)context.GetObject("ServiciosProduccionUnitariaCostoDirectoIndirecto");
            var servicioLotesInventario = (IServiciosLotesdeInventarioProduccionEnProceso)context.GetObject("ServiciosLotesdeInventarioProduccionEnProceso");
            var servicioArticulo = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var servicioBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
            // Sólo si tiene permitido acceso a la empresa.
            var empresa_Ok = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);

            if (!empresa_Ok)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Id 0 marks a row not yet stored, so it is saved. Any other Id is updated. Both
            // branches set the same owner and article references before the call.
            foreach (var item in entity.ComponentesDetalle)
            {
                if (item.Id != 0)
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioComponentes.Update(item);
                }
                else
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioComponentes.Save(item);
                }
            }
            // Cost rows follow the same Id rule as component rows: 0 means Save, otherwise Update.
            foreach (var item in entity.CostoDirectoIndirectoDetalle)
            {
                if (item.Id != 0)
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioCostoDirectoIndirecto.Update(item);
                }
                else
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioCostoDirectoIndirecto.Save(item);
                }
            }
            // A null lot list is skipped entirely, so no lots are created or changed.
            if (entity.ListaLotesdeInventarioProduccionEnProceso != null)
            {
                foreach (var item in entity.ListaLotesdeInventarioProduccionEnProceso)
                {
                    // Existing lots only get their article reference reset before the update.
                    // Their other fields are stored as they come in.
                    if (item.Id != 0)
                    {
                        item.Articulo = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                        servicioLotesInventario.Update(item);
                    }
                    else
                    {
                        // A new lot takes its company and branch from the parent record and its
                        // inventory account from the article's CuentaSAInventario, so
                        // ArticuloServicio must have that account loaded.
                        item.Empresa = new EmpresaDTO { Id = entity.Empresa.Id };
                        item.Sucursal = new SucursalDTO { Id = entity.Sucursal.Id };
                        item.CuentaInventario = new CuentaInventarioDTO { Id = entity.ArticuloServicio.CuentaSAInventario.Id };
                        // New lots always start with status Id 1.
                        item.Estatus = new TiposdeEstatusdeLotes { Id = 1 };
                        // The concept is defaulted only when the caller left it null. The current
                        // and last-movement concepts then both point to the parent's
                        // ConceptoEntradasPT.
                        if (item.ConceptoES == null)
                        {
                            item.ConceptoES = new ConceptoEntradaSalida { Id = entity.ConceptoEntradasPT.Id };
                            item.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida { Id = entity.ConceptoEntradasPT.Id };
                        }
                        item.Articulo = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                        item.FechaRegistro = DateTime.Now;
                        item.FechaUltimoMovimiento = DateTime.Now;
                        // The lot number is set to the parent's folio, and the owner here is the
                        // full entity rather than an Id-only reference.
                        item.ProduccionPertenece = entity;
                        item.Numero = entity.Folio;
                        servicioLotesInventario.Save(item);
                    }
                }
            }
            // Same article-key lookup as in SaveSL: loaded Clave first, otherwise a fetch by Id.
            string articuloStr = string.Empty;
            if (entity.ArticuloServicio != null)
            {
                if (entity.ArticuloServicio.Clave != null)
                {
                    articuloStr = entity.ArticuloServicio.Clave;
                }
                else
                {
                    articuloStr = servicioArticulo.FindById(entity.ArticuloServicio.Id).Clave;
                }
            }
            string leyenda = "Modificacion";

            // A non-empty caller text replaces "Modificacion" as the start of the audit
            // description. Null or "" keeps the default.
            if (!string.IsNullOrEmpty(leyendaBitacora))
            {
                leyenda = leyendaBitacora;
            }

   

                string noregistro = entity.Folio.ToString();
                string articulo = articuloStr;
                string cantidad = entity.Cantidad.ToString();
                string fechaproduccion = entity.Fecha.ToShortDateString();
                string fechaaplicacion = entity.FechaTerminada.HasValue ? entity.FechaTerminada.Value.ToShortDateString() : "";
                // Unlike SaveSL, the totals are always computed. An empty component list gives "0"
                // for both instead of an empty string.
                string totalCantidadDetalle = entity.ComponentesDetalle.Sum(p => p.Cantidad).ToString();
                string totalImporteDetalle = entity.ComponentesDetalle.Sum(p => p.Cantidad * p.CostoUnitario).ToString();
                string facturageneral = entity.SerieComprobanteGenera + entity.FolioComprobanteGenera.ToString();
                string numeroOrdenProduccion = entity.SerieOrdendeProduccion + entity.FolioOrdendeProduccion.ToString();
                string ubicacion = entity.UbicacionProductoTerminado != null ? entity.UbicacionProductoTerminado.Clave.ToString() : "";
                string vehiculo = entity.CamionVehiculo != null ? entity.CamionVehiculo.Clave.ToString() : "";
                // The layout matches the SaveSL description, so entries from both methods read the
                // same apart from the leading legend.
                string leyendaBitacoraInterno = leyenda + ", Produccion: " + noregistro + " Articulo: " + articulo + " Cantidad: " + cantidad + " Fecha Produccion :" + fechaproduccion + " Fecha Aplicación :" + fechaaplicacion + " Total Cantidad Detalle :" + totalCantidadDetalle + " Total Importe Costo Detalle :" + totalImporteDetalle + " De la Factura : " + facturageneral + " y Orden de Producción: " + numeroOrdenProduccion + " Ubicacion/Unidad : " + ubicacion + " Vehiculo : " + vehiculo;

                // Marked as Cambio, using the same catalog name as inserts, so an audit query by
                // catalog returns both kinds of entry.
                var bitacora = new Bitacora
                {
                    Catalogo = "ProduccionUnitariaBatch",
                    Fecha = DateTime.Now,
                    Descripcion = leyendaBitacoraInterno,
                    IdEmpresa = int.Parse(sm.idEmpresa.ToString()),
                    NombreEmpresa = sm.nombreEmpresa.ToString(),
                    IdSucursal = int.Parse(sm.idSucursal.ToString()),
                    NombreSucursal = sm.nombreSucursal.ToString(),
                    IdUsuario = int.Parse(sm.idUsuario.ToString()),
                    NombreUsuario = sm.nombreUsuario.ToString(),
                    TipoMovimiento = EnumTipoMovimiento.Cambio
                };
                // The audit entry is written after all child rows are persisted but before the
                // parent update.
                servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString());

            // The parent is updated last, after its detail and lot rows have been saved or updated
            // separately.
            var entidad = _DAO.Update(entity);
            return entidad;
        }

        /// <summary>
        /// Performs the same child-row and lot handling as UpdateSLBitacora. The audit legend is
        /// always "Modificacion", and the description text drops or replaces parts that have no
        /// value.
        /// </summary>
        public ProduccionUnitaria UpdateSL(ProduccionUnitaria entity)
        {
            var context = ContextRegistry.GetContext();
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var servicioComponentes = (IServiciosProduccionUnitariaArticulosComponentes)context.GetObject("ServiciosProduccionUnitariaArticulosComponentes");
            var servicioDetalleProceso = (IServiciosLotesMovimientosDetalleEnProceso)context.GetObject("ServiciosLotesMovimientosDetalleEnProceso");
            var servicioCostoDirectoIndirecto = (IServiciosProduccionUnitariaCostoDirectoIndirecto)context.GetObject("ServiciosProduccionUnitariaCostoDirectoIndirecto");
            var servicioLotesInventario = (IServiciosLotesdeInventarioProduccionEnProceso)context.GetObject("ServiciosLotesdeInventarioProduccionEnProceso");
            var servicioArticulo = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var servicioBitacora = (IServiciosBitacora)context.GetObject("ServiciosBitacora");
            // Sólo si tiene permitido acceso a la empresa.
            var empresa_Ok = servicioEmpresa.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0);

            if (!empresa_Ok)
            {
                throw new VelleLioException(Mensajes.ERROR0001);
            }

            // Same rule as UpdateSLBitacora: Id 0 saves a new component row, any other Id updates
            // it.
            foreach (var item in entity.ComponentesDetalle)
            {
                if (item.Id != 0)
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioComponentes.Update(item);
                }
                else
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioComponentes.Save(item);
                }
            }
            // Cost rows are saved or updated by the same Id rule.
            foreach (var item in entity.CostoDirectoIndirectoDetalle)
            {
                if (item.Id != 0)
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioCostoDirectoIndirecto.Update(item);
                }
                else
                {
                    item.ProduccionPertenece = new ProduccionUnitaria { Id = entity.Id };
                    item.ArticuloPertenece = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                    servicioCostoDirectoIndirecto.Save(item);
                }
            }
            // Lot handling matches UpdateSLBitacora. New lots get company, branch, inventory
            // account, status 1, a default concept, timestamps and the parent folio.
            if (entity.ListaLotesdeInventarioProduccionEnProceso != null)
            {
                foreach (var item in entity.ListaLotesdeInventarioProduccionEnProceso)
                {
                    if (item.Id != 0)
                    {
                        item.Articulo = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                        servicioLotesInventario.Update(item);
                    }
                    else
                    {
                        item.Empresa = new EmpresaDTO { Id = entity.Empresa.Id };
                        item.Sucursal = new SucursalDTO { Id = entity.Sucursal.Id };
                        item.CuentaInventario = new CuentaInventarioDTO { Id = entity.ArticuloServicio.CuentaSAInventario.Id };
                        item.Estatus = new TiposdeEstatusdeLotes { Id = 1 };
                        if (item.ConceptoES == null)
                        {
                            item.ConceptoES = new ConceptoEntradaSalida { Id = entity.ConceptoEntradasPT.Id };
                            item.ConceptoESUltimoMovimiento = new ConceptoEntradaSalida { Id = entity.ConceptoEntradasPT.Id };
                        }
                        item.Articulo = new ArticuloDTO { Id = entity.ArticuloServicio.Id };
                        item.FechaRegistro = DateTime.Now;
                        item.FechaUltimoMovimiento = DateTime.Now;
                        item.ProduccionPertenece = entity;
                        item.Numero = entity.Folio;
                        servicioLotesInventario.Save(item);
                    }
                }
            }
            // The article key is resolved as in the other write methods.
            string articuloStr = string.Empty;
            if (entity.ArticuloServicio != null)
            {
                if (entity.ArticuloServicio.Clave != null)
                {
                    articuloStr = entity.ArticuloServicio.Clave;
                }
                else
                {
                    articuloStr = servicioArticulo.FindById(entity.ArticuloServicio.Id).Clave;
                }
            }
            string leyenda = "Modificacion";

            string noregistro = entity.Folio.ToString();
            string articulo = articuloStr;
            string cantidad = entity.Cantidad.ToString();
            string fechaproduccion = entity.Fecha.ToShortDateString();
            string fechaaplicacion = entity.FechaTerminada.HasValue ? entity.FechaTerminada.Value.ToShortDateString() : "";
            // The placeholder text stays unless components exist. In that case it is replaced by a
            // labelled quantity total.
            string totalCantidadDetalle = "No hay detalles de componentes";
            string totalImporteDetalle = "";
            string vehiculo = "";
            // The whole " Vehiculo : ..." segment, label included, appears only when a vehicle is
            // set. Otherwise the description just ends after the location.
            if (entity.CamionVehiculo != null)
            {
                vehiculo = " Vehiculo : " + entity.CamionVehiculo.Clave.ToString();
            }
            if(entity.ComponentesDetalle!= null){
                // Totals are added only for a non-empty list. For components (2, 10) and (3, 4)
                // this appends " Total Cantidad Detalle :5" and " Total Importe Costo Detalle
                // :32".
                if (entity.ComponentesDetalle.Count > 0)
                {
                    totalCantidadDetalle = " Total Cantidad Detalle :" + entity.ComponentesDetalle.Sum(p => p.Cantidad).ToString();
                    totalImporteDetalle = " Total Importe Costo Detalle :" + entity.ComponentesDetalle.Sum(p => p.Cantidad * p.CostoUnitario).ToString();
                }
            }
            string facturageneral = entity.SerieComprobanteGenera + entity.FolioComprobanteGenera.ToString();
            string numeroOrdenProduccion = entity.SerieOrdendeProduccion + entity.FolioOrdendeProduccion.ToString();
            // A missing location is written as "No Tiene Ubicacion" rather than left empty as in
            // the other methods.
            string ubicacion = entity.UbicacionProductoTerminado != null ? entity.UbicacionProductoTerminado.Clave.ToString() : "No Tiene Ubicacion";

            // The total and vehicle parts already carry their own labels, so they are appended
            // without extra text.
            string leyendaBitacora = leyenda + ", Produccion: " + noregistro + " Articulo: " + articulo + " Cantidad: " + cantidad + " Fecha Produccion :" + fechaproduccion + " Fecha Aplicación :" + fechaaplicacion + totalCantidadDetalle + totalImporteDetalle + " De la Factura : " + facturageneral + " y Orden de Producción: " + numeroOrdenProduccion + " Ubicacion/Unidad : " + ubicacion + vehiculo;

            // The audit entry uses the same catalog name and Cambio type as UpdateSLBitacora.
            var bitacora = new Bitacora
            {
                Catalogo = "ProduccionUnitariaBatch",
                Fecha = DateTime.Now,
                Descripcion = leyendaBitacora,
                IdEmpresa = int.Parse(sm.idEmpresa.ToString()),
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = int.Parse(sm.idSucursal.ToString()),
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Cambio
            };
            // The audit entry is recorded before the parent update runs.
            servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString());

            // The parent is updated only after every child row and lot has been handled.
            var entidad = _DAO.Update(entity);
            return entidad;
        }
    }
}
