// The import of a physical count from a device file and the undoing of an applied count, which
// IServiciosMovimientosInventarioFisico declares and no piece of the class holds. Written from their callers (the
// capture screen's "Inventarios/ImportaciondeCapturasdeInventarioFisicodesdeDispositivos[Lotes]" import, whose reply
// it reads as detail rows, and "Inventarios/AnularAplicaciondeInventarioFisico") and from the siblings
// ServiciosMovimientoInventario.ArmarDetalleDeMovimientosInventarioDesdeArchivo and
// ServiciosProduccionUnitaria.DesAplicarProduccionUnitaria.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.Data;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientosInventarioFisico
    {
        /// <summary>
        /// One line per reading: article key, counted quantity. Readings of the same article are added up. An article
        /// that does not exist comes back with Id 0 (the screen lists those as not found).
        /// </summary>
        public List<MovimientosInventarioFisicoDetalle> ArmarDetalledeCapturadeInventarioFisicoDesdeArchivo(string detalle, int idEmpresa, int idSucursal, int idCuentaInvenatrio, string fechaCaptura)
        {
            return ArmarDetalleDesdeArchivo(detalle, idEmpresa, idSucursal, idCuentaInvenatrio, fechaCaptura, false);
        }

        /// <summary>
        /// As the plain import, each line also naming the lot (article key, counted quantity, lot, expiry yyyyMMdd):
        /// each reading becomes a lot of the article's detail row.
        /// </summary>
        public List<MovimientosInventarioFisicoDetalle> ArmarDetalledeCapturadeInventarioFisicoDesdeArchivoConLotes(string detalle, int idEmpresa, int idSucursal, int idCuentaInvenatrio, string fechaCaptura)
        {
            return ArmarDetalleDesdeArchivo(detalle, idEmpresa, idSucursal, idCuentaInvenatrio, fechaCaptura, true);
        }

        private List<MovimientosInventarioFisicoDetalle> ArmarDetalleDesdeArchivo(string detalle, int idEmpresa, int idSucursal, int idCuentaInventario, string fechaCaptura, bool conLotes)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSucursal servicioSucursal = (IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            IServiciosArticuloServicio servicioArticulo = (IServiciosArticuloServicio)ctx.GetObject("ServiciosArticuloServicio");
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // Branches that share a catalogue find their articles under the catalogue's company and branch.
            int idEmpresaCatalogo = idEmpresa;
            int idSucursalCatalogo = idSucursal;
            Sucursal suc = servicioSucursal.ObtenerSucursalCatalogos(idSucursal);
            if (suc != null && suc.CodigoCatalogoEmpresa != null && suc.CodigoCatalogoSucursal != null)
            {
                idEmpresaCatalogo = suc.CodigoCatalogoEmpresa.Id;
                idSucursalCatalogo = suc.CodigoCatalogoSucursal.Id;
            }

            // fechaCaptura is yyyyMMdd, as the screen sends it.
            DateTime fecha = DateTime.ParseExact(fechaCaptura.Substring(0, 8), "yyyyMMdd", CultureInfo.InvariantCulture);

            var porClave = new Dictionary<string, MovimientosInventarioFisicoDetalle>(StringComparer.OrdinalIgnoreCase);
            var detalles = new List<MovimientosInventarioFisicoDetalle>();
            foreach (string linea in detalle.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] campos = linea.Replace("\r", "").Split(',');
                if (campos.Length < 2)
                {
                    continue;
                }
                string clave = campos[0].Trim();
                decimal cantidad;
                // A heading row ("clave,cantidad") has no number in its second column.
                if (clave.Length == 0 || !decimal.TryParse(campos[1].Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out cantidad))
                {
                    continue;
                }

                MovimientosInventarioFisicoDetalle renglon;
                if (!porClave.TryGetValue(clave, out renglon))
                {
                    renglon = new MovimientosInventarioFisicoDetalle
                    {
                        CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                        Fecha = fecha,
                        Hora = fecha,
                        Orden = detalles.Count,
                        ListaLotesdeInventario = new List<LotesdeInventarioFisico>()
                    };
                    ArticuloServicio articulo = servicioArticulo.BuscarArticuloPorEmpresaSucursal(clave, idEmpresaCatalogo, idSucursalCatalogo, false, false, "");
                    if (articulo == null)
                    {
                        renglon.ArticuloServicio = new ArticuloDTO { Id = 0, Clave = clave, Nombre = "No existe" };
                    }
                    else
                    {
                        renglon.ArticuloServicio = new ArticuloDTO { Id = articulo.Id, Clave = articulo.Clave, Nombre = articulo.Nombre, UnidadMedidaUno = articulo.UnidadMedidaUno };
                        ExistenciayCosto(transaccion, idEmpresa, idSucursal, idCuentaInventario, articulo.Id, fecha, renglon);
                    }
                    porClave.Add(clave, renglon);
                    detalles.Add(renglon);
                }

                renglon.ConteoFisico += cantidad;
                renglon.Diferencia = renglon.ConteoFisico - renglon.ExistenciaSistema;

                if (conLotes && campos.Length > 2 && campos[2].Trim().Length > 0)
                {
                    DateTime caducidad = DateTime.MinValue;
                    bool conCaducidad = campos.Length > 3 && DateTime.TryParseExact(campos[3].Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out caducidad);
                    renglon.ListaLotesdeInventario.Add(new LotesdeInventarioFisico
                    {
                        Empresa = new EmpresaDTO { Id = idEmpresa },
                        Sucursal = new SucursalDTO { Id = idSucursal },
                        CuentaInventario = new CuentaInventarioDTO { Id = idCuentaInventario },
                        Articulo = renglon.ArticuloServicio,
                        Identificador = campos[2].Trim(),
                        FechaRegistro = fecha,
                        FechaUltimoMovimiento = fecha,
                        FechaCaducidad = conCaducidad ? (DateTime?)caducidad : null,
                        CodigoCaducidad = "",
                        CantidadOriginal = cantidad,
                        CantidadUltimoMovimiento = cantidad,
                        Saldo = cantidad,
                        Descripcion = campos[2].Trim(),
                        DescripcionAdicional = "",
                        NombreEstatus = "Activo"
                    });
                }
            }
            return detalles;
        }

        /// <summary>
        /// The article's stock in the account up to the date (entries less exits of its costing rows) and its last
        /// positive final cost, as the global application reads them.
        /// </summary>
        private static void ExistenciayCosto(SqlTransaction transaccion, int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo, DateTime fecha, MovimientosInventarioFisicoDetalle renglon)
        {
            const string sql =
                "select (select sum(ac.cantidadCargo - ac.cantidadAbono) from tblArticuloCosteo ac where ac.idArticuloServicio = @articulo and ac.idEmpresa = @empresa and ac.idSucursal = @sucursal and ac.idCuentaInventario = @cuenta and convert(varchar, ac.fecha, 112) <= @fecha), " +
                "(select top 1 ac.costoFinal from tblArticuloCosteo ac where ac.costoFinal > 0 and ac.idArticuloServicio = @articulo and ac.idEmpresa = @empresa and ac.idSucursal = @sucursal and ac.idCuentaInventario = @cuenta and convert(varchar, ac.fecha, 112) <= @fecha order by ac.id desc)";
            using (SqlCommand comando = new SqlCommand(sql, transaccion.Connection, transaccion))
            {
                comando.Parameters.AddWithValue("@articulo", idArticulo);
                comando.Parameters.AddWithValue("@empresa", idEmpresa);
                comando.Parameters.AddWithValue("@sucursal", idSucursal);
                comando.Parameters.AddWithValue("@cuenta", idCuentaInventario);
                comando.Parameters.AddWithValue("@fecha", fecha.ToString("yyyyMMdd"));
                using (SqlDataReader lector = comando.ExecuteReader())
                {
                    if (lector.Read())
                    {
                        renglon.ExistenciaSistema = lector.IsDBNull(0) ? 0 : Convert.ToDecimal(lector.GetValue(0));
                        renglon.Costo = lector.IsDBNull(1) ? 0 : Convert.ToDecimal(lector.GetValue(1));
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the application of the counts with these folios (a comma list): the adjustment rows that the
        /// application booked under the series (with their lot and costing rows) are deleted and the counts are marked
        /// not applied, so they can be applied again. Company, branch and account come as their keys, the date of the
        /// application as yyyyMMdd. Failures roll back and come back as the message.
        /// </summary>
        public string DesAplicarInventarioFisico(int empresa, int sucursal, string fecha, string serie, string folios, bool esGlobal, int cuentaInv)
        {
            SqlTransaction transaccion = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            try
            {
                int aplicadas = 0;
                foreach (string textoFolio in (folios ?? "").Split(','))
                {
                    int folio;
                    if (!int.TryParse(textoFolio.Trim(), out folio))
                    {
                        continue;
                    }

                    var capturas = new List<long>();
                    using (SqlCommand comando = new SqlCommand(
                        "select mif.id from tblMovimientosInventarioFisico mif " +
                        "inner join tblEmpresas em on em.id = mif.idEmpresa inner join tblSucursales su on su.id = mif.idSucursal " +
                        "inner join tblCuentasInventario ci on ci.id = mif.idCuentaInventario " +
                        "where em.clave = @empresa and su.clave = @sucursal and ci.clave = @cuenta and mif.folio = @folio and mif.aplicado = 1",
                        transaccion.Connection, transaccion))
                    {
                        comando.Parameters.AddWithValue("@empresa", empresa);
                        comando.Parameters.AddWithValue("@sucursal", sucursal);
                        comando.Parameters.AddWithValue("@cuenta", cuentaInv);
                        comando.Parameters.AddWithValue("@folio", folio);
                        using (SqlDataReader lector = comando.ExecuteReader())
                            while (lector.Read())
                                capturas.Add(Convert.ToInt64(lector.GetValue(0)));
                    }
                    if (capturas.Count == 0)
                    {
                        continue;
                    }

                    // Lot and costing rows point at the adjustment's detail rows, so they go first.
                    const string renglones =
                        " from tblMovimientosInventariosDetalle mid inner join tblMovimientosInventarios mi on mi.id = mid.idMovimiento " +
                        " inner join tblEmpresas em on em.id = mi.idEmpresa inner join tblSucursales su on su.id = mi.idSucursal " +
                        " where mid.comprobanteSerie = @serie and mid.comprobanteFolio = @folio and em.clave = @empresa and su.clave = @sucursal and convert(varchar, mi.fecha, 112) = @fecha ";
                    foreach (string borrado in new[]
                    {
                        "delete lod from tblLotesMovimientosDetalle lod where lod.idMovimientoInventarioDetalle in (select mid.id" + renglones + ")",
                        "delete aco from tblArticuloCosteo aco where aco.idMovimientoInventarioDetalle in (select mid.id" + renglones + ")",
                        "delete mid" + renglones
                    })
                    {
                        using (SqlCommand comando = new SqlCommand(borrado, transaccion.Connection, transaccion))
                        {
                            comando.Parameters.AddWithValue("@serie", serie);
                            comando.Parameters.AddWithValue("@folio", folio);
                            comando.Parameters.AddWithValue("@empresa", empresa);
                            comando.Parameters.AddWithValue("@sucursal", sucursal);
                            comando.Parameters.AddWithValue("@fecha", fecha);
                            comando.ExecuteNonQuery();
                        }
                    }

                    foreach (long id in capturas)
                    {
                        MovimientosInventarioFisico captura = _DAO.FindById(id);
                        captura.Aplicado = false;
                        captura.FechaAplicado = null;
                        captura.HoraAplicado = null;
                        captura.Observaciones += " Se Canceló la Aplicación del Inventario Físico el " + DateTime.Now;
                        _DAO.Update(captura);
                        aplicadas++;
                    }
                }
                return aplicadas == 0
                    ? "No se encontró una captura aplicada con el folio indicado."
                    : "Cancelacion de la Aplicación realizada, Correctamente";
            }
            catch (Exception exc)
            {
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase.ToString());
                return "No se pudo CANCELAR la Aplicación del Inventario Físico :" + exc.Message;
            }
        }
    }
}
