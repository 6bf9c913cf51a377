/*
 * Provides inventory-movement services: key numbering per policy type, movement lookup, the start
 * date for a kardex after the last physical inventory, kardex regeneration, and progress messages
 * over a socket. Each method gets its collaborators by name from the Spring context and builds its
 * queries through _DAO. Database names, transactions and user data come from fields of sm.
 * Regeneration either deletes costing rows and reprocesses each detail, or recalculates costs and
 * stock in one call. In both modes it then writes a log entry and returns a "true|message" or
 * "false|message" string.
 */
using System;
using System.Web;
using NHibernate;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Services;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.Utils;
using VelleLio.Base.Sockets;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoInventario : ServiciosBarraBotones<MovimientoInventario, int>, IServiciosMovimientoInventario
    {
        /// <summary>
        /// Returns the DAO's stateless session; the two numbering methods below accept such a
        /// session as their optional SlSession argument and pass it to the DAO.
        /// </summary>
        public NHibernate.IStatelessSession OpenStatelessSession()
        {
            return _DAO.OpenStatelessSession();
        }

        /// <summary>
        /// Finds a movement by company, branch, policy type, date and number. The policy type must
        /// exist, because its IniciaNumeracion is read straight from FindById's result.
        /// </summary>
        public MovimientoInventario ObtenerMovimientoInventarioPorPropiedades(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, int numero)
        {
            var context = Spring.Context.Support.ContextRegistry.GetContext();

            var servicioTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
            var IniciaNumeracion = servicioTipoPoliza.FindById(idTipoPoliza).IniciaNumeracion;

            var movimientoInventario = new MovimientoInventario();
            var Propiedades = new[] { "Empresa.Id", "Sucursal.Id", "TipoPoliza.Id", "Clave", "Anio", "Mes" };
            var ValoresAComparar = new object[] { idEmpresa, idSucursal, idTipoPoliza, numero, fecha.Year, fecha.Month };
            // Only this SQL lookup produces the result. The date is passed as eight digits, year
            // then month then day, so the DAO receives text rather than a DateTime.
            movimientoInventario = ObtenerMovimientoInventarioPorSQLNueva(idEmpresa, idSucursal, idTipoPoliza, fecha.ToString("yyyyMMdd"), numero);

            return movimientoInventario;
        }

        /// <summary>
        /// Computes the next movement key. The DAO builds the SQL from the filters and the policy
        /// type's IniciaNumeracion. It runs in the current transaction of sm.currentDataBase. The
        /// scalar result plus one is returned, so a result of 41 gives 42.
        /// </summary>
        public int ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, NHibernate.IStatelessSession SlSession = null)
        {
            var numero = 0;
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
            var servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The transaction comes from NHibernateHelper, keyed by the current database name as
            // text, so the scalar query shares the caller's ongoing transaction.
            var db = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var iniciaNumeracion = servicioTipoPoliza.ObtenerIniciaNumeracion(idTipoPoliza);

            var sql = _DAO.ObtenerClaveSiguienteMovimientoInventarioPorTipoPolizaSQL(idEmpresa, idSucursal, idTipoPoliza, fecha, iniciaNumeracion, SlSession);
            var x = servicioBaseDatos.ExecuteScalar(db, sql);

            // A null scalar means no earlier key matched, so numbering starts at 1. Any other
            // value must print as an integer, because int.Parse reads its text.
            if (x != null)
            {
                numero = int.Parse(x.ToString());
                numero++;
            }
            else
            {
                numero = 1;
            }
            return numero;
        }

        /// <summary>
        /// Same lookup as ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza, but it uses the
        /// DAO's first-key SQL and returns the scalar unchanged. A result of 7 gives 7, and null
        /// gives 1.
        /// </summary>
        public int ObtenerPrimeraClaveMovimientoInventarioPorTipoPolizaSQL(int idEmpresa, int idSucursal, int idTipoPoliza, DateTime fecha, NHibernate.IStatelessSession SlSession = null)
        {
            var numero = 0;
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
            var servicioBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            var db = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            var iniciaNumeracion = servicioTipoPoliza.ObtenerIniciaNumeracion(idTipoPoliza);

            var sql = _DAO.ObtenerPrimeraClaveMovimientoInventarioPorTipoPolizaSQL(idEmpresa, idSucursal, idTipoPoliza, fecha, iniciaNumeracion, SlSession);
            var x = servicioBaseDatos.ExecuteScalar(db, sql);

            if (x != null)
                numero = int.Parse(x.ToString());
            else
                numero = 1;

            return numero;
        }

        /// <summary>
        /// Picks the start date for a kardex query. The DAO query always runs, but its date is used
        /// only when fechaInicial is non-empty. With isAutomatica, the stored date always replaces
        /// the input. Otherwise the later of the two wins: if the input is day 1 and the stored
        /// date is day 15 of the same month, day 15 is returned.
        /// </summary>
        public string ObtenerFechaUltimoInventarioFisico(string fechaInicial, string empresaId, string sucursalId, string cuentaInventarioId, string articuloId, bool isAutomatica = false)
        {
            DateTime fechaConsultadaEnBD = _DAO.ObtenerFechaUltimoInventarioFisico(fechaInicial, empresaId, sucursalId,
                                                                               cuentaInventarioId, articuloId);
            if (!String.IsNullOrEmpty(fechaInicial))
            {
                // Convert.ToDateTime and ToShortDateString both follow the current culture, so the
                // returned text uses the same format rules as the input.
                DateTime fechaSeleccionada = Convert.ToDateTime(fechaInicial);
                if (isAutomatica)
                {
                    fechaInicial = fechaConsultadaEnBD.ToShortDateString();
                }
                else
                {
                    if (fechaConsultadaEnBD > fechaSeleccionada)
                    {
                        fechaInicial = fechaConsultadaEnBD.ToShortDateString();
                    }
                }
            }
            return fechaInicial;
        }

        // Resultado: "false|Mensaje" o "true|Mensaje"
        public string RegenerarMovimientosdeInventariosKardex(string fechaInicial, string fechaFinal, string empresaId, string sucursalId, string cuentaInventarioId, string articuloId, string linea, string subLinea, bool eliminandoRegistros = false, bool afectarSalidasPeriodo = false, VelleLio.Infraestructure.Core.BaseDatos entityDB = null, string categoria = "", string cuentasIdId = "")
        {   
            // Regenerates the kardex for the filtered range. With eliminandoRegistros it deletes
            // costing rows and reprocesses details one by one. Otherwise it calls
            // RecalcularCostosyExistencias. Early failures return "false|..." without writing a
            // log entry.
            var context = Spring.Context.Support.ContextRegistry.GetContext();
            var servicioArticuloCosteoDAO = (IArticuloCosteoDAO)context.GetObject("ArticuloCosteoDAO");
            var servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)context.GetObject("ServiciosBitacora");
            var servicioTipoPoliza = (IServiciosTipoPoliza)context.GetObject("ServiciosTipoPoliza");
            var servicioArticuloServicio = (IServiciosArticuloServicio)context.GetObject("ServiciosArticuloServicio");
            var servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var servicioSucursal = (IServiciosSucursal)context.GetObject("ServiciosSucursal");
            var servicioArticuloCosteo = (IServiciosArticuloCosteo)context.GetObject("ServiciosArticuloCosteo");
            var servicioWebsockets = (ServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");

            var mensaje = string.Empty;

            var MovimientoInventarioDetallePadre = new MovimientoInventarioDetalle();

            string Regenerandomsg = string.Empty;

            if (eliminandoRegistros)
            {
                // These details are reprocessed in the order the DAO returns them. An empty list
                // ends the method with a "false" result.
                var movimientosDeInventarios = _DAO.ObtenerListaMovimientoInventarioPorParametros(fechaInicial, fechaFinal,
                                                                                             empresaId, sucursalId,
                                                                                             cuentaInventarioId,
                                                                                             articuloId, linea, subLinea);
                if (movimientosDeInventarios.Count > 0)
                {
                    MovimientoInventarioDetallePadre = movimientosDeInventarios[0];

                    // Deleting the costing rows must succeed before any detail is reprocessed. A
                    // false result returns the preparation-error message, and nothing is
                    // recalculated.
                    var idsArticulosCosteo = servicioArticuloCosteoDAO.EliminarListaArticuloCosteoARegenerarKardex(fechaInicial, fechaFinal,
                                                                                             empresaId, sucursalId,
                                                                                             cuentaInventarioId,
                                                                                             articuloId, linea, subLinea);//eliminando registros de la tabla ArticuloCosteo
                    if (idsArticulosCosteo)
                    {
                        foreach (var movimientoInventarioDetalle in movimientosDeInventarios)
                        {
                            var MovimientoInventarioDetallePosterior = default(MovimientoInventarioDetalle);
                            // no restar inv final, ni calcular inv en ceros de anteriores o posteriores a la fecha
                            if (!(movimientoInventarioDetalle.FechaCancelado != null && movimientoInventarioDetalle.CantidadVenta + movimientoInventarioDetalle.CantidadCompra < 0))
                            {
                                ReprocesarArticulosCosteo(movimientoInventarioDetalle, null, MovimientoInventarioDetallePosterior, afectarSalidasPeriodo);
                            }
                            else
                            {
                                // If the policy type is not found, numbering is treated as 0 and
                                // the id lookup still runs.
                                var iniciaNumeracion = 0;
                                var movTipoPoliza = servicioTipoPoliza.FindById(movimientoInventarioDetalle.MovimientoInventario.TipoPoliza.Id);

                                if (movTipoPoliza != null)
                                {
                                    iniciaNumeracion = movTipoPoliza.IniciaNumeracion;
                                }

                                // The DAO returns 0 when no matching detail id exists. A non-zero
                                // id is then loaded through the session for the current database.
                                long movimientosDetalleId = _DAO.BuscarIdMovimientoInventarioPorEmpresaSucursal(movimientoInventarioDetalle.MovimientoInventario.Empresa.Id, movimientoInventarioDetalle.MovimientoInventario.Sucursal.Id,
                                    movimientoInventarioDetalle.MovimientoInventario.TipoPoliza.Id, movimientoInventarioDetalle.Fecha, movimientoInventarioDetalle.MovimientoInventario.Clave,
                                    movimientoInventarioDetalle.ArticuloServicio.Id, movimientoInventarioDetalle.Orden, iniciaNumeracion, "", 0);

                                MovimientoInventarioDetallePosterior = null;
                                if (movimientosDetalleId != 0)
                                    MovimientoInventarioDetallePosterior = VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(sm.currentDataBase.ToString()).Load<MovimientoInventarioDetalle>((object)(movimientosDetalleId));

                                // If no detail was loaded by id, a second DAO search runs with its
                                // last flag true. Its result, possibly null, becomes the posterior
                                // detail.
                                if (MovimientoInventarioDetallePosterior == null)
                                {
                                    var movimientosDetalleTemps = _DAO.BuscarMovimientoInventarioDetallePorEmpresaSucursal(movimientoInventarioDetalle.MovimientoInventario.Empresa.Id,
                                                                                                movimientoInventarioDetalle.MovimientoInventario.Sucursal.Id,
                                                                                                movimientoInventarioDetalle.MovimientoInventario.TipoPoliza.Id,
                                                                                                movimientoInventarioDetalle.Fecha,
                                                                                                movimientoInventarioDetalle.MovimientoInventario.Clave,
                                                                                                movimientoInventarioDetalle.ArticuloServicio.Id,
                                                                                                movimientoInventarioDetalle.Orden,
                                                                                                true);
                                    MovimientoInventarioDetallePosterior = movimientosDetalleTemps;
                                }

                                // The cancelled detail is reprocessed together with whatever
                                // posterior detail was found, which may be null.
                                ReprocesarArticulosCosteo(movimientoInventarioDetalle, null, MovimientoInventarioDetallePosterior, afectarSalidasPeriodo);
                            }
                        }

                    }
                    else
                    {
                        mensaje = "No se pudo procesar, errores en la preparacion de datos para la regeneración";
                        return "false|" + mensaje;
                    }
                }
                else
                {
                    mensaje = "No hay registros que Procesar en el rango especificado";
                    return "false|" + mensaje;
                }
                // This label and the one set in the recalculation branch start the log
                // description, so the log shows which mode ran.
                Regenerandomsg = "Regeneración de Kardex Eliminando registros";
            }
            else
            {
                // Recalculation mode does no per-detail work here and has no early failure path,
                // so it always reaches the log entry and a "true" result.
                RecalcularCostosyExistencias(fechaInicial, fechaFinal, empresaId, sucursalId, cuentaInventarioId, articuloId, linea, subLinea, servicioArticuloCosteoDAO, false);
                Regenerandomsg = "Regeneración de Kardex Recalculando Existencias";
            }

            string nameArticulo = String.Empty;
            // The article's Clave is added to the log only when articuloId is given. It must parse
            // as Int64, and FindById must return an article.
            if (!String.IsNullOrEmpty(articuloId))
            {
                nameArticulo = servicioArticuloServicio.FindById(Int64.Parse(articuloId)).Clave;
            }

            // The log text records the mode, the date range and every filter. "Si" or "No"
            // reflects eliminandoRegistros, not the recalculation call.
            var data = Regenerandomsg + ",  Articulo: " + nameArticulo + " Fechas :" + fechaInicial + "=>" + fechaFinal + " Filtros:  Empresa [" + empresaId + "], Sucursal[" + sucursalId + "], Cuenta Inv.[" + cuentaInventarioId + "] Recalculo de Costos y Existencias [" + (eliminandoRegistros ? "Si" : "No") + "]  Categoria [" + categoria + "]";
            // Company, branch and user ids are read from sm values with int.Parse, so each must
            // print as an integer. The entry is recorded as a change (Cambio) in the "Kardex"
            // catalog.
            var bitacora = new Bitacora
            {
                Catalogo = "Kardex",
                Fecha = DateTime.Now,
                Descripcion = data,
                IdEmpresa = int.Parse(sm.idEmpresa.ToString()),
                NombreEmpresa = sm.nombreEmpresa.ToString(),
                IdSucursal = int.Parse(sm.idSucursal.ToString()),
                NombreSucursal = sm.nombreSucursal.ToString(),
                IdUsuario = int.Parse(sm.idUsuario.ToString()),
                NombreUsuario = sm.nombreUsuario.ToString(),
                TipoMovimiento = EnumTipoMovimiento.Cambio
            };
            // The log entry is written with sm's connection string. The success message is
            // returned only after this call completes.
            servicioBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

            mensaje = "Regeneración terminada correctamente";
            return "true|" + mensaje;
        }

    
        /// <summary>
        /// Sends a progress message to a client. The message text also serves as the activity
        /// title. The payload is serialized to JSON and written through CFSocketServer, keyed by
        /// the current HTTP session id. A current HttpContext with a session is therefore required.
        /// </summary>
        private static void EnviarMensajeCliente(int IdUsuario, string nombreBaseDatos, string Mensaje, int Porcentage)
        {
            string Titulo = Mensaje;
            var socketMessage = new SocketMessage
            {
                IdUsuario = IdUsuario,
                Message = Mensaje,
                Porcentage = Porcentage,
                NombreBaseDatos = nombreBaseDatos,
                TituloActividad = Titulo
            };
            CFSocketServer.EscribirSocket(JsonManager.ConvertObjectToJSON(socketMessage, ""), HttpContext.Current.Session.SessionID);
        }
    }
}
