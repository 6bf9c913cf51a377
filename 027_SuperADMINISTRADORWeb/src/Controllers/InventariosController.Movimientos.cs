using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The inventory movement capture (015 CapturaMovimientosdeInventario): its next number, search, save and cancel; a
    /// lot's movements.
    /// </summary>
    public partial class InventariosController
    {
        /// <summary>The number that follows the last movement of the posting type in the period of fecha (yyyy-MM-dd).</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha)
        {
            IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            return new JsonDataResult(servicio.ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza(idEmpresa, idSucursal, idTipoPoliza, Convert.ToDateTime(fecha)).ToString());
        }

        /// <summary>
        /// The movement of the posting type, number and period of fecha (yyyyMMdd) as the screen binds it; a movement
        /// with no id when there is none, and {success:false,message} on an error, after which the screen asks for the
        /// next number.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerMovimientoInventarioPorPropiedades(int idEmpresa, int idSucursal, int idTipoPoliza, string fecha, int numero)
        {
            try
            {
                IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
                MovimientoInventario movimiento = servicio.ObtenerMovimientoInventarioPorPropiedades(idEmpresa, idSucursal, idTipoPoliza,
                    DateTime.ParseExact(fecha, "yyyyMMdd", CultureInfo.InvariantCulture), numero);
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(movimiento, string.Empty));
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>
        /// Saves a movement captured by hand: the header and the lines of detalleMovimientoInventario (one per
        /// comma, the 27 fields of obtenerCadenaDetalle separated by '|'). Answers the saved movement inside message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult SaveMovimientoInventarioSL(int id, int idEmpresa, int idSucursal, int idTipoPoliza, int polizaNumero, string fecha, string hora,
            string observaciones, string detalleMovimientoInventario, bool TipoMovimientoManual, int idSucursalContable, int idMoneda, string tipodeCambio)
        {
            try
            {
                IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
                List<MovimientoInventarioDetalle> detalle = servicio.GetListDetail(ModificarArrayMovimientoInventarioDetalle(detalleMovimientoInventario),
                    TipoMovimientoManual, int.Parse(sm.idUsuario), fecha, hora);
                decimal tipoCambio;
                decimal.TryParse(tipodeCambio, out tipoCambio);
                MovimientoInventario movimiento = servicio.ObtenerMovimientoInventario(id, idEmpresa, idSucursal, idTipoPoliza, polizaNumero, detalle,
                    fecha, hora, observaciones, TipoMovimientoManual, idMoneda, tipoCambio);
                if (idSucursalContable != 0)
                {
                    movimiento.SucursalContable = new SucursalDTO { Id = idSucursalContable };
                }
                movimiento = servicio.SaveSL(movimiento);
                MovimientoInventario guardado = servicio.ObtenerMovimientoInventarioPorSQLPorId(movimiento.Id);
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(guardado, string.Empty) + "'}");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>Cancels the movement on fechaCancelado (yyyy-MM-dd) at horaCancelado; answers it cancelled inside message.</summary>
        [SessionPerRequestFilter]
        public ActionResult CancelMovimientoInventarioSL(long IdMovimientoInventario, string fechaCancelado, string horaCancelado)
        {
            try
            {
                IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
                MovimientoInventario movimiento = servicio.ObtenerMovimientoInventarioPorSQLPorId(IdMovimientoInventario);
                DateTime fecha = Convert.ToDateTime(fechaCancelado);
                TimeSpan hora;
                if (TimeSpan.TryParse(horaCancelado, out hora))
                {
                    fecha = fecha.Date + hora;
                }
                servicio.CancelarMovimientoInventario(movimiento, fecha);
                MovimientoInventario cancelado = servicio.ObtenerMovimientoInventarioPorSQLPorId(IdMovimientoInventario);
                return new JsonDataResult("{success:true, message:'" + JsonManager.ConvertObjectToJSON(cancelado, string.Empty) + "'}");
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger(HttpContext.Request.Url.ToString()).Error(ex);
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult(JsonManager.CreateJSONMessage(false, ex.Message, string.Empty));
            }
        }

        /// <summary>
        /// The lines of a movement as obtenerCadenaDetalle sends them turned into the cells
        /// LlenadoMovimientoInventarioDetalle reads by position (account, article, concept id, ..., supplier at 20); the
        /// reference's "_andPerAnd_" and "_coma_" are turned back into '&amp;' and ','.
        /// </summary>
        private Array ModificarArrayMovimientoInventarioDetalle(string detalleMovimiento)
        {
            List<Array> detalle = new List<Array>();
            foreach (string linea in detalleMovimiento.Split(','))
            {
                string[] campos = linea.Split('|');
                object[] renglon = new object[campos.Length];
                Array.Copy(campos, renglon, campos.Length);
                renglon[0] = new CuentaInventario(int.Parse(campos[0]));
                renglon[1] = new ArticuloDTO { Id = long.Parse(campos[1]) };
                for (int i = 5; i <= 11; i++)
                {
                    renglon[i] = decimal.Parse(campos[i], CultureInfo.CurrentCulture);
                }
                renglon[16] = campos[16].Replace("_andPerAnd_", "&").Replace("_coma_", ",");
                renglon[20] = new ProveedorDTO { Id = int.Parse(campos[20]) };
                detalle.Add(renglon);
            }
            return detalle.ToArray();
        }

        /// <summary>
        /// What is still to be delivered of an article of a sales invoice (015 ConsultasEspecialesProduccion): parametros is
        /// company|branch|account|invoice id|article id|up to (yyyyMMdd); the invoiced quantity, plus what entries tied to its
        /// lines brought back, less what exits took out, inside message.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura(string parametros)
        {
            string[] p = parametros.Split('|');
            IServiciosMovimientoInventario servicio = (IServiciosMovimientoInventario)ContextRegistry.GetContext().GetObject("ServiciosMovimientoInventario");
            decimal saldo = servicio.ObtenerSaldoPorSurtirArticuloPorSeriefolioFactura(int.Parse(p[0]), int.Parse(p[1]), int.Parse(p[2]), long.Parse(p[3]), long.Parse(p[4]), p[5]);
            return new JsonDataResult(JsonManager.CreateJSONMessage(true, saldo.ToString(CultureInfo.CurrentCulture), string.Empty));
        }

        /// <summary>The movements of the lot idLote (015 LotesdeInventarios): each with its movement line's concept, account,
        /// article and document, and the lot's quantities.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDetalledeMovimientosPorLote(long idLote)
        {
            var servicio = (IServiciosLotesMovimientosDetalle)ContextRegistry.GetContext().GetObject("ServiciosLotesMovimientosDetalle");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicio.ObtenerDetalledeMovimientosPorLote(idLote), string.Empty));
        }
    }
}
